/*
 * Abstract party record built on ObjectBase, holding a party type, three name strings, and lists
 * of postal addresses, phones, emails and web addresses. Concrete roles such as ProspectRole add
 * status and contacts. Every list starts null and is returned by reference. Callers must create a
 * list before adding to it, and edits to a returned list change the party directly.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// ObjectBase lists these same role types. A new role subclass needs adding in both places for
    /// XmlSerializer to know it through either base type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProspectRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRoleBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantProxyRole))]
    [DataContractAttribute(Name="Party", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class Party : ObjectBase {
        
        /// <summary>
        /// This enum has no Specified flag, so an unset Type is serialized as the enum's zero
        /// value.
        /// </summary>
        private PartyTypeEnum typeField;
        
        /// <summary>
        /// CompanyName, LegalName and DBA are independent strings; nothing keeps them consistent or
        /// requires any of them.
        /// </summary>
        private string companyNameField;
        
        private string legalNameField;
        
        private string dBAField;
        
        /// <summary>
        /// Entries keep the order in which they were added. Under DataContractSerializer, a null
        /// list is sent as a nil element rather than as an empty one.
        /// </summary>
        private System.Collections.Generic.List<PhysicalAddress> addressField;
        
        private System.Collections.Generic.List<TelephoneNumber> phoneField;
        
        private System.Collections.Generic.List<EmailAddress> emailField;
        
        private System.Collections.Generic.List<WebSiteAddress> webField;

        [DataMemberAttribute()]
        public PartyTypeEnum Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string DBA {
            get {
                return this.dBAField;
            }
            set {
                this.dBAField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<PhysicalAddress> Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<TelephoneNumber> Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<EmailAddress> Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<WebSiteAddress> Web {
            get {
                return this.webField;
            }
            set {
                this.webField = value;
            }
        }
    }
}
