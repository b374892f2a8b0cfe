using System;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Responses")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.intuit.com/CustomerCentral/Responses", IsNullable=false)]
public class CCGetInstitutionResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
    private decimal tp_institution_idField;
    
    private string nameField;
    
    private string statusField;
    
    private string routingField;
    
    private string address_line_1Field;
    
    private string address_line_2Field;
    
    private string city_nameField;
    
    private string tp_state_codeField;
    
    private string postal_noField;
    
    private string phone_noField;
    
    private string email_addressField;
    
    private string url_home_appField;
    
    private string url_logon_appField;
    
    private string special_textField;
    
    private string discoveryField;
    
    private string tp_account_type_class_idField;
    
    private string tp_currency_codeField;
    
    private string tp_country_codeField;
    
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
    
    private CCGetInstitutionResponseKey[] keysField;
    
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
    public string routing {
        get {
            return this.routingField;
        }
        set {
            this.routingField = value;
            this.RaisePropertyChanged("routing");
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
    public string phone_no {
        get {
            return this.phone_noField;
        }
        set {
            this.phone_noField = value;
            this.RaisePropertyChanged("phone_no");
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
    public string url_home_app {
        get {
            return this.url_home_appField;
        }
        set {
            this.url_home_appField = value;
            this.RaisePropertyChanged("url_home_app");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string url_logon_app {
        get {
            return this.url_logon_appField;
        }
        set {
            this.url_logon_appField = value;
            this.RaisePropertyChanged("url_logon_app");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string special_text {
        get {
            return this.special_textField;
        }
        set {
            this.special_textField = value;
            this.RaisePropertyChanged("special_text");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string discovery {
        get {
            return this.discoveryField;
        }
        set {
            this.discoveryField = value;
            this.RaisePropertyChanged("discovery");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string tp_account_type_class_id {
        get {
            return this.tp_account_type_class_idField;
        }
        set {
            this.tp_account_type_class_idField = value;
            this.RaisePropertyChanged("tp_account_type_class_id");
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
    public string tp_country_code {
        get {
            return this.tp_country_codeField;
        }
        set {
            this.tp_country_codeField = value;
            this.RaisePropertyChanged("tp_country_code");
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
    
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("key", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public CCGetInstitutionResponseKey[] keys {
        get {
            return this.keysField;
        }
        set {
            this.keysField = value;
            this.RaisePropertyChanged("keys");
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
public class CCGetInstitutionResponseKey : object, System.ComponentModel.INotifyPropertyChanged {
    
    private decimal tp_institution_key_idField;
    
    private string statusField;
    
    private string nameField;
    
    private string valField;
    
    private string value_length_minField;
    
    private string value_length_maxField;
    
    private string display_flagField;
    
    private decimal display_orderField;
    
    private string display_typeField;
    
    private string maskField;
    
    private string edit_maskField;
    
    private string instructionsField;
    
    private string descriptionField;
    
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
    public string value_length_min {
        get {
            return this.value_length_minField;
        }
        set {
            this.value_length_minField = value;
            this.RaisePropertyChanged("value_length_min");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string value_length_max {
        get {
            return this.value_length_maxField;
        }
        set {
            this.value_length_maxField = value;
            this.RaisePropertyChanged("value_length_max");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string display_flag {
        get {
            return this.display_flagField;
        }
        set {
            this.display_flagField = value;
            this.RaisePropertyChanged("display_flag");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal display_order {
        get {
            return this.display_orderField;
        }
        set {
            this.display_orderField = value;
            this.RaisePropertyChanged("display_order");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string display_type {
        get {
            return this.display_typeField;
        }
        set {
            this.display_typeField = value;
            this.RaisePropertyChanged("display_type");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string mask {
        get {
            return this.maskField;
        }
        set {
            this.maskField = value;
            this.RaisePropertyChanged("mask");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string edit_mask {
        get {
            return this.edit_maskField;
        }
        set {
            this.edit_maskField = value;
            this.RaisePropertyChanged("edit_mask");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string instructions {
        get {
            return this.instructionsField;
        }
        set {
            this.instructionsField = value;
            this.RaisePropertyChanged("instructions");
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
