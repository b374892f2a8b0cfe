/*
 * Middle tree level for one transaction type under a state node. It adds a string IsVisible value
 * that raises a change notification only when the value differs.
 */
using LeftNavigationPane.LeftPaneCommon.Model;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// Wraps a Transaction Type (like Invoice, Bill, Sales Order)
    /// </summary>
    public class TransactionTypeModel : TreeViewItemModel
    {
        string _isVisible;

        public TransactionTypeModel(TransactionStateModel parentRegion)
            : base(parentRegion, false)
        {
        }

        public string IsVisible
        {
            get
            {
                return _isVisible;
            }

            set
            {
                // Equal strings, or both null, raise no notification.
                if (_isVisible != value)
                {
                    _isVisible = value;
                    NotifyPropertyChanged("IsVisible");
                }
            }
        }
    }
}
