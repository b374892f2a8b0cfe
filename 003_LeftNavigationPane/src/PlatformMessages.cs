using System;
using System.Xml.Serialization;

// The app platform's messages (My Apps): the app-list request and response, the launch token, and
// the contexts a token is asked for. Serialized by XmlSerializer in the platform's namespace.

[Serializable]
[XmlType(Namespace = "urn:myapps:api:v1")]
public class Property
{
    public string Name { get; set; }
    public string Value { get; set; }
}

[Serializable]
[XmlType(Namespace = "urn:myapps:api:v1")]
public class ApplicationInfo
{
    public string MasterAppId { get; set; }
    public string AppId { get; set; }
    public string AppName { get; set; }
    public string RealmId { get; set; }
    public bool KickStarterApp { get; set; }
    public LaunchType UrlLaunchType { get; set; }
    public Property[] ApplicationProperties { get; set; }
}

[Serializable]
[XmlType(Namespace = "urn:myapps:api:v1")]
[XmlRoot(Namespace = "urn:myapps:api:v1", IsNullable = false)]
public class DashboardRequest
{
    public string RealmId { get; set; }
    public string Flavor { get; set; }
    public string Version { get; set; }
    public bool IsAdmin { get; set; }
    public bool IsIdpEnabled { get; set; }
    public Property[] DataForAppRecommendation { get; set; }
}

[Serializable]
[XmlType(Namespace = "urn:myapps:api:v1")]
[XmlRoot(Namespace = "urn:myapps:api:v1", IsNullable = false)]
public class DashboardResponse
{
    public int ErrorCode { get; set; }
    public ApplicationInfo[] SubscribedAndKickStarterApplications { get; set; }
    public ApplicationInfo[] RecommendedApplications { get; set; }
}

[Serializable]
[XmlType(Namespace = "urn:myapps:api:v1")]
[XmlRoot(Namespace = "urn:myapps:api:v1", IsNullable = false)]
public class TokenResponse
{
    public string Token { get; set; }
}

/// <summary>What a launch token is asked for (the appContext of the token request).</summary>
public enum SessionAppContext
{
    AppCenter,
    AppLaunch,
    AccountMgmt,
    AppActivation,
    AppPurchase,
    AppCard,
    ConflictResolution
}
