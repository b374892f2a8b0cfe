/*
 * Check sub-account type extending SubAccount with identifier strings, a scanner description and a
 * scanner status. ScannerStatus follows the XmlSerializer Specified pattern: the enum is written
 * only when ScannerStatusSpecified is true, so setting the status alone keeps it out of
 * XmlSerializer output.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="CheckSubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class CheckSubAccount : SubAccount {
        
        private string echoIdField;
        
        private string mIDField;
        
        private string scannerField;
        
        private string scannerModelField;
        
        /// <summary>
        /// Starts at the enum's zero value, which cannot be told apart from a real status without
        /// the flag below.
        /// </summary>
        private HardwareStatusEnum scannerStatusField;

        private bool scannerStatusFieldSpecified;
        
        /// <summary>
        /// These strings default to null, and nothing here checks their format or length.
        /// </summary>
        [DataMemberAttribute()]
        public string EchoId {
            get {
                return this.echoIdField;
            }
            set {
                this.echoIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MID {
            get {
                return this.mIDField;
            }
            set {
                this.mIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Scanner {
            get {
                return this.scannerField;
            }
            set {
                this.scannerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ScannerModel {
            get {
                return this.scannerModelField;
            }
            set {
                this.scannerModelField = value;
            }
        }
        
        [DataMemberAttribute()]
        public HardwareStatusEnum ScannerStatus {
            get {
                return this.scannerStatusField;
            }
            set {
                this.scannerStatusField = value;
            }
        }

        /// <summary>
        /// XmlIgnore hides this flag from XmlSerializer, which instead reads it to decide whether
        /// ScannerStatus is emitted and sets it to true when the element is read. DataMember still
        /// makes DataContractSerializer send the flag as a member of its own.
        /// </summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScannerStatusSpecified {
            get {
                return this.scannerStatusFieldSpecified;
            }
            set {
                this.scannerStatusFieldSpecified = value;
            }
        }
    }
}
