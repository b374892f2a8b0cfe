using System.Runtime.Serialization;

namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// The OAuth 1.0a consumer key and secret with the signed-in user's access token and secret.
    /// </summary>
    [DataContract]
    public class OAuthCredentials
    {
        [DataMember]
        public string ConsumerKey { get; set; }

        [DataMember]
        public string ConsumerKeySecret { get; set; }

        [DataMember]
        public string AccessKey { get; set; }

        [DataMember]
        public string AccessKeySecret { get; set; }
    }
}
