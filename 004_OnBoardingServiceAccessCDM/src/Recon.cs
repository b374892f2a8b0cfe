/*
 * A serializable record of account names, a memo, a fee-disposition string and a fee search start
 * date. The five strings are stored as given, with no checks, and default to null.
 * FeeSearchStartDate is a DateTime, so its paired FeeSearchStartDateSpecified flag decides whether
 * XmlSerializer writes it. That flag is left out of XML but is still sent as a member by the
 * DataContract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="Recon", Namespace="http://schemas.example/psd/cdm/v1")]
    public class Recon {
        
        /// <summary>
        /// Holds the disposition as free text rather than an enum, so any string, including null or
        /// empty, passes through unchanged.
        /// </summary>
        private string amexFeeDispositionField;
        
        private string depositAccountField;
        
        private string expenseAccountField;
        
        private string memoField;
        
        private string withdrawalAccountField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue until set, and because that is a valid DateTime, callers
        /// must also set FeeSearchStartDateSpecified to true or XmlSerializer drops the date.
        /// </summary>
        private System.DateTime feeSearchStartDateField;
        
        private bool feeSearchStartDateFieldSpecified;

        [DataMember]
        public string AmexFeeDisposition {
            get {
                return this.amexFeeDispositionField;
            }
            set {
                this.amexFeeDispositionField = value;
            }
        }
        
        [DataMember]
        public string DepositAccount {
            get {
                return this.depositAccountField;
            }
            set {
                this.depositAccountField = value;
            }
        }
        
        [DataMember]
        public string ExpenseAccount {
            get {
                return this.expenseAccountField;
            }
            set {
                this.expenseAccountField = value;
            }
        }
        
        [DataMember]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [DataMember]
        public string WithdrawalAccount {
            get {
                return this.withdrawalAccountField;
            }
            set {
                this.withdrawalAccountField = value;
            }
        }
        
        [DataMember]
        public System.DateTime FeeSearchStartDate {
            get {
                return this.feeSearchStartDateField;
            }
            set {
                this.feeSearchStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool FeeSearchStartDateSpecified {
            get {
                return this.feeSearchStartDateFieldSpecified;
            }
            set {
                this.feeSearchStartDateFieldSpecified = value;
            }
        }
    }
}
