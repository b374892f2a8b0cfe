/*
 * Prospect lookup request that uses only members inherited from QueryBase.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ProspectQuery", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ProspectQuery : QueryBase {
    }
}
