/*
 * Defines the request side of the contract: an abstract request carrying a RequestId, with an
 * Update that ships any model object plus an update method, and a Query that ships a statement
 * string. The XmlInclude attributes let XmlSerializer write a request declared as the base type
 * under its concrete type. The DataContract names fix the names DataContractSerializer uses.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace OnBoardingServiceAccess.CDM
{
    [XmlInclude(typeof(Update))]
    [XmlInclude(typeof(Query))]
    [DataContractAttribute(Name="AbstractRequest", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public abstract class AbstractRequest
    {
        
        private string requestIdField;
        
        [DataMemberAttribute()]
        public string RequestId
        {
            get
            {
                return this.requestIdField;
            }
            set
            {
                this.requestIdField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Update", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Update : AbstractRequest
    {
        
        /// <summary>
        /// Typed as object so one Update can carry any model instance; when serialized, the
        /// concrete type travels as an xsi:type annotation and must be a type the serializer knows.
        /// </summary>
        private object cDMObjectField;
        
        private updateMethod methodField;
        
        /// <summary>
        /// An enum field always holds a value, so only this flag records whether method was set.
        /// XmlSerializer writes method only while methodSpecified is true, and assigning method
        /// does not set the flag.
        /// </summary>
        private bool methodFieldSpecified;
        
        [DataMemberAttribute()]
        public object CDMObject
        {
            get
            {
                return this.cDMObjectField;
            }
            set
            {
                this.cDMObjectField = value;
            }
        }
        
        [DataMemberAttribute()]
        public updateMethod method
        {
            get
            {
                return this.methodField;
            }
            set
            {
                this.methodField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool methodSpecified
        {
            get
            {
                return this.methodFieldSpecified;
            }
            set
            {
                this.methodFieldSpecified = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Query", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Query : AbstractRequest
    {
        
        private string statementField;
        
        [DataMemberAttribute()]
        public string Statement
        {
            get
            {
                return this.statementField;
            }
            set
            {
                this.statementField = value;
            }
        }
    }
}
