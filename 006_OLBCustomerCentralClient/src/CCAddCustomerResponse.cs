using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.intuit.com/CustomerCentral/Responses")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.intuit.com/CustomerCentral/Responses", IsNullable=false)]
public class CCAddCustomerResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
    private decimal tp_customer_idField;
    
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
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
