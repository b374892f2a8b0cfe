using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "2.0.50727.3038")]
[XmlRoot(Namespace = "http://platform.intuit.com/api/v1", IsNullable = false)]
[XmlType(Namespace = "http://platform.intuit.com/api/v1")]
public enum CompanyDesc
{
    QBO,
    QBD,
    BILLING,
    OTHER
}

[Serializable]
[GeneratedCode("xsd", "2.0.50727.3038")]
[XmlType(Namespace = "http://quickbooks.intuit.com/api/v1")]
public enum LaunchType
{
    EXTERNAL_BROWSER,
    INTERNAL_BROWSER,
    WPF_WINDOW,
    QBCMD
}

[Serializable]
[GeneratedCode("xsd", "2.0.50727.3038")]
[XmlType(Namespace = "http://quickbooks.intuit.com/api/v1")]
public enum OverLayIndicators
{
    NONE,
    APP_EXPIRED,
    CC_EXPIRED,
    APP_IN_TRIAL,
    ACTIVATE_NOW
}
