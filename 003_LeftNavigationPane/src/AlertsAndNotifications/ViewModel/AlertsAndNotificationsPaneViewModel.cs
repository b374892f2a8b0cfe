/*
 * Runs the "Do Today" alerts and notifications pane item. It builds the dated item name, loads the
 * model's data and sync or backup notices when the pane is selected, and rebuilds the model when
 * the model raises DateHasChanged. Initialize must run before the date handlers and Cleanup. It
 * creates the DispatcherTimer and hooks system time changes, the timer tick and DateHasChanged,
 * and Cleanup unhooks them. A manual clock change or a timer tick calls
 * FEATURESBRIDGE.LoadTodayDate. An entity change reloads due-transaction data for that entity, and
 * the conflict-resolution event updates the tool text and the badge icon.
 */
using LeftNavigationPane.AlertsAndNotifications.Model;
using System;
using ToDoCenter.DataAccess;
using Microsoft.Win32;
using LeftNavigationPane.AlertsAndNotifications.Converters;
using System.Globalization;
using System.Threading;
using LeftNavigationPane.LeftPaneCommon.ViewModel;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using System.Windows.Threading;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.ViewModel;
using System.Windows.Input;
using ManagedCommon.Commands;
using LeftNavigationPane.Utils;
using System.ComponentModel;
using ToDoCenter.ViewModel;

namespace LeftNavigationPane.AlertsAndNotifications.ViewModel
{
    class AlertsAndNotificationsPaneViewModel : PaneItemViewModel
    {
        AlertsAndNotificationsPaneModel _model;
        IQbEntityActionEvents _qbEntityActionEvents;

        DispatcherTimer _timer;
        /// <summary>
        /// Stays null until Initialize creates it, unless a caller assigns it through
        /// AddNewToDoCommand.
        /// </summary>
        protected ICommand _addNewToDoCommand;    
        ICommand _launchConflictResolutionToolCommand;

        public AlertsAndNotificationsPaneViewModel(AlertsAndNotificationsPaneModel model)
        {
            // Model must be assigned first, because ConstructItemName reads Model.DateToday.
            Model = model;
            ItemName = ConstructItemName();
            ItemImage = "/LeftNavigationPane;component/LeftPaneCommon/Resources/Images/leftnav_AlertsNotification_16.png";
            ItemBadgeImage = string.Empty;
            // The constructor hooks this handler instead of Initialize, and Cleanup removes it.
            Model.ConflictResolutionToolEventHandler += new EventHandler<EventArgs>(SetConflictResolutionToolInfoNow);
            _launchConflictResolutionToolCommand = new DelegateCommand<object>(OnLaunchConflictResolutionToolCommand);
        }
        
        public ICommand AddNewToDoCommand
        {
            get
            {
                return _addNewToDoCommand;
            }

            set
            {
                _addNewToDoCommand = value;
            }
        }

        private string ConstructItemName()
        {
            DateFormatConverter dateFormatConvert = new DateFormatConverter();
            // The label is "Do Today " followed by DateToday as formatted by DateFormatConverter
            // with the current culture.
            return "Do Today " + dateFormatConvert.Convert(Model.DateToday, null, null, CultureInfo.CurrentCulture);
        }

        public AlertsAndNotificationsPaneModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        public override void PaneItemSelected()
        {
            // Subscribes only when IsDoTodayDataLoaded is false at selection; Cleanup unsubscribes
            // only when that flag is true and a subscription exists.
            if (!Model.IsDoTodayDataLoaded)
            {
                _qbEntityActionEvents = EntityFactory.GetQbEntityActionEvents();
                _qbEntityActionEvents.QbEntityChanged += new EventHandler<QBEntityChangedArgs>(QBEntityChangeHandler);
            }
            Model.LoadData();

            /* Sync Notifications*/
            ProxyToQb proxyToQb = new ProxyToQb();
            // When IsCountryCAUK is true, the error panel is cleared and the method returns before
            // either the sync check or the backup check.
            if (proxyToQb.IsCountryCAUK())
            {
                Model.IsErrVisible = false;
                Model.Errormessage = string.Empty;
                return;
            }
            // The panel is reset to hidden first, then shown if either the sync error or the
            // online-backup error text is non-empty.
            Model.IsErrVisible = false;
            Model.Errormessage = Model.GetSyncError();
            if (!string.IsNullOrEmpty(Model.Errormessage))
            {
                Model.IsErrVisible = true;
            }

            /* Online Backup notification */
            Model.OLBUErrorMessage = Model.GetOnlineBackupError();
            if (!string.IsNullOrEmpty(Model.OLBUErrorMessage))
            {
                
                // The backup message goes into the title of the first shortcut entry, so
                // QBShortcutsList2 must hold at least one item here.
                Model.QBShortcutsList2[0].Title = Model.OLBUErrorMessage;
                Model.IsErrVisible = true;
            }
        }

