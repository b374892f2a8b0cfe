/*
 * Models the options offered when subscribing and the extended record kept about a subscription.
 * SubscriptionOption is the abstract root with an id and description. EquipmentOption and its
 * CreditCardEquipmentOption subclass carry a purchase choice plus cost, sales tax and pin pad
 * figures. The abstract ApplyOption and its SwiperApplyOption and CreditCardApplyOption subclasses
 * carry an apply choice, a mailing option or an account number. Defaults appear both in
 * constructors and in DefaultValue attributes, so a new object and a parsed element that was left
 * out end up with the same value. SubscriptionServiceExtended gathers ids, approval, sign-up,
 * shipping and Recon records, denial reasons and three optional enum settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace OnBoardingServiceAccess.CDM
{
    /// <summary>
    /// Names all five subclasses, grandchildren included, so a property declared as
    /// SubscriptionOption can hold any of them, tagged in XML with xsi:type.
    /// </summary>
    [XmlInclude(typeof(EquipmentOption))]
    [XmlInclude(typeof(CreditCardEquipmentOption))]
    [XmlInclude(typeof(ApplyOption))]
    [XmlInclude(typeof(SwiperApplyOption))]
    [XmlInclude(typeof(CreditCardApplyOption))]
    [DataContractAttribute(Name="SubscriptionOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract class SubscriptionOption
    {
        
        private string idField;
        
        private string descField;
        
        [DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }
    }
    
    /// <summary>
    /// Repeats the include for CreditCardEquipmentOption so the same works for properties declared
    /// as EquipmentOption.
    /// </summary>
    [XmlInclude(typeof(CreditCardEquipmentOption))]
    [DataContractAttribute(Name="EquipmentOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class EquipmentOption : SubscriptionOption
    {
        
        /// <summary>
        /// Set to None in the constructor to match the DefaultValue on Order: XmlSerializer skips
        /// writing Order while it equals None, and a reader that finds no Order element keeps the
        /// constructor's None.
        /// </summary>
        private PurchaseOptionEnum orderField;
        
        private string eTCEquipmentIDField;
        
        public EquipmentOption()
        {
            this.orderField = PurchaseOptionEnum.None;
        }
        
        [System.ComponentModel.DefaultValueAttribute(PurchaseOptionEnum.None)]
        [DataMemberAttribute()]
        public PurchaseOptionEnum Order
        {
            get
            {
                return this.orderField;
            }
            set
            {
                this.orderField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ETCEquipmentID
        {
            get
            {
                return this.eTCEquipmentIDField;
            }
            set
            {
                this.eTCEquipmentIDField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="CreditCardEquipmentOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class CreditCardEquipmentOption : EquipmentOption
    {
        
        /// <summary>
        /// Has no DefaultValue, so XmlSerializer always writes it, even at 0, unlike SalesTax and
        /// PinPadCost.
        /// </summary>
        private decimal equiptCostField;
        
        /// <summary>
        /// Has no Specified flag, so it is always written; an unset value goes out as the enum's
        /// default.
        /// </summary>
        private EquipmentTypeEnum equipmentTypeField;
        
        private decimal salesTaxField;
        
        private bool pinPadField;
        
        /// <summary>
        /// PinPad and PinDebit are separate flags and PinPadCost is a separate amount; nothing here
        /// ties the cost to PinPad being true.
        /// </summary>
        private decimal pinPadCostField;
        
        /// <summary>
        /// Has no default attribute, so XmlSerializer writes false explicitly, whereas a false
        /// PinPad is omitted.
        /// </summary>
        private bool pinDebitField;
        
        /// <summary>
        /// Runs after the EquipmentOption constructor, so a new instance starts with Order None,
        /// SalesTax 0, PinPad false and PinPadCost 0, while EquiptCost, EquipmentType and PinDebit
        /// keep their type defaults.
        /// </summary>
        public CreditCardEquipmentOption()
        {
            // new decimal(0) is plain zero. These assignments mirror the DefaultValue attributes
            // below, so elements skipped for holding the default read back as that same value.
            this.salesTaxField = new decimal(0);
            this.pinPadField = false;
            this.pinPadCostField = new decimal(0);
        }
        
        [DataMemberAttribute()]
        public decimal EquiptCost
        {
            get
            {
                return this.equiptCostField;
            }
            set
            {
                this.equiptCostField = value;
            }
        }
        
        [DataMemberAttribute()]
        public EquipmentTypeEnum EquipmentType
        {
            get
            {
                return this.equipmentTypeField;
            }
            set
            {
                this.equipmentTypeField = value;
            }
        }
        
        /// <summary>
        /// The default is given as a type and a string because attribute arguments cannot be
        /// decimal constants. It converts to 0, so a SalesTax of 0 is not written, and 0.00
        /// compares equal to it and is skipped as well.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        [DataMemberAttribute()]
        public decimal SalesTax
        {
            get
            {
                return this.salesTaxField;
            }
            set
            {
                this.salesTaxField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [DataMemberAttribute()]
        public bool PinPad
        {
            get
            {
                return this.pinPadField;
            }
            set
            {
                this.pinPadField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        [DataMemberAttribute()]
        public decimal PinPadCost
        {
            get
            {
                return this.pinPadCostField;
            }
            set
            {
                this.pinPadCostField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool PinDebit
        {
            get
            {
                return this.pinDebitField;
            }
            set
            {
                this.pinDebitField = value;
            }
        }
    }
    
    [XmlInclude(typeof(SwiperApplyOption))]
    [XmlInclude(typeof(CreditCardApplyOption))]
    [DataContractAttribute(Name="ApplyOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract class ApplyOption : SubscriptionOption
    {
        
        /// <summary>
        /// Shares the element name Order with EquipmentOption but holds an ApplyOptionEnum, so
        /// which enum an Order element is read as depends on the option's xsi:type.
        /// </summary>
        private ApplyOptionEnum orderField;
        
        /// <summary>
        /// Abstract class, so this constructor runs only as the first step of a subclass
        /// constructor, such as those of SwiperApplyOption and CreditCardApplyOption.
        /// </summary>
        public ApplyOption()
        {
            // Matches the DefaultValue of Apply below, so XmlSerializer never writes Apply, and an
            // absent Order reads back as Apply.
            this.orderField = ApplyOptionEnum.Apply;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ApplyOptionEnum.Apply)]
        [DataMemberAttribute()]
        public ApplyOptionEnum Order
        {
            get
            {
                return this.orderField;
            }
            set
            {
                this.orderField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="SwiperApplyOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class SwiperApplyOption : ApplyOption
    {
        
        private MailingOptionEnum mailingOptionField;
        
        public SwiperApplyOption()
        {
            // Runs after ApplyOption's constructor has set Order to Apply. LocationAddress is also
            // the DefaultValue, so it is omitted from XmlSerializer output and restored when
            // absent.
            this.mailingOptionField = MailingOptionEnum.LocationAddress;
        }
        
        [System.ComponentModel.DefaultValueAttribute(MailingOptionEnum.LocationAddress)]
        [DataMemberAttribute()]
        public MailingOptionEnum MailingOption
        {
            get
            {
                return this.mailingOptionField;
            }
            set
            {
                this.mailingOptionField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="CreditCardApplyOption", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class CreditCardApplyOption : ApplyOption
    {
        
        /// <summary>
        /// CreditCardApplyOption sets no defaults of its own, so it inherits only Order = Apply;
        /// AccountNumber stays null until assigned.
        /// </summary>
        private string accountNumberField;
        
        [DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.accountNumberField;
            }
            set
            {
                this.accountNumberField = value;
            }
        }
    }
    
    /// <summary>
    /// Aggregates per-subscription details. Nested records and lists start null, and each enum
    /// setting has a Specified flag because an enum field can never itself be empty.
    /// </summary>
    [DataContractAttribute(Name="SubscriptionServiceExtended", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class SubscriptionServiceExtended
    {
        
        private string idField;
        
        private string accountNumberField;
        
        private ApprovalHistory approvalHistoryField;
        
        private SignUpHistory signUpHistoryField;
        
        private ShippingHistory shippingHistoryField;
        
        /// <summary>
        /// UserAccount and DenialReason are string lists with no format imposed here; a
        /// subscription with no denial reasons can leave the list null so nothing is written.
        /// </summary>
        private List<string> userAccountField;
        
        private Recon reconField;
        
        private List<string> denialReasonField;
        
        /// <summary>
        /// Bank, Gateway and HashAlgorithm follow the same pattern: the setter stores only the
        /// value, and the matching Specified property must be set to true for XmlSerializer to
        /// include it. On reading, XmlSerializer sets the flag when the element is present.
        /// </summary>
        private BankCodeEnum bankField;
        
        private bool bankFieldSpecified;
        
        private GatewayEnum gatewayField;
        
        private bool gatewayFieldSpecified;
        
        private HashAlgorithmTypeEnum hashAlgorithmField;
        
        private bool hashAlgorithmFieldSpecified;
        
        [DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.accountNumberField;
            }
            set
            {
                this.accountNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ApprovalHistory ApprovalHistory
        {
            get
            {
                return this.approvalHistoryField;
            }
            set
            {
                this.approvalHistoryField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SignUpHistory SignUpHistory
        {
            get
            {
                return this.signUpHistoryField;
            }
            set
            {
                this.signUpHistoryField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ShippingHistory ShippingHistory
        {
            get
            {
                return this.shippingHistoryField;
            }
            set
            {
                this.shippingHistoryField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<string> UserAccount
        {
            get
            {
                return this.userAccountField;
            }
            set
            {
                this.userAccountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Recon Recon
        {
            get
            {
                return this.reconField;
            }
            set
            {
                this.reconField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<string> DenialReason
        {
            get
            {
                return this.denialReasonField;
            }
            set
            {
                this.denialReasonField = value;
            }
        }
        
        [DataMemberAttribute()]
        public BankCodeEnum Bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                this.bankField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool BankSpecified
        {
            get
            {
                return this.bankFieldSpecified;
            }
            set
            {
                this.bankFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public GatewayEnum Gateway
        {
            get
            {
                return this.gatewayField;
            }
            set
            {
                this.gatewayField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool GatewaySpecified
        {
            get
            {
                return this.gatewayFieldSpecified;
            }
            set
            {
                this.gatewayFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public HashAlgorithmTypeEnum HashAlgorithm
        {
            get
            {
                return this.hashAlgorithmField;
            }
            set
            {
                this.hashAlgorithmField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool HashAlgorithmSpecified
        {
            get
            {
                return this.hashAlgorithmFieldSpecified;
            }
            set
            {
                this.hashAlgorithmFieldSpecified = value;
            }
        }
    }
    
    [DataContractAttribute(Name="ApprovalHistory", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class ApprovalHistory
    {
        
        /// <summary>
        /// MonthlyVolume and DaysToFund are kept as strings, so no numeric parsing or range check
        /// happens when they are set or read.
        /// </summary>
        private string monthlyVolumeField;
        
        /// <summary>
        /// EmailTemplate and EmailDate each carry their own flag, so one can be sent without the
        /// other. For example, a template with EmailTemplateSpecified true and EmailDateSpecified
        /// false writes only the template.
        /// </summary>
        private ApprovalEmailEnum emailTemplateField;
        
        private bool emailTemplateFieldSpecified;
        
        private System.DateTime emailDateField;
        
        private bool emailDateFieldSpecified;
        
        private string daysToFundField;
        
        [DataMemberAttribute()]
        public string MonthlyVolume
        {
            get
            {
                return this.monthlyVolumeField;
            }
            set
            {
                this.monthlyVolumeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ApprovalEmailEnum EmailTemplate
        {
            get
            {
                return this.emailTemplateField;
            }
            set
            {
                this.emailTemplateField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool EmailTemplateSpecified
        {
            get
            {
                return this.emailTemplateFieldSpecified;
            }
            set
            {
                this.emailTemplateFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime EmailDate
        {
            get
            {
                return this.emailDateField;
            }
            set
            {
                this.emailDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool EmailDateSpecified
        {
            get
            {
                return this.emailDateFieldSpecified;
            }
            set
            {
                this.emailDateFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string DaysToFund
        {
            get
            {
                return this.daysToFundField;
            }
            set
            {
                this.daysToFundField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="SignUpHistory", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class SignUpHistory
    {
        
        private string signupIdField;
        
        /// <summary>
        /// PromoId holds any number of strings, zero included; duplicates and order are kept as
        /// given.
        /// </summary>
        private List<string> promoIdField;
        
        private string signupChannelField;
        
        /// <summary>
        /// Counting their flags, SASignUp and IPCRedirect each have three states: not sent (flag
        /// false), false, or true. Because bool defaults to false, checking SASignUpSpecified is
        /// the only way to tell a missing value from a sent false.
        /// </summary>
        private bool sASignUpField;
        
        private bool sASignUpFieldSpecified;
        
        private bool iPCRedirectField;
        
        private bool iPCRedirectFieldSpecified;
        
        [DataMemberAttribute()]
        public string SignupId
        {
            get
            {
                return this.signupIdField;
            }
            set
            {
                this.signupIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<string> PromoId
        {
            get
            {
                return this.promoIdField;
            }
            set
            {
                this.promoIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string SignupChannel
        {
            get
            {
                return this.signupChannelField;
            }
            set
            {
                this.signupChannelField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SASignUp
        {
            get
            {
                return this.sASignUpField;
            }
            set
            {
                this.sASignUpField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool SASignUpSpecified
        {
            get
            {
                return this.sASignUpFieldSpecified;
            }
            set
            {
                this.sASignUpFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IPCRedirect
        {
            get
            {
                return this.iPCRedirectField;
            }
            set
            {
                this.iPCRedirectField = value;
            }
        }
        
        /// <summary>
        /// As with SASignUpSpecified, XmlIgnore keeps this flag out of XmlSerializer output, while
        /// DataMember still exposes it to DataContractSerializer as a member of its own.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool IPCRedirectSpecified
        {
            get
            {
                return this.iPCRedirectFieldSpecified;
            }
            set
            {
                this.iPCRedirectFieldSpecified = value;
            }
        }
    }
}
