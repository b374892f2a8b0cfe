/*
 * Each new instance subscribes its handlers to left-pane command and invoice-load events.
 */
using System;
using System.Windows;


using TransactionLeftPane;

partial class QBTransactionLeftPaneEvent
{
    public QBTransactionLeftPaneEvent()
    {        
        // The event is reached through the type, so every constructed instance stays subscribed;
        // two instances handle each command twice.
        TransactionLeftPaneUserControl.ExecuteCommand += new EventHandler<TransactionLeftPane.Commands.ExecutedHomePageCommandEventArgs>(this.OnCommandExecuted);
        TransactionLeftPane.ViewModel.TransactionLeftPaneViewModel.Instance.LoadInvoiceDataExecuted += new RoutedEventHandler(this.OnLoadInvoiceData);
    }
}
