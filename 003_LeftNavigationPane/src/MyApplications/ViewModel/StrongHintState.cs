/*
 * Login state for IAMLoginState.STRONGHINT, based on SignedInLikeState, that fetches the user's
 * app list and handles clicks on subscribed and recommended apps, account settings, Sync Now and
 * App Center. The constructor wires the commands and then calls PopulateAppList. That method posts
 * requestStr to appUrl on a background worker and passes a non-empty response to BuildUI, then
 * queues AppRepository.UpdateACEVariables on the dispatcher. App clicks pass the online and server
 * checks, get an opaque token and show a WPF window. Only if the user agrees do they sign in,
 * start sync when it is not set up, launch the app and re-evaluate the state; when the user
 * declines, the decision is tracked on the server side.
 */
using ManagedCommon.Commands;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.View;
using LeftNavigationPane.QBShortCuts.Model;
using LeftNavigationPane.Utils;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class StrongHintState : SignedInLikeState
    {
        public StrongHintState(ILoginStateContext stateContext)
            : base(stateContext)
        {
            CurrentState = IAMLoginState.STRONGHINT;
            // Each new StrongHintState starts a network fetch from its constructor, unless IsIPPUp
            // is false or the worker is already busy.
            Initialize();
            PopulateAppList();
        }

        /// <summary>
        /// Assigns the inherited command fields. The App Center shortcut here sets no QbCommand;
        /// OnOpenAppCenterCommand supplies its own command string.
        /// </summary>
        private void Initialize()
        {
            _openMyAppCommand = new DelegateCommand<object>(OnOpenMyAppCommandExecuted);
            _openRecoAppCommand = new DelegateCommand<object>(OnOpenRecoAppCommandExecuted);
            _accountSettingsCommand = new DelegateCommand<object>(OnAccountSettingsCommandExecuted);
            _currentShortcutsAppList.Add(new ShortcutItem { Title = "App Center", Image = "/LeftNavigationPane;component/MyApplications/Resources/Images/MyApps_AppCenter.png" });
            _openAppCenterCommand = new DelegateCommand<object>(OnOpenAppCenterCommand);
            _syncNowCommand = new DelegateCommand<object>(OnSyncNowCommandExecuted);
        }

        #region Sync Now Command

        private void OnSyncNowCommandExecuted(object parameter)
        {
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=SyncNow Source=AccountProfileButton State=IntermediateSignIn");
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            // When sync is not set up, the user must sign in first, and a failed sign-in does
            // nothing. When sync is already set up, HandleSyncNowCommand runs without signing in,
            // and HandleState is not called.
            if (!QIMWrapper.IsSyncSetup())
            {
                if (QIMWrapper.CallSignIn())
                {
                    QIMWrapper.LoadIPPCredentials();
                    HandleSyncNowCommand();
                    HandleState();
                }
            }
            else
            {
                HandleSyncNowCommand();
            }
        }

        #endregion Sync Now Command

        public override void PopulateAppList()
        {
            try
            {
                // No fetch is made while IsIPPUp is false. A busy worker means no second fetch
                // starts, but requestStr is still replaced with the newly prepared request.
                if (QIMWrapper.IsIPPUp())
                {
                    requestStr = PrepareRequest();
                    if (!bgWorker.IsBusy)
                    {
                        ExecuteAsync(DoWork, RunWorkerCompleted, bgWorker);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in PopulateAppList method:" + ex);
            }
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TraceMessage.Info("MyApplications DoWork for StrongHint state Initialize Begins ...");

                // Elapsed time is measured in 100 ns ticks; for example, 25,000,000 ticks give
                // 2,500 ms in the trace line.
                long start = DateTime.Now.Ticks;

                // PostRequestAndGetResponse catches its own exceptions and returns an empty
                // string, so this catch sets e.Result to an exception only when something else
                // throws.
                string response = PostRequestAndGetResponse();

                long end = DateTime.Now.Ticks;

                double totalTimeMS = new TimeSpan(end - start).TotalMilliseconds;
                TraceMessage.Info("MyApplications DoWork for StrongHint state Completed Initialize Ends ... time taken" + totalTimeMS);

                e.Result = response;
            }
            catch (Exception ex)
            {
                e.Result = ex;
                TraceMessage.Error("Error in DoWork function:" + ex);
            }
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Any result that is not a string becomes null through the as cast and is skipped
                // by the empty check. So exceptions not derived from SystemException also skip
                // BuildUI, but the timing lines are still logged.
                if (!(e.Result is SystemException))
                {
                    string response = e.Result as string;
                    long start = DateTime.Now.Ticks;
                    TraceMessage.Info("MyApplications StrongHint state RunWorkerCompleted Initialize Begins...");
                    if (!String.IsNullOrEmpty(response))
                    {
                        BuildUI(response);
                        // UpdateACEVariables is queued rather than called directly, so it runs on
                        // this thread's dispatcher after the completion handler has returned and
                        // BuildUI has finished.
                        Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() => AppRepository.UpdateACEVariables()));
                    }
                    long end = DateTime.Now.Ticks;
                    double totalTimeMS = new TimeSpan(end - start).TotalMilliseconds;
                    TraceMessage.Info("MyApplications StrongHint state RunWorkerCompleted Initialize Ends ... time taken" + totalTimeMS);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in RunWorkerCompleted:" + ex);
            }
            finally
            {
                // ReleaseAsync is in finally so it gets the same handlers and worker passed to
                // ExecuteAsync, whether or not BuildUI throws.
                ReleaseAsync(DoWork, RunWorkerCompleted, bgWorker);
            }
        }

        /// <summary>
        /// Returns String.Empty on any failure, because every exception is caught and traced;
        /// RunWorkerCompleted treats an empty string as nothing to build.
        /// </summary>
        public string PostRequestAndGetResponse()
        {
            string responseStr = String.Empty;

            try
            {
                string _serviceUrl = appUrl;

                // Create the request
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(_serviceUrl);
                // The request body is the XML prepared in requestStr, and the opaque token and
                // license number are sent as headers.
                request.Method = "POST";
                request.ContentType = "text/xml";

                //Pass in OAuth credentials
                request.Headers.Add(MyAppsMetadata._xoauth_opaque_token, QIMWrapper.GetOpaqueToken());

                //Send license number.
                request.Headers.Add(MyAppsMetadata._xoauth_license_number, LoginState.licenseNumber);
                

                // Write to the request
                using (Stream reqestStream = request.GetRequestStream())
                {
                    // Disposing the writer flushes requestStr into the request stream before
                    // GetResponse sends the request. StreamWriter's default UTF-8 encoding is
                    // used.
                    using (StreamWriter writer = new StreamWriter(reqestStream))
                    {
                        writer.Write(requestStr);
                    }
                }

                // Send and read the response
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        responseStr = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error(ex.ToString());
            }

            return responseStr;
        }

        #region OpenMyAppCommand

        private void OnOpenMyAppCommandExecuted(object parameter)
        {
            // The command parameter must be an ApplicationInfo; any other value becomes null, and
            // the property reads below throw, with no catch in this method.
            ApplicationInfo appInfo = parameter as ApplicationInfo;
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=SubscribedAppClicked State=IntermediateSignIn MasterAppId=");
            stringBuilderObj.Append(appInfo.MasterAppId);
            stringBuilderObj.Append(" AppTitle=");
            stringBuilderObj.Append(appInfo.AppName);
            stringBuilderObj.Append(" AppId=");
            stringBuilderObj.Append(appInfo.AppId);
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            // The tracking event is logged before any check, so clicks that are later cancelled by
            // a dialog are still counted.
            HandleSubscribedAppClick(appInfo);
        }

        #endregion OpenMyAppCommand

        #region OpenRecoAppCommand

        private void OnOpenRecoAppCommandExecuted(object parameter)
        {
            ApplicationInfo appInfo = parameter as ApplicationInfo;
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=RecoAppClicked State=IntermediateSignIn MasterAppId=");
            stringBuilderObj.Append(appInfo.MasterAppId);
            stringBuilderObj.Append(" AppTitle=");
            stringBuilderObj.Append(appInfo.AppName);
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            HandleRecommendedAppClick(appInfo);
        }

        #endregion OpenRecoAppCommand

        #region AppClick Methods

        public void HandleSubscribedAppClick(ApplicationInfo appInfo)
        {
            try
            {
                // Kickstarter apps go through the recommended-app flow, so they get the trial
                // window and AppPurchase context instead of activation.
                if (appInfo.KickStarterApp)
                {
                    HandleRecommendedAppClick(appInfo);
                    return;
                }

                if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
                {
                    if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                    {
                        // AppContext = AppLaunch if company file id is present. Otherwise, AppContext = AppActivation
                        if (String.IsNullOrEmpty(appInfo.RealmId))
                        {
                            // An empty RealmId leads to activation: an AppActivation token
                            // request, then a confirmation window labeled with the subscribed-app
                            // button text.
                            string tokenRequestStr = BuildGetTokenRequest(GetDictionaryForAppContext(appInfo, SessionAppContext.AppActivation));

                            string opaqueToken = SendGetRequestandGetTokenOpaque(tokenRequestStr);

                            // If no opaque token comes back, no window is shown, nothing is
                            // tracked and IsAppLaunchAgree is left unchanged.
                            if (!String.IsNullOrEmpty(opaqueToken))
                            {
                                TokenResponse tokenResponse = GetTokenResponse(opaqueToken);

                                // URL encode token so special chars don't mess up QBW
                                string encodedToken = System.Web.HttpUtility.UrlEncode(tokenResponse.Token);

                                //URL Link
                                RecoAppActivationUrl = hydrateUrl + encodedToken;

                                //Button Name
                                RecoAppButtonName = MyAppsMetadata._SubscribedAppWPFButtonName;
                                LaunchWPFWindow();
                                // IsAppLaunchAgree is read right after LaunchWPFWindow returns and
                                // is cleared at the end of this block, so a value from an earlier
                                // click does not carry over.
                                if (IsAppLaunchAgree)
                                {
                                    if (QIMWrapper.IsIPPUp() || ShowOfflineDialog())
                                    {
                                        if (QIMWrapper.CallSignIn())
                                        {
                                            QIMWrapper.LoadIPPCredentials();
                                            if (!QIMWrapper.IsSyncSetup())
                                            {
                                                QIMWrapper.StartSync();
                                            }
                                            LaunchAppsForAppContext(appInfo, SessionAppContext.AppLaunch);
                                            HandleState();
                                            // SetNextRefreshTime is reached only on the agreed,
                                            // signed-in path, after HandleState.
                                            SetNextRefreshTime();
                                        }
                                    }
                                }
                                // Tracking happens only when the user did not agree. If the user
                                // agreed but the sign-in then failed, nothing is tracked.
                                if (!IsAppLaunchAgree)
                                {
                                    TrackServerSide(SessionAppContext.AppActivation.ToString(), appInfo.MasterAppId);
                                }
                                //clear value for next app
                                IsAppLaunchAgree = false;
                            }
                        }
                        else
                        {
                            // The QB-command case applies only when the launch type is QBCMD,
                            // AppName contains the given text (a case-sensitive match) and the
                            // feature bridge reports the feature as enabled.
                            if (appInfo.UrlLaunchType == LaunchType.QBCMD && appInfo.AppName.Contains("Intuit Data Protect") && FEATURESBRIDGE.IsIDPEnabled())
                            {
                                HandleQBCommandCase(appInfo, SessionAppContext.AppLaunch);
                            }
                            else
                            {
                                // With a RealmId present, no confirmation window is shown: the
                                // user signs in and the app is launched straight away in AppLaunch
                                // context, without SetNextRefreshTime.
                                if (QIMWrapper.CallSignIn())
                                {
                                    QIMWrapper.LoadIPPCredentials();
                                    LaunchAppsForAppContext(appInfo, SessionAppContext.AppLaunch);
                                    HandleState();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleSubscribedAppClick Method" + ex);
            }
        }

        /// <summary>
        /// Same steps as the activation branch above, but the token is requested for AppCard, the
        /// button reads "Start Free Trial", the launch uses AppPurchase, and a decline is tracked
        /// as AppPurchase.
        /// </summary>
        public void HandleRecommendedAppClick(ApplicationInfo appInfo)
        {
            try
            {
                if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
                {
                    if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                    {
                        string tokenRequestStr = BuildGetTokenRequest(GetDictionaryForAppContext(appInfo, SessionAppContext.AppCard));
                        string opaqueToken = SendGetRequestandGetTokenOpaque(tokenRequestStr);

                        if (!String.IsNullOrEmpty(opaqueToken))
                        {
                            TokenResponse tokenResponse = GetTokenResponse(opaqueToken);

                            // URL encode token so special chars don't mess up QBW
                            string encodedToken = System.Web.HttpUtility.UrlEncode(tokenResponse.Token);

                            //URL Link
                            RecoAppActivationUrl = hydrateUrl + encodedToken;

                            //Button Name
                            RecoAppButtonName = MyAppsMetadata._RecoAppWPFButtonName;
                            LaunchWPFWindow();
                            if (IsAppLaunchAgree)
                            {
                                if (QIMWrapper.IsIPPUp() || ShowOfflineDialog())
                                {
                                    if (QIMWrapper.CallSignIn())
                                    {
                                        QIMWrapper.LoadIPPCredentials();
                                        if (!QIMWrapper.IsSyncSetup())
                                        {
                                            QIMWrapper.StartSync();
                                        }
                                        LaunchAppsForAppContext(appInfo, SessionAppContext.AppPurchase);
                                        HandleState();
                                        SetNextRefreshTime();
                                    }
                                }
                            }
                            if (!IsAppLaunchAgree)
                            {
                                TrackServerSide(SessionAppContext.AppPurchase.ToString(), appInfo.MasterAppId);
                            }
                            //clear value for next app
                            IsAppLaunchAgree = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleRecommendedAppClick:" + ex);
            }
        }

        #endregion AppClick Methods

        #region AccountSettingsCommand

        /// <summary>
        /// Unlike the other commands, the tracking event is logged only after both checks pass; a
        /// failed sign-in skips both HandleManageAccountSettings and HandleState.
        /// </summary>
        private void OnAccountSettingsCommandExecuted(object parameter)
        {
            if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
            {
                if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                {
                    StringBuilder stringBuilderObj = new StringBuilder();
                    stringBuilderObj.Append("MyApps Event=ManageAccountSettings Source=AccountProfileButton State=IntermediateSignIn");
                    m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
                    if (QIMWrapper.CallSignIn())
                    {
                        QIMWrapper.LoadIPPCredentials();
                        HandleManageAccountSettings();
                        HandleState();
                    }
                }
            }
        }

        #endregion AccountSettingsCommand

        #region OpenAppCenterCommand

        private void OnOpenAppCenterCommand(Object parameter)
        {
            // src=lnav_partial is used here, unlike lnav_out and lnav_offline in the signed-out,
            // catch-all and offline states.
            var command = "qbw:appstorecmd?src=lnav_partial";
            ProxyToQb proxyToQb = new ProxyToQb();
            proxyToQb.ExecQBCommand(command);
        }

        #endregion OpenAppCenterCommand
    }

}
