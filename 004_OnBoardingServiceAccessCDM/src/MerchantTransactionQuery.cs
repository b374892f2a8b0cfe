/*
 * Request shape carrying one TransactionParameter. TransactionQuery and TransactionBatchQuery
 * share this same single member, so only the contract name distinguishes the three on the wire.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="MerchantTransactionQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class MerchantTransactionQuery {
        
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
