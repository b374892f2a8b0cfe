/*
 * Prospect party built on Party, adding an optional merchant status, an optional effective date
 * and a list of contacts. The status and the date each pair with a Specified flag, so
 * XmlSerializer writes them only when their flag is true. The contact list is plain and stays null
 * until assigned.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ProspectRole", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ProspectRole : Party {
        
        private AccountStatusEnum merchantStatusField;

        private bool merchantStatusFieldSpecified;
        
        /// <summary>
        /// Without its flag, an unset date would go out as DateTime.MinValue; the flag lets
        /// XmlSerializer omit it.
        /// </summary>
        private System.DateTime effectiveDateField;

        private bool effectiveDateFieldSpecified;
        
        private System.Collections.Generic.List<Contact> contactField;

        [DataMemberAttribute()]
        public AccountStatusEnum MerchantStatus {
            get {
                return this.merchantStatusField;
            }
            set {
                this.merchantStatusField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output, where it only decides whether
        /// MerchantStatus is written. DataContractSerializer still sends it as a member of its own.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MerchantStatusSpecified {
            get {
                return this.merchantStatusFieldSpecified;
            }
            set {
                this.merchantStatusFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }

        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EffectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Contact> Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
    }
}
