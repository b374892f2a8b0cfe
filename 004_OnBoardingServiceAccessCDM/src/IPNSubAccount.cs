/*
 * IPN variant of SubAccount with no members beyond the inherited ones.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="IPNSubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class IPNSubAccount : SubAccount {
    }
}
