using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    /// <summary>
    /// The business details of an order: BusinessDetails (industry, ownership type, EIN) with the
    /// names, contact points and owners of the business.
    /// </summary>
    [DataContract(Name="BusinessInfo", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class BusinessInfo : BusinessDetails {
        
        private string legalNameField;
        
        private string dBAField;
        
        private PhysicalAddress businessAddressField;
        
        private TelephoneNumber businessPhoneField;
        
        private EmailAddress businessEmailField;
        
        private WebSiteAddress businessWebSiteField;
        
        /// <summary>
        /// Null until assigned. Each owner is written as its own BusinessOwner element.
        /// </summary>
        private List<BusinessOwner> businessOwnerField;
        
        /// <summary>
        /// DataContractSerializer writes these after the BusinessDetails members, alphabetically:
        /// BusinessAddress, BusinessEmail, BusinessOwner, BusinessPhone, BusinessWebSite, DBA,
        /// LegalName. XmlSerializer follows declaration order, so reordering the properties changes
        /// only its output. A null member is left out by XmlSerializer but written as a nil element
        /// by DataContractSerializer.
        /// </summary>
        [DataMember]
        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }
        
        [DataMember]
        public string DBA {
            get {
                return this.dBAField;
            }
            set {
                this.dBAField = value;
            }
        }
        
        [DataMember]
        public PhysicalAddress BusinessAddress {
            get {
                return this.businessAddressField;
            }
            set {
                this.businessAddressField = value;
            }
        }
        
        [DataMember]
        public TelephoneNumber BusinessPhone {
            get {
                return this.businessPhoneField;
            }
            set {
                this.businessPhoneField = value;
            }
        }
        
        [DataMember]
        public EmailAddress BusinessEmail {
            get {
                return this.businessEmailField;
            }
            set {
                this.businessEmailField = value;
            }
        }
        
        [DataMember]
        public WebSiteAddress BusinessWebSite {
            get {
                return this.businessWebSiteField;
            }
            set {
                this.businessWebSiteField = value;
            }
        }
        
        /// <summary>
        /// The flat form is XmlSerializer's. DataContractSerializer still writes one BusinessOwner
        /// wrapper with an element per owner inside it.
        /// </summary>
        [XmlElement("BusinessOwner")]
        [DataMember]
        public List<BusinessOwner> BusinessOwner {
            get {
                return this.businessOwnerField;
            }
            set {
                this.businessOwnerField = value;
            }
        }
    }
    
    /// <summary>
    /// An owner of the business: a ContactPerson (first, middle and last name) with the owner's
    /// SSN, date of birth as the service writes it, and home address.
    /// </summary>
    [DataContract(Name="BusinessOwner", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class BusinessOwner : ContactPerson {
        
        private string sSNField;
        
        private string dOBField;
        
        private PhysicalAddress ownerAddressField;
        
        /// <summary>
        /// A plain string, so dashes and leading zeros pass through as given.
        /// </summary>
        [DataMember]
        public string SSN {
            get {
                return this.sSNField;
            }
            set {
                this.sSNField = value;
            }
        }
        
        /// <summary>
        /// A string, not a DateTime: nothing here parses or checks its format.
        /// </summary>
        [DataMember]
        public string DOB {
            get {
                return this.dOBField;
            }
            set {
                this.dOBField = value;
            }
        }
        
        [DataMember]
        public PhysicalAddress OwnerAddress {
            get {
                return this.ownerAddressField;
            }
            set {
                this.ownerAddressField = value;
            }
        }
    }
    
    /// <summary>
    /// A phone number either split into country, area and exchange code and extension, or given
    /// whole in FreeFormNumber. All parts are strings, so leading zeros are kept.
    /// </summary>
    [DataContract(Name="TelephoneNumber", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class TelephoneNumber : ObjectIdBase {
        
        private string countryCodeField;
        
        private string areaCodeField;
        
        private string exchangeCodeField;
        
        private string extensionField;
        
        /// <summary>
        /// The whole number as entered, for numbers not split into the parts above.
        /// </summary>
        private string freeFormNumberField;
        
        [DataMember]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [DataMember]
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        [DataMember]
        public string ExchangeCode {
            get {
                return this.exchangeCodeField;
            }
            set {
                this.exchangeCodeField = value;
            }
        }
        
        [DataMember]
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [DataMember]
        public string FreeFormNumber {
            get {
                return this.freeFormNumberField;
            }
            set {
                this.freeFormNumberField = value;
            }
        }
    }
    
    /// <summary>
    /// The address as a string; no format is checked here.
    /// </summary>
    [DataContract(Name="EmailAddress", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class EmailAddress : ObjectIdBase {
        
        private string addressField;
        
        [DataMember]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
    
    /// <summary>
    /// A string rather than a Uri, so any text is kept and sent as is.
    /// </summary>
    [DataContract(Name="WebSiteAddress", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class WebSiteAddress : ObjectIdBase {
        
        private string uRIField;
        
        [DataMember]
        public string URI {
            get {
                return this.uRIField;
            }
            set {
                this.uRIField = value;
            }
        }
    }
}
