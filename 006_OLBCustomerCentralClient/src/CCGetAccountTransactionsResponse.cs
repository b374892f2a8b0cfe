[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral/Responses")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.intuit.com/CustomerCentral/Responses", IsNullable = false)]
public class CCGetAccountTransactionsResponse
{
	/// <summary>
	/// Each transaction is its own unqualified "transaction" element, with no wrapper. A reply with
	/// none leaves the array null, not empty.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute("transaction", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public CCGetAccountTransactionsResponseTransaction[] transaction { get; set; }
}

/// <remarks>One downloaded transaction; category is sent only when it was asked for.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral/Responses")]
public class CCGetAccountTransactionsResponseTransaction
{
	/// <summary>
	/// A decimal, so a non-numeric or empty value makes deserialization throw, and a missing
	/// element leaves 0.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public decimal tp_transaction_id { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string posted_date { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public decimal amount { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string description { get; set; }

	[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string category { get; set; }
}
