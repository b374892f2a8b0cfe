/*
 * Abstract acknowledgement record built on ObjectIdBaseProfile, so each acknowledgement also
 * carries that base's object identity and version fields. It adds a request id, a batch id, a
 * message code, message text and a generation time. ObjectAcknowledgement uses these as they are,
 * while ObjectStateTxn adds state transition data. None of these members has a Specified flag, so
 * XmlSerializer always writes them.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Both concrete subclasses are listed so either can appear where ObjectAckBase is the declared
    /// type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectAcknowledgement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectStateTxn))]
    [DataContractAttribute(Name="ObjectAckBase", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class ObjectAckBase : ObjectIdBaseProfile {
        
        private string ackRequestIdField;
        
        private string ackBatchIdField;
        
        /// <summary>
        /// With no Specified flag, an unset code goes out as the enum's zero value rather than
        /// being omitted.
        /// </summary>
        private AckMessageCodeEnum ackMessageCodeField;
        
        private string ackMessageField;
        
        /// <summary>
        /// With no Specified flag, an unset time is serialized as DateTime.MinValue.
        /// </summary>
        private System.DateTime ackGeneratedField;

        [DataMemberAttribute()]
        public string AckRequestId {
            get {
                return this.ackRequestIdField;
            }
            set {
                this.ackRequestIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AckBatchId {
            get {
                return this.ackBatchIdField;
            }
            set {
                this.ackBatchIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AckMessageCodeEnum AckMessageCode {
            get {
                return this.ackMessageCodeField;
            }
            set {
                this.ackMessageCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AckMessage {
            get {
                return this.ackMessageField;
            }
            set {
                this.ackMessageField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime AckGenerated {
            get {
                return this.ackGeneratedField;
            }
            set {
                this.ackGeneratedField = value;
            }
        }
    }
}
