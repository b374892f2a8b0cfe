/*
 * A serializable bank-account record that extends Contact with bank name, alias, routing and
 * account numbers, account type and two flags. Each value-type member (AccountType, CMCAccount,
 * Active) is paired with a bool XxxSpecified property. XmlSerializer writes the value only when
 * its flag is true, and the flag itself is kept out of XML. Because the class carries
 * DataContract, only the [DataMember] properties are serialized, so the backing fields never
 * appear under their own names.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="BankAccount", Namespace="http://schemas.example/psd/cdm/v1")]
    public class BankAccount : Contact {
        
        private string bankNameField;
        
        private string bankAliasField;
        
        private string routingNumberField;
        
        /// <summary>
        /// Holds the numeric value 0 of BankAccountTypeEnum until it is set, so
        /// AccountTypeSpecified is what tells an unset type apart from an assigned one.
        /// </summary>
        private BankAccountTypeEnum accountTypeField;
        
        private bool accountTypeFieldSpecified;
        
        private string accountNumberField;
        
        private bool cMCAccountField;
        
        private bool cMCAccountFieldSpecified;
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        [DataMember]
        public string BankName {
            get {
                return this.bankNameField;
            }
            set {
                this.bankNameField = value;
            }
        }
        
        [DataMember]
        public string BankAlias {
            get {
                return this.bankAliasField;
            }
            set {
                this.bankAliasField = value;
            }
        }
        
        [DataMember]
        public string RoutingNumber {
            get {
                return this.routingNumberField;
            }
            set {
                this.routingNumberField = value;
            }
        }
        
        [DataMember]
        public BankAccountTypeEnum AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        /// <summary>
        /// Callers must set this to true along with AccountType, because while it is false
        /// XmlSerializer omits AccountType even when it holds a value. The DataContract serializer
        /// still writes both members, since each carries [DataMember].
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountTypeSpecified {
            get {
                return this.accountTypeFieldSpecified;
            }
            set {
                this.accountTypeFieldSpecified = value;
            }
        }
        
        [DataMember]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <summary>
        /// CMCAccount and Active are plain bools that default to false, so an unset flag and an
        /// explicit false look the same unless the matching Specified property is checked.
        /// </summary>
        [DataMember]
        public bool CMCAccount {
            get {
                return this.cMCAccountField;
            }
            set {
                this.cMCAccountField = value;
            }
        }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CMCAccountSpecified {
            get {
                return this.cMCAccountFieldSpecified;
            }
            set {
                this.cMCAccountFieldSpecified = value;
            }
        }
        
        [DataMember]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool ActiveSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
            }
        }
    }
}
