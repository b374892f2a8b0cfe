/*
 * Request shape for fee lookups, holding one FeeParameter that stays null until a caller sets it.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="FeeQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class FeeQuery {
        
        private FeeParameter feeParameterField;
        
        /// <summary>
        /// Unlike OrderQuery and ProspectQuery, this is not a QueryBase subclass.
        /// </summary>
        [DataMemberAttribute()]
        public FeeParameter FeeParameter {
            get {
                return this.feeParameterField;
            }
            set {
                this.feeParameterField = value;
            }
        }
    }
}
