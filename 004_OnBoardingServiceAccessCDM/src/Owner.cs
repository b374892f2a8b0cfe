/*
 * A serializable owner record that extends ContactPerson with an ownership percentage, an SSN
 * string and a date of birth. Percentage and DOB are value types, so each has a Specified flag
 * that XmlSerializer reads to decide whether to write the value. The flags themselves stay out of
 * XML.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="Owner", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Owner : ContactPerson {
        
        /// <summary>
        /// No range is enforced, so any decimal is stored as given. Since 0 is both the default and
        /// a legal value, PercentageSpecified is what shows whether a percentage was set.
        /// </summary>
        private decimal percentageField;
        
        private bool percentageFieldSpecified;
        
        private string sSNField;
        
        private System.DateTime dOBField;
        
        private bool dOBFieldSpecified;

        [DataMember]
        public decimal Percentage {
            get {
                return this.percentageField;
            }
            set {
                this.percentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool PercentageSpecified {
            get {
                return this.percentageFieldSpecified;
            }
            set {
                this.percentageFieldSpecified = value;
            }
        }
        
        [DataMember]
        public string SSN {
            get {
                return this.sSNField;
            }
            set {
                this.sSNField = value;
            }
        }
        
        [DataMember]
        public System.DateTime DOB {
            get {
                return this.dOBField;
            }
            set {
                this.dOBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool DOBSpecified {
            get {
                return this.dOBFieldSpecified;
            }
            set {
                this.dOBFieldSpecified = value;
            }
        }
    }
}