        public override void Initialize()
        {
            TraceMessage.Info("AlertsAndNotificationsPaneViewModel Initialize Begins ...");
            Model.Initialize();

            ItemName = ConstructItemName();

            // TimerToDetectAutomaticDateChange sets the interval on _timer and starts it, so the
            // timer has to exist before that call.
            _timer = new DispatcherTimer();
            SystemEvents.TimeChanged += new EventHandler(ManualDateChangeHandler);
            TimerToDetectAutomaticDateChange();
            _addNewToDoCommand = new DelegateCommand<object>(OnAddNewToDoCommand);
            _timer.Tick += new EventHandler(dispatcherTimer_Tick);
            // 120 seconds is only the first interval; each tick in dispatcherTimer_Tick works out
            // the next one.
            _timer.Interval = new TimeSpan(0, 0, 120);
            _timer.Start();
            Model.DateHasChanged += new EventHandler<EventArgs>(ReloadAllData);
            TraceMessage.Info("AlertsAndNotificationsPaneViewModel Initialize Ends ... time taken");
        }

        private void AlertsAndNotifications_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Detaches both handlers from the shared worker after each run, so a later ExecuteAsync
        /// with them starts from one subscription.
        /// </summary>
        private void AlertsAndNotifications_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            finally
            {
                ReleaseAsync(AlertsAndNotifications_DoWork, AlertsAndNotifications_RunWorkerCompleted);
            }
        }

        public override void Cleanup()
        {
            TraceMessage.Info("AlertsAndNotificationsPaneViewModel Cleanup Begins ...");
            long start = DateTime.Now.Ticks;
            try
            {
                // Matches the subscribe condition in PaneItemSelected. Removing with a newly built
                // delegate works because delegates compare equal by target and method.
                if (Model.IsDoTodayDataLoaded && _qbEntityActionEvents != null)
                {
                    _qbEntityActionEvents.QbEntityChanged -= new EventHandler<QBEntityChangedArgs>(QBEntityChangeHandler);
                }

                Model.DateHasChanged -= new EventHandler<EventArgs>(ReloadAllData);
                Model.ConflictResolutionToolEventHandler -= new EventHandler<EventArgs>(SetConflictResolutionToolInfoNow);
                SystemEvents.TimeChanged -= new EventHandler(ManualDateChangeHandler);
                _timer.Tick -= new EventHandler(dispatcherTimer_Tick);
                _timer.Stop();
                _timer = null;
                Model.Cleanup();
                base.Cleanup();
            }
            catch (Exception aException)
            {
                // Any exception is traced and swallowed; the steps after the failing one are
                // skipped, but the elapsed time is still logged.
                TraceMessage.Error("Exception during cleaning up Alerts and Notification Pane model." + aException);
            }
            long end = DateTime.Now.Ticks;
            // Ticks are 100-nanosecond units, and TimeSpan turns the difference into milliseconds
            // for the trace.
            var net = new TimeSpan(end - start);
            var ms = net.TotalMilliseconds;
            TraceMessage.Info("AlertsAndNotificationsPaneViewModel Cleanup Ends ... time taken " + ms);
        }

        void QBEntityChangeHandler(object sender, QBEntityChangedArgs e)
        {
            TraceMessage.Debug("QBEntityChangeHandler begins.");
            // Reloads due-transaction data only for the changed entity, using its id converted to
            // a long.
            FEATURESBRIDGE.LoadDueTxnData(Convert.ToInt64(e.QbEntity.Id));
            TraceMessage.Debug("QBEntityChangeHandler Ends.");

            // Observed cannot use BackGroundWorker model, since it triggers DataContextChanged in the View in a non-UI thread and that results in crashes. 
        }

        private void ReInitializeModel()
        {
            TraceMessage.Info("ReInitializeModel begins.");
            // Cleans up, initializes and reloads in that order, then rebuilds the item name so the
            // header shows the current DateToday.
            Model.Cleanup();
            Model.Initialize();
            Model.LoadData();
            ItemName = ConstructItemName();
            TraceMessage.Info("ReInitializeModel ends.");
        }

