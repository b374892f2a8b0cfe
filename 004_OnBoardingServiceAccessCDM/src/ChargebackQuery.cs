/*
 * Request shape for chargeback lookups, with a single ChargebackParameter member and nothing else.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ChargebackQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ChargebackQuery {
        
        private ChargebackParameter chargebackParameterField;
        
        /// <summary>
        /// Null until assigned; because EmitDefaultValue is left on, DataContractSerializer then
        /// writes it as a nil element.
        /// </summary>
        [DataMemberAttribute()]
        public ChargebackParameter ChargebackParameter {
            get {
                return this.chargebackParameterField;
            }
            set {
                this.chargebackParameterField = value;
            }
        }
    }
}
