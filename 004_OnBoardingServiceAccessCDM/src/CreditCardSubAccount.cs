/*
 * Card sub-account type extending SubAccount with a terminal identifier, a list of accepted card
 * kinds and two optional statuses. BankAccountStatus and SwiperStatus each pair with a Specified
 * flag. XmlSerializer emits each enum only when its flag is true, while DataContractSerializer
 * sends the enum and its flag as separate members. A status set without its flag is therefore lost
 * from XmlSerializer output.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="CreditCardSubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class CreditCardSubAccount : SubAccount {
        
        private string terminalIdCNPField;
        
        /// <summary>
        /// Null until assigned, so a null list and an empty list are separate states for callers.
        /// </summary>
        private System.Collections.Generic.List<AcceptedCardsEnum> acceptedCardsField;
        
        private BankAccountStatusEnum bankAccountStatusField;

        private bool bankAccountStatusFieldSpecified;
        
        private HardwareStatusEnum swiperStatusField;

        private bool swiperStatusFieldSpecified;
        
        [DataMemberAttribute()]
        public string TerminalIdCNP {
            get {
                return this.terminalIdCNPField;
            }
            set {
                this.terminalIdCNPField = value;
            }
        }
        
        /// <summary>
        /// The list is returned by reference, so adding to the returned list changes this object
        /// directly.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<AcceptedCardsEnum> AcceptedCards {
            get {
                return this.acceptedCardsField;
            }
            set {
                this.acceptedCardsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public BankAccountStatusEnum BankAccountStatus {
            get {
                return this.bankAccountStatusField;
            }
            set {
                this.bankAccountStatusField = value;
            }
        }

        /// <summary>
        /// Set this to true together with BankAccountStatus whenever XmlSerializer output must
        /// carry the status. XmlIgnore keeps the flag itself out of that XML.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BankAccountStatusSpecified {
            get {
                return this.bankAccountStatusFieldSpecified;
            }
            set {
                this.bankAccountStatusFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public HardwareStatusEnum SwiperStatus {
            get {
                return this.swiperStatusField;
            }
            set {
                this.swiperStatusField = value;
            }
        }

        /// <summary>
        /// Same pairing for SwiperStatus. When this flag is false, XmlSerializer treats the status
        /// as absent, even if it holds a nonzero value.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SwiperStatusSpecified {
            get {
                return this.swiperStatusFieldSpecified;
            }
            set {
                this.swiperStatusFieldSpecified = value;
            }
        }
    }
}
