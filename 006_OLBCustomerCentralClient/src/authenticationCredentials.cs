using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral")]
[System.Xml.Serialization.XmlRootAttribute("CCLogonRequest", Namespace = "http://www.intuit.com/CustomerCentral/Requests", IsNullable = false)]
public class authenticationCredentials : object, System.ComponentModel.INotifyPropertyChanged
{

	private object[] itemsField;

	private ItemsChoiceType[] itemsElementNameField;

	/// <remarks/>
	[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
	[System.Xml.Serialization.XmlElementAttribute("adminId", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("clientId", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("digest_algorithm", typeof(digest_algorithm), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("identity", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("msgId", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("password", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("token", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("tp_partner_id", typeof(decimal), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[System.Xml.Serialization.XmlElementAttribute("userId", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public object[] Items
	{
		get
		{
			return this.itemsField;
		}
		set
		{
			this.itemsField = value;
			this.RaisePropertyChanged("Items");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public ItemsChoiceType[] ItemsElementName
	{
		get
		{
			return this.itemsElementNameField;
		}
		set
		{
			this.itemsElementNameField = value;
			this.RaisePropertyChanged("ItemsElementName");
		}
	}

	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	protected void RaisePropertyChanged(string propertyName)
	{
		System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		if ((propertyChanged != null))
		{
			propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
