/*
 * Abstract base for the entity types in its XmlInclude list, adding ModificationMetaData on top of
 * ObjectIdBase. The list includes Party and its role subclasses, so XmlSerializer can handle any
 * of them through an ObjectBase-typed member. ObjectIdBase is a different type from
 * ObjectIdBaseProfile, which the acknowledgement types extend.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionBatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Preferences))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Chargeback))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Transaction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProspectRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantProxyRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantRoleBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MasterAccount))]
    [DataContractAttribute(Name="ObjectBase", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class ObjectBase : ObjectIdBase {
        
        /// <summary>
        /// Null until assigned; nothing here fills it in when an object's other members change.
        /// </summary>
        private ModificationMetaData metaDataField;
        
        [DataMemberAttribute()]
        public ModificationMetaData MetaData {
            get {
                return this.metaDataField;
            }
            set {
                this.metaDataField = value;
            }
        }
    }
}
