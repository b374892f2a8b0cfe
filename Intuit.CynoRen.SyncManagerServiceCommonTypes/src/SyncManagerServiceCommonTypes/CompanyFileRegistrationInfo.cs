using System.Runtime.Serialization;

namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// A company file a running desktop instance has open.
    /// </summary>
    [DataContract]
    public class CompanyFileRegistrationInfo
    {
        [DataMember]
        public string CompanyFilePath { get; set; }
    }
}
