/*
 * Acknowledgement that records an object's state change: a start state, an end state, a processing
 * time and ObjectIHUBId, on top of the ObjectAckBase fields. Only the start state is optional. It
 * pairs with ObjectStateStartSpecified, so XmlSerializer omits it when the flag is false.
 * ObjectStateEnd and ObjectProcessed have no flag and are always written.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ObjectStateTxn", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ObjectStateTxn : ObjectAckBase {
        
        private ObjectStateEnum objectStateStartField;

        private bool objectStateStartFieldSpecified;
        
        private ObjectStateEnum objectStateEndField;
        
        private System.DateTime objectProcessedField;
        
        private string objectIHUBIdField;

        [DataMemberAttribute()]
        public ObjectStateEnum ObjectStateStart {
            get {
                return this.objectStateStartField;
            }
            set {
                this.objectStateStartField = value;
            }
        }

        /// <summary>
        /// Must be set to true together with ObjectStateStart for XmlSerializer to emit it. On
        /// read, XmlSerializer sets it when the element is present.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectStateStartSpecified {
            get {
                return this.objectStateStartFieldSpecified;
            }
            set {
                this.objectStateStartFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectStateEnum ObjectStateEnd {
            get {
                return this.objectStateEndField;
            }
            set {
                this.objectStateEndField = value;
            }
        }
        
        /// <summary>
        /// When unset, this is written as DateTime.MinValue rather than omitted.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime ObjectProcessed {
            get {
                return this.objectProcessedField;
            }
            set {
                this.objectProcessedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ObjectIHUBId {
            get {
                return this.objectIHUBIdField;
            }
            set {
                this.objectIHUBIdField = value;
            }
        }
    }
}
