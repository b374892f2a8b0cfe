using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    /// <summary>
    /// A merchant's account with the payment services it subscribes to. On the wire each
    /// subscription is an element named for its kind (CreditCard, Check, IPN); a plain SubAccount
    /// or another kind is a SubscriptionService element.
    /// </summary>
    [XmlRoot(Namespace="http://www.intuit.com/psd/cdm/v1")]
    [DataContract(Name="MasterAccount", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MasterAccount : ObjectBase {
        
        private List<SubAccount> subscriptionServiceField;
        
        [XmlElement("CreditCard", typeof(CreditCardSubAccount))]
        [XmlElement("Check", typeof(CheckSubAccount))]
        [XmlElement("IPN", typeof(IPNSubAccount))]
        [XmlElement("SubscriptionService", typeof(SubAccount))]
        [DataMember]
        public List<SubAccount> SubscriptionService {
            get {
                return this.subscriptionServiceField;
            }
            set {
                this.subscriptionServiceField = value;
            }
        }
    }
}
