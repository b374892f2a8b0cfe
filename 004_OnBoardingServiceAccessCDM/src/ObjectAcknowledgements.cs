/*
 * Collection wrapper that holds a list of ObjectAcknowledgement records.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ObjectAcknowledgements", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ObjectAcknowledgements : CdmCollections {
        
        private System.Collections.Generic.List<ObjectAcknowledgement> objectAcknowledgementField;
        
        /// <summary>
        /// The element type is ObjectAcknowledgement, so ObjectStateTxn records cannot be placed in
        /// this list, even though both derive from ObjectAckBase.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<ObjectAcknowledgement> ObjectAcknowledgement {
            get {
                return this.objectAcknowledgementField;
            }
            set {
                this.objectAcknowledgementField = value;
            }
        }
    }
}
