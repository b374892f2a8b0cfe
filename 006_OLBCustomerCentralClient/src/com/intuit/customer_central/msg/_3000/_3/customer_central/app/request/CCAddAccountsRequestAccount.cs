using CustomerCentral;
#pragma warning disable 1591

namespace com.intuit.customer_central.msg._3000._3.customer_central.app.request {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Requests")]
    public class CCAddAccountsRequestAccount : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string statusField;
        
        private string tp_account_type_idField;
        
        private string account_numberField;
        
        private string parent_acct_numberField;
        
        private tf is_multiple_cardField;
        
        private bool is_multiple_cardFieldSpecified;
        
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
        
        private string tp_currency_codeField;
        
        private string data_indicatorField;
        
        private string user1Field;
        
        private string user2Field;
        
        private string user3Field;
        
        private string user4Field;
        
        private string user5Field;
        
        private CCAddAccountsRequestAccountDetail detailField;
        
        private CCAddAccountsRequestAccountKey[] keysField;
        
        private CCAddAccountsRequestAccountQuestion[] questionsField;
        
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
        public string tp_account_type_id {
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
        public string parent_acct_number {
            get {
                return this.parent_acct_numberField;
            }
            set {
                this.parent_acct_numberField = value;
                this.RaisePropertyChanged("parent_acct_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf is_multiple_card {
            get {
                return this.is_multiple_cardField;
            }
            set {
                this.is_multiple_cardField = value;
                this.RaisePropertyChanged("is_multiple_card");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_multiple_cardSpecified {
            get {
                return this.is_multiple_cardFieldSpecified;
            }
            set {
                this.is_multiple_cardFieldSpecified = value;
                this.RaisePropertyChanged("is_multiple_cardSpecified");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CCAddAccountsRequestAccountDetail detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
                this.RaisePropertyChanged("detail");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("key", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CCAddAccountsRequestAccountKey[] keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
                this.RaisePropertyChanged("keys");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("question", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CCAddAccountsRequestAccountQuestion[] questions {
            get {
                return this.questionsField;
            }
            set {
                this.questionsField = value;
                this.RaisePropertyChanged("questions");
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Requests")]
    public class CCAddAccountsRequestAccountDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("investment", typeof(accountDetailsInvestment), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("banking", typeof(accountDetailsBanking), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("loan", typeof(accountDetailsLoan), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("other", typeof(accountDetailsOther), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("rewards", typeof(accountDetailsRewards), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("credit", typeof(accountDetailsCredit), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("insurance", typeof(accountDetailsInsurance), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    public class accountDetailsBanking : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string posted_dateField;
        
        private string available_balance_amountField;
        
        private string interest_typeField;
        
        private string descriptionField;
        
        private string origination_dateField;
        
        private string open_dateField;
        
        private string period_interest_rateField;
        
        private string period_deposit_amountField;
        
        private string period_interest_amountField;
        
        private string interest_ytd_amountField;
        
        private string interest_prior_ytd_amountField;
        
        private string maturity_dateField;
        
        private string maturity_amountField;
        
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
        public string interest_type {
            get {
                return this.interest_typeField;
            }
            set {
                this.interest_typeField = value;
                this.RaisePropertyChanged("interest_type");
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
        public string origination_date {
            get {
                return this.origination_dateField;
            }
            set {
                this.origination_dateField = value;
                this.RaisePropertyChanged("origination_date");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string period_interest_rate {
            get {
                return this.period_interest_rateField;
            }
            set {
                this.period_interest_rateField = value;
                this.RaisePropertyChanged("period_interest_rate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string period_deposit_amount {
            get {
                return this.period_deposit_amountField;
            }
            set {
                this.period_deposit_amountField = value;
                this.RaisePropertyChanged("period_deposit_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string period_interest_amount {
            get {
                return this.period_interest_amountField;
            }
            set {
                this.period_interest_amountField = value;
                this.RaisePropertyChanged("period_interest_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interest_ytd_amount {
            get {
                return this.interest_ytd_amountField;
            }
            set {
                this.interest_ytd_amountField = value;
                this.RaisePropertyChanged("interest_ytd_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interest_prior_ytd_amount {
            get {
                return this.interest_prior_ytd_amountField;
            }
            set {
                this.interest_prior_ytd_amountField = value;
                this.RaisePropertyChanged("interest_prior_ytd_amount");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maturity_amount {
            get {
                return this.maturity_amountField;
            }
            set {
                this.maturity_amountField = value;
                this.RaisePropertyChanged("maturity_amount");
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
    public class accountDetailsCredit : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string descriptionField;
        
        private string interest_rateField;
        
        private string credit_available_amountField;
        
        private string credit_max_amountField;
        
        private string cash_advance_available_amountField;
        
        private string cash_advance_max_amountField;
        
        private string cash_advance_balanceField;
        
        private string cash_advance_interest_rateField;
        
        private string current_balanceField;
        
        private string payment_min_amountField;
        
        private string payment_due_dateField;
        
        private string previous_balanceField;
        
        private string statement_end_dateField;
        
        private string statement_purchase_amountField;
        
        private string statement_finance_amountField;
        
        private string past_due_amountField;
        
        private string last_payment_amountField;
        
        private string last_payment_dateField;
        
        private string statement_close_balanceField;
        
        private string statement_late_fee_amountField;
        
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
        public string credit_available_amount {
            get {
                return this.credit_available_amountField;
            }
            set {
                this.credit_available_amountField = value;
                this.RaisePropertyChanged("credit_available_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string credit_max_amount {
            get {
                return this.credit_max_amountField;
            }
            set {
                this.credit_max_amountField = value;
                this.RaisePropertyChanged("credit_max_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_advance_available_amount {
            get {
                return this.cash_advance_available_amountField;
            }
            set {
                this.cash_advance_available_amountField = value;
                this.RaisePropertyChanged("cash_advance_available_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_advance_max_amount {
            get {
                return this.cash_advance_max_amountField;
            }
            set {
                this.cash_advance_max_amountField = value;
                this.RaisePropertyChanged("cash_advance_max_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_advance_balance {
            get {
                return this.cash_advance_balanceField;
            }
            set {
                this.cash_advance_balanceField = value;
                this.RaisePropertyChanged("cash_advance_balance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_advance_interest_rate {
            get {
                return this.cash_advance_interest_rateField;
            }
            set {
                this.cash_advance_interest_rateField = value;
                this.RaisePropertyChanged("cash_advance_interest_rate");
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
        public string payment_due_date {
            get {
                return this.payment_due_dateField;
            }
            set {
                this.payment_due_dateField = value;
                this.RaisePropertyChanged("payment_due_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string previous_balance {
            get {
                return this.previous_balanceField;
            }
            set {
                this.previous_balanceField = value;
                this.RaisePropertyChanged("previous_balance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_end_date {
            get {
                return this.statement_end_dateField;
            }
            set {
                this.statement_end_dateField = value;
                this.RaisePropertyChanged("statement_end_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_purchase_amount {
            get {
                return this.statement_purchase_amountField;
            }
            set {
                this.statement_purchase_amountField = value;
                this.RaisePropertyChanged("statement_purchase_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_finance_amount {
            get {
                return this.statement_finance_amountField;
            }
            set {
                this.statement_finance_amountField = value;
                this.RaisePropertyChanged("statement_finance_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string past_due_amount {
            get {
                return this.past_due_amountField;
            }
            set {
                this.past_due_amountField = value;
                this.RaisePropertyChanged("past_due_amount");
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
        public string last_payment_date {
            get {
                return this.last_payment_dateField;
            }
            set {
                this.last_payment_dateField = value;
                this.RaisePropertyChanged("last_payment_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_close_balance {
            get {
                return this.statement_close_balanceField;
            }
            set {
                this.statement_close_balanceField = value;
                this.RaisePropertyChanged("statement_close_balance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statement_late_fee_amount {
            get {
                return this.statement_late_fee_amountField;
            }
            set {
                this.statement_late_fee_amountField = value;
                this.RaisePropertyChanged("statement_late_fee_amount");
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
