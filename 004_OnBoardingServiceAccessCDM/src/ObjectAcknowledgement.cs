/*
 * Concrete acknowledgement with no members beyond those of ObjectAckBase and its base.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ObjectAcknowledgement", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ObjectAcknowledgement : ObjectAckBase {
    }
}
