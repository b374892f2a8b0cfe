/*
 * Abstract root shared by the response types and by CdmCollections with its subclasses. It holds
 * no data and serves only as a common declared type. Its XmlInclude list names the response types
 * and every collection type directly, so a member typed as CdmComplexBase can carry any of them
 * through XmlSerializer.
 */
namespace OnBoardingServiceAccess.CDM {
    using System.Runtime.Serialization;
    
    
    // Both families of subclasses are listed here so XmlSerializer knows each concrete type when
    // the declared type is CdmComplexBase. Keep this list in step with the one on CdmCollections
    // when a collection type is added.
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CdmCollections))]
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
    [DataContractAttribute(Name="CdmComplexBase", Namespace="http://schemas.onboarding.example/psd/cdm/v1")]
    public abstract class CdmComplexBase {
    }
}
