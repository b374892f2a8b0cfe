/*
 * Collection wrapper that carries a list of ProspectRole records.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="Prospects", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class Prospects : CdmCollections {
        
        private System.Collections.Generic.List<ProspectRole> prospectField;
        
        /// <summary>
        /// The member is named Prospect but holds the whole list, which is null until assigned.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<ProspectRole> Prospect {
            get {
                return this.prospectField;
            }
            set {
                this.prospectField = value;
            }
        }
    }
}
