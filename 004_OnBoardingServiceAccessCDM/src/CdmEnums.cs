using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    // The enums of the model. Where the wire spells a member otherwise than its name, XmlEnum and
    // EnumMember give the wire spelling; a second name for a member (as some callers write it) is
    // left out of both serializers, so each value is written one way.
    
    /// <summary>
    /// The state of a merchant order. A new order is Created.
    /// </summary>
    [DataContract(Name="DecisionEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum DecisionEnum {
        
        /// <summary>
        /// EnumMember and XmlEnum give the same wire name, so CREATED travels as "Created" under
        /// either serializer. Change one without the other and the two disagree. CREATED is value
        /// 0, the default, which is why an unset order status reads as Created; keep it first.
        /// </summary>
        [EnumMember(Value="Created")]
        [XmlEnum("Created")]
        CREATED,
        
        [EnumMember(Value="Processing")]
        [XmlEnum("Processing")]
        PROCESSING,
        
        [EnumMember(Value="InReview")]
        [XmlEnum("InReview")]
        INREVIEW,
        
        [EnumMember(Value="Approved")]
        [XmlEnum("Approved")]
        APPROVED,
        
        [EnumMember(Value="Declined")]
        [XmlEnum("Declined")]
        DECLINED,
        
        [EnumMember(Value="Boarded")]
        [XmlEnum("Boarded")]
        BOARDED,
        
        [EnumMember(Value="Complete")]
        [XmlEnum("Complete")]
        COMPLETE,
        
        [EnumMember(Value="Withdrawn")]
        [XmlEnum("Withdrawn")]
        WITHDRAWN,
        
        [EnumMember(Value="Closed")]
        [XmlEnum("Closed")]
        CLOSED,
        
        [EnumMember(Value="Error")]
        [XmlEnum("Error")]
        ERROR,
        
        /// <summary>
        /// Same value as APPROVED (3: CREATED 0, PROCESSING 1, INREVIEW 2, APPROVED 3), so both
        /// compare equal and both are written as "Approved". Without EnumMember it is outside the
        /// data contract, and XmlIgnore keeps it out of XmlSerializer's list.
        /// </summary>
        [XmlIgnore]
        Approved = APPROVED
    }
    
    /// <summary>
    /// How the order's user came to the service: a new user, or one upgrading the desktop product.
    /// </summary>
    [DataContract(Name="AttachUserType", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AttachUserType {
        
        /// <summary>
        /// NEW is value 0, so an AttachUserType never set reads as NEW.
        /// </summary>
        [EnumMember(Value="New")]
        [XmlEnum("New")]
        NEW,
        
        [EnumMember(Value="Upgrador")]
        [XmlEnum("Upgrador")]
        UPGRADOR,
        
        /// <summary>
        /// Equal to UPGRADOR (1) and written as "Upgrador".
        /// </summary>
        [XmlIgnore]
        Upgrador = UPGRADOR
    }
    
    /// <summary>
    /// Its one member is value 0, so an order that never sets ApplicationChannel still sends this
    /// member.
    /// </summary>
    [DataContract(Name="ApplicationChannelTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ApplicationChannelTypeEnum {
        
        /// <summary>
        /// A bare EnumMember uses the member name itself as the wire value; with no XmlEnum,
        /// XmlSerializer does the same.
        /// </summary>
        [EnumMember]
        QuickBooksDesktop
    }
    
    [DataContract(Name="ServiceTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ServiceTypeEnum {
        
        [EnumMember]
        CREDITCARD,
        
        [EnumMember]
        CHECK,
        
        [EnumMember]
        IPN
    }
    
    /// <summary>
    /// The wire carries names, not numbers. Adding a member renumbers those after it, which matters
    /// only to code that stores the numbers. An unset value is CANCELLED, value 0.
    /// </summary>
    [DataContract(Name="SubscriptionAccountStatusEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum SubscriptionAccountStatusEnum {
        
        [EnumMember]
        CANCELLED,
        
        [EnumMember]
        DENIED,
        
        [EnumMember]
        INITIAL,
        
        [EnumMember]
        INTRANSITION,
        
        [EnumMember]
        PENDING,
        
        [EnumMember]
        SUBSCRIBED,
        
        [EnumMember]
        SUSPENDED
    }
    
    /// <summary>
    /// This and the next three enums have one member, which is also the default. A member of such a
    /// type is written with that value even when never set.
    /// </summary>
    [DataContract(Name="ContactTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ContactTypeEnum {
        
        [EnumMember]
        General
    }
    
    [DataContract(Name="PurchaseOptionEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum PurchaseOptionEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="ApplyOptionEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ApplyOptionEnum {
        
        [EnumMember]
        Apply
    }
    
    [DataContract(Name="MailingOptionEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum MailingOptionEnum {
        
        [EnumMember]
        LocationAddress
    }
    
    // Enums whose members no caller names. XmlSerializer cannot map an enum without members and the
    // XmlInclude lists reach every one of them, so each has the one member None: the value of a
    // member that is never set.
    
    [DataContract(Name="AccountStatusEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AccountStatusEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="AckMessageCodeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AckMessageCodeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="AcceptedCardsEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AcceptedCardsEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="AddressReferenceTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AddressReferenceTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="AddressTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum AddressTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="ApprovalEmailEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ApprovalEmailEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="BankAccountStatusEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum BankAccountStatusEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="BankAccountTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum BankAccountTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="BankCodeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum BankCodeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="DiscountFeeTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum DiscountFeeTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="EntitlementEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum EntitlementEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="EquipmentTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum EquipmentTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="FrequencyEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum FrequencyEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="FundingStatusEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum FundingStatusEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="GatewayEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum GatewayEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="HardwareStatusEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum HardwareStatusEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="HashAlgorithmTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum HashAlgorithmTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="ObjectStateEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ObjectStateEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="ObjectVersionTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum ObjectVersionTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="PartyTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum PartyTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="PaymentMethodEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum PaymentMethodEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="PaymentTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum PaymentTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="SrcDomainEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum SrcDomainEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="TransactionTypeEnum", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum TransactionTypeEnum {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="CDMVersion", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum CDMVersion {
        
        [EnumMember]
        None
    }
    
    /// <summary>
    /// Name gives the lower-case contract name, so renaming the type alone leaves the wire name
    /// unchanged.
    /// </summary>
    [DataContract(Name="objectName", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum objectName {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="requestName", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum requestName {
        
        [EnumMember]
        None
    }
    
    [DataContract(Name="updateMethod", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public enum updateMethod {
        
        [EnumMember]
        None
    }
}
