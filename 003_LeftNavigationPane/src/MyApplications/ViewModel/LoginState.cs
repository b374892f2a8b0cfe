/*
 * Serves as the base view-model for the My Applications login states, holding the owning context,
 * bindable properties and two background workers. HandleState gathers credentials, license and
 * app-recommendation data on the calling thread, then runs the state lookup on currentStateWorker;
 * its completion handler either swaps stateContext.State for a new state object from
 * LoginStateFactory or repopulates the active state's app list. Static fields carry refresh
 * timing, the license number and one reused DashboardRequest across all instances, and Cleanup
 * resets them. Derived states override the empty virtual hooks and reuse LaunchWPFWindow and the
 * offline and server-down dialogs.
 */
using System;
using ManagedCommon.Utils;
using System.ComponentModel;
using ManagedCommon.Utils.Tracing;
using System.Windows.Forms;
using LeftNavigationPane.Utils;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.View;
using LeftNavigationPane.QBShortCuts.Model;
using ManagedCommon.BusienssObjects;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using System.Text;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class LoginState : BusinessBase
    {
        /// <summary>
        /// The owning context; supplies the parent window handle, the timer and the active State
        /// that the completion handler reads and replaces.
        /// </summary>
        protected ILoginStateContext stateContext;
        /// <summary>
        /// Result of the background state lookup, written by DoWorkHandleState and compared in
        /// RunWorkerCompletedHandleState.
        /// </summary>
        private IAMLoginState currentState;
        /// <summary>
        /// State object built when the lookup differs from the active one; installed in the
        /// completion handler's finally block.
        /// </summary>
        private LoginState newState;
        protected bool isAppVisible;
        protected BackgroundWorker bgWorker;
        protected BackgroundWorker currentStateWorker;
        /// <summary>
        /// These statics are shared by all LoginState instances and restored to these starting
        /// values by Cleanup.
        /// </summary>
        public static bool isRefreshMandatory = true;
        public static bool isFirstTimeTabClicked = true;
        /// <summary>
        /// Seconds between refreshes; for example a _RefreshMins of 5 gives 300.
        /// </summary>
        public static int refreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
        public static int nextRefreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
        public static int refreshCount = MyAppsMetadata._RefreshCount;
        /// <summary>
        /// Ticks from DateTime.Now, set when a new state is installed or SetNextRefreshTime runs;
        /// Cleanup sets it back to 0.
        /// </summary>
        public static long lastRefreshTime;
        protected static string licenseNumber = string.Empty;
        /// <summary>
        /// Created once and reused; PrepareRequestHelper refills it on each HandleState.
        /// </summary>
        protected static DashboardRequest dashboardRequest = null;
         /// <summary>
         /// Used by the two dialogs to track their events.
         /// </summary>
         protected ProxyToQb m_ProxyToQB = new ProxyToQb();
        /// <summary>
        /// Both workers allow progress reports and cancellation; the shortcut list starts empty
        /// while CurrentAppList stays null until assigned.
        /// </summary>
        public LoginState(ILoginStateContext loginStateContext)
        {
            stateContext = loginStateContext;

            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;

            currentStateWorker = new BackgroundWorker();
            currentStateWorker.WorkerReportsProgress = true;
            currentStateWorker.WorkerSupportsCancellation = true;

            isAppVisible = false;
            _currentShortcutsAppList = new ObservableCollection<ShortcutItem>();
        }

        /// <summary>
        /// Set when the completion handler builds a new state; its finally block then installs that
        /// state instead of repopulating the list.
        /// </summary>
        private bool IsNewState;

        private IAMLoginState _currentState;
        public IAMLoginState CurrentState
        {
            get { return _currentState; }
            // Unlike the other properties, this raises the change notification on every set, even
            // for an unchanged value.
            set
            {
                _currentState = value;
                NotifyPropertyChanged("CurrentState");
            }
        }

        /// <summary>
        /// Default until LaunchAppCard assigns the URL from its command data.
        /// </summary>
        private string _recoAppActivationUrl = "https://workplace.example/";
        public string RecoAppActivationUrl
        {
            get { return _recoAppActivationUrl; }
            set
            {
                // Notifies only on a real change, so assigning the same URL raises no event.
                if (_recoAppActivationUrl != value)
                {
                    _recoAppActivationUrl = value;
                    NotifyPropertyChanged("RecoAppActivationUrl");
                }
            }
        }

        /// <summary>
        /// Read after the activation window closes; stays false unless something sets it, so a
        /// launch defaults to not agreed.
        /// </summary>
        private bool _isAppLaunchAgree = false;
        public bool IsAppLaunchAgree
        {
            get { return _isAppLaunchAgree; }
            set
            {
                if (_isAppLaunchAgree != value)
                {
                    _isAppLaunchAgree = value;
                    NotifyPropertyChanged("IsAppLaunchAgree");
                }
            }
        }

        private string _recoAppButtonName;

        public string RecoAppButtonName
        {
            get { return _recoAppButtonName; }
            set
            {
                if (_recoAppButtonName != value)
                {
                    _recoAppButtonName = value;
                    NotifyPropertyChanged("RecoAppButtonName");
                }
            }
        }

        /// <summary>
        /// Shows the recommended-app activation window modally, passing this state to its
        /// constructor, and blocks until it closes.
        /// </summary>
        public void LaunchWPFWindow()
        {
            try
            {
                RecommendedAppActivationWindow window = new RecommendedAppActivationWindow(this);
                // With a native parent handle the WPF window is owned by it and stays above it; a
                // zero handle leaves the window unowned.
                if (stateContext.ParentHwnd != System.IntPtr.Zero)
                {
                    WindowInteropHelper windowInteropHelper = new WindowInteropHelper(window);
                    windowInteropHelper.Owner = stateContext.ParentHwnd;
                }
                window.ShowDialog();
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception occured while launching the new WPF window:" + e);
            }
        }
        /// <summary>
        /// Removes the handlers first so repeated calls never stack duplicate subscriptions;
        /// delegates built from the same method and target compare equal, so the new instances
        /// remove the old ones. The worker must be idle, since RunWorkerAsync throws on a busy
        /// worker.
        /// </summary>
        protected virtual void ExecuteAsync(DoWorkEventHandler workerFunc,
                                    RunWorkerCompletedEventHandler runWorkerCompletedFunc, BackgroundWorker bgWorker)
        {
            ReleaseAsync(workerFunc, runWorkerCompletedFunc, bgWorker);
            bgWorker.DoWork += workerFunc;
            bgWorker.RunWorkerCompleted += runWorkerCompletedFunc;
            bgWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Removing a handler that was never added does nothing, so this is harmless before the
        /// first run.
        /// </summary>
        protected virtual void ReleaseAsync(DoWorkEventHandler workerFunc,
                                            RunWorkerCompletedEventHandler runWorkerCompletedFunc, BackgroundWorker bgWorker)
        {
            try
            {
                bgWorker.DoWork -= workerFunc;
                bgWorker.RunWorkerCompleted -= runWorkerCompletedFunc;
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in releasing subscriptions to BackgroundWorker" + e.ToString());
            }
        }
        /// <summary>
        /// Fills the shared dashboardRequest with app-recommendation data read from the proxy and
        /// QIMWrapper.
        /// </summary>
        public void PrepareRequestHelper()
        {
            if (dashboardRequest == null)
            {
                dashboardRequest = new DashboardRequest();
            }
            try
            {
                // A fresh array each call, with every slot given a new Property so the indexed
                // Name and Value writes below never hit a null slot; the slot indexes come from
                // MyAppsMetadata.
                dashboardRequest.DataForAppRecommendation = new Property[MyAppsMetadata._DataForAppRecommendation];
                for (int i = 0; i < MyAppsMetadata._DataForAppRecommendation; i++)
                {
                    dashboardRequest.DataForAppRecommendation[i] = new Property();
                }
                ProxyToQb proxy = new ProxyToQb();
                    dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_ApplicationEdition].Name = MyAppsMetadata._ApplicationEdition;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_ApplicationEdition].Value = proxy.GetApplicationEdition();
                int intTime = 0;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_FirstInstall].Name = MyAppsMetadata._DateOfFirstInstall;
                // Writes the install date into intTime through the ref; it stays 0 if the call
                // leaves it unchanged.
                proxy.GetAppInstallDate(ref intTime);
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_FirstInstall].Value = intTime.ToString();

                long lNumCustomers = 0, lNumVendors = 0, lNumEmployees = 0;

                QIMWrapper.GetCustVendEmp(ref lNumCustomers, ref lNumVendors, ref lNumEmployees);

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Customers].Name = MyAppsMetadata._NumberOfCustomers;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Customers].Value = lNumCustomers.ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Employees].Name = MyAppsMetadata._NumberOfEmployees;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Employees].Value = lNumEmployees.ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Vendors].Name = MyAppsMetadata._NumberOfVendors;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Vendors].Value = lNumVendors.ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Industry].Name = MyAppsMetadata._Industry;
                string userIndustry = proxy.GetUserIndustry();
                // Turns a null industry into an empty string so the property value is never null.
                if (string.IsNullOrEmpty(userIndustry))
                {
                    userIndustry = string.Empty;
                }
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Industry].Value = userIndustry;

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Inventory].Name = MyAppsMetadata._InventoryEnabled;
                // Booleans become True or False through ToString.
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Inventory].Value = proxy.GetIsInventoryEnabled().ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Estimate].Name = MyAppsMetadata._EstimationEnabled;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_Estimate].Value = proxy.GetIsEstimatingEnabled().ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_IsSyncEnabled].Name = MyAppsMetadata._FileSyncEnabled;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_IsSyncEnabled].Value = QIMWrapper.IsSyncSetup().ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_NumberOfItems].Name = MyAppsMetadata._NumberOfItems;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_NumberOfItems].Value = proxy.GetACEVariableNum(MyAppsMetadata._MarketingDataNumberOfItems).ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_CreditCardSaleNumTxn].Name = MyAppsMetadata._CreditCardSaleNumTxn;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_CreditCardSaleNumTxn].Value = proxy.GetACEVariableNum(MyAppsMetadata._PaymentServicesCreditCardSaleNumTxn).ToString();

                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_CreditCardSaleMonthlyAverage].Name = MyAppsMetadata._CreditCardSaleMonthlyAverage;
                dashboardRequest.DataForAppRecommendation[MyAppsMetadata._DataForAppRecommendation_CreditCardSaleMonthlyAverage].Value = proxy.GetACEVariableNum(MyAppsMetadata._PaymentServicesCreditCardSaleMonthlyAverage).ToString();
                

                dashboardRequest.Flavor = QIMWrapper.GetActiveSku();
                dashboardRequest.RealmId = QIMWrapper.GetRealmId();
                dashboardRequest.Version = QIMWrapper.GetQBMajorVersion().ToString();
                dashboardRequest.IsAdmin = QIMWrapper.IsAdminUser();
                dashboardRequest.IsIdpEnabled = QIMWrapper.IsIDPEnabled();
            }
            catch (Exception excp)
            {
                // An exception stops filling partway: slots not yet reached remain blank Property
                // objects, and Flavor, RealmId, Version, IsAdmin and IsIdpEnabled keep what the
                // previous call set.
                TraceMessage.Error("Error in PrepareRequestHelper Method:" + excp);
            }
        }
        /// <summary>
        /// Does the quick setup on the calling thread, then hands the state lookup to
        /// currentStateWorker.
        /// </summary>
        public virtual void HandleState()
        {
            try
            {
                QIMWrapper.LoadIPPCredentials();
                QIMWrapper.isSyncSetup = QIMWrapper.IsSyncSetup();
                licenseNumber = QIMWrapper.GetLicenseNumber();
                PrepareRequestHelper();
                // A run already in progress makes this call a no-op; nothing is queued and the
                // running lookup's result is used.
                if (!currentStateWorker.IsBusy)
                {
                    ExecuteAsync(new DoWorkEventHandler(DoWorkHandleState), new RunWorkerCompletedEventHandler(RunWorkerCompletedHandleState), currentStateWorker);
                }
            }
            catch (Exception excp)
            {
                TraceMessage.Error("Error in HandleState Method:" + excp);
            }
        }
        /// <summary>
        /// Runs on a worker thread and only writes currentState, leaving all context changes to the
        /// completion handler.
        /// </summary>
        private void DoWorkHandleState(object sender, DoWorkEventArgs e)
        {
            try
            {
                TraceMessage.Info("MyApplications DoWorkHandleState for SignIn state Initialize Begins ...");
                // Ticks are 100-nanosecond units; TimeSpan turns the difference into milliseconds
                // for the trace.
                long start = System.DateTime.Now.Ticks;
                currentState = LoginStateFactory.GetStateManager().GetCurrentState();
                long end = System.DateTime.Now.Ticks;
                double timetaken = new TimeSpan(end - start).TotalMilliseconds;
                TraceMessage.Info("MyApplications DoWorkHandleState Completed ... time taken" + timetaken);
            }
            catch (Exception excp)
            {
                // Passing the exception as the result lets the completion handler see the failure;
                // currentState keeps its previous value.
                e.Result = excp;
                TraceMessage.Error("Error in DoWorkHandleState function:" + excp);
            }

        }
        private void RunWorkerCompletedHandleState(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A SystemException from DoWork ends the handler early, yet the finally block
                // still runs, so handlers are released and the list and sync updates still happen.
                if (e.Result is SystemException)
                {
                    return;
                }
                long start = System.DateTime.Now.Ticks;
                TraceMessage.Info("MyApplications RunWorkerCompleted Initialize Begins...");
                // Compares the looked-up state with the active state's CurrentState; for example
                // SIGNIN found while OFFLINE is active builds a new state object.
                if (currentState != stateContext.State.CurrentState)
                {
                    newState = LoginStateFactory.GetInstance(stateContext, currentState);
                    IsNewState = true;
                }
                long end = System.DateTime.Now.Ticks;
                double timetaken = new System.TimeSpan(end - start).TotalMilliseconds;
                TraceMessage.Info("MyApplications RunWorkerCompletedHandleState  ... time taken" + timetaken);

            }
            catch (Exception excp)
            {
                TraceMessage.Error("Error in RunWorkerCompletedHandleState:" + excp);
            }
            finally
            {
                // Detaches the handlers so a later HandleState subscribes them afresh.
                ReleaseAsync(new DoWorkEventHandler(DoWorkHandleState), new RunWorkerCompletedEventHandler(RunWorkerCompletedHandleState), currentStateWorker);
                // A new state replaces the context's State and records the refresh time; otherwise
                // the active state repopulates its list only while the shared isRefreshMandatory
                // flag is set, then clears it, so this happens once until Cleanup sets it again.
                if (IsNewState)
                {
                    stateContext.State = newState;
                    lastRefreshTime = System.DateTime.Now.Ticks;
                }
                else if (LoginState.isRefreshMandatory == true)
                {
                    stateContext.State.PopulateAppList();
                    LoginState.isRefreshMandatory = false;
                }
                // Runs after any swap, so it acts on the newly installed state.
                stateContext.State.UpdateLastSyncInformation();
            }
        }

        /// <summary>
        /// Tracks the event, then asks the user to retry or cancel; Cancel returns false.
        /// </summary>
        public bool ShowOfflineDialog()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("MyApps Event=OfflineDialog");            
            m_ProxyToQB.TrackLeftNavWPFStringEvents(builder.ToString());
            bool retry = false;
            string message = "Internet connection is required to Sign In. \nPlease establish a connection.";
            string caption = "Internet Connection Not Detected";
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.RetryCancel);
            if (result == DialogResult.Retry)
            {
                // Retry re-checks the login state synchronously; still OFFLINE opens the dialog
                // again through recursion, tracking another event, until the user cancels or the
                // state changes.
                if (LoginStateFactory.GetStateManager().GetCurrentState() == IAMLoginState.OFFLINE)
                {
                    retry = ShowOfflineDialog();
                }
                else
                {
                    retry = true;
                }
            }
            return retry;
        }

        /// <summary>
        /// Always returns false, so a caller using it as a fallback, as LaunchAppCard does, stops
        /// once the user acknowledges the message.
        /// </summary>
        public bool ShowServerDownDialog()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("MyApps Event=ServerDown");
            m_ProxyToQB.TrackLeftNavWPFStringEvents(builder.ToString());
            bool retry = false;
            string message = "Sorry, our server is temporarily unavailable. \n Please try again later.";
            string caption = "Encountered a Problem";
            MessageBox.Show(message, caption, MessageBoxButtons.OK);
            return retry;
        }
        protected ObservableCollection<ShortcutItem> _currentShortcutsAppList;
        public
            ObservableCollection
            <ShortcutItem> CurrentShortcutsAppList
        {
            get { return _currentShortcutsAppList; }
            set
            {
                // Compares references, so assigning the same collection raises nothing; changes to
                // items inside it are reported by the collection itself, not this property.
                if (!ReferenceEquals(_currentShortcutsAppList, value))
                {
                    _currentShortcutsAppList = value;
                    NotifyPropertyChanged("CurrentShortcutsAppList");
                }
            }
        }

        ObservableCollection<ShortcutItem> _currentAppList;
        /// <summary>
        /// Empty hook for derived states to fill their list; the completion handler calls it on the
        /// active state.
        /// </summary>
        public virtual void PopulateAppList()
        {

        }

        /// <summary>
        /// Empty hook called each time the completion handler finishes.
        /// </summary>
        public virtual void UpdateLastSyncInformation()
        {

        }

        /// <summary>
        /// Function that forces near real time refresh.
        /// </summary>
        public void SetNextRefreshTime()
        {
            // The timer next fires after the first interval, lastRefreshTime restarts from now,
            // and the second interval and a count of 1 are left in the shared statics.
            stateContext.Timer.Interval = new TimeSpan(0, 0, MyAppsMetadata._RefreshAppsFirstIntervalSeconds);
            lastRefreshTime = System.DateTime.Now.Ticks;
            refreshIntervalSeconds = MyAppsMetadata._RefreshAppsFirstIntervalSeconds;
            nextRefreshIntervalSeconds = MyAppsMetadata._RefreshAppsSecondIntervalSeconds;
            refreshCount = 1;
        }
       
        public ObservableCollection<ShortcutItem> CurrentAppList
        {
            get { return _currentAppList; }
            set
            {
                if (!ReferenceEquals(_currentAppList, value))
                {
                    _currentAppList = value;
                    NotifyPropertyChanged("CurrentAppList");
                }
            }
        }
        /// <summary>
        /// Reruns the full HandleState sequence, including data collection and the background
        /// lookup.
        /// </summary>
        public virtual void Refresh()
        {
            HandleState();
        }

        /// <summary>
        /// launchType 2 picks the external browser, and any other value picks the internal one. The
        /// tool opens only when the state is SIGNIN.
        /// </summary>
        public virtual void LaunchConflictResolutionTool( int launchType)
        {            
            try
            { 
                LaunchType urlLaunchType = LaunchType.INTERNAL_BROWSER;
                if (launchType == 2)
                {
                    urlLaunchType = LaunchType.EXTERNAL_BROWSER;
                }
                // Checks this instance's CurrentState property, not the result of the background
                // lookup.
                if (this.CurrentState == IAMLoginState.SIGNIN)
                {
                    LaunchConflictResolutionToolWithHydration(urlLaunchType);
                }
            }
            catch (Exception e)
            {                
                TraceMessage.Error("Exception in LaunchConflictResolutionTool in Login State" + e);
            }
        }
        
        /// <summary>
        /// Does nothing here, so only an override opens the tool.
        /// </summary>
        public virtual void LaunchConflictResolutionToolWithHydration(LaunchType urlLaunchType)
        {
        }

        /// <summary>
        /// Must be the last call on an instance: it resets the shared statics to their initial
        /// values and sets both workers to null.
        /// </summary>
        public virtual void Cleanup()
        {
            try
            {
                LoginState.isRefreshMandatory = true;
                LoginState.isFirstTimeTabClicked = true;

                LoginState.refreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
                LoginState.nextRefreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
                LoginState.refreshCount = MyAppsMetadata._RefreshCount;

                LoginState.lastRefreshTime = 0;
                if (this.bgWorker.IsBusy)
                {
                    // CancelAsync only requests cancellation; the reference is dropped right after
                    // without waiting for the worker to stop.
                    this.bgWorker.CancelAsync();
                }
                bgWorker = null;
                if(this.currentStateWorker.IsBusy)
                {
                    this.currentStateWorker.CancelAsync();
                }
                this.currentStateWorker = null;
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in Cleanup in Login State" + e);
            }
        }
   }
}
