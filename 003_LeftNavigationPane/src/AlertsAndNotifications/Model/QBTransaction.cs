using System;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// One transaction the host reports to the Do-Today pane (an invoice, bill, sales order or
    /// statement charge), placed in the tree under "Transactions Due", then its type, then its id.
    /// </summary>
    public class QBTransaction : INodeData
    {
        public string QBUniqueID { get; set; }
        public QBTransactionTYPE TxnType { get; set; }
        public string FullName { get; set; }
        public decimal BalanceRemaining { get; set; }

        /// <summary>The due date as yyyy-MM-dd, the form the pane's DateToday has.</summary>
        public string DueDateStr { get; set; }

        /// <summary>A transaction is due while some of its balance remains.</summary>
        public bool IsTransactionDue()
        {
            return BalanceRemaining > 0;
        }

        public TransactionStateType GetNodeSubTreeType()
        {
            return TransactionStateType.DueTransactions;
        }

        public string GetStateLevelId()
        {
            return TransactionStateType.DueTransactions.ToString();
        }

        public string GetTypeLevelId()
        {
            return TxnType.ToString();
        }

        public string GetLeafLevelId()
        {
            return QBUniqueID;
        }

        public double GetSortingIndex()
        {
            return Convert.ToDouble(BalanceRemaining);
        }
    }
}
