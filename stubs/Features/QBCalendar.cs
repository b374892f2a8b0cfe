// Stand-in for the host's QBCalendar assembly (Calendar): the view model keeping the host's preferences
// and the transactions the host feeds it; a new system date makes it ask the host for that month's data.
using System;
using System.Collections.Generic;

namespace QBCalendar.Model
{
    public class QBTransaction
    {
        public string TxnTypeStr { get; set; }
        public string QBUniqueID { get; set; }
        public string ReferenceNumber { get; set; }
        public string FullName { get; set; }
        public string Notes { get; set; }
        public string Amount { get; set; }
        public string BalanceRemaining { get; set; }
        public string Contact { get; set; }
        public string TxnDateStr { get; set; }
        public string DueDateStr { get; set; }
        public string PaidStr { get; set; }
        public string MemoString { get; set; }
        public string QtyBuiltString { get; set; }
        public string AccountName { get; set; }
        public string AccountTo { get; set; }
        public string ObjectConstructedStr => "TRUE";
        public string IsValidStr => string.IsNullOrEmpty(QBUniqueID) ? "FALSE" : "TRUE";
    }
}

namespace QBCalendar.Commands
{
    public class ExecutedCalendarCommandEventArgs : EventArgs { }
}

namespace QBCalendar.DataAccess
{
    public class FromToMonthEventArgs : EventArgs
    {
        public FromToMonthEventArgs(DateTime from, DateTime to) { From = from; To = to; }
        public DateTime From { get; }
        public DateTime To { get; }
    }

    public class MonthEventArgs : EventArgs { }
}

namespace QBCalendar.ViewModel
{
    using QBCalendar.Commands;
    using QBCalendar.DataAccess;
    using QBCalendar.Model;

    public class CalendarViewModel
    {
        private readonly List<QBTransaction> entered = new List<QBTransaction>();
        private readonly List<QBTransaction> due = new List<QBTransaction>();
        private short upcoming, pastDue, view, panel, daysInWeek, filter;
        private DateTime systemDate;

        public static CalendarViewModel Instance { get; } = new CalendarViewModel();
        public event EventHandler<ExecutedCalendarCommandEventArgs> QBTxnOpenCommandExecuted;
        public event EventHandler<FromToMonthEventArgs> LoadCalendarDataExecuted;
        public event EventHandler<MonthEventArgs> LoadCalendarDataForMonthDuringNavigateExecuted;
        public event EventHandler<FromToMonthEventArgs> LoadCalendarDataForMonthsDuringNavigateExecuted;
        public bool IsDataLoaded { get; private set; }

        public string GetHapID() => "Calendar";
        public short GetCalendarViewPreference() => view;
        public short GetCalendarPanelPreference() => panel;
        public bool SetUpcomingRange(short value) => Set(ref upcoming, value);
        public bool SetPastDueRange(short value) => Set(ref pastDue, value);
        public bool SetDaysinWeek(short value) => value >= 1 && value <= 7 && Set(ref daysInWeek, value);
        public bool SetFilterSelected(short value) => Set(ref filter, value);
        public bool SetCalendarView(short viewPref, short lastSavedView) => Set(ref view, viewPref < 0 ? lastSavedView : viewPref);
        public bool SetPanelState(short panelPref, short lastSavedPanelState) => Set(ref panel, panelPref < 0 ? lastSavedPanelState : panelPref);

        /// <summary>The calendar moves to the date's month and asks the host for its transactions.</summary>
        public bool SetCalenderSystemDate(string date)
        {
            if (!DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out systemDate))
                return false;
            var month = new DateTime(systemDate.Year, systemDate.Month, 1);
            IsDataLoaded = false;
            entered.Clear();
            due.Clear();
            LoadCalendarDataExecuted?.Invoke(this, new FromToMonthEventArgs(month, month.AddMonths(1).AddDays(-1)));
            return true;
        }

        public bool AddEnteredTxn(QBTransaction txn) => Add(entered, txn);
        public bool AddDueTxn(QBTransaction txn) => Add(due, txn);
        public void RaiseLoadCalendarDataCompleted() => IsDataLoaded = true;
        public void RaiseLoadCalendarDataDuringNavigateCompleted(string month) => IsDataLoaded = true;
        public void RaiseLoadCalendarDataForMonthsDuringNavigateCompleted(string startMonth, string endMonth) => IsDataLoaded = true;
        public void NotifyTransactionAdded(QBTransaction txn) => Add(entered, txn);

        public void NotifyTransactionModified(QBTransaction txn)
        {
            NotifyTransactionDeleted(txn);
            Add(entered, txn);
        }

        public void NotifyTransactionDeleted(QBTransaction txn)
        {
            entered.RemoveAll(t => t.QBUniqueID == txn.QBUniqueID);
            due.RemoveAll(t => t.QBUniqueID == txn.QBUniqueID);
        }

        private static bool Set(ref short field, short value)
        {
            if (value < 0)
                return false;
            field = value;
            return true;
        }

        private static bool Add(List<QBTransaction> list, QBTransaction txn)
        {
            if (txn == null || list.Exists(t => t.QBUniqueID == txn.QBUniqueID))
                return false;
            list.Add(txn);
            return true;
        }
    }
}
