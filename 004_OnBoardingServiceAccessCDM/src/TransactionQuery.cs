/*
 * Request shape holding one TransactionParameter. It is not a QueryBase subclass, and it shares
 * its only member with the other transaction query types.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="TransactionQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class TransactionQuery {
        
        private TransactionParameter transactionParameterField;
        
        [DataMemberAttribute()]
        public TransactionParameter TransactionParameter {
            get {
                return this.transactionParameterField;
            }
            set {
                this.transactionParameterField = value;
            }
        }
    }
}
