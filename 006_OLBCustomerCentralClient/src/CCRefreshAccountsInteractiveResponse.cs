/// <remarks>The reply to a refresh; the client only checks its status.</remarks>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral/Responses")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.intuit.com/CustomerCentral/Responses", IsNullable = false)]
public class CCRefreshAccountsInteractiveResponse
{
}
