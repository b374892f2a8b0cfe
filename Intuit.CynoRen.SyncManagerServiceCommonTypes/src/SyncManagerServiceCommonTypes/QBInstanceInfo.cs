using System.Runtime.Serialization;

namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// A running desktop instance, known by its process id.
    /// </summary>
    [DataContract]
    public class QBInstanceInfo
    {
        [DataMember]
        public int ProcessId { get; set; }
    }
}
