/*
 * A serializable wrapper that holds a list of ObjectStateTxn items under one data member. The list
 * is null until assigned, and the setter stores the caller's list reference.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="ObjectStateTxns", Namespace="http://schemas.example/psd/cdm/v1")]
    public class ObjectStateTxns {
        
        private List<ObjectStateTxn> objectStateTxnField;

        [DataMember]
        public List<ObjectStateTxn> ObjectStateTxn {
            get {
                return this.objectStateTxnField;
            }
            set {
                this.objectStateTxnField = value;
            }
        }
    }
}
