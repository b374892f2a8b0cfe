/// <remarks>The reply envelope: the call's status and, on success, the typed response in body.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.intuit.com/CustomerCentral", IsNullable = false)]
public class CCWSResponse
{
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public status status { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public CCWSResponseBody body { get; set; }
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral")]
public class CCWSResponseBody
{
	[System.Xml.Serialization.XmlAnyElementAttribute()]
	public System.Xml.XmlElement Item { get; set; }
}

/// <remarks>A status: code "ok" on success, else the error's code, with its message in string.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral")]
public class status
{
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string code { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string @string { get; set; }
}
