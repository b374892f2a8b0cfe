/*
 * Collection wrapper that carries a list of CountryCodeMap rows under the CdmCollections base.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="CountryCodeMaps", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class CountryCodeMaps : CdmCollections {
        
        private System.Collections.Generic.List<CountryCodeMap> countryCodeMapField;
        
        /// <summary>
        /// The singular member name holds the whole list. It is null, not empty, until assigned, so
        /// callers must check it before iterating.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CountryCodeMap> CountryCodeMap {
            get {
                return this.countryCodeMapField;
            }
            set {
                this.countryCodeMapField = value;
            }
        }
    }
}
