/*
 * Declares the wrapper types that carry groups of model records in requests and responses. Most
 * wrap a single list of one record type and derive from CdmCollections. MerchantTransaction
 * instead bundles the batches, chargebacks and fees of one result, and Bank wraps one deposit
 * account. Every list field starts null, and the setters store the caller's reference as given, so
 * the caller and this object share the same list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace OnBoardingServiceAccess.CDM
{
    /// <summary>
    /// Each wrapper has the same shape: a private list behind a property whose name becomes the
    /// element name, so renaming a property changes the XML under both serializers.
    /// </summary>
    [DataContractAttribute(Name="Orders", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Orders : CdmCollections
    {
        
        /// <summary>
        /// XmlSerializer writes this list as an element named after the property, with one child
        /// per order. A null list is left out entirely, while an empty list still yields an empty
        /// element.
        /// </summary>
        private List<MerchantOrder> merchantOrderField;
        
        [DataMemberAttribute()]
        public List<MerchantOrder> MerchantOrder
        {
            get
            {
                return this.merchantOrderField;
            }
            set
            {
                this.merchantOrderField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Merchants", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Merchants : CdmCollections
    {
        
        /// <summary>
        /// Declared with the abstract MerchantRoleBase, so entries must be concrete subclasses such
        /// as MerchantRole or MerchantProxyRole; the XmlInclude attributes on that base let
        /// XmlSerializer record and restore which one through xsi:type.
        /// </summary>
        private List<MerchantRoleBase> merchantField;
        
        [DataMemberAttribute()]
        public List<MerchantRoleBase> Merchant
        {
            get
            {
                return this.merchantField;
            }
            set
            {
                this.merchantField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Fees", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Fees : CdmCollections
    {
        
        private List<Fee> feeField;
        
        [DataMemberAttribute()]
        public List<Fee> Fee
        {
            get
            {
                return this.feeField;
            }
            set
            {
                this.feeField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Chargebacks", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Chargebacks : CdmCollections
    {
        
        private List<Chargeback> chargebackField;
        
        [DataMemberAttribute()]
        public List<Chargeback> Chargeback
        {
            get
            {
                return this.chargebackField;
            }
            set
            {
                this.chargebackField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Batches", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Batches : CdmCollections
    {
        
        private List<Batch> batchField;
        
        [DataMemberAttribute()]
        public List<Batch> Batch
        {
            get
            {
                return this.batchField;
            }
            set
            {
                this.batchField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Transactions", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Transactions : CdmCollections
    {
        
        private List<Transaction> transactionField;
        
        [DataMemberAttribute()]
        public List<Transaction> Transaction
        {
            get
            {
                return this.transactionField;
            }
            set
            {
                this.transactionField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="TransactionBatches", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class TransactionBatches : CdmCollections
    {
        
        private List<TransactionBatch> transactionBatchField;
        
        [DataMemberAttribute()]
        public List<TransactionBatch> TransactionBatch
        {
            get
            {
                return this.transactionBatchField;
            }
            set
            {
                this.transactionBatchField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="MerchantTransactions", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantTransactions : CdmCollections
    {
        
        private List<MerchantTransaction> merchantTransactionField;
        
        [DataMemberAttribute()]
        public List<MerchantTransaction> MerchantTransaction
        {
            get
            {
                return this.merchantTransactionField;
            }
            set
            {
                this.merchantTransactionField = value;
            }
        }
    }
    
    /// <summary>
    /// Not a CdmCollections subclass: it groups three independent lists rather than wrapping one,
    /// and nothing here ties the chargebacks or fees to a particular batch.
    /// </summary>
    [DataContractAttribute(Name="MerchantTransaction", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MerchantTransaction
    {
        
        /// <summary>
        /// The same record types also appear in the single-list wrappers TransactionBatches,
        /// Chargebacks and Fees; this type carries all three side by side in one record.
        /// </summary>
        private List<TransactionBatch> transactionBatchField;
        
        /// <summary>
        /// No Order is given on the data members, so DataContractSerializer writes them
        /// alphabetically (Chargeback, Fee, TransactionBatch) rather than in declaration order.
        /// </summary>
        private List<Chargeback> chargebackField;
        
        private List<Fee> feeField;
        
        [DataMemberAttribute()]
        public List<TransactionBatch> TransactionBatch
        {
            get
            {
                return this.transactionBatchField;
            }
            set
            {
                this.transactionBatchField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<Chargeback> Chargeback
        {
            get
            {
                return this.chargebackField;
            }
            set
            {
                this.chargebackField = value;
            }
        }
        
        [DataMemberAttribute()]
        public List<Fee> Fee
        {
            get
            {
                return this.feeField;
            }
            set
            {
                this.feeField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="MasterAccounts", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class MasterAccounts : CdmCollections
    {
        
        private List<MasterAccount> masterAccountField;
        
        [DataMemberAttribute()]
        public List<MasterAccount> MasterAccount
        {
            get
            {
                return this.masterAccountField;
            }
            set
            {
                this.masterAccountField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Banks", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Banks : CdmCollections
    {
        
        private List<Bank> bankField;
        
        [DataMemberAttribute()]
        public List<Bank> Bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                this.bankField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds exactly one deposit account, unlike Banks, which holds a list of these; with a null
    /// DepositAccount, XmlSerializer writes no account element.
    /// </summary>
    [DataContractAttribute(Name="Bank", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Bank
    {
        
        private DepositAccount depositAccountField;
        
        [DataMemberAttribute()]
        public DepositAccount DepositAccount
        {
            get
            {
                return this.depositAccountField;
            }
            set
            {
                this.depositAccountField = value;
            }
        }
    }
    
    [DataContractAttribute(Name="Addresses", Namespace="http://www.intuit.com/psd/cdm/v1")]
    public class Addresses : CdmCollections
    {
        
        /// <summary>
        /// The property name Address sets the element name in XML, so renaming it changes the wire
        /// format even though the item type stays PhysicalAddress.
        /// </summary>
        private List<PhysicalAddress> addressField;
        
        [DataMemberAttribute()]
        public List<PhysicalAddress> Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }
}
