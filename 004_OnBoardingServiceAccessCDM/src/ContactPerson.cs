/*
 * A serializable person contact that extends Contact with name parts and a separate full-name
 * string. All five members are independent strings, and FullName is stored as given rather than
 * built from FirstName, MiddleName, LastName or Suffix.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    /// <summary>
    /// Lets XmlSerializer read and write Owner instances wherever a ContactPerson is declared,
    /// marking them with an xsi:type attribute. Without it, serializing an Owner through a
    /// ContactPerson reference fails with an unexpected-type error.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Owner))]
    [DataContract(Name="ContactPerson", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class ContactPerson : Contact {
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string suffixField;
        
        private string fullNameField;

        [DataMember]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [DataMember]
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [DataMember]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [DataMember]
        public string Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        [DataMember]
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
}
