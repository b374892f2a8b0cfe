/*
 * Abstract base for the collection wrapper types, each holding a list of one record kind, such as
 * CountryCodeMaps or Prospects. It declares no members of its own. Its XmlInclude list names
 * fifteen concrete collection types, so XmlSerializer can write and read any of them, tagged with
 * their type, wherever CdmCollections is the declared type.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// A new collection type needs an entry here and on CdmComplexBase, or XmlSerializer reports it
    /// as an unexpected type when it appears through the base type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Addresses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Banks))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectAcknowledgements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CountryCodeMaps))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MasterAccounts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Merchants))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscriptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Prospects))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Orders))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fees))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Chargebacks))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batches))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Transactions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MerchantTransactions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionBatches))]
    [DataContractAttribute(Name="CdmCollections", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class CdmCollections : CdmComplexBase {
    }
}
