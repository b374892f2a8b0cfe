/*
 * Abstract identity block for the acknowledgement types: an object name, an id, a source domain, a
 * numeric version and a version type. No member has a Specified flag, so XmlSerializer always
 * writes the value-type members, using zero values when they are unset. The XmlInclude list names
 * ObjectAckBase and both of its concrete subclasses.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectAckBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectAcknowledgement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectStateTxn))]
    [DataContractAttribute(Name="ObjectIdBaseProfile", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class ObjectIdBaseProfile {
        
        /// <summary>
        /// Typed with the objectName type as it stands, not as a string.
        /// </summary>
        private objectName objectNameField;
        
        private string objectIdField;
        
        private SrcDomainEnum objectIdDomainField;
        
        /// <summary>
        /// A decimal rather than an integer, so fractional versions such as 1.5 round-trip exactly.
        /// When unset, it serializes as 0.
        /// </summary>
        private decimal objectVersionField;
        
        private ObjectVersionTypeEnum objectVersionTypeField;

        [DataMemberAttribute()]
        public objectName ObjectName {
            get {
                return this.objectNameField;
            }
            set {
                this.objectNameField = value;
            }
        }
        
        /// <summary>
        /// The identifier is kept as text, with no format check.
        /// </summary>
        [DataMemberAttribute()]
        public string ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SrcDomainEnum ObjectIdDomain {
            get {
                return this.objectIdDomainField;
            }
            set {
                this.objectIdDomainField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal ObjectVersion {
            get {
                return this.objectVersionField;
            }
            set {
                this.objectVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectVersionTypeEnum ObjectVersionType {
            get {
                return this.objectVersionTypeField;
            }
            set {
                this.objectVersionTypeField = value;
            }
        }
    }
}
