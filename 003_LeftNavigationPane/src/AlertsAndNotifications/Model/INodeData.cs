/*
 * Declares a node contract and three enums for the alerts and notifications model. INodeData asks
 * each node for the transaction state group it belongs under, for three string ids at the state,
 * type and leaf levels, and for a double used for sorting. Nothing here says how those ids are
 * built or compared. The enums carry no logic: TransactionStateType fixes explicit values 0 to 2,
 * while TxnStatus and QBTransactionTYPE take their numbers from declaration order.
 */
namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// Internal, so only types in this assembly can see or implement it.
    /// </summary>
    interface INodeData
    {
        TransactionStateType GetNodeSubTreeType();
        string GetStateLevelId();
        string GetTypeLevelId();
        string GetLeafLevelId();
        double GetSortingIndex();
    }

    /// <summary>
    /// Backed by int with explicit values, so reordering its members keeps their numbers.
    /// </summary>
    public enum TransactionStateType : int
    {
        DueTransactions = 0,
        ToDo = 1,
        Alerts = 2,
    }

    /// <summary>
    /// Backed by short, with values that follow declaration order from OPEN = 0 to RECEIVEDINFULL =
    /// 6, so inserting a member shifts every later number.
    /// </summary>
    public enum TxnStatus : short
    {
      //-------------------------------
      // TxnStatus
      //-------------------------------
	  OPEN,
	  CLOSED,
	  INACTIVE,
	  PENDING,
	  INVOICEDFULL,
	  PAID,
	  RECEIVEDINFULL
      //-------------------------------
    } ;

    /// <summary>
    /// Values follow declaration order starting at NOTSET = 0 and ALL = 1, so any value stored or
    /// passed as a number changes if members are inserted or reordered; the per-type members come
    /// first, followed by the summary members.
    /// </summary>
    public enum QBTransactionTYPE : short {			// Transaction type.
      //-------------------------------
      // QBTransactionTYPE
      //-------------------------------
	  NOTSET,
	  ALL,
      APCREDITCARDREFUND,
      ARREFUNDCREDITCARD,
      BILL,
      BILLPAYMENTCHECK,
      BILLPAYMENTCREDITCARD,
      BUILDASSEMBLY,
      CHECK,
      CREDITCARDCHARGE,
      CREDITMEMO,
      DEPOSIT,
      ESTIMATE,
      GENERALJOURNAL,
      INVENTORYADJUSTMENT,
      INVENTORYTRANSFER,
      INVOICE,
      ITEMRECEIPT,
      LIABILITYADJUSTMENT,
      LIABILITYCHECK,
      PAYCHECK,
      PURCHASEORDER,
      RECEIVEPAYMENT,
      SALESORDER,
      SALESRECEIPT,
      SALESTAXPAYMENTCHECK,
      STATEMENTCHARGE,
      TIMESHEET,
      TODO,
      TRANSFER,
      VEHICLEMILEAGE,
      YTDADJUSTMENT,
      VENDORCREDIT,

      APCREDITCARDREFUNDSENTEREDSUMMARY,
      ARREFUNDCREDITCARDSENTEREDSUMMARY,
      BILLSENTEREDSUMMARY,
      BILLPAYMENTSENTEREDSUMMARY,
      BUILDASSEMBLYSENTEREDSUMMARY,
      CHECKSENTEREDSUMMARY,
      CREDITCARDCHARGESENTEREDSUMMARY,
      CREDITMEMOSENTEREDSUMMARY,
      DEPOSITSENTEREDSUMMARY,
      ESTIMATESENTEREDSUMMARY,
      GENERALJOURNALSENTEREDSUMMARY,
      INVENTORYADJUSTMENTSENTEREDSUMMARY,
      INVENTORYTRANSFERSENTEREDSUMMARY,
      INVOICESENTEREDSUMMARY,
      ITEMRECEIPTSENTEREDSUMMARY,
      LIABILITYADJUSTMENTSENTEREDSUMMARY,
      LIABILITYCHECKSENTEREDSUMMARY,
      PAYCHECKSENTEREDSUMMARY,
      PURCHASEORDERSENTEREDSUMMARY,
      RECEIVEPAYMENTSENTEREDSUMMARY,
      SALESORDERSENTEREDSUMMARY,
      SALESRECEIPTSENTEREDSUMMARY,
      SALESTAXPAYMENTCHECKSENTEREDSUMMARY,
      STATEMENTCHARGESENTEREDSUMMARY,
      TIMESHEETEREDSUMMARY,
      TRANSFERSENTEREDSUMMARY,
      VEHICLEMILEAGEENTEREDSUMMARY,
      YTDADJUSTMENTSENTEREDSUMMARY,
      VENDORCREDITSENTEREDSUMMARY,
      BILLSDUESUMMARY,
      INVOICESDUESUMMARY,
      STATEMENTCHARGESDUESUMMARY,
      SALESORDERDUESUMMARY,
      TODOSUMMARY,
      TRANSACTIONSDUE,
      TRANSACTIONSENTERED
      //-------------------------------
    }
}
