/*
 * Request shape with a single TransactionParameter, the same member that TransactionQuery and
 * MerchantTransactionQuery carry. Only its contract name marks it as a batch query.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="TransactionBatchQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class TransactionBatchQuery {
        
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
