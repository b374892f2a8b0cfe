// The schema's simple types that the generated classes use.

/// <remarks>The element names of the authenticationCredentials choice.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral", IncludeInSchema = false)]
public enum ItemsChoiceType
{
	adminId,
	clientId,
	digest_algorithm,
	identity,
	msgId,
	password,
	token,
	tp_partner_id,
	userId,
}

/// <remarks>The digest a hashed password was made with (the serializer needs the enum's members).</remarks>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral")]
public enum digest_algorithm
{
	MD5,
	SHA1,
}

/// <remarks>The schema's true/false flag.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral")]
public enum tf
{
	T,
	F,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.intuit.com/CustomerCentral")]
public enum MatchResult
{
	T,
	F,
}
