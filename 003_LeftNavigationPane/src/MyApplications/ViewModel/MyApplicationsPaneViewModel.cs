/*
 * Runs the My Apps pane. The view model holds the current LoginState, starting with the SIGNOUT
 * instance from LoginStateFactory, and implements ILoginStateContext so that states can reach it
 * and its parent window. Initialize refreshes the state and starts a DispatcherTimer. Each tick
 * compares the time since LoginState.lastRefreshTime with LoginState.refreshIntervalSeconds,
 * forces a refresh when that time has passed and sets the next interval; Cleanup undoes this
 * setup. RefreshPaneItem makes a refresh mandatory only when LoginState.isFirstTimeTabClicked is
 * set. PerformOperation runs a callback in a required state; when SIGNIN is required it first
 * signs in or calls catch-all, then waits for the State property to change.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;
using LeftNavigationPane.LeftPaneCommon.ViewModel;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.View;
using LeftNavigationPane.Utils;
using ManagedCommon.Utils.Tracing;
using TrackingCode = LeftNavigationPane.Utils.Constants.TrackingCode;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class MyApplicationsPaneViewModel : PaneItemViewModel, ILoginStateContext
    {
        public static readonly string MYAPPLICATIONSPANENAME = "My Apps";
        private DispatcherTimer _timer;
        private MyApplicationsPaneModel _model;
        public LoginState _state;
        /// <summary>
        /// IntPtr.Zero means the handle has not been fetched yet, so ParentHwnd keeps asking
        /// LeftNavPaneBuilder until it gets a non-zero handle.
        /// </summary>
        private IntPtr parentHwnd = IntPtr.Zero;

        public MyApplicationsPaneViewModel(MyApplicationsPaneModel model)
        {
            Model = model;

            ItemName = MYAPPLICATIONSPANENAME;
            ItemImage = "/LeftNavigationPane;component/LeftPaneCommon/Resources/Images/leftnav_MyApps_16.png";

            State = LoginStateFactory.GetInstance(this, IAMLoginState.SIGNOUT);
        }

        public override void Initialize()
        {
            try
            {
                State.Refresh();
                _timer = new System.Windows.Threading.DispatcherTimer();
                _timer.Tick += new EventHandler(dispatcherTimer_Tick);
                // The first tick comes 120 seconds after Initialize; after that,
                // dispatcherTimer_Tick sets Interval again on every tick.
                _timer.Interval = new TimeSpan(0, 0, 120);
                _timer.Start();
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in Initialize method" + ex);
            }
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // DateTime.Now ticks are 100 ns each, and they are measured against the static
                // LoginState.lastRefreshTime, which all LoginState instances share.
                double totalSeconds = new TimeSpan(DateTime.Now.Ticks - LoginState.lastRefreshTime).TotalSeconds;

                if (totalSeconds >= LoginState.refreshIntervalSeconds)
                {
                    LoginState.isRefreshMandatory = true;
                    State.Refresh();

                    // With _RefreshCount = 2 and refreshCount starting at 0, the first two due
                    // ticks take this branch: the timer switches to 300 seconds,
                    // refreshIntervalSeconds takes nextRefreshIntervalSeconds and the count rises
                    // to 1, then 2. The third due tick goes to the else branch.
                    if (LoginState.refreshCount < MyAppsMetadata._RefreshCount)
                    {
                        _timer.Interval = new TimeSpan(0, 0, MyAppsMetadata._RefreshAppsSecondIntervalSeconds);
                        LoginState.refreshIntervalSeconds = LoginState.nextRefreshIntervalSeconds;
                        LoginState.refreshCount++;
                    }
                    else
                    {
                        //force next refresh to happen at default, 24 hours assuming EC errors do not happen.                        
                        LoginState.refreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
                        //reset next refresh time to default 24 hours, since EC api response take precedence and may override.
                        LoginState.nextRefreshIntervalSeconds = MyAppsMetadata._RefreshMins * 60;
                        //reset the refresh counter for next refresh calls
                        LoginState.refreshCount = MyAppsMetadata._RefreshCount;

                        // 6 hours × 3600 = 21,600 seconds between ticks, while
                        // refreshIntervalSeconds is now 1440 × 60 = 86,400. refreshCount is set to
                        // _RefreshCount (2), not 0, so later due ticks stay in this branch unless
                        // other code lowers the count.
                        _timer.Interval = new TimeSpan(0, 0, (3600 * MyAppsMetadata._RefreshDefaultIntervalHours));
                    }
                }
                else //jus schedule next refresh calls
                {
                    // A tick that is not due falls back to the 6-hour period, and this includes a
                    // 120-second or 300-second tick that finds the interval not yet passed.
                    _timer.Interval = new TimeSpan(0, 0, (3600 * MyAppsMetadata._RefreshDefaultIntervalHours));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in dispatcherTimer_Tick method of MYApplications:" + ex);
            }
        }

        /// <summary>
        /// State.Cleanup runs before the timer is detached. If Initialize never created the timer,
        /// the unsubscribe throws on the null reference, and the exception is only traced at Info
        /// level.
        /// </summary>
        public override void Cleanup()
        {
            try
            {
                State.Cleanup();
                _timer.Tick -= new EventHandler(dispatcherTimer_Tick);
                _timer.Stop();
                _timer = null;
            }
            catch (Exception ex)
            {
                TraceMessage.Info("Error in ViewModel Cleanup" + ex);
            }
        }

        public MyApplicationsPaneModel Model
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

        public LoginState State
        {
            get
            {
                return _state;
            }

            set
            {
                // Only assigning a different object raises "State"; assigning the same instance
                // again does not. PerformOperation's waiting handlers depend on this notification.
                if (!ReferenceEquals(_state, value))
                {
                    _state = value;
                    NotifyPropertyChanged("State");
                }
            }

        }

        public IntPtr ParentHwnd
        {
            get
            {
                // The cache is filled on the first read that finds a non-zero handle, and later
                // reads return it without asking again.
                if (parentHwnd == IntPtr.Zero)
                {
                    parentHwnd = LeftNavPaneBuilder.ParentHwnd;
                }
                return parentHwnd;
            }
        }

        public DispatcherTimer Timer
        {
            get
            {
                return _timer;
            }
        }

        public override void RefreshPaneItem()
        {
            // isFirstTimeTabClicked is static on LoginState, so only the first call that finds it
            // set forces a mandatory refresh. Each later call refreshes with isRefreshMandatory
            // set to false.
            if (LoginState.isFirstTimeTabClicked)
            {
                LoginState.isRefreshMandatory = true;
                LoginState.isFirstTimeTabClicked = false;
            }
            else
            {
                LoginState.isRefreshMandatory = false;
            }

            State.Refresh();
            LeftNavigationPane.Utils.Tracking.TrackEvent(TrackingCode.LeftNav_MyApplicationsPaneLoaded);
        }

        /// <summary>
        /// Runs the operation now if the pane is already in opState. For SIGNIN, the code runs
        /// sign-in or catch-all and then defers the operation until a State change reaches opState.
        /// Each call adds a PropertyChanged handler that removes itself once the operation has run.
        /// </summary>
        public virtual void PerformOperation(StateOperation operation, IAMLoginState opState)
        {
            // Runs the operation at once when the pane is already in the required state. An
            // opState that is neither the current state nor SIGNIN is ignored.
            if (opState == State.CurrentState)
            {
                operation.Invoke();
            }
            else if (opState == IAMLoginState.SIGNIN)
            {
                // Either check can be overridden by its dialog; if a dialog returns false, the
                // operation is dropped without a sign-in attempt.
                if ((QIMWrapper.IsInternetConnectionAvailable() || State.ShowOfflineDialog())
                    && (QIMWrapper.IsIPPUp() || State.ShowServerDownDialog()))
                {
                    if (State.CurrentState == IAMLoginState.CATCHALL)
                    {
                        // The waiting handler is attached only when CallCatchAll, or CallSignIn in
                        // the other branch, returns true; if the call fails, the operation is
                        // dropped.
                        if (QIMWrapper.CallCatchAll(ParentHwnd))
                        {
                            PropertyChangedEventHandler handler = null;
                            handler = (o, e) =>
                            {
                                // Other property changes, and State changes to other states, leave
                                // the handler attached. It fires on the first later change that
                                // reaches opState and then detaches itself before invoking.
                                if (e.PropertyName.Equals("State") && State.CurrentState == opState)
                                {
                                    PropertyChanged -= handler;
                                    operation.Invoke();
                                }
                            };
                            PropertyChanged += handler;
                            // The handler is subscribed before HandleState, so a State change
                            // raised during that call is still seen.
                            State.HandleState();
                        }
                    }
                    else
                    {
                        if (QIMWrapper.CallSignIn())
                        {
                            PropertyChangedEventHandler handler = null;
                            handler = (o, e) =>
                           {
                               if (e.PropertyName.Equals("State") && State.CurrentState == opState)
                               {
                                   PropertyChanged -= handler;
                                   operation.Invoke();
                               }
                           };
                            PropertyChanged += handler;
                            State.HandleState();
                        }
                    }
                }
            }
        }
    }
}