        public override void RefreshPaneItem()
        {
            Tracking.TrackEvent(Constants.TrackingCode.LeftNav_DoTodayPaneLoaded);
        }

        private void OnAddNewToDoCommand(object parameter)
        {
            ToDoCenterViewModel todoModelView = ToDoCenterFactory.GetToDoViewModel(AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ToDoRequest, AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ParentWindowHandle);
            AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ToDoRequest.LaunchAddToDo(todoModelView);
        }

        void ManualDateChangeHandler(object theSender, EventArgs theArgs)
        {
            TraceMessage.Info("ManualDateChangeHandler begins.");
            FEATURESBRIDGE.LoadTodayDate();
            // Restarts the timer at 120 seconds, so the next tick works out the midnight schedule
            // from the new clock time.
            TimerToDetectAutomaticDateChange();
            TraceMessage.Info("ManualDateChangeHandler ends.");
        }

        void ReloadAllData(object theSender, EventArgs theArgs)
        {
            TraceMessage.Info("ReloadAllData begins..This is called when the date has changed what we had");
            // Observed cannot use BackGroundWorker model, since it triggers DataContextChanged in the View in a non-UI thread and that results in crashes. 
            ReInitializeModel();
            TraceMessage.Info("ReloadAllData ends.");
        }

        void SetConflictResolutionToolInfoNow(object sender, EventArgs args)
        {
            TraceMessage.Info("Setting up the conflict Resolution Tool info now");
            // Indexing [0] needs at least one element in the list; the check only guards against a
            // null first entry.
            if (Model.ConflictResolutionToolList[0] != null)
                Model.ConflictResolutionToolList[0].Title = Model.ConflictToolText;

            // Any non-zero ShowTabIcon shows the warning badge, and zero clears it.
            if (Model.ShowTabIcon != 0)
                ItemBadgeImage = "/LeftNavigationPane;component/LeftPaneCommon/Resources/Images/leftnav_AlertsNotification_Warn.png";
            else
                ItemBadgeImage = string.Empty;
        }

        private void TimerToDetectAutomaticDateChange()
        {
            TraceMessage.Info("TimerToDetectAutomaticDateChange begins.");
            _timer.Interval = new TimeSpan(0, 0, 120);
            _timer.Start();
            TraceMessage.Info("TimerToDetectAutomaticDateChange ends.");
        }

        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            TraceMessage.Info("AutoDateChangeHandler begins.");
            // Schedule example: at 23:45 the interval is 60*(60-45) = 900 s, so the tick lands
            // near 00:00. At 10:20 the interval is 23-10 = 13 h, giving a tick near 23:20 that
            // then aims at midnight. The midnight tick (hour 0) sets 23 h and reloads the date.
            // Only ticks before 23:00 call LoadTodayDate.
            int secondsComponents = 60;

            // During the last hour of the day, shorten the interval so that the timer ticks at midnight
            if (DateTime.Now.Hour > 22)
                _timer.Interval = new TimeSpan(0, 0, secondsComponents * (60 - DateTime.Now.Minute));
            else
            {
                _timer.Interval = new TimeSpan(23 - DateTime.Now.Hour, 0, 0);
                FEATURESBRIDGE.LoadTodayDate();
            }
            TraceMessage.Info("AutoDateChangeHandler ends. Timer = " + _timer.Interval + " ms.");
        }

        public ICommand LaunchConflictResolutionToolCommand
        {
            get
            {
                return _launchConflictResolutionToolCommand;
            }

            set
            {
                _launchConflictResolutionToolCommand = value;
            }
        }

        /// <summary>
        /// Wraps LaunchConflictResolutionTool as a StateOperation and hands it to the current login
        /// context with IAMLoginState.SIGNIN, which decides whether and when it runs.
        /// </summary>
        void OnLaunchConflictResolutionToolCommand(object parameter)
        {
            StateOperation method = new StateOperation(LaunchConflictResolutionTool);
            LoginStateFactory.GetCurrentContext().PerformOperation(method, IAMLoginState.SIGNIN);

        }

        void LaunchConflictResolutionTool()
        {
            // Passes the model's LinkAction to the launcher of the current login state.
            LoginStateFactory.GetCurrentContext().State.LaunchConflictResolutionTool(Model.LinkAction);
        }
    }
}
