using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.intuit.com/CustomerCentral", IsNullable = false)]
public class CCWSRequest : object, System.ComponentModel.INotifyPropertyChanged
{

	private authenticationCredentials authenticationField;

	private System.Xml.XmlElement bodyField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public authenticationCredentials authentication
	{
		get
		{
			return this.authenticationField;
		}
		set
		{
			this.authenticationField = value;
			this.RaisePropertyChanged("authentication");
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public System.Xml.XmlElement body
	{
		get
		{
			return this.bodyField;
		}
		set
		{
			this.bodyField = value;
			this.RaisePropertyChanged("body");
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
