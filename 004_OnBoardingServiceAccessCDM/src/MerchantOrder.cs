using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    /// <summary>
    /// A merchant's application for payment services. It is the root element of the order
    /// requests and replies, and its members take the root's namespace on the wire.
    /// </summary>
    [XmlRoot(Namespace="http://www.intuit.com/psd/cdm/v1")]
    [DataContract(Name="MerchantOrder", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantOrder : ObjectBase {
        
        private string masterAccountIdField;
        
        private string realmIdField;
        
        /// <summary>
        /// Written only when AttachUserTypeSpecified is true.
        /// </summary>
        private AttachUserType attachUserTypeField;
        
        private bool attachUserTypeFieldSpecified;
        
        /// <summary>
        /// Always written. A new order starts as Created.
        /// </summary>
        private DecisionEnum statusField;
        
        private ApplicationChannelTypeEnum applicationChannelField;
        
        private string localeField;
        
        private OfferDetail offerDetailField;
        
        private BusinessInfo businessInfoField;
        
        private DepositAccount depositAccountField;
        
        [DataMember]
        public string MasterAccountId {
            get {
                return this.masterAccountIdField;
            }
            set {
                this.masterAccountIdField = value;
            }
        }
        
        [DataMember]
        public string RealmId {
            get {
                return this.realmIdField;
            }
            set {
                this.realmIdField = value;
            }
        }
        
        /// <summary>
        /// Setting this does not set AttachUserTypeSpecified. Under XmlSerializer, set both or the
        /// value is dropped.
        /// </summary>
        [DataMember]
        public AttachUserType AttachUserType {
            get {
                return this.attachUserTypeField;
            }
            set {
                this.attachUserTypeField = value;
            }
        }
        
        /// <summary>
        /// Only XmlSerializer reads this flag: when false, AttachUserType is left out, and
        /// XmlIgnore keeps the flag itself off the wire. DataContractSerializer writes
        /// AttachUserType always and the flag as its own element.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public bool AttachUserTypeSpecified {
            get {
                return this.attachUserTypeFieldSpecified;
            }
            set {
                this.attachUserTypeFieldSpecified = value;
            }
        }
        
        [DataMember]
        public DecisionEnum Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// Always written; with one member it is the same value whether set or not.
        /// </summary>
        [DataMember]
        public ApplicationChannelTypeEnum ApplicationChannel {
            get {
                return this.applicationChannelField;
            }
            set {
                this.applicationChannelField = value;
            }
        }
        
        [DataMember]
        public string Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        [DataMember]
        public OfferDetail OfferDetail {
            get {
                return this.offerDetailField;
            }
            set {
                this.offerDetailField = value;
            }
        }
        
        [DataMember]
        public BusinessInfo BusinessInfo {
            get {
                return this.businessInfoField;
            }
            set {
                this.businessInfoField = value;
            }
        }
        
        [DataMember]
        public DepositAccount DepositAccount {
            get {
                return this.depositAccountField;
            }
            set {
                this.depositAccountField = value;
            }
        }
    }
    
    /// <summary>
    /// The offer the order applies for. The offering program travels as the OfferId element.
    /// </summary>
    [DataContract(Name="OfferDetail", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class OfferDetail {
        
        private string offeringProgramIdField;
        
        private string brandIdField;
        
        /// <summary>
        /// Both attributes rename the element to OfferId. Change them together, or the two
        /// serializers write different names.
        /// </summary>
        [XmlElement("OfferId")]
        [DataMember(Name="OfferId")]
        public string OfferingProgramId {
            get {
                return this.offeringProgramIdField;
            }
            set {
                this.offeringProgramIdField = value;
            }
        }
        
        [DataMember]
        public string BrandId {
            get {
                return this.brandIdField;
            }
            set {
                this.brandIdField = value;
            }
        }
    }
    
    /// <summary>
    /// The bank account the merchant's funds are paid into: a BankAccount under the order's name
    /// for it.
    /// </summary>
    [DataContract(Name="DepositAccount", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class DepositAccount : BankAccount {
    }
}
