/*
 * Service sub-account record built on ObjectIdBase. It is the concrete base for the cash, check,
 * card, gift card and IPN variants named in its XmlInclude list. It holds a service type, account
 * number, status, terminal id, three decimal limits, a list of entitlements, and a service id and
 * name. Each of the five value-type members has a Specified flag, so under XmlSerializer a member
 * is written only when its flag is true. A value set without its flag is dropped from that output.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// These five subclasses can be serialized wherever SubAccount is declared, as in the
    /// Subscriptions list. XmlSerializer tags each instance with its type, so reading the data back
    /// restores the right subclass.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IPNSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GiftCardSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreditCardSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CashSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckSubAccount))]
    [DataContractAttribute(Name="SubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class SubAccount : ObjectIdBase {
        
        private ServiceTypeEnum serviceTypeField;

        /// <summary>
        /// Paired with ServiceType. When this is false, XmlSerializer leaves ServiceType out, and
        /// this flag is the only way to tell an unset service type from the enum's zero value.
        /// </summary>
        private bool serviceTypeFieldSpecified;
        
        /// <summary>
        /// Kept as text, so leading zeros survive. No format check is applied.
        /// </summary>
        private string accountNumberField;
        
        private SubscriptionAccountStatusEnum statusField;

        private bool statusFieldSpecified;
        
        private string terminalIdField;
        
        /// <summary>
        /// Limits are decimal, so amounts such as 2500.75 keep exact cents. No check ties
        /// ApprovedLimit, MonthlyLimit and MonthlyBalanceLimit to one another or keeps them
        /// non-negative.
        /// </summary>
        private decimal approvedLimitField;

        /// <summary>
        /// Setting ApprovedLimit to 0 with this flag true writes an explicit 0, while leaving the
        /// flag false omits the element. Readers can therefore tell a zero limit from an absent
        /// one.
        /// </summary>
        private bool approvedLimitFieldSpecified;
        
        private decimal monthlyLimitField;

        private bool monthlyLimitFieldSpecified;
        
        private decimal monthlyBalanceLimitField;

        private bool monthlyBalanceLimitFieldSpecified;
        
        /// <summary>
        /// Entitlements are held as a list of enum values. Duplicates are not filtered, and the
        /// list is null until assigned.
        /// </summary>
        private System.Collections.Generic.List<EntitlementEnum> entitlementField;
        
        private string serviceIdField;
        
        private string serviceNameField;

        /// <summary>
        /// No DataMember Order is given, so DataContractSerializer writes these members
        /// alphabetically after the base class members. Renaming a property changes both its
        /// element name and its position.
        /// </summary>
        [DataMemberAttribute()]
        public ServiceTypeEnum ServiceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }

        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceTypeSpecified {
            get {
                return this.serviceTypeFieldSpecified;
            }
            set {
                this.serviceTypeFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SubscriptionAccountStatusEnum Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output, but DataMember makes
        /// DataContractSerializer send it. In that format, StatusSpecified travels as an ordinary
        /// member.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TerminalId {
            get {
                return this.terminalIdField;
            }
            set {
                this.terminalIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal ApprovedLimit {
            get {
                return this.approvedLimitField;
            }
            set {
                this.approvedLimitField = value;
            }
        }

        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprovedLimitSpecified {
            get {
                return this.approvedLimitFieldSpecified;
            }
            set {
                this.approvedLimitFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal MonthlyLimit {
            get {
                return this.monthlyLimitField;
            }
            set {
                this.monthlyLimitField = value;
            }
        }

        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthlyLimitSpecified {
            get {
                return this.monthlyLimitFieldSpecified;
            }
            set {
                this.monthlyLimitFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal MonthlyBalanceLimit {
            get {
                return this.monthlyBalanceLimitField;
            }
            set {
                this.monthlyBalanceLimitField = value;
            }
        }

        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthlyBalanceLimitSpecified {
            get {
                return this.monthlyBalanceLimitFieldSpecified;
            }
            set {
                this.monthlyBalanceLimitFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<EntitlementEnum> Entitlement {
            get {
                return this.entitlementField;
            }
            set {
                this.entitlementField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceId {
            get {
                return this.serviceIdField;
            }
            set {
                this.serviceIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
    }
}
