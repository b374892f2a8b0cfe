/*
 * Represents one due transaction in the alerts tree and opens it in the host application when its
 * launch command fires. UpdateStateUsingTXN copies the name, unique id and remaining balance from
 * a QBTransaction and keeps the transaction for the launch. The balance serves both as the sort
 * Index and as a change-notifying property. On launch, OpenQBTransaction matches the stored
 * transaction type to a "qbw:" command template and fills in the id. It hands the resulting string
 * to the pane model, which stores it in QbCommand and executes it.
 */
using System;
using LeftNavigationPane.Utils;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using LeftNavigationPane.LeftPaneCommon.Model;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    ///  Wraps a Transaction (Invoice, Bill, etc.)
    /// </summary>
    public class TransactionDataModel : TreeViewItemModel
    {
        QBTransaction _qbTransaction;
        decimal _balanceRemaining;

        /// <summary>
        /// Each template's only placeholder is the id; for example, id "1234" with the bill
        /// template gives "qbw:bill?MasterRecordNumber=1234".
        /// </summary>
        const string kQBCommandOpenBill = "qbw:bill?MasterRecordNumber={0}";
        const string kQBCommandOpenInvoice = "qbw:invoice?MasterRecordNumber={0}";
        const string kQBCommandOpenSalesOrder = "qbw:salesordermenu?MasterRecordNumber={0}";
        const string kQBCommandOpenStatmentChange = "qbw:statement_charges?MasterRecordNumber={0}";

        public TransactionDataModel(TransactionTypeModel parentRegion)
            : base(parentRegion, false)
        {

        }

        public String Title
        {
            get
            {
                return _title + Name;
            }
        }

        public QBTransaction TransactionData
        {
            get
            {
                return _qbTransaction;
            }

            set
            {
                _qbTransaction = value;
            }
        }

        public decimal BalanceRemaining
        {
            get
            {
                return _balanceRemaining;
            }

            set
            {
                // Raises a notification only on a real change, so setting the same balance again
                // does not refresh bindings.
                if (_balanceRemaining != value)
                {
                    _balanceRemaining = value;
                    NotifyPropertyChanged("BalanceRemaining");
                }
            }
        }

        public void UpdateStateUsingTXN(QBTransaction txn)
        {
            Name = txn.FullName;
            UniqueID = txn.QBUniqueID;
            //We would like them sort by Balance Remaining / or by Due date
            Index = Convert.ToDouble(txn.BalanceRemaining);
            BalanceRemaining = Convert.ToDecimal(txn.BalanceRemaining);
            TransactionData = txn;
        }

        /// <summary>
        /// Both calls get the pane model from the factory: the command text is stored in QbCommand
        /// first and then passed to OnExecuteQbCommand.
        /// </summary>
        void RaiseCommandExecuted(Object item)
        {
            AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().QbCommand = item.ToString();
            AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().OnExecuteQbCommand(item);
        }

        public void OpenQBTransaction(QBTransactionTYPE type, string id)
        {
            string errorMessage = "LeftNavBar: Notifications: Error opening / editing transaction type {0}, id {1} with qbcommand - {2} failed";

            string qbCommand = string.Empty;
            //The command execution to open windows is an Async operation.
            //The execution may either succeed or fail at the hands of core QB 
            //and it may not guarrente us a callback or error reporting. 
            //We would like to guess the success or failures of performing the 
            //qb command and record them.
            try
            {
                // Any type other than the four listed leaves qbCommand empty, and the check after
                // the try block then runs nothing.
                switch (type)
                {
                    case QBTransactionTYPE.BILL:
                        qbCommand = string.Format(kQBCommandOpenBill, id);
                        break;
                    case QBTransactionTYPE.INVOICE:
                        qbCommand = string.Format(kQBCommandOpenInvoice, id);
                        break;
                    case QBTransactionTYPE.SALESORDER:
                        qbCommand = string.Format(kQBCommandOpenSalesOrder, id);
                        break;
                    case QBTransactionTYPE.STATEMENTCHARGE:
                        qbCommand = string.Format(kQBCommandOpenStatmentChange, id);
                        break;
                }
            }
            catch (Exception ex)
            {
                // qbCommand is assigned only after a format succeeds, so in this trace it is still
                // empty; the exception is rethrown to the caller after logging.
                string traceMessage = String.Format(errorMessage, type, id, qbCommand);
                TraceMessage.Error(traceMessage + ex);
                throw;
            }
             
            // Only a non-empty command is passed on for execution.
            if (!qbCommand.Equals(string.Empty))
                RaiseCommandExecuted(qbCommand);
        }

        protected override void OnLaunchTransactionCommand(object parameter)
        {
            // TransactionData must already be set, normally by UpdateStateUsingTXN. The command
            // parameter is not used.
            OpenQBTransaction(_qbTransaction.TxnType, _qbTransaction.QBUniqueID);
        }
    }
}
