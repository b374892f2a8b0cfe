namespace OLBCustomerCentralClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Responses")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.intuit.com/CustomerCentral/Responses", IsNullable=false)]
    public class CCGetAccountsTaxDataResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CCGetAccountsTaxDataResponseAccount[] accountField;
        
        [System.Xml.Serialization.XmlElementAttribute("account", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CCGetAccountsTaxDataResponseAccount[] account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("account");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Responses")]
    public class CCGetAccountsTaxDataResponseAccount : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal tp_account_idField;
        
        private string statusField;
        
        private decimal tp_account_type_idField;
        
        private string account_numberField;
        
        private string account_number_realField;
        
        private string account_nicknameField;
        
        private string aggr_account_nicknameField;
        
        private string aggr_positionField;
        
        private decimal tp_customer_idField;
        
        private decimal tp_institution_idField;
        
        private string descriptionField;
        
        private string name_register_userField;
        
        private string balance_amountField;
        
        private string balance_dateField;
        
        private string balance_previous_amountField;
        
        private string last_txn_dateField;
        
        private string aggr_success_dateField;
        
        private string aggr_attempt_dateField;
        
        private string aggr_status_codeField;
        
        private string data_indicatorField;
        
        private string tp_currency_codeField;
        
        private string created_byField;
        
        private string created_dateField;
        
        private string created_processField;
        
        private string modified_byField;
        
        private string modified_dateField;
        
        private string modified_processField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tp_account_id {
            get {
                return this.tp_account_idField;
            }
            set {
                this.tp_account_idField = value;
                this.RaisePropertyChanged("tp_account_id");
            }
        }
        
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
        public decimal tp_account_type_id {
            get {
                return this.tp_account_type_idField;
            }
            set {
                this.tp_account_type_idField = value;
                this.RaisePropertyChanged("tp_account_type_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account_number {
            get {
                return this.account_numberField;
            }
            set {
                this.account_numberField = value;
                this.RaisePropertyChanged("account_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account_number_real {
            get {
                return this.account_number_realField;
            }
            set {
                this.account_number_realField = value;
                this.RaisePropertyChanged("account_number_real");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account_nickname {
            get {
                return this.account_nicknameField;
            }
            set {
                this.account_nicknameField = value;
                this.RaisePropertyChanged("account_nickname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggr_account_nickname {
            get {
                return this.aggr_account_nicknameField;
            }
            set {
                this.aggr_account_nicknameField = value;
                this.RaisePropertyChanged("aggr_account_nickname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggr_position {
            get {
                return this.aggr_positionField;
            }
            set {
                this.aggr_positionField = value;
                this.RaisePropertyChanged("aggr_position");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tp_customer_id {
            get {
                return this.tp_customer_idField;
            }
            set {
                this.tp_customer_idField = value;
                this.RaisePropertyChanged("tp_customer_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tp_institution_id {
            get {
                return this.tp_institution_idField;
            }
            set {
                this.tp_institution_idField = value;
                this.RaisePropertyChanged("tp_institution_id");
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
        public string name_register_user {
            get {
                return this.name_register_userField;
            }
            set {
                this.name_register_userField = value;
                this.RaisePropertyChanged("name_register_user");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balance_amount {
            get {
                return this.balance_amountField;
            }
            set {
                this.balance_amountField = value;
                this.RaisePropertyChanged("balance_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balance_date {
            get {
                return this.balance_dateField;
            }
            set {
                this.balance_dateField = value;
                this.RaisePropertyChanged("balance_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balance_previous_amount {
            get {
                return this.balance_previous_amountField;
            }
            set {
                this.balance_previous_amountField = value;
                this.RaisePropertyChanged("balance_previous_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string last_txn_date {
            get {
                return this.last_txn_dateField;
            }
            set {
                this.last_txn_dateField = value;
                this.RaisePropertyChanged("last_txn_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggr_success_date {
            get {
                return this.aggr_success_dateField;
            }
            set {
                this.aggr_success_dateField = value;
                this.RaisePropertyChanged("aggr_success_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggr_attempt_date {
            get {
                return this.aggr_attempt_dateField;
            }
            set {
                this.aggr_attempt_dateField = value;
                this.RaisePropertyChanged("aggr_attempt_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggr_status_code {
            get {
                return this.aggr_status_codeField;
            }
            set {
                this.aggr_status_codeField = value;
                this.RaisePropertyChanged("aggr_status_code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_indicator {
            get {
                return this.data_indicatorField;
            }
            set {
                this.data_indicatorField = value;
                this.RaisePropertyChanged("data_indicator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tp_currency_code {
            get {
                return this.tp_currency_codeField;
            }
            set {
                this.tp_currency_codeField = value;
                this.RaisePropertyChanged("tp_currency_code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string created_by {
            get {
                return this.created_byField;
            }
            set {
                this.created_byField = value;
                this.RaisePropertyChanged("created_by");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string created_date {
            get {
                return this.created_dateField;
            }
            set {
                this.created_dateField = value;
                this.RaisePropertyChanged("created_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string created_process {
            get {
                return this.created_processField;
            }
            set {
                this.created_processField = value;
                this.RaisePropertyChanged("created_process");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modified_by {
            get {
                return this.modified_byField;
            }
            set {
                this.modified_byField = value;
                this.RaisePropertyChanged("modified_by");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modified_date {
            get {
                return this.modified_dateField;
            }
            set {
                this.modified_dateField = value;
                this.RaisePropertyChanged("modified_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modified_process {
            get {
                return this.modified_processField;
            }
            set {
                this.modified_processField = value;
                this.RaisePropertyChanged("modified_process");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tax_aggr_status", typeof(status), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("taxForm_1098", typeof(accountDetailsTax_1098), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("taxForm_1099-INT", typeof(accountDetailsTax_1099INT), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.intuit.com/CustomerCentral")]
    public class accountDetailsTax_1098 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string recipient_nameField;
        
        private string recipient_addressField;
        
        private string recipient_phoneField;
        
        private string federal_identification_numberField;
        
        private string payer_nameField;
        
        private string payer_addressField;
        
        private string payer_phoneField;
        
        private string social_security_numberField;
        
        private string account_numberField;
        
        private decimal mortgage_interestField;
        
        private bool mortgage_interestFieldSpecified;
        
        private decimal points_paidField;
        
        private bool points_paidFieldSpecified;
        
        private decimal refund_overpaid_interestField;
        
        private bool refund_overpaid_interestFieldSpecified;
        
        private decimal mortgage_insurance_premiumField;
        
        private bool mortgage_insurance_premiumFieldSpecified;
        
        private string other_box_5Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_name {
            get {
                return this.recipient_nameField;
            }
            set {
                this.recipient_nameField = value;
                this.RaisePropertyChanged("recipient_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_address {
            get {
                return this.recipient_addressField;
            }
            set {
                this.recipient_addressField = value;
                this.RaisePropertyChanged("recipient_address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_phone {
            get {
                return this.recipient_phoneField;
            }
            set {
                this.recipient_phoneField = value;
                this.RaisePropertyChanged("recipient_phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string federal_identification_number {
            get {
                return this.federal_identification_numberField;
            }
            set {
                this.federal_identification_numberField = value;
                this.RaisePropertyChanged("federal_identification_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_name {
            get {
                return this.payer_nameField;
            }
            set {
                this.payer_nameField = value;
                this.RaisePropertyChanged("payer_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_address {
            get {
                return this.payer_addressField;
            }
            set {
                this.payer_addressField = value;
                this.RaisePropertyChanged("payer_address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_phone {
            get {
                return this.payer_phoneField;
            }
            set {
                this.payer_phoneField = value;
                this.RaisePropertyChanged("payer_phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string social_security_number {
            get {
                return this.social_security_numberField;
            }
            set {
                this.social_security_numberField = value;
                this.RaisePropertyChanged("social_security_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account_number {
            get {
                return this.account_numberField;
            }
            set {
                this.account_numberField = value;
                this.RaisePropertyChanged("account_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mortgage_interest {
            get {
                return this.mortgage_interestField;
            }
            set {
                this.mortgage_interestField = value;
                this.RaisePropertyChanged("mortgage_interest");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mortgage_interestSpecified {
            get {
                return this.mortgage_interestFieldSpecified;
            }
            set {
                this.mortgage_interestFieldSpecified = value;
                this.RaisePropertyChanged("mortgage_interestSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal points_paid {
            get {
                return this.points_paidField;
            }
            set {
                this.points_paidField = value;
                this.RaisePropertyChanged("points_paid");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool points_paidSpecified {
            get {
                return this.points_paidFieldSpecified;
            }
            set {
                this.points_paidFieldSpecified = value;
                this.RaisePropertyChanged("points_paidSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal refund_overpaid_interest {
            get {
                return this.refund_overpaid_interestField;
            }
            set {
                this.refund_overpaid_interestField = value;
                this.RaisePropertyChanged("refund_overpaid_interest");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool refund_overpaid_interestSpecified {
            get {
                return this.refund_overpaid_interestFieldSpecified;
            }
            set {
                this.refund_overpaid_interestFieldSpecified = value;
                this.RaisePropertyChanged("refund_overpaid_interestSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mortgage_insurance_premium {
            get {
                return this.mortgage_insurance_premiumField;
            }
            set {
                this.mortgage_insurance_premiumField = value;
                this.RaisePropertyChanged("mortgage_insurance_premium");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mortgage_insurance_premiumSpecified {
            get {
                return this.mortgage_insurance_premiumFieldSpecified;
            }
            set {
                this.mortgage_insurance_premiumFieldSpecified = value;
                this.RaisePropertyChanged("mortgage_insurance_premiumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string other_box_5 {
            get {
                return this.other_box_5Field;
            }
            set {
                this.other_box_5Field = value;
                this.RaisePropertyChanged("other_box_5");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="accountDetailsTax_1099-INT", Namespace="http://www.intuit.com/CustomerCentral")]
    public class accountDetailsTax_1099INT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string payer_nameField;
        
        private string payer_addressField;
        
        private string payer_phoneField;
        
        private string routing_transit_numberField;
        
        private string federal_identification_numberField;
        
        private string recipient_nameField;
        
        private string recipient_addressField;
        
        private string recipient_phoneField;
        
        private string recipient_identification_numberField;
        
        private string account_numberField;
        
        private decimal interest_incomeField;
        
        private bool interest_incomeFieldSpecified;
        
        private decimal early_withdrawal_penaltyField;
        
        private bool early_withdrawal_penaltyFieldSpecified;
        
        private decimal int_ussavings_treasuryField;
        
        private bool int_ussavings_treasuryFieldSpecified;
        
        private decimal federal_tax_withheldField;
        
        private bool federal_tax_withheldFieldSpecified;
        
        private decimal investment_expensesField;
        
        private bool investment_expensesFieldSpecified;
        
        private decimal foreign_tax_paidField;
        
        private bool foreign_tax_paidFieldSpecified;
        
        private string foreign_or_US_possessionField;
        
        private decimal tax_exempt_interestField;
        
        private bool tax_exempt_interestFieldSpecified;
        
        private decimal private_activity_bond_interestField;
        
        private bool private_activity_bond_interestFieldSpecified;
        
        private string tax_exempt_cusip_noField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_name {
            get {
                return this.payer_nameField;
            }
            set {
                this.payer_nameField = value;
                this.RaisePropertyChanged("payer_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_address {
            get {
                return this.payer_addressField;
            }
            set {
                this.payer_addressField = value;
                this.RaisePropertyChanged("payer_address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_phone {
            get {
                return this.payer_phoneField;
            }
            set {
                this.payer_phoneField = value;
                this.RaisePropertyChanged("payer_phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string routing_transit_number {
            get {
                return this.routing_transit_numberField;
            }
            set {
                this.routing_transit_numberField = value;
                this.RaisePropertyChanged("routing_transit_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string federal_identification_number {
            get {
                return this.federal_identification_numberField;
            }
            set {
                this.federal_identification_numberField = value;
                this.RaisePropertyChanged("federal_identification_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_name {
            get {
                return this.recipient_nameField;
            }
            set {
                this.recipient_nameField = value;
                this.RaisePropertyChanged("recipient_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_address {
            get {
                return this.recipient_addressField;
            }
            set {
                this.recipient_addressField = value;
                this.RaisePropertyChanged("recipient_address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_phone {
            get {
                return this.recipient_phoneField;
            }
            set {
                this.recipient_phoneField = value;
                this.RaisePropertyChanged("recipient_phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recipient_identification_number {
            get {
                return this.recipient_identification_numberField;
            }
            set {
                this.recipient_identification_numberField = value;
                this.RaisePropertyChanged("recipient_identification_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account_number {
            get {
                return this.account_numberField;
            }
            set {
                this.account_numberField = value;
                this.RaisePropertyChanged("account_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal interest_income {
            get {
                return this.interest_incomeField;
            }
            set {
                this.interest_incomeField = value;
                this.RaisePropertyChanged("interest_income");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interest_incomeSpecified {
            get {
                return this.interest_incomeFieldSpecified;
            }
            set {
                this.interest_incomeFieldSpecified = value;
                this.RaisePropertyChanged("interest_incomeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal early_withdrawal_penalty {
            get {
                return this.early_withdrawal_penaltyField;
            }
            set {
                this.early_withdrawal_penaltyField = value;
                this.RaisePropertyChanged("early_withdrawal_penalty");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool early_withdrawal_penaltySpecified {
            get {
                return this.early_withdrawal_penaltyFieldSpecified;
            }
            set {
                this.early_withdrawal_penaltyFieldSpecified = value;
                this.RaisePropertyChanged("early_withdrawal_penaltySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal int_ussavings_treasury {
            get {
                return this.int_ussavings_treasuryField;
            }
            set {
                this.int_ussavings_treasuryField = value;
                this.RaisePropertyChanged("int_ussavings_treasury");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_ussavings_treasurySpecified {
            get {
                return this.int_ussavings_treasuryFieldSpecified;
            }
            set {
                this.int_ussavings_treasuryFieldSpecified = value;
                this.RaisePropertyChanged("int_ussavings_treasurySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal federal_tax_withheld {
            get {
                return this.federal_tax_withheldField;
            }
            set {
                this.federal_tax_withheldField = value;
                this.RaisePropertyChanged("federal_tax_withheld");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool federal_tax_withheldSpecified {
            get {
                return this.federal_tax_withheldFieldSpecified;
            }
            set {
                this.federal_tax_withheldFieldSpecified = value;
                this.RaisePropertyChanged("federal_tax_withheldSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal investment_expenses {
            get {
                return this.investment_expensesField;
            }
            set {
                this.investment_expensesField = value;
                this.RaisePropertyChanged("investment_expenses");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool investment_expensesSpecified {
            get {
                return this.investment_expensesFieldSpecified;
            }
            set {
                this.investment_expensesFieldSpecified = value;
                this.RaisePropertyChanged("investment_expensesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal foreign_tax_paid {
            get {
                return this.foreign_tax_paidField;
            }
            set {
                this.foreign_tax_paidField = value;
                this.RaisePropertyChanged("foreign_tax_paid");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool foreign_tax_paidSpecified {
            get {
                return this.foreign_tax_paidFieldSpecified;
            }
            set {
                this.foreign_tax_paidFieldSpecified = value;
                this.RaisePropertyChanged("foreign_tax_paidSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foreign_or_US_possession {
            get {
                return this.foreign_or_US_possessionField;
            }
            set {
                this.foreign_or_US_possessionField = value;
                this.RaisePropertyChanged("foreign_or_US_possession");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tax_exempt_interest {
            get {
                return this.tax_exempt_interestField;
            }
            set {
                this.tax_exempt_interestField = value;
                this.RaisePropertyChanged("tax_exempt_interest");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tax_exempt_interestSpecified {
            get {
                return this.tax_exempt_interestFieldSpecified;
            }
            set {
                this.tax_exempt_interestFieldSpecified = value;
                this.RaisePropertyChanged("tax_exempt_interestSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal private_activity_bond_interest {
            get {
                return this.private_activity_bond_interestField;
            }
            set {
                this.private_activity_bond_interestField = value;
                this.RaisePropertyChanged("private_activity_bond_interest");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool private_activity_bond_interestSpecified {
            get {
                return this.private_activity_bond_interestFieldSpecified;
            }
            set {
                this.private_activity_bond_interestFieldSpecified = value;
                this.RaisePropertyChanged("private_activity_bond_interestSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tax_exempt_cusip_no {
            get {
                return this.tax_exempt_cusip_noField;
            }
            set {
                this.tax_exempt_cusip_noField = value;
                this.RaisePropertyChanged("tax_exempt_cusip_no");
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
