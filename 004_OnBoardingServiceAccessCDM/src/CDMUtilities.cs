/*
 * Defines the serializable data shapes: an identity base with external keys, contacts and physical
 * addresses, and a family of query and filter parameter types for object-state, merchant,
 * transaction, fee, chargeback and country-code lookups. Each type is a plain property bag with no
 * logic, and every property reads or writes one backing field, so no value is checked, trimmed or
 * normalized here; the only default set in code is Contact's contact type. The types carry
 * attributes for both DataContractSerializer and XmlSerializer, and the two see different shapes.
 * XmlSerializer uses the XmlInclude lists to learn subtypes and the ...Specified flags to decide
 * which optional value members to write, while DataContractSerializer sends every DataMember,
 * flags included. Query wrappers hold one parameter object, and filters build up from
 * GlobalParameter through GlobalTransactionParameter to the per-subject subclasses.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionBatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProspectRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRoleBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Transaction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantProxyRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MasterAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WebSiteAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TelephoneNumber))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DepositAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BankAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Owner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IPNSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GiftCardSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreditCardSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CashSubAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessOwner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Preferences))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Chargeback))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectIdBase", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract partial class ObjectIdBase {
        
        // Root of the identified-object hierarchy, holding only an identifier string and a list of
        // external keys. The XmlInclude attributes on the class give XmlSerializer the types it
        // may meet where a member or list is declared as ObjectIdBase but holds a derived
        // instance, so it can write and read the xsi:type marker. A new subclass that travels
        // through such a member needs its own XmlInclude entry here, or XmlSerializer throws at
        // run time because the type was not expected.
        private string idField;
        
        // Null until a caller assigns a list; nothing here creates one, so adding a key to a fresh
        // object starts with assigning a new List<ExternalKey>. Any number of keys may be held,
        // and duplicates are not filtered out.
        private System.Collections.Generic.List<ExternalKey> externalKeyField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            // Returns the stored text unchanged: null before assignment, with no trim, format,
            // length or uniqueness rule applied by this type.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ExternalKey> ExternalKey {
            // Hands out the stored list itself, not a copy, so adding to or clearing the returned
            // list changes this object directly.
            get {
                return this.externalKeyField;
            }
            set {
                this.externalKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BankAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Owner))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Contact", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract partial class Contact : ObjectIdBase {
        
        /// <summary>
        /// Abstract contact with one slot each for a postal address, phone, email and web site.
        /// Because each slot holds a single object, a contact carries at most one of each kind. Its
        /// XmlInclude list names the concrete kinds XmlSerializer accepts where a member is
        /// declared as Contact.
        /// </summary>
        private ContactTypeEnum contactTypeField;
        
        private PhysicalAddress addressField;
        
        private TelephoneNumber phoneField;
        
        private EmailAddress emailField;
        
        private WebSiteAddress webField;
        
        /// <summary>
        /// The General set here must match the DefaultValue attribute on ContactType. XmlSerializer
        /// leaves ContactType out of its output when the value equals the DefaultValue, and a
        /// reader that finds no element keeps whatever this constructor set. A General value
        /// survives a round trip only because both places say General; if they differed, General
        /// would be written as nothing and read back as the constructor's value.
        /// </summary>
        public Contact() {
            this.contactTypeField = ContactTypeEnum.General;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ContactTypeEnum.General)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ContactTypeEnum ContactType {
            // There is no Specified flag for this member; the DefaultValue attribute does that job
            // for XmlSerializer, so setting General explicitly looks the same on the wire as never
            // setting it.
            get {
                return this.contactTypeField;
            }
            set {
                this.contactTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PhysicalAddress Address {
            // PhysicalAddress itself derives from ObjectIdBase, so an address nested in a contact
            // carries its own Id and external keys, separate from the contact's.
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelephoneNumber Phone {
            // Each channel slot holds one object, so assigning a second phone number replaces the
            // first rather than adding to it; Email and Web behave the same way.
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EmailAddress Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebSiteAddress Web {
            get {
                return this.webField;
            }
            set {
                this.webField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalAddress", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class PhysicalAddress : ObjectIdBase {
        
        /// <summary>
        /// Concrete address record. Every text part, including the coordinates, is kept as a
        /// string, so no numeric range or format check applies here and values round-trip exactly
        /// as supplied.
        /// </summary>
        private string line1Field;
        
        private string line2Field;
        
        private string line3Field;
        
        private string cityField;
        
        private string countryField;
        
        /// <summary>
        /// Country and CountryCode are independent strings; setting one neither fills nor checks
        /// the other, so the two can disagree.
        /// </summary>
        private string countryCodeField;
        
        private string countrySubDivisionCodeField;
        
        /// <summary>
        /// PostalCode and PostalCodeSuffix are stored apart and never joined here; a consumer that
        /// needs the full code has to combine them itself.
        /// </summary>
        private string postalCodeField;
        
        private string postalCodeSuffixField;
        
        /// <summary>
        /// Lat and Long stay strings, so no parsing or rounding happens on the way through; code
        /// that needs numbers must parse them and handle text that is not numeric.
        /// </summary>
        private string latField;
        
        private string longField;
        
        /// <summary>
        /// An enum is a value type, so when Type is never set it holds the enum's zero value rather
        /// than null; the paired flag below exists to tell "not given" apart from that zero value.
        /// </summary>
        private AddressTypeEnum typeField;
        
        /// <summary>
        /// XmlSerializer pairs this flag with Type by name: it writes Type only when the flag is
        /// true, and sets the flag when it reads a Type element. Assigning Type does not touch the
        /// flag, so a caller must set both, or the value is dropped from XML output.
        /// </summary>
        private bool typeFieldSpecified;
        
        /// <summary>
        /// A bool alone cannot show absence, so false may mean "not the default address" or "not
        /// sent at all"; DefaultSpecified tells the two apart, following the same rule as
        /// TypeSpecified.
        /// </summary>
        private bool defaultField;
        
        private bool defaultFieldSpecified;
        
        /// <summary>
        /// RefId and RefIdType belong together, but nothing here links them: either can be set
        /// without the other, and RefIdType reaches XML output only when RefIdTypeSpecified is
        /// true.
        /// </summary>
        private string refIdField;
        
        private AddressReferenceTypeEnum refIdTypeField;
        
        private bool refIdTypeFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountrySubDivisionCode {
            get {
                return this.countrySubDivisionCodeField;
            }
            set {
                this.countrySubDivisionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCodeSuffix {
            get {
                return this.postalCodeSuffixField;
            }
            set {
                this.postalCodeSuffixField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Long {
            get {
                return this.longField;
            }
            set {
                this.longField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressTypeEnum Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TypeSpecified {
            // XmlIgnore stops XmlSerializer from emitting this flag as an element of its own,
            // while DataMember still sends it through DataContractSerializer, so a DataContract
            // peer receives both the value and the flag.
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefId {
            get {
                return this.refIdField;
            }
            set {
                this.refIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressReferenceTypeEnum RefIdType {
            get {
                return this.refIdTypeField;
            }
            set {
                this.refIdTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefIdTypeSpecified {
            // Same pattern as TypeSpecified: with RefId set and this flag left false,
            // XmlSerializer sends a reference id with no reference type.
            get {
                return this.refIdTypeFieldSpecified;
            }
            set {
                this.refIdTypeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalKey", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class ExternalKey {
        
        /// <summary>
        /// Ties an object to a key from another system: the key value, a name for that key, and the
        /// source system. It does not derive from ObjectIdBase, so it has no Id of its own and is
        /// identified only by these values.
        /// </summary>
        private string naturalKeyField;
        
        private string keyNameField;
        
        /// <summary>
        /// Holds the enum's zero value until set. Unless SourceSystemSpecified is true,
        /// XmlSerializer writes only NaturalKey and KeyName, and a reader gets no source system, so
        /// it keeps the zero value.
        /// </summary>
        private SrcDomainEnum sourceSystemField;
        
        private bool sourceSystemFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NaturalKey {
            // No rule ties NaturalKey to KeyName; either may be null, and two entries with
            // identical values are both kept in the owner's list.
            get {
                return this.naturalKeyField;
            }
            set {
                this.naturalKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SrcDomainEnum SourceSystem {
            get {
                return this.sourceSystemField;
            }
            set {
                this.sourceSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceSystemSpecified {
            get {
                return this.sourceSystemFieldSpecified;
            }
            set {
                this.sourceSystemFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectStateTxnQuery", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class ObjectStateTxnQuery {
        
        /// <summary>
        /// Wrapper carrying exactly one ObjectStateTxnParameter. It starts null, and this type does
        /// not require it to be set before the query is serialized.
        /// </summary>
        private ObjectStateTxnParameter objectStateTxnParameterField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectStateTxnParameter ObjectStateTxnParameter {
            get {
                return this.objectStateTxnParameterField;
            }
            set {
                this.objectStateTxnParameterField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectStateTxnParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CountryCodeMapParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargebackParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GlobalTransactionParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeeParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantParameter))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GlobalParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract partial class GlobalParameter {
        
        /// <summary>
        /// Abstract filter base for the parameter types named in its XmlInclude attributes,
        /// indirect subclasses included, so XmlSerializer accepts any of them where GlobalParameter
        /// is the declared type. It supplies paging, a system-modified time window, a merchant
        /// account number and an explicit set of object ids. The paging values are strings, so "1",
        /// "01" or any other text passes through unchanged, and no range or start-before-end rule
        /// is enforced here.
        /// </summary>
        private string startPageNumberField;
        
        private string endPageNumberField;
        
        /// <summary>
        /// Also a string, so a zero, negative or non-numeric page size is stored as given; nothing
        /// here interprets it.
        /// </summary>
        private string objectsPerPageField;
        
        /// <summary>
        /// When unset this DateTime holds DateTime.MinValue, not null. The Specified flag is what
        /// marks the bound as given, and each end of the window has its own flag, so a window with
        /// only a start or only an end can be expressed.
        /// </summary>
        private System.DateTime startSystemModifiedField;
        
        private bool startSystemModifiedFieldSpecified;
        
        private System.DateTime endSystemModifiedField;
        
        private bool endSystemModifiedFieldSpecified;
        
        private string merchantAccountNumberField;
        
        /// <summary>
        /// Null until assigned. With XmlArray and XmlArrayItem("Id"), XmlSerializer writes the list
        /// as one ObjectIdSet wrapper element holding one Id child per string; two ids, for
        /// example, become two Id children inside a single wrapper.
        /// </summary>
        private System.Collections.Generic.List<string> objectIdSetField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartPageNumber {
            get {
                return this.startPageNumberField;
            }
            set {
                this.startPageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndPageNumber {
            get {
                return this.endPageNumberField;
            }
            set {
                this.endPageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectsPerPage {
            get {
                return this.objectsPerPageField;
            }
            set {
                this.objectsPerPageField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartSystemModified {
            get {
                return this.startSystemModifiedField;
            }
            set {
                this.startSystemModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartSystemModifiedSpecified {
            get {
                return this.startSystemModifiedFieldSpecified;
            }
            set {
                this.startSystemModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndSystemModified {
            get {
                return this.endSystemModifiedField;
            }
            set {
                this.endSystemModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSystemModifiedSpecified {
            get {
                return this.endSystemModifiedFieldSpecified;
            }
            set {
                this.endSystemModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantAccountNumber {
            get {
                return this.merchantAccountNumberField;
            }
            set {
                this.merchantAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayAttribute()]
        public System.Collections.Generic.List<string> ObjectIdSet {
            // Returns the stored list, not a copy, so changes made through it are seen by every
            // later serialization of this parameter.
            get {
                return this.objectIdSetField;
            }
            set {
                this.objectIdSetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectStateTxnParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class ObjectStateTxnParameter : GlobalParameter {
        
        /// <summary>
        /// Adds acknowledgement filters to the inherited GlobalParameter ones. No DataMember in
        /// these classes sets Order or Name, so DataContractSerializer writes base-class members
        /// before derived ones, each class's members in alphabetical order, under their property
        /// names; renaming a property therefore changes its wire name and can move its position.
        /// </summary>
        private string ackRequestIdField;
        
        private string ackBatchIdField;
        
        /// <summary>
        /// AckMessageCode is an enum with a Specified partner: XmlSerializer writes the code only
        /// when AckMessageCodeSpecified is true, so a filter on the enum's zero value still needs
        /// the flag set.
        /// </summary>
        private AckMessageCodeEnum ackMessageCodeField;
        
        private bool ackMessageCodeFieldSpecified;
        
        /// <summary>
        /// ObjectState follows the same rule; assigning the state without setting
        /// ObjectStateSpecified leaves it out of XML output.
        /// </summary>
        private ObjectStateEnum objectStateField;
        
        private bool objectStateFieldSpecified;
        
        /// <summary>
        /// Unlike the other DateTime filters here, AckGeneratedStart and AckGeneratedEnd have no
        /// Specified flag, so nothing in this type lets a caller mark them absent; an unassigned
        /// bound is DateTime.MinValue.
        /// </summary>
        private System.DateTime ackGeneratedStartField;
        
        private System.DateTime ackGeneratedEndField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AckRequestId {
            get {
                return this.ackRequestIdField;
            }
            set {
                this.ackRequestIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AckBatchId {
            get {
                return this.ackBatchIdField;
            }
            set {
                this.ackBatchIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AckMessageCodeEnum AckMessageCode {
            get {
                return this.ackMessageCodeField;
            }
            set {
                this.ackMessageCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AckMessageCodeSpecified {
            get {
                return this.ackMessageCodeFieldSpecified;
            }
            set {
                this.ackMessageCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectStateEnum ObjectState {
            get {
                return this.objectStateField;
            }
            set {
                this.objectStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectStateSpecified {
            get {
                return this.objectStateFieldSpecified;
            }
            set {
                this.objectStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AckGeneratedStart {
            get {
                return this.ackGeneratedStartField;
            }
            set {
                this.ackGeneratedStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AckGeneratedEnd {
            get {
                return this.ackGeneratedEndField;
            }
            set {
                this.ackGeneratedEndField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MerchantParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class MerchantParameter : GlobalParameter {
        
        /// <summary>
        /// Adds three merchant match strings to the global filters. They are plain text stored as
        /// given, and this type does not decide whether matching is exact or partial.
        /// </summary>
        private string merchantNameMatchField;
        
        private string merchantEmailMatchField;
        
        private string merchantUserIdMatchField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantNameMatch {
            get {
                return this.merchantNameMatchField;
            }
            set {
                this.merchantNameMatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantEmailMatch {
            get {
                return this.merchantEmailMatchField;
            }
            set {
                this.merchantEmailMatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantUserIdMatch {
            get {
                return this.merchantUserIdMatchField;
            }
            set {
                this.merchantUserIdMatchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChargebackParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeeParameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionParameter))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GlobalTransactionParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract partial class GlobalTransactionParameter : GlobalParameter {
        
        /// <summary>
        /// Abstract base for transaction-like filters, adding three ranges to GlobalParameter:
        /// transaction date, batch cycle date and amount. Each bound has its own Specified flag and
        /// no check ties start to end, so a caller can send only a start, only an end, or a start
        /// later than the end. The XmlInclude list names the concrete filters accepted where this
        /// type is declared.
        /// </summary>
        private System.DateTime startTransactionDateField;
        
        private bool startTransactionDateFieldSpecified;
        
        private System.DateTime endTransactionDateField;
        
        private bool endTransactionDateFieldSpecified;
        
        /// <summary>
        /// The batch-cycle window is kept apart from the transaction-date window, with two flags of
        /// its own, so either window or both can be sent.
        /// </summary>
        private System.DateTime startBatchCycleDateField;
        
        private bool startBatchCycleDateFieldSpecified;
        
        private System.DateTime endBatchCycleDateField;
        
        private bool endBatchCycleDateFieldSpecified;
        
        /// <summary>
        /// Worked case: StartAmount = 10.00m with StartAmountSpecified = true, and EndAmount left
        /// at 0 with EndAmountSpecified false, makes XmlSerializer write only StartAmount, which
        /// leaves the range open at the top. Setting StartAmount without its flag drops it from XML
        /// output entirely, whatever the value.
        /// </summary>
        private decimal startAmountField;
        
        private bool startAmountFieldSpecified;
        
        /// <summary>
        /// decimal holds values such as 19.99 exactly, so no binary rounding creeps into the amount
        /// bounds on the way through this type.
        /// </summary>
        private decimal endAmountField;
        
        private bool endAmountFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTransactionDate {
            get {
                return this.startTransactionDateField;
            }
            set {
                this.startTransactionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTransactionDateSpecified {
            get {
                return this.startTransactionDateFieldSpecified;
            }
            set {
                this.startTransactionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTransactionDate {
            get {
                return this.endTransactionDateField;
            }
            set {
                this.endTransactionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndTransactionDateSpecified {
            get {
                return this.endTransactionDateFieldSpecified;
            }
            set {
                this.endTransactionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartBatchCycleDate {
            get {
                return this.startBatchCycleDateField;
            }
            set {
                this.startBatchCycleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartBatchCycleDateSpecified {
            get {
                return this.startBatchCycleDateFieldSpecified;
            }
            set {
                this.startBatchCycleDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndBatchCycleDate {
            get {
                return this.endBatchCycleDateField;
            }
            set {
                this.endBatchCycleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndBatchCycleDateSpecified {
            get {
                return this.endBatchCycleDateFieldSpecified;
            }
            set {
                this.endBatchCycleDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StartAmount {
            get {
                return this.startAmountField;
            }
            set {
                this.startAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartAmountSpecified {
            get {
                return this.startAmountFieldSpecified;
            }
            set {
                this.startAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EndAmount {
            get {
                return this.endAmountField;
            }
            set {
                this.endAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndAmountSpecified {
            get {
                return this.endAmountFieldSpecified;
            }
            set {
                this.endAmountFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChargebackParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class ChargebackParameter : GlobalTransactionParameter {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FeeParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class FeeParameter : GlobalTransactionParameter {
        
        /// <summary>
        /// Fee filters add a frequency and a discount fee type, each an enum with its own Specified
        /// flag, so either can be left out independently. ChargebackParameter, by contrast, adds no
        /// members at all and filters only by the inherited fields; its own contract name is what
        /// sets it apart on the wire.
        /// </summary>
        private FrequencyEnum feeFrequencyField;
        
        private bool feeFrequencyFieldSpecified;
        
        private DiscountFeeTypeEnum discountFeeTypeField;
        
        private bool discountFeeTypeFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FrequencyEnum FeeFrequency {
            get {
                return this.feeFrequencyField;
            }
            set {
                this.feeFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeeFrequencySpecified {
            get {
                return this.feeFrequencyFieldSpecified;
            }
            set {
                this.feeFrequencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiscountFeeTypeEnum DiscountFeeType {
            get {
                return this.discountFeeTypeField;
            }
            set {
                this.discountFeeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountFeeTypeSpecified {
            get {
                return this.discountFeeTypeFieldSpecified;
            }
            set {
                this.discountFeeTypeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class TransactionParameter : GlobalTransactionParameter {
        
        /// <summary>
        /// Transaction filter with four optional enum criteria and two card-number fragments.
        /// XmlSerializer sends each enum only when its Specified flag is set; for example, a query
        /// that assigns PaymentMethod and TransactionType but flags only TransactionType filters by
        /// transaction type alone.
        /// </summary>
        private FundingStatusEnum fundingStatusField;
        
        private bool fundingStatusFieldSpecified;
        
        private PaymentMethodEnum paymentMethodField;
        
        private bool paymentMethodFieldSpecified;
        
        private PaymentTypeEnum paymentTypeField;
        
        private bool paymentTypeFieldSpecified;
        
        private TransactionTypeEnum transactionTypeField;
        
        private bool transactionTypeFieldSpecified;
        
        /// <summary>
        /// The card fragments are strings, so leading zeros survive; no length or digits-only check
        /// is made here.
        /// </summary>
        private string cCNumberFirstSixField;
        
        private string cCNumberLastFourField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FundingStatusEnum FundingStatus {
            get {
                return this.fundingStatusField;
            }
            set {
                this.fundingStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FundingStatusSpecified {
            get {
                return this.fundingStatusFieldSpecified;
            }
            set {
                this.fundingStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PaymentMethodEnum PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PaymentMethodSpecified {
            get {
                return this.paymentMethodFieldSpecified;
            }
            set {
                this.paymentMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PaymentTypeEnum PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PaymentTypeSpecified {
            get {
                return this.paymentTypeFieldSpecified;
            }
            set {
                this.paymentTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransactionTypeEnum TransactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionTypeSpecified {
            get {
                return this.transactionTypeFieldSpecified;
            }
            set {
                this.transactionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCNumberFirstSix {
            get {
                return this.cCNumberFirstSixField;
            }
            set {
                this.cCNumberFirstSixField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCNumberLastFour {
            get {
                return this.cCNumberLastFourField;
            }
            set {
                this.cCNumberLastFourField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CountryCodeMapParameter", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class CountryCodeMapParameter : GlobalParameter {
        
        /// <summary>
        /// Country-code lookup filter derived directly from GlobalParameter, so it carries paging,
        /// the modified window, the merchant number and the id set, but none of the transaction
        /// ranges. The address, code and name match are free strings with no format check.
        /// </summary>
        private string tCPIPaddressField;
        
        private string countryCodeField;
        
        private string countryNameMatchField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TCPIPaddress {
            get {
                return this.tCPIPaddressField;
            }
            set {
                this.tCPIPaddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryNameMatch {
            get {
                return this.countryNameMatchField;
            }
            set {
                this.countryNameMatchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CountryCodeMapQuery", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public partial class CountryCodeMapQuery {
        
        /// <summary>
        /// Wrapper holding one CountryCodeMapParameter; null until assigned, and this type does not
        /// require it before serialization.
        /// </summary>
        private CountryCodeMapParameter countryCodeMapParameterField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CountryCodeMapParameter CountryCodeMapParameter {
            get {
                return this.countryCodeMapParameterField;
            }
            set {
                this.countryCodeMapParameterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProspectQuery))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBase", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract partial class QueryBase {
        
        /// <summary>
        /// Abstract base for the query types named in its XmlInclude attributes. It repeats
        /// GlobalParameter's paging, modified-window, merchant-number and id-set members and
        /// MerchantParameter's three match strings, but derives from neither. A change to one set
        /// of members therefore does not reach the other, and a QueryBase cannot be passed where a
        /// GlobalParameter is expected.
        /// </summary>
        private CDMVersion cDMVersionField;
        
        /// <summary>
        /// CDMVersion has a Specified partner, so XmlSerializer writes the version only when this
        /// flag is true; setting CDMVersion alone leaves it out of XML output.
        /// </summary>
        private bool cDMVersionFieldSpecified;
        
        /// <summary>
        /// Paging values are strings here too, with the same lack of range or ordering checks as in
        /// GlobalParameter.
        /// </summary>
        private string startPageNumberField;
        
        private string endPageNumberField;
        
        private string objectsPerPageField;
        
        private System.DateTime startSystemModifiedField;
        
        private bool startSystemModifiedFieldSpecified;
        
        private System.DateTime endSystemModifiedField;
        
        private bool endSystemModifiedFieldSpecified;
        
        private string merchantAccountNumberField;
        
        /// <summary>
        /// Same XML shape as GlobalParameter's id set: one ObjectIdSet wrapper with one Id child
        /// per entry, and null until a caller assigns a list.
        /// </summary>
        private System.Collections.Generic.List<string> objectIdSetField;
        
        /// <summary>
        /// The three match strings are independent and null until set; XmlSerializer skips null
        /// strings, so unset ones add no match criteria to the output.
        /// </summary>
        private string merchantNameMatchField;
        
        private string merchantEmailMatchField;
        
        private string merchantUserIdMatchField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CDMVersion CDMVersion {
            get {
                return this.cDMVersionField;
            }
            set {
                this.cDMVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CDMVersionSpecified {
            // Ignored as an element by XmlSerializer but sent by DataContractSerializer, so a
            // DataContract peer receives both the version and this flag.
            get {
                return this.cDMVersionFieldSpecified;
            }
            set {
                this.cDMVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartPageNumber {
            get {
                return this.startPageNumberField;
            }
            set {
                this.startPageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndPageNumber {
            get {
                return this.endPageNumberField;
            }
            set {
                this.endPageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectsPerPage {
            get {
                return this.objectsPerPageField;
            }
            set {
                this.objectsPerPageField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartSystemModified {
            get {
                return this.startSystemModifiedField;
            }
            set {
                this.startSystemModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartSystemModifiedSpecified {
            get {
                return this.startSystemModifiedFieldSpecified;
            }
            set {
                this.startSystemModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndSystemModified {
            get {
                return this.endSystemModifiedField;
            }
            set {
                this.endSystemModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSystemModifiedSpecified {
            get {
                return this.endSystemModifiedFieldSpecified;
            }
            set {
                this.endSystemModifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantAccountNumber {
            get {
                return this.merchantAccountNumberField;
            }
            set {
                this.merchantAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute()]
        public System.Collections.Generic.List<string> ObjectIdSet {
            // Returns the stored list rather than a copy, so adding ids through it changes this
            // query directly.
            get {
                return this.objectIdSetField;
            }
            set {
                this.objectIdSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantNameMatch {
            get {
                return this.merchantNameMatchField;
            }
            set {
                this.merchantNameMatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantEmailMatch {
            get {
                return this.merchantEmailMatchField;
            }
            set {
                this.merchantEmailMatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantUserIdMatch {
            // Last of the three match strings; like the other two, it is passed through exactly as
            // assigned, with no trimming or case change made by this type.
            get {
                return this.merchantUserIdMatchField;
            }
            set {
                this.merchantUserIdMatchField = value;
            }
        }
    }
}
