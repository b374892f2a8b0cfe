// Stand-in for the host's PaymentCenter assembly (Payment Center): the view model holding the host's
// settings and reminder e-mails, and the payment items with their invoices.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace PaymentCenter.Commands
{
    public class ExecutedCommandEventArgs : EventArgs { }
}

namespace PaymentCenter.ViewModel
{
    using PaymentCenter.Commands;

    public class PaymentCenterViewModel
    {
        public static PaymentCenterViewModel Instance { get; } = new PaymentCenterViewModel();
        public string EmailFrom { get; set; }
        public string EmailCc { get; set; }
        public string EmailBcc { get; set; }
        public string OverdueEmailSubject { get; set; }
        public string OverdueEmailText { get; set; }
        public string AlmostOverdueEmailSubject { get; set; }
        public string AlmostOverdueEmailText { get; set; }
        public int TotalPaymentItems { get; set; }
        public string OCDableLinkDisplayText { get; set; }
        public string OCDableLinkURL { get; set; }
        public string BetaID { get; set; }
        public event EventHandler<ExecutedCommandEventArgs> PaymentItemCommandExecuted;
        public event PropertyChangedEventHandler PaymentItemPropertyChanged;
        public event RoutedEventHandler PaymentLoadDataExecuted;
        public event RoutedEventHandler PaymentLoadRestDataExecuted;
        public string getHapID() => "PaymentCenter";

        /// <summary>The view reloads: it asks the host for the payment items again.</summary>
        public void DoViewRefresh() => PaymentLoadDataExecuted?.Invoke(this, new RoutedEventArgs());
    }

    public class PaymentItem
    {
        private readonly List<string[]> invoices = new List<string[]>();
        public string Title { get; set; }
        public string GroupTitle { get; set; }
        public string SubGroupTitle { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string TotalAmount { get; set; }
        public long CustRecNum { get; set; }
        public string TxnNotes { get; set; }

        public void AddInvoiceItem(string id, string txnType, string createDate, string dueDate, string aging, string openBalance, string number)
        {
            invoices.Add(new[] { id, txnType, createDate, dueDate, aging, openBalance, number });
        }

        public bool DoesContainInvoiceItemByRecNum(string recNum) => invoices.Any(i => i[0] == recNum);

        /// <summary>The host command's argument: the customer, then the invoices' record numbers.</summary>
        public string GetQBCommandSendEmailArgStr() => CustRecNum + ";" + string.Join(",", invoices.Select(i => i[0]));

        public string GetQBCommandSendTextMessageArgStr() => CustRecNum + ";" + Phone;
    }
}
