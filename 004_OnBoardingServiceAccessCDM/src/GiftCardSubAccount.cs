/*
 * Gift card variant of SubAccount that adds a user identifier and a password, both plain strings
 * with no checks. Everything else comes from SubAccount.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Name="GiftCardSubAccount", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public class GiftCardSubAccount : SubAccount {
        
        private string userIdField;
        
        private string passwordField;
        
        /// <summary>
        /// Null until assigned; nothing here enforces that a value is present.
        /// </summary>
        [DataMemberAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
