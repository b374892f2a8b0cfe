/*
 * One row mapping an address range, bounded by a start address string and an end address string,
 * to a country code and a country name. All four members are plain strings with no parsing or
 * validation. Nothing here enforces that the start precedes the end or that the code matches the
 * name.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="CountryCodeMap", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class CountryCodeMap {
        
        private string startTCPIPaddressField;
        
        private string endTCPIPaddressField;
        
        private string countryCodeField;
        
        private string countryNameField;
        
        [DataMemberAttribute()]
        public string StartTCPIPaddress {
            get {
                return this.startTCPIPaddressField;
            }
            set {
                this.startTCPIPaddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string EndTCPIPaddress {
            get {
                return this.endTCPIPaddressField;
            }
            set {
                this.endTCPIPaddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CountryName {
            get {
                return this.countryNameField;
            }
            set {
                this.countryNameField = value;
            }
        }
    }
}
