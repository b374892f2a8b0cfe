// Stand-in for the host's TransactionLeftPane assembly: the pane's command and invoice-load events 007
// listens to; the pane raises them.
using System;
using System.Windows;

namespace TransactionLeftPane
{
    public class TransactionLeftPaneUserControl : System.Windows.Controls.UserControl
    {
        public static event EventHandler<Commands.ExecutedHomePageCommandEventArgs> ExecuteCommand;
    }
}

namespace TransactionLeftPane.Commands
{
    public class ExecutedHomePageCommandEventArgs : EventArgs { }
}

namespace TransactionLeftPane.ViewModel
{
    public class TransactionLeftPaneViewModel
    {
        public static TransactionLeftPaneViewModel Instance { get; } = new TransactionLeftPaneViewModel();
        public event RoutedEventHandler LoadInvoiceDataExecuted;
    }
}
