using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Responses")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.intuit.com/CustomerCentral/Responses", IsNullable=false)]
public class CCGetCustomerResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string statusField;
    
    private string logon_idField;
    
    private string logon_start_dateField;
    
    private string logon_end_dateField;
    
    private string name_titleField;
    
    private string name_firstField;
    
    private string name_middleField;
    
    private string name_lastField;
    
    private string name_suffixField;
    
    private string birth_dateField;
    
    private string address_line_1Field;
    
    private string address_line_2Field;
    
    private string city_nameField;
    
    private string tp_state_codeField;
    
    private string postal_noField;
    
    private string phone_no_dayField;
    
    private string phone_no_eveField;
    
    private string email_addressField;
    
    private string user1Field;
    
    private string user2Field;
    
    private string user3Field;
    
    private string user4Field;
    
    private string user5Field;
    
    private string created_byField;
    
    private string created_dateField;
    
    private string created_processField;
    
    private string modified_byField;
    
    private string modified_dateField;
    
    private string modified_processField;
    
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
    public string logon_id {
        get {
            return this.logon_idField;
        }
        set {
            this.logon_idField = value;
            this.RaisePropertyChanged("logon_id");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string logon_start_date {
        get {
            return this.logon_start_dateField;
        }
        set {
            this.logon_start_dateField = value;
            this.RaisePropertyChanged("logon_start_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string logon_end_date {
        get {
            return this.logon_end_dateField;
        }
        set {
            this.logon_end_dateField = value;
            this.RaisePropertyChanged("logon_end_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name_title {
        get {
            return this.name_titleField;
        }
        set {
            this.name_titleField = value;
            this.RaisePropertyChanged("name_title");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name_first {
        get {
            return this.name_firstField;
        }
        set {
            this.name_firstField = value;
            this.RaisePropertyChanged("name_first");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name_middle {
        get {
            return this.name_middleField;
        }
        set {
            this.name_middleField = value;
            this.RaisePropertyChanged("name_middle");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name_last {
        get {
            return this.name_lastField;
        }
        set {
            this.name_lastField = value;
            this.RaisePropertyChanged("name_last");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name_suffix {
        get {
            return this.name_suffixField;
        }
        set {
            this.name_suffixField = value;
            this.RaisePropertyChanged("name_suffix");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string birth_date {
        get {
            return this.birth_dateField;
        }
        set {
            this.birth_dateField = value;
            this.RaisePropertyChanged("birth_date");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string address_line_1 {
        get {
            return this.address_line_1Field;
        }
        set {
            this.address_line_1Field = value;
            this.RaisePropertyChanged("address_line_1");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string address_line_2 {
        get {
            return this.address_line_2Field;
        }
        set {
            this.address_line_2Field = value;
            this.RaisePropertyChanged("address_line_2");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string city_name {
        get {
            return this.city_nameField;
        }
        set {
            this.city_nameField = value;
            this.RaisePropertyChanged("city_name");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string tp_state_code {
        get {
            return this.tp_state_codeField;
        }
        set {
            this.tp_state_codeField = value;
            this.RaisePropertyChanged("tp_state_code");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string postal_no {
        get {
            return this.postal_noField;
        }
        set {
            this.postal_noField = value;
            this.RaisePropertyChanged("postal_no");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string phone_no_day {
        get {
            return this.phone_no_dayField;
        }
        set {
            this.phone_no_dayField = value;
            this.RaisePropertyChanged("phone_no_day");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string phone_no_eve {
        get {
            return this.phone_no_eveField;
        }
        set {
            this.phone_no_eveField = value;
            this.RaisePropertyChanged("phone_no_eve");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string email_address {
        get {
            return this.email_addressField;
        }
        set {
            this.email_addressField = value;
            this.RaisePropertyChanged("email_address");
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
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
