/*
 * Request shape for merchant lookups, with one MerchantParameter member. It serializes under its
 * own contract name, although its member matches the one in MasterAccountQuery.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="MerchantQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class MerchantQuery {
        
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
