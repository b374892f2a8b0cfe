[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class accountDetailsLoan : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string posted_dateField;
    
    private string term_of_mlField;
    
    private string ml_holder_nameField;
    
    private string descriptionField;
    
    private string late_fee_amountField;
    
    private string payoff_amountField;
    
    private string payoff_amount_dateField;
    
    private string reference_numberField;
    
    private string original_maturity_dateField;
    
    private string tax_payee_nameField;
    
    private string principal_balanceField;
    
    private string escrow_balanceField;
    
    private string interest_rateField;
    
    private string interest_periodField;
    
    private string initial_ml_amountField;
    
    private string initial_ml_dateField;
    
    private string next_payment_principal_amountField;
    
    private string next_payment_interest_amountField;
    
    private string next_paymentField;
    
    private string next_payment_dateField;
    
    private string last_payment_due_dateField;
    
    private string last_payment_receive_dateField;
    
    private string last_payment_amountField;
    
    private string last_payment_principal_amountField;
    
    private string last_payment_interest_amountField;
    
    private string last_payment_escrow_amountField;
    
    private string last_payment_last_fee_amountField;
    
    private string last_payment_late_chargeField;
    
    private string ytd_principal_paidField;
    
    private string ytd_interest_paidField;
    
    private string ytd_insurance_paidField;
    
    private string ytd_tax_paidField;
    
    private string autopay_enrolledField;
    
    private string collateralField;
    
    private string current_schoolField;
    
    private string first_payment_dateField;
    
    private string guarantorField;
    
    private string is_first_mortgageField;
    
    private string loan_payment_freqField;
    
    private string payment_min_amountField;
    
    private string original_schoolField;
    
    private string recurring_payment_amountField;
    
    private string lenderField;
    
    private string ending_balance_amountField;

    private string available_balance_amountField;
    
    private string loan_typeField;
    
    private string no_of_paymentsField;
    
    private string balloon_amountField;
    
    private string projected_interestField;
    
    private string ltd_interest_paidField;
    
    private string interest_rate_typeField;
    
    private string loan_payment_typeField;
    
    private string remaining_paymentsField;
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string posted_date {
        get {
            return this.posted_dateField;
        }
        set {
            this.posted_dateField = value;
            this.RaisePropertyChanged("posted_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string term_of_ml {
        get {
            return this.term_of_mlField;
        }
        set {
            this.term_of_mlField = value;
            this.RaisePropertyChanged("term_of_ml");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ml_holder_name {
        get {
            return this.ml_holder_nameField;
        }
        set {
            this.ml_holder_nameField = value;
            this.RaisePropertyChanged("ml_holder_name");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
            this.RaisePropertyChanged("description");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string late_fee_amount {
        get {
            return this.late_fee_amountField;
        }
        set {
            this.late_fee_amountField = value;
            this.RaisePropertyChanged("late_fee_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string payoff_amount {
        get {
            return this.payoff_amountField;
        }
        set {
            this.payoff_amountField = value;
            this.RaisePropertyChanged("payoff_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string payoff_amount_date {
        get {
            return this.payoff_amount_dateField;
        }
        set {
            this.payoff_amount_dateField = value;
            this.RaisePropertyChanged("payoff_amount_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string reference_number {
        get {
            return this.reference_numberField;
        }
        set {
            this.reference_numberField = value;
            this.RaisePropertyChanged("reference_number");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string original_maturity_date {
        get {
            return this.original_maturity_dateField;
        }
        set {
            this.original_maturity_dateField = value;
            this.RaisePropertyChanged("original_maturity_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string tax_payee_name {
        get {
            return this.tax_payee_nameField;
        }
        set {
            this.tax_payee_nameField = value;
            this.RaisePropertyChanged("tax_payee_name");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string principal_balance {
        get {
            return this.principal_balanceField;
        }
        set {
            this.principal_balanceField = value;
            this.RaisePropertyChanged("principal_balance");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string escrow_balance {
        get {
            return this.escrow_balanceField;
        }
        set {
            this.escrow_balanceField = value;
            this.RaisePropertyChanged("escrow_balance");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string interest_rate {
        get {
            return this.interest_rateField;
        }
        set {
            this.interest_rateField = value;
            this.RaisePropertyChanged("interest_rate");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string interest_period {
        get {
            return this.interest_periodField;
        }
        set {
            this.interest_periodField = value;
            this.RaisePropertyChanged("interest_period");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string initial_ml_amount {
        get {
            return this.initial_ml_amountField;
        }
        set {
            this.initial_ml_amountField = value;
            this.RaisePropertyChanged("initial_ml_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string initial_ml_date {
        get {
            return this.initial_ml_dateField;
        }
        set {
            this.initial_ml_dateField = value;
            this.RaisePropertyChanged("initial_ml_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string next_payment_principal_amount {
        get {
            return this.next_payment_principal_amountField;
        }
        set {
            this.next_payment_principal_amountField = value;
            this.RaisePropertyChanged("next_payment_principal_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string next_payment_interest_amount {
        get {
            return this.next_payment_interest_amountField;
        }
        set {
            this.next_payment_interest_amountField = value;
            this.RaisePropertyChanged("next_payment_interest_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string next_payment {
        get {
            return this.next_paymentField;
        }
        set {
            this.next_paymentField = value;
            this.RaisePropertyChanged("next_payment");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string next_payment_date {
        get {
            return this.next_payment_dateField;
        }
        set {
            this.next_payment_dateField = value;
            this.RaisePropertyChanged("next_payment_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_due_date {
        get {
            return this.last_payment_due_dateField;
        }
        set {
            this.last_payment_due_dateField = value;
            this.RaisePropertyChanged("last_payment_due_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_receive_date {
        get {
            return this.last_payment_receive_dateField;
        }
        set {
            this.last_payment_receive_dateField = value;
            this.RaisePropertyChanged("last_payment_receive_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_amount {
        get {
            return this.last_payment_amountField;
        }
        set {
            this.last_payment_amountField = value;
            this.RaisePropertyChanged("last_payment_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_principal_amount {
        get {
            return this.last_payment_principal_amountField;
        }
        set {
            this.last_payment_principal_amountField = value;
            this.RaisePropertyChanged("last_payment_principal_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_interest_amount {
        get {
            return this.last_payment_interest_amountField;
        }
        set {
            this.last_payment_interest_amountField = value;
            this.RaisePropertyChanged("last_payment_interest_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_escrow_amount {
        get {
            return this.last_payment_escrow_amountField;
        }
        set {
            this.last_payment_escrow_amountField = value;
            this.RaisePropertyChanged("last_payment_escrow_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_last_fee_amount {
        get {
            return this.last_payment_last_fee_amountField;
        }
        set {
            this.last_payment_last_fee_amountField = value;
            this.RaisePropertyChanged("last_payment_last_fee_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string last_payment_late_charge {
        get {
            return this.last_payment_late_chargeField;
        }
        set {
            this.last_payment_late_chargeField = value;
            this.RaisePropertyChanged("last_payment_late_charge");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ytd_principal_paid {
        get {
            return this.ytd_principal_paidField;
        }
        set {
            this.ytd_principal_paidField = value;
            this.RaisePropertyChanged("ytd_principal_paid");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ytd_interest_paid {
        get {
            return this.ytd_interest_paidField;
        }
        set {
            this.ytd_interest_paidField = value;
            this.RaisePropertyChanged("ytd_interest_paid");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ytd_insurance_paid {
        get {
            return this.ytd_insurance_paidField;
        }
        set {
            this.ytd_insurance_paidField = value;
            this.RaisePropertyChanged("ytd_insurance_paid");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ytd_tax_paid {
        get {
            return this.ytd_tax_paidField;
        }
        set {
            this.ytd_tax_paidField = value;
            this.RaisePropertyChanged("ytd_tax_paid");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string autopay_enrolled {
        get {
            return this.autopay_enrolledField;
        }
        set {
            this.autopay_enrolledField = value;
            this.RaisePropertyChanged("autopay_enrolled");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string collateral {
        get {
            return this.collateralField;
        }
        set {
            this.collateralField = value;
            this.RaisePropertyChanged("collateral");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string current_school {
        get {
            return this.current_schoolField;
        }
        set {
            this.current_schoolField = value;
            this.RaisePropertyChanged("current_school");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string first_payment_date {
        get {
            return this.first_payment_dateField;
        }
        set {
            this.first_payment_dateField = value;
            this.RaisePropertyChanged("first_payment_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string guarantor {
        get {
            return this.guarantorField;
        }
        set {
            this.guarantorField = value;
            this.RaisePropertyChanged("guarantor");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string is_first_mortgage {
        get {
            return this.is_first_mortgageField;
        }
        set {
            this.is_first_mortgageField = value;
            this.RaisePropertyChanged("is_first_mortgage");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string loan_payment_freq {
        get {
            return this.loan_payment_freqField;
        }
        set {
            this.loan_payment_freqField = value;
            this.RaisePropertyChanged("loan_payment_freq");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string payment_min_amount {
        get {
            return this.payment_min_amountField;
        }
        set {
            this.payment_min_amountField = value;
            this.RaisePropertyChanged("payment_min_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string original_school {
        get {
            return this.original_schoolField;
        }
        set {
            this.original_schoolField = value;
            this.RaisePropertyChanged("original_school");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string recurring_payment_amount {
        get {
            return this.recurring_payment_amountField;
        }
        set {
            this.recurring_payment_amountField = value;
            this.RaisePropertyChanged("recurring_payment_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string lender {
        get {
            return this.lenderField;
        }
        set {
            this.lenderField = value;
            this.RaisePropertyChanged("lender");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ending_balance_amount {
        get {
            return this.ending_balance_amountField;
        }
        set {
            this.ending_balance_amountField = value;
            this.RaisePropertyChanged("ending_balance_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string available_balance_amount {
        get {
            return this.available_balance_amountField;
        }
        set {
            this.available_balance_amountField = value;
            this.RaisePropertyChanged("available_balance_amount");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string loan_type {
        get {
            return this.loan_typeField;
        }
        set {
            this.loan_typeField = value;
            this.RaisePropertyChanged("loan_type");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string no_of_payments {
        get {
            return this.no_of_paymentsField;
        }
        set {
            this.no_of_paymentsField = value;
            this.RaisePropertyChanged("no_of_payments");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string balloon_amount {
        get {
            return this.balloon_amountField;
        }
        set {
            this.balloon_amountField = value;
            this.RaisePropertyChanged("balloon_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string projected_interest {
        get {
            return this.projected_interestField;
        }
        set {
            this.projected_interestField = value;
            this.RaisePropertyChanged("projected_interest");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ltd_interest_paid {
        get {
            return this.ltd_interest_paidField;
        }
        set {
            this.ltd_interest_paidField = value;
            this.RaisePropertyChanged("ltd_interest_paid");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string interest_rate_type {
        get {
            return this.interest_rate_typeField;
        }
        set {
            this.interest_rate_typeField = value;
            this.RaisePropertyChanged("interest_rate_type");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string loan_payment_type {
        get {
            return this.loan_payment_typeField;
        }
        set {
            this.loan_payment_typeField = value;
            this.RaisePropertyChanged("loan_payment_type");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string remaining_payments {
        get {
            return this.remaining_paymentsField;
        }
        set {
            this.remaining_paymentsField = value;
            this.RaisePropertyChanged("remaining_payments");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedField, value)));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedField, value)));
        }
    }
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
public class accountDetailsOther : object, System.ComponentModel.INotifyPropertyChanged {
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedField, value)));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedField, value)));
        }
    }
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class accountDetailsRewards : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string posted_dateField;
    
    private string program_typeField;
    
    private string original_balanceField;
    
    private string current_balanceField;
    
    private string reward_qualify_ytd_amountField;
    
    private string reward_lifetime_earnedField;
    
    private string segment_ytdField;
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string posted_date {
        get {
            return this.posted_dateField;
        }
        set {
            this.posted_dateField = value;
            this.RaisePropertyChanged("posted_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string program_type {
        get {
            return this.program_typeField;
        }
        set {
            this.program_typeField = value;
            this.RaisePropertyChanged("program_type");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string original_balance {
        get {
            return this.original_balanceField;
        }
        set {
            this.original_balanceField = value;
            this.RaisePropertyChanged("original_balance");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string current_balance {
        get {
            return this.current_balanceField;
        }
        set {
            this.current_balanceField = value;
            this.RaisePropertyChanged("current_balance");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string reward_qualify_ytd_amount {
        get {
            return this.reward_qualify_ytd_amountField;
        }
        set {
            this.reward_qualify_ytd_amountField = value;
            this.RaisePropertyChanged("reward_qualify_ytd_amount");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string reward_lifetime_earned {
        get {
            return this.reward_lifetime_earnedField;
        }
        set {
            this.reward_lifetime_earnedField = value;
            this.RaisePropertyChanged("reward_lifetime_earned");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string segment_ytd {
        get {
            return this.segment_ytdField;
        }
        set {
            this.segment_ytdField = value;
            this.RaisePropertyChanged("segment_ytd");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedField, value)));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedField, value)));
        }
    }
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Requests")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
public class CCAddAccountsRequestAccountKey : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string statusField;
    
    private string nameField;
    
    private string valField;
    
    private decimal tp_institution_key_idField;
    
    private string encryptedField;
    
    private string user1Field;
    
    private string user2Field;
    
    private string user3Field;
    
    private string user4Field;
    
    private string user5Field;
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
            this.RaisePropertyChanged("status");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
            this.RaisePropertyChanged("name");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string val {
        get {
            return this.valField;
        }
        set {
            this.valField = value;
            this.RaisePropertyChanged("val");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal tp_institution_key_id {
        get {
            return this.tp_institution_key_idField;
        }
        set {
            this.tp_institution_key_idField = value;
            this.RaisePropertyChanged("tp_institution_key_id");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string encrypted {
        get {
            return this.encryptedField;
        }
        set {
            this.encryptedField = value;
            this.RaisePropertyChanged("encrypted");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string user1 {
        get {
            return this.user1Field;
        }
        set {
            this.user1Field = value;
            this.RaisePropertyChanged("user1");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string user2 {
        get {
            return this.user2Field;
        }
        set {
            this.user2Field = value;
            this.RaisePropertyChanged("user2");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string user3 {
        get {
            return this.user3Field;
        }
        set {
            this.user3Field = value;
            this.RaisePropertyChanged("user3");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string user4 {
        get {
            return this.user4Field;
        }
        set {
            this.user4Field = value;
            this.RaisePropertyChanged("user4");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string user5 {
        get {
            return this.user5Field;
        }
        set {
            this.user5Field = value;
            this.RaisePropertyChanged("user5");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedField, value)));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedField, value)));
        }
    }
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Requests")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class CCAddAccountsRequestAccountQuestion : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string[] textField;
    
    private string answerField;
    
    private string encryptedField;
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
    
    public CCAddAccountsRequestAccountQuestion() {
        this.encryptedField = "T";
    }
    
    [System.Xml.Serialization.XmlElementAttribute("text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
            this.RaisePropertyChanged("text");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string answer {
        get {
            return this.answerField;
        }
        set {
            this.answerField = value;
            this.RaisePropertyChanged("answer");
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("T")]
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string encrypted {
        get {
            return this.encryptedField;
        }
        set {
            this.encryptedField = value;
            this.RaisePropertyChanged("encrypted");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedField, value)));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.propertyChangedField = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedField, value)));
        }
    }
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
