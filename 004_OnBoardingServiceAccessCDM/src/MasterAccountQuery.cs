/*
 * Request shape for master account lookups, holding a single MerchantParameter. MerchantQuery has
 * the same shape, so only their contract names tell the two apart.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="MasterAccountQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class MasterAccountQuery {
        
        private MerchantParameter merchantParameterField;
        
        [DataMemberAttribute()]
        public MerchantParameter MerchantParameter {
            get {
                return this.merchantParameterField;
            }
            set {
                this.merchantParameterField = value;
            }
        }
    }
}
