/*
 * Collection wrapper that holds a list of SubAccount records under the SubscriptionService name.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="Subscriptions", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class Subscriptions : CdmCollections {
        
        private System.Collections.Generic.List<SubAccount> subscriptionServiceField;
        
        /// <summary>
        /// Entries may be any SubAccount subclass, such as CreditCardSubAccount, held through the
        /// base type. The list is null until assigned.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SubAccount> SubscriptionService {
            get {
                return this.subscriptionServiceField;
            }
            set {
                this.subscriptionServiceField = value;
            }
        }
    }
}
