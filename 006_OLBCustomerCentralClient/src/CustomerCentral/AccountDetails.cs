#pragma warning disable 1591

namespace CustomerCentral {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class accountDetailsInvestment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string interest_margin_balanceField;
        
        private string short_balanceField;
        
        private string available_cash_balanceField;
        
        private string current_balanceField;
        
        private string maturity_value_amountField;
        
        private string unvested_balanceField;
        
        private string vested_balanceField;
        
        private string emp_match_defer_amountField;
        
        private string emp_match_defer_amount_ytdField;
        
        private string emp_match_amountField;
        
        private string emp_match_amount_ytdField;
        
        private string emp_pretax_contrib_amountField;
        
        private string emp_pretax_contrib_amount_ytdField;
        
        private string rollover_amountField;
        
        private string contrib_total_ytdField;
        
        private string plan_incep_emp_match_defer_amtField;
        
        private string plan_incep_emp_match_amountField;
        
        private string plan_incep_rolloverField;
        
        private string cash_balance_amountField;
        
        private string initial_loan_balanceField;
        
        private string loan_start_dateField;
        
        private string current_loan_balanceField;
        
        private string loan_rateField;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interest_margin_balance {
            get {
                return this.interest_margin_balanceField;
            }
            set {
                this.interest_margin_balanceField = value;
                this.RaisePropertyChanged("interest_margin_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string short_balance {
            get {
                return this.short_balanceField;
            }
            set {
                this.short_balanceField = value;
                this.RaisePropertyChanged("short_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string available_cash_balance {
            get {
                return this.available_cash_balanceField;
            }
            set {
                this.available_cash_balanceField = value;
                this.RaisePropertyChanged("available_cash_balance");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maturity_value_amount {
            get {
                return this.maturity_value_amountField;
            }
            set {
                this.maturity_value_amountField = value;
                this.RaisePropertyChanged("maturity_value_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unvested_balance {
            get {
                return this.unvested_balanceField;
            }
            set {
                this.unvested_balanceField = value;
                this.RaisePropertyChanged("unvested_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vested_balance {
            get {
                return this.vested_balanceField;
            }
            set {
                this.vested_balanceField = value;
                this.RaisePropertyChanged("vested_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_match_defer_amount {
            get {
                return this.emp_match_defer_amountField;
            }
            set {
                this.emp_match_defer_amountField = value;
                this.RaisePropertyChanged("emp_match_defer_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_match_defer_amount_ytd {
            get {
                return this.emp_match_defer_amount_ytdField;
            }
            set {
                this.emp_match_defer_amount_ytdField = value;
                this.RaisePropertyChanged("emp_match_defer_amount_ytd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_match_amount {
            get {
                return this.emp_match_amountField;
            }
            set {
                this.emp_match_amountField = value;
                this.RaisePropertyChanged("emp_match_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_match_amount_ytd {
            get {
                return this.emp_match_amount_ytdField;
            }
            set {
                this.emp_match_amount_ytdField = value;
                this.RaisePropertyChanged("emp_match_amount_ytd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_pretax_contrib_amount {
            get {
                return this.emp_pretax_contrib_amountField;
            }
            set {
                this.emp_pretax_contrib_amountField = value;
                this.RaisePropertyChanged("emp_pretax_contrib_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emp_pretax_contrib_amount_ytd {
            get {
                return this.emp_pretax_contrib_amount_ytdField;
            }
            set {
                this.emp_pretax_contrib_amount_ytdField = value;
                this.RaisePropertyChanged("emp_pretax_contrib_amount_ytd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rollover_amount {
            get {
                return this.rollover_amountField;
            }
            set {
                this.rollover_amountField = value;
                this.RaisePropertyChanged("rollover_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contrib_total_ytd {
            get {
                return this.contrib_total_ytdField;
            }
            set {
                this.contrib_total_ytdField = value;
                this.RaisePropertyChanged("contrib_total_ytd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plan_incep_emp_match_defer_amt {
            get {
                return this.plan_incep_emp_match_defer_amtField;
            }
            set {
                this.plan_incep_emp_match_defer_amtField = value;
                this.RaisePropertyChanged("plan_incep_emp_match_defer_amt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plan_incep_emp_match_amount {
            get {
                return this.plan_incep_emp_match_amountField;
            }
            set {
                this.plan_incep_emp_match_amountField = value;
                this.RaisePropertyChanged("plan_incep_emp_match_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plan_incep_rollover {
            get {
                return this.plan_incep_rolloverField;
            }
            set {
                this.plan_incep_rolloverField = value;
                this.RaisePropertyChanged("plan_incep_rollover");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_balance_amount {
            get {
                return this.cash_balance_amountField;
            }
            set {
                this.cash_balance_amountField = value;
                this.RaisePropertyChanged("cash_balance_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string initial_loan_balance {
            get {
                return this.initial_loan_balanceField;
            }
            set {
                this.initial_loan_balanceField = value;
                this.RaisePropertyChanged("initial_loan_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loan_start_date {
            get {
                return this.loan_start_dateField;
            }
            set {
                this.loan_start_dateField = value;
                this.RaisePropertyChanged("loan_start_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string current_loan_balance {
            get {
                return this.current_loan_balanceField;
            }
            set {
                this.current_loan_balanceField = value;
                this.RaisePropertyChanged("current_loan_balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loan_rate {
            get {
                return this.loan_rateField;
            }
            set {
                this.loan_rateField = value;
                this.RaisePropertyChanged("loan_rate");
            }
        }
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class accountDetailsInsurance : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string posted_dateField;
        
        private string descriptionField;
        
        private string origination_dateField;
        
        private string open_dateField;
        
        private string current_balanceField;
        
        private string maturity_dateField;
        
        private string statement_premium_amountField;
        
        private string statement_premium_due_dateField;
        
        private string billing_account_numberField;
        
        private string beneficiaryField;
        
        private string benefit_amountField;
        
        private string ownerField;
        
        private string cash_valueField;
        
        private string cash_value_as_of_dateField;
        
        private string dividend_amountField;
        
        private string loan_amount_outstandingField;
        
        private string loan_rateField;
        
        private string loan_amount_availableField;
        
        private string payout_amountField;
        
        private string payout_periodField;
        
        private string plan_typeField;
        
        private string min_payment_amountField;
        
        private string policy_dateField;
        
        private string policy_issue_dateField;
        
        private string insured_descriptionField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string origination_date {
            get {
                return this.origination_dateField;
            }
            set {
                this.origination_dateField = value;
                this.RaisePropertyChanged("origination_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string open_date {
            get {
                return this.open_dateField;
            }
            set {
                this.open_dateField = value;
                this.RaisePropertyChanged("open_date");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maturity_date {
            get {
                return this.maturity_dateField;
            }
            set {
                this.maturity_dateField = value;
                this.RaisePropertyChanged("maturity_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_premium_amount {
            get {
                return this.statement_premium_amountField;
            }
            set {
                this.statement_premium_amountField = value;
                this.RaisePropertyChanged("statement_premium_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_premium_due_date {
            get {
                return this.statement_premium_due_dateField;
            }
            set {
                this.statement_premium_due_dateField = value;
                this.RaisePropertyChanged("statement_premium_due_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string billing_account_number {
            get {
                return this.billing_account_numberField;
            }
            set {
                this.billing_account_numberField = value;
                this.RaisePropertyChanged("billing_account_number");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string beneficiary {
            get {
                return this.beneficiaryField;
            }
            set {
                this.beneficiaryField = value;
                this.RaisePropertyChanged("beneficiary");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string benefit_amount {
            get {
                return this.benefit_amountField;
            }
            set {
                this.benefit_amountField = value;
                this.RaisePropertyChanged("benefit_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("owner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_value {
            get {
                return this.cash_valueField;
            }
            set {
                this.cash_valueField = value;
                this.RaisePropertyChanged("cash_value");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_value_as_of_date {
            get {
                return this.cash_value_as_of_dateField;
            }
            set {
                this.cash_value_as_of_dateField = value;
                this.RaisePropertyChanged("cash_value_as_of_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dividend_amount {
            get {
                return this.dividend_amountField;
            }
            set {
                this.dividend_amountField = value;
                this.RaisePropertyChanged("dividend_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loan_amount_outstanding {
            get {
                return this.loan_amount_outstandingField;
            }
            set {
                this.loan_amount_outstandingField = value;
                this.RaisePropertyChanged("loan_amount_outstanding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loan_rate {
            get {
                return this.loan_rateField;
            }
            set {
                this.loan_rateField = value;
                this.RaisePropertyChanged("loan_rate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loan_amount_available {
            get {
                return this.loan_amount_availableField;
            }
            set {
                this.loan_amount_availableField = value;
                this.RaisePropertyChanged("loan_amount_available");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payout_amount {
            get {
                return this.payout_amountField;
            }
            set {
                this.payout_amountField = value;
                this.RaisePropertyChanged("payout_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payout_period {
            get {
                return this.payout_periodField;
            }
            set {
                this.payout_periodField = value;
                this.RaisePropertyChanged("payout_period");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plan_type {
            get {
                return this.plan_typeField;
            }
            set {
                this.plan_typeField = value;
                this.RaisePropertyChanged("plan_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_payment_amount {
            get {
                return this.min_payment_amountField;
            }
            set {
                this.min_payment_amountField = value;
                this.RaisePropertyChanged("min_payment_amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string policy_date {
            get {
                return this.policy_dateField;
            }
            set {
                this.policy_dateField = value;
                this.RaisePropertyChanged("policy_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string policy_issue_date {
            get {
                return this.policy_issue_dateField;
            }
            set {
                this.policy_issue_dateField = value;
                this.RaisePropertyChanged("policy_issue_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insured_description {
            get {
                return this.insured_descriptionField;
            }
            set {
                this.insured_descriptionField = value;
                this.RaisePropertyChanged("insured_description");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
