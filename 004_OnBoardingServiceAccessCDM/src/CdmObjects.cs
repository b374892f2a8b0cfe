using System.Runtime.Serialization;

namespace OnBoardingServiceAccess.CDM {
    // Types the model names (in XmlInclude lists, collections and members) whose own members no
    // caller uses: they carry only what their bases give them.
    
    [DataContract(Name="ModificationMetaData", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class ModificationMetaData {
    }
    
    /// <summary>
    /// With no members and no base, these serialize as empty elements.
    /// </summary>
    [DataContract(Name="ReferenceType", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class ReferenceType {
    }
    
    /// <summary>
    /// A MerchantReferenceType sent where a ReferenceType is declared is written with an xsi:type
    /// naming it, so the serializer must know this type.
    /// </summary>
    [DataContract(Name="MerchantReferenceType", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantReferenceType : ReferenceType {
    }
    
    [DataContract(Name="Transaction", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Transaction : ObjectBase {
    }
    
    [DataContract(Name="TransactionBatch", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class TransactionBatch : ObjectBase {
    }
    
    [DataContract(Name="Batch", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Batch : ObjectBase {
    }
    
    [DataContract(Name="Fee", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Fee : ObjectBase {
    }
    
    [DataContract(Name="Chargeback", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Chargeback : ObjectBase {
    }
    
    [DataContract(Name="Preferences", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Preferences : ObjectBase {
    }
}
