/*
 * Carries one error as four independent strings: code, message, description and DBCode. No member
 * is required or checked, so any of them may be null. ErrorDetail has no base class, so it is not
 * among the types reachable through CdmComplexBase.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="ErrorDetail", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class ErrorDetail {
        
        private string codeField;
        
        private string messageField;
        
        private string descField;
        
        private string dBCodeField;
        
        [DataMemberAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <summary>
        /// Kept as a string rather than a number, so whatever value is set passes through
        /// unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public string DBCode {
            get {
                return this.dBCodeField;
            }
            set {
                this.dBCodeField = value;
            }
        }
    }
}
