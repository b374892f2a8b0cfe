/*
 * Defines the response side of the contract. AbstractResponse carries the payload item, which
 * request it answers, when it was processed and a request id, and the SuccessResponse and
 * ErrorResponse subclasses tell outcomes apart by their contract type. ErrorResponse adds a list
 * of problem details. All members are plain get/set pairs, so nothing fills in or checks a value,
 * and each value-typed member is paired with a Specified flag that decides whether XmlSerializer
 * writes it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace OnBoardingServiceAccess.CDM
{
    [XmlInclude(typeof(ErrorResponse))]
    [XmlInclude(typeof(SuccessResponse))]
    [DataContractAttribute(Name="AbstractResponse", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class AbstractResponse : CdmComplexBase
    {
        
        /// <summary>
        /// Object-typed like Update.CDMObject, so the payload's concrete type is carried in the XML
        /// type annotation on both read and write.
        /// </summary>
        private object itemField;
        
        private requestName requestNameField;
        
        /// <summary>
        /// Must be set by hand alongside RequestName; XmlSerializer omits RequestName while this is
        /// false, and sets it to true when it reads the element.
        /// </summary>
        private bool requestNameFieldSpecified;
        
        private System.DateTime processedTimeField;
        
        private bool processedTimeFieldSpecified;
        
        private string requestIdField;
        
        [DataMemberAttribute()]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        
        [DataMemberAttribute()]
        public requestName RequestName
        {
            get
            {
                return this.requestNameField;
            }
            set
            {
                this.requestNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool RequestNameSpecified
        {
            get
            {
                return this.requestNameFieldSpecified;
            }
            set
            {
                this.requestNameFieldSpecified = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime ProcessedTime
        {
            get
            {
                return this.processedTimeField;
            }
            set
            {
                this.processedTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        public bool ProcessedTimeSpecified
        {
            get
            {
                return this.processedTimeFieldSpecified;
            }
            set
            {
                this.processedTimeFieldSpecified = value;
            }
        }
        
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
    
    /// <summary>
    /// Adds no members; its distinct contract name is what lets a reader tell a success from an
    /// error by type alone.
    /// </summary>
    [DataContractAttribute(Name="SuccessResponse", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class SuccessResponse : AbstractResponse
    {
    }
    
    [DataContractAttribute(Name="ErrorResponse", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class ErrorResponse : AbstractResponse
    {
        
        /// <summary>
        /// Null until assigned, so code that appends problems must create the list first.
        /// </summary>
        private List<ErrorDetail> problemField;
        
        [DataMemberAttribute()]
        public List<ErrorDetail> Problem
        {
            get
            {
                return this.problemField;
            }
            set
            {
                this.problemField = value;
            }
        }
    }
}
