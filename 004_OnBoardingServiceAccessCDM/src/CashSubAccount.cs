/*
 * Cash sub-account type that adds nothing to SubAccount, so only the inherited members are
 * serialized.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="CashSubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class CashSubAccount : SubAccount {
    }
}
