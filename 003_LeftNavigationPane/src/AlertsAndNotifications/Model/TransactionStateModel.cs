using System;
using LeftNavigationPane.Utils;
using LeftNavigationPane.LeftPaneCommon.Model;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// Wraps a State (like Invoice lifecycle states of Open, Overdue ..etc)
    /// </summary>
    public class TransactionStateModel : TreeViewItemModel
    {
        // Lazy load Transaction type children.
        public TransactionStateModel()
            : base(null, true)
        {
        }

        public static void InitializeDueTransactions(TransactionStateModel tSM)
        {
            tSM.UniqueID = TransactionStateType.DueTransactions.ToString();
            tSM.Name = AlertsAndNotificationsPaneModel.TRANSACTIONS_DUE_TITLE;
            tSM.IsExpanded = false;
        }

        public static void InitializeTodos(TransactionStateModel tSM)
        {
            tSM.UniqueID = TransactionStateType.ToDo.ToString();
            tSM.Name = AlertsAndNotificationsPaneModel.TODOS_TITLE;
            tSM.IsExpanded = false;
        }

        public static void InitializeAlerts(TransactionStateModel tSM)
        {
            tSM.UniqueID = TransactionStateType.Alerts.ToString();
            tSM.Name = AlertsAndNotificationsPaneModel.ALERTS_TITLE;
            tSM.IsExpanded = false;
        }

        public string Title
        {
            get
            {
                // Example: name "To Do" with children counting 2 and 3 shows "TO DO (5)".
                return (_title + Name + PresentCount(Count)).ToUpper();
            }
        }

        /// <summary>
        /// Hides the base Count: the getter sums the child counts on each read and caches the sum
        /// in _count. The setter ignores its value and only refreshes Title.
        /// </summary>
        public new int Count
        {
            get
            {
                int iCount = 0;
                foreach (TreeViewItemModel aModel in this.Children)
                {
                    iCount = iCount + aModel.Count;
                }
                _count = iCount;
                return _count;
            }
            set
            {
                // Whenever the number of item in each tabs like Do Today/Getting Paid/Paying Bills changes, refresh properly the count value
                NotifyPropertyChanged("Title");
            }
        }

    }
}
