/*
 * Keeps the Do-Today pane's state in one model that the host drives through the operations
 * interface, and that tells views of changes by property-change notices and two events. Add,
 * Update, Delete and LoadData all pass items to one ChangeNotificationHandler and return its
 * answer. Initialize, also reached through RemoveAll, swaps in a fresh three-state tree. Cleanup
 * empties the tree and clears the loaded flag, so the next LoadData adds the to-dos again.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using LeftNavigationPane.QBShortCuts.Model;
using LeftNavigationPane.Utils;
using ManagedCommon.BusienssObjects;
using ManagedCommon.Utils;
using ToDoCenter.Model;
using ToDoCenter.ViewModel;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// The Do-Today pane's data: the tree of due transactions and to-dos, today's date, the sync
    /// and online-backup notices and the conflict-resolution tool link. The host changes it through
    /// IAlertAndNotificationOperations.
    /// </summary>
    public class AlertsAndNotificationsPaneModel : BusinessBase, IAlertAndNotificationOperations
    {
        public static readonly string TRANSACTIONS_DUE_TITLE = "Transactions Due";
        public static readonly string TODOS_TITLE = "To Do";
        public static readonly string ALERTS_TITLE = "Alerts";

        /// <summary>
        /// The one handler behind Add, Update, Delete and LoadData, so host reports and loaded
        /// to-dos meet in one place.
        /// </summary>
        private readonly ChangeNotificationHandler _handler = new ChangeNotificationHandler();
        private bool _isErrVisible;
        private string _errormessage = string.Empty;
        private string _olbuErrorMessage = string.Empty;

        public event EventHandler<EventArgs> DateHasChanged;
        public event EventHandler<EventArgs> ConflictResolutionToolEventHandler;

        /// <summary>
        /// Starts as an empty collection, so views bound before Initialize runs find a list rather
        /// than null.
        /// </summary>
        public ObservableCollectionEx<TransactionStateModel> TxnStates { get; private set; } = new ObservableCollectionEx<TransactionStateModel>();

        /// <summary>Today as the host last set it, yyyy-MM-dd.</summary>
        public string DateToday { get; private set; } = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        public IntPtr ParentWindowHandle { get; set; }
        public ToDoRequest ToDoRequest { get; set; } = new ToDoRequest();
        public string QbCommand { get; set; }
        public bool IsDoTodayDataLoaded { get; private set; }

        public ObservableCollection<ShortcutItem> QBShortcutsList2 { get; } = new ObservableCollection<ShortcutItem> { new ShortcutItem() };
        public ObservableCollection<ShortcutItem> ConflictResolutionToolList { get; } = new ObservableCollection<ShortcutItem> { new ShortcutItem() };
        public string ConflictToolText { get; private set; }
        public int LinkAction { get; private set; }
        public int ShowTabIcon { get; private set; }

        public bool IsErrVisible
        {
            get { return _isErrVisible; }
            set { _isErrVisible = value; NotifyPropertyChanged("IsErrVisible"); }
        }

        public string Errormessage
        {
            get { return _errormessage; }
            set { _errormessage = value; NotifyPropertyChanged("Errormessage"); }
        }

        public string OLBUErrorMessage
        {
            get { return _olbuErrorMessage; }
            set { _olbuErrorMessage = value; NotifyPropertyChanged("OLBUErrorMessage"); }
        }

        /// <summary>Builds the empty tree: the due-transactions, to-do and alerts states.</summary>
        public void Initialize()
        {
            // A new collection is filled and then swapped in. The property-change call after it is
            // what makes bound views switch to the new instance, as the private setter raises
            // nothing.
            var states = new ObservableCollectionEx<TransactionStateModel>();
            // The array's order sets the states' order in the tree: due transactions, then to-dos,
            // then alerts.
            foreach (Action<TransactionStateModel> init in new Action<TransactionStateModel>[] {
                TransactionStateModel.InitializeDueTransactions, TransactionStateModel.InitializeTodos, TransactionStateModel.InitializeAlerts })
            {
                var state = new TransactionStateModel();
                init(state);
                states.Add(state);
            }
            TxnStates = states;
            NotifyPropertyChanged("TxnStates");
        }

        /// <summary>Puts the to-do center's to-dos due today into the tree, once.</summary>
        public void LoadData()
        {
            if (IsDoTodayDataLoaded)
                return;
            // ToList copies the to-dos first, so the loop walks a fixed list even if the
            // repository's collection changes while the handler runs.
            foreach (ToDoModel toDo in ToDoRepository.Instance.ToDos.ToList())
                _handler.HandleTransactionAdd(new ToDoModelWrapper(toDo));
            IsDoTodayDataLoaded = true;
        }

        public void Cleanup()
        {
            // Clearing in place removes the three states as well, so the tree stays empty until
            // Initialize runs again.
            TxnStates.Clear();
            IsDoTodayDataLoaded = false;
        }

        public void OnExecuteQbCommand(object command)
        {
            // A null command throws here, since ToString is called on it.
            new ProxyToQb().ExecQBCommand(command.ToString());
        }

        public string GetSyncError()
        {
            return FEATURESBRIDGE.GetSyncError();
        }

        public string GetOnlineBackupError()
        {
            return FEATURESBRIDGE.GetOnlineBackupError();
        }

        /// <summary>
        /// Takes the host's date (any form DateTime reads, e.g. "12/14/2026 09:30" or
        /// "2026-12-14") and keeps it as yyyy-MM-dd; a new day raises DateHasChanged.
        /// </summary>
        public bool SetDateToday(string dateToday)
        {
            DateTime date;
            // Invariant culture reads "12/14/2026 09:30" month first. A string it cannot read
            // returns false and leaves DateToday unchanged, with no event.
            if (!DateTime.TryParse(dateToday, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return false;
            // The time is dropped: "12/14/2026 09:30" becomes "2026-12-14", so a later call on the
            // same day with another time raises no event.
            string today = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (today != DateToday)
            {
                DateToday = today;
                DateHasChanged?.Invoke(this, EventArgs.Empty);
            }
            return true;
        }

        public void RemoveAll()
        {
            // Rebuilds the tree but leaves IsDoTodayDataLoaded as it is, so a later LoadData does
            // not re-add the to-dos.
            Initialize();
        }

        public bool Add(QBTransaction txn)
        {
            return _handler.HandleTransactionAdd(txn);
        }

        public bool Update(QBTransaction txn)
        {
            return _handler.HandleTransactionUpdate(txn);
        }

        public bool Delete(QBTransaction txn)
        {
            return _handler.HandleTransactionDelete(txn);
        }

        public void SetConflictResolutionToolInfo(string conflictMessage, string conflictToolUrl,
                                 string conflictToolText, int linkAction, int showTabIcon)
        {
            // The values are stored before the event fires, so its handlers read the new ones.
            ConflictToolText = conflictToolText;
            LinkAction = linkAction;
            ShowTabIcon = showTabIcon;
            ConflictResolutionToolEventHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
