/*
 * Describes a merchant as a party in the model. MerchantRoleBase adds status, account number,
 * business details, monthly limits, partner, and lists of deposit accounts, payment methods,
 * owners and offer references to whatever Party supplies. It is abstract, so a merchant is sent as
 * a concrete subclass, here MerchantRole or MerchantProxyRole, which add only a distinct contract
 * name and are told apart in XML by xsi:type. BusinessDetails groups industry, description,
 * ownership and EIN strings with an optional establishment date. Every optional value-typed member
 * comes with a Specified flag that the caller sets by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace OnBoardingServiceAccess.CDM
{
    [XmlInclude(typeof(MerchantRole))]
    [XmlInclude(typeof(MerchantProxyRole))]
    [DataContractAttribute(Name="MerchantRoleBase", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract class MerchantRoleBase : Party
    {
        
        /// <summary>
        /// With no Order on the data members, DataContractSerializer writes these alphabetically
        /// (BusinessInfo, BusinessOwner, DepositAccount, and so on), not in declaration order.
        /// </summary>
        private MerchantReferenceType parentRefField;
        
        /// <summary>
        /// AccountStatusEnum cannot be null, so an unset status reads as the enum's default value.
        /// MerchantStatusSpecified is the only record of whether a status was supplied, and
        /// XmlSerializer writes MerchantStatus only when that flag is true.
        /// </summary>
        private AccountStatusEnum merchantStatusField;
        
        private bool merchantStatusFieldSpecified;
        
        private string primaryAccountNumberField;
        
        private BusinessDetails businessInfoField;
        
        /// <summary>
        /// MonthlyLimit and its flag work as a pair. Assigning 500 to MonthlyLimit leaves
        /// MonthlyLimitSpecified false, so XmlSerializer drops the 500 from the output; only after
        /// MonthlyLimitSpecified is set to true is the element written. Reading XML that contains
        /// the element sets both.
        /// </summary>
        private decimal monthlyLimitField;
        
        private bool monthlyLimitFieldSpecified;
        
        /// <summary>
        /// Stored independently of MonthlyLimit; nothing here checks that the two limits agree or
        /// that either is non-negative.
        /// </summary>
        private decimal monthlyBalanceLimitField;
        
        private bool monthlyBalanceLimitFieldSpecified;
        
        /// <summary>
        /// An unset date holds DateTime.MinValue, which the Specified flag keeps out of the XML.
        /// The setter stores the value as given, including its Kind, and that Kind affects how the
        /// time zone is written.
        /// </summary>
        private System.DateTime monthlyLimitUpdateDateField;
        
        private bool monthlyLimitUpdateDateFieldSpecified;
        
        private string partnerField;
        
        /// <summary>
        /// List members have no Specified flag: a null list leaves the element out, while an empty
        /// list writes an empty one.
        /// </summary>
        private List<DepositAccount> depositAccountField;
        
        /// <summary>
        /// Payment methods are free strings; no set of allowed values is enforced here.
        /// </summary>
        private List<string> paymentMethodField;
        
        /// <summary>
        /// Owners, deposit accounts and offer references are held by reference; the setter keeps
        /// the caller's list, so later changes to that list show up in this object.
        /// </summary>
        private List<BusinessOwner> businessOwnerField;
        
        private List<ReferenceType> offerRefField;
        
        [DataMemberAttribute()]
        public MerchantReferenceType ParentRef
        {
            get
            {
                return this.parentRefField;
            }
            set
            {
                this.parentRefField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AccountStatusEnum MerchantStatus
        {
            get
            {
                return this.merchantStatusField;
            }
            set
            {
                this.merchantStatusField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool MerchantStatusSpecified
        {
            get
            {
                return this.merchantStatusFieldSpecified;
            }
            set
            {
                this.merchantStatusFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string PrimaryAccountNumber
        {
            get
            {
                return this.primaryAccountNumberField;
            }
            set
            {
                this.primaryAccountNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public BusinessDetails BusinessInfo
        {
            get
            {
                return this.businessInfoField;
            }
            set
            {
                this.businessInfoField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal MonthlyLimit
        {
            get
            {
                return this.monthlyLimitField;
            }
            set
            {
                this.monthlyLimitField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool MonthlyLimitSpecified
        {
            get
            {
                return this.monthlyLimitFieldSpecified;
            }
            set
            {
                this.monthlyLimitFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal MonthlyBalanceLimit
        {
            get
            {
                return this.monthlyBalanceLimitField;
            }
            set
            {
                this.monthlyBalanceLimitField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool MonthlyBalanceLimitSpecified
        {
            get
            {
                return this.monthlyBalanceLimitFieldSpecified;
            }
            set
            {
                this.monthlyBalanceLimitFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime MonthlyLimitUpdateDate
        {
            get
            {
                return this.monthlyLimitUpdateDateField;
            }
            set
            {
                this.monthlyLimitUpdateDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool MonthlyLimitUpdateDateSpecified
        {
            get
            {
                return this.monthlyLimitUpdateDateFieldSpecified;
            }
            set
            {
                this.monthlyLimitUpdateDateFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Partner
        {
            get
            {
                return this.partnerField;
            }
            set
            {
                this.partnerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<DepositAccount> DepositAccount
        {
            get
            {
                return this.depositAccountField;
            }
            set
            {
                this.depositAccountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<string> PaymentMethod
        {
            get
            {
                return this.paymentMethodField;
            }
            set
            {
                this.paymentMethodField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<BusinessOwner> BusinessOwner
        {
            get
            {
                return this.businessOwnerField;
            }
            set
            {
                this.businessOwnerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<ReferenceType> OfferRef
        {
            get
            {
                return this.offerRefField;
            }
            set
            {
                this.offerRefField = value;
            }
        }
    }
    
    /// <summary>
    /// Plain holder for a merchant's business description; every field except EstablishmentDate is
    /// a string and can be left null without a flag.
    /// </summary>
    [DataContractAttribute(Name="BusinessDetails", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class BusinessDetails
    {
        
        private string industryCodeField;
        
        private string industryNameField;
        
        private string descriptionField;
        
        /// <summary>
        /// EstablishmentDate reaches XmlSerializer output only when EstablishmentDateSpecified is
        /// set to true. DataContractSerializer does not use that convention and writes the date and
        /// the flag as separate members.
        /// </summary>
        private System.DateTime establishmentDateField;
        
        private bool establishmentDateFieldSpecified;
        
        private string ownershipTypeField;
        
        private string eINField;
        
        [DataMemberAttribute()]
        public string IndustryCode
        {
            get
            {
                return this.industryCodeField;
            }
            set
            {
                this.industryCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string IndustryName
        {
            get
            {
                return this.industryNameField;
            }
            set
            {
                this.industryNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime EstablishmentDate
        {
            get
            {
                return this.establishmentDateField;
            }
            set
            {
                this.establishmentDateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool EstablishmentDateSpecified
        {
            get
            {
                return this.establishmentDateFieldSpecified;
            }
            set
            {
                this.establishmentDateFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public string OwnershipType
        {
            get
            {
                return this.ownershipTypeField;
            }
            set
            {
                this.ownershipTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string EIN
        {
            get
            {
                return this.eINField;
            }
            set
            {
                this.eINField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds nothing to MerchantRoleBase; only its contract name and the xsi:type written for it set
    /// it apart from MerchantProxyRole.
    /// </summary>
    [DataContractAttribute(Name="MerchantRole", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantRole : MerchantRoleBase
    {
    }
    
    [DataContractAttribute(Name="MerchantProxyRole", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantProxyRole : MerchantRoleBase
    {
    }
}
