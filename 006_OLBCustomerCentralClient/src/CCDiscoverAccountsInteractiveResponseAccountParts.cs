// The parts of a discovered account. No code reads them; they carry what the service sends.

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class CCDiscoverAccountsInteractiveResponseAccountDetail
{
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class CCDiscoverAccountsInteractiveResponseAccountKey
{
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class CCDiscoverAccountsInteractiveResponseAccountNvp
{
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class CCDiscoverAccountsInteractiveResponseAccountQuestion
{
}
