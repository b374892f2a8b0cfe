/*
 * A serializable envelope with one member, SystemResponse, typed as CdmComplexBase. It is null
 * until set and holds whatever instance is assigned.
 */
using System.Runtime.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="RestResponse", Namespace="http://schemas.example/psd/cdm/v1")]
    public class RestResponse {
        
        private CdmComplexBase systemResponseField;

        [DataMember]
        public CdmComplexBase SystemResponse {
            get {
                return this.systemResponseField;
            }
            set {
                this.systemResponseField = value;
            }
        }
    }
}
