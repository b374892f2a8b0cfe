/*
 * Drives the My Apps pane while the user is signed in. The constructor marks the state as SIGNIN,
 * wires the UI commands, adds the App Center shortcut, and starts a background fetch of the
 * subscribed app list when the IPP server is up. Click handlers send a tracking event, pass
 * connectivity and server gates, and fetch a token over OAuth. They then show an app window built
 * from hydrateUrl plus the token and launch the app only if the user agrees, resetting
 * IsAppLaunchAgree after each use. The worker posts the prepared request off the UI thread, and
 * its completion handler builds the UI from the response and always releases the worker.
 */
using ManagedCommon.Commands;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;

using SetUp.Utils;

using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.QBShortCuts.Model;
using LeftNavigationPane.Utils;

using System;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Linq;
using LeftNavigationPane.MyApplications.View;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Timers;


namespace LeftNavigationPane.MyApplications.ViewModel
{
    /// <summary>
    /// IPPAuthGrantedState derives from this class and casts the current login state to it to read
    /// SubscribedApps.
    /// </summary>
    public class SignInState : SignedInLikeState //LoginState
    {
        
        static Action ap;
        #region Constructor
        /// <summary>
        /// CurrentState is the value IPPStateFactory switches on. Because IPPAuthGrantedState
        /// derives from this class, building one also runs Initialize and PopulateAppList.
        /// </summary>
        public SignInState(ILoginStateContext stateContext)
            : base(stateContext)
        {
            CurrentState = IAMLoginState.SIGNIN;
            Initialize();
            PopulateAppList();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Each call appends another App Center item to _currentShortcutsAppList, so it is meant to
        /// run once per instance from the constructor.
        /// </summary>
        private void Initialize()
        {
            _openMyAppCommand = new DelegateCommand<object>(OnOpenMyAppCommandExecuted);
            _openRecoAppCommand = new DelegateCommand<object>(OnOpenRecoAppCommandExecuted);
            _accountSettingsCommand = new DelegateCommand<object>(OnAccountSettingsCommandExecuted);

            //App Center
            _currentShortcutsAppList.Add(new ShortcutItem { Title = "App Center", Image = "/LeftNavigationPane;component/MyApplications/Resources/Images/MyApps_AppCenter.png"});

            _openAppCenterCommand = new DelegateCommand<object>(OnOpenAppCenterCommand);
            _syncNowCommand = new DelegateCommand<object>(OnSyncNowCommandExecuted);
        }

        /// <summary>
        /// The tracking event is sent before HandleSyncNowCommand, with no connectivity check here.
        /// </summary>
        private void OnSyncNowCommandExecuted(object parameter)
        {
            //Track event: Profile >> Sync Now while state = SIGNIN
            string logEvent = "MyApps Event=SyncNow Source=AccountProfileButton State=SignIn";
            StringBuilder sb = new StringBuilder();
            sb.Append(logEvent);
            m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());
            HandleSyncNowCommand();
        }

        /// <summary>
        /// Unlike Sync Now, the event is sent only after both the connectivity and server gates
        /// pass.
        /// </summary>
        private void OnAccountSettingsCommandExecuted(object parameter)
        {

            if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
            {
                if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                {
                    StringBuilder sb = new StringBuilder();
                    string logEvent = "MyApps Event=ManageAccountSettings Source=AccountProfileButton State=SignIn";
                    sb.Append(logEvent);
                    m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());
                    HandleManageAccountSettings();
                }
            }
        }

        /// <summary>
        /// The parameter is read as ApplicationInfo, and its fields go into the tracking event
        /// before the click is handled.
        /// </summary>
        private void OnOpenMyAppCommandExecuted(object parameter)
        {
            ApplicationInfo appInfo = parameter as ApplicationInfo;


            //Track event: My Apps Button click
            StringBuilder sb = new StringBuilder();
            sb.Append("MyApps Event=SubscribedAppClicked State=SignIn MasterAppId=");
            sb.Append(appInfo.MasterAppId);
            sb.Append(" AppTitle=");
            sb.Append(appInfo.AppName);
            sb.Append(" AppId=");
            sb.Append(appInfo.AppId);
            m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());

            HandleSubscribedAppClick(appInfo);
        }

        private void OnOpenRecoAppCommandExecuted(object parameter)
        {
            ApplicationInfo appInfo = parameter as ApplicationInfo;

            //Track event: Reco App card Button click
            StringBuilder sb = new StringBuilder();
            sb.Append("MyApps Event=RecoAppClicked State=SignIn MasterAppId=");
            sb.Append(appInfo.MasterAppId);
            sb.Append(" AppTitle=");
            sb.Append(appInfo.AppName);
            m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());

            HandleRecommendedAppClick(appInfo);

        }

        /// <summary>
        /// This Method performs all the actions associated with \
        /// the subscribed app click.
        /// </summary>

        public void HandleSubscribedAppClick(ApplicationInfo appInfo)
        {
            try
            {
                // Kick-starter apps take the recommended app path, with its card and purchase
                // context, even though they are subscribed.
                if (appInfo.KickStarterApp)
                {
                    HandleRecommendedAppClick(appInfo);
                    return;
                }

                // Each gate returns unless its check succeeds or its dialog returns true.
                if (!QIMWrapper.IsInternetConnectionAvailable() && !ShowOfflineDialog())
                {
                    return;
                }

                if (!QIMWrapper.IsIPPUp() && !ShowServerDownDialog())
                {
                    return;
                }

                // An app with no realm id is not yet activated. It gets an AppActivation token,
                // and the card is shown with the subscribed button name. On agreement, sync is
                // started if needed, the app is launched with the AppLaunch context, and the
                // refresh time is set. On decline, AppActivation is reported server-side.
                if (string.IsNullOrEmpty(appInfo.RealmId))
                {
                    string tokenRequest = BuildGetTokenRequest(GetDictionaryForAppContext(appInfo, SessionAppContext.AppActivation));
                    string tokenResponse = SendGetRequestandGetToken(tokenRequest);
                    if (!string.IsNullOrEmpty(tokenResponse))
                    {
                        TokenResponse resp = GetTokenResponse(tokenResponse);
                        string token = HttpUtility.UrlEncode(resp.Token);
                        RecoAppActivationUrl = hydrateUrl + token;
                        RecoAppButtonName = MyAppsMetadata._SubscribedAppWPFButtonName;
                        LaunchWPFWindow();

                        //proceed or cancel
                        if (IsAppLaunchAgree)
                        {
                            if (QIMWrapper.IsIPPUp() || ShowOfflineDialog())
                            {
                                if (!QIMWrapper.IsSyncSetup())
                                {
                                    QIMWrapper.StartSync();
                                }
                                LaunchAppsForAppContext(appInfo, SessionAppContext.AppLaunch);
                                SetNextRefreshTime();
                            }
                        }
                        if (!IsAppLaunchAgree)
                        {
                            TrackServerSide(SessionAppContext.AppActivation.ToString(), appInfo.MasterAppId);
                        }
                        // The flag is reset so the next click does not reuse this answer.
                        IsAppLaunchAgree = false;
                    }
                }
                else
                {
                    //Just launch the app
                    LaunchAppsForAppContext(appInfo, SessionAppContext.AppLaunch);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleSubscribedAppClick Method" + ex);
            }
            return;

        }


        /// <summary>
        /// This Method performs all the actions associated with \
        /// the Recommended app click.
        /// </summary>
        public void HandleRecommendedAppClick(ApplicationInfo appInfo)
        {
            try
            { 
                    //Check connectivity and IPP availability
                    if (!QIMWrapper.IsInternetConnectionAvailable() && !ShowOfflineDialog())
                    {
                        return;
                    }

                    
                    if (!QIMWrapper.IsIPPUp() && !ShowServerDownDialog())
                    {
                        return;
                    }

                    // Recommended apps always show the card, with no realm id check. The token
                    // uses the AppCard context, agreement launches with AppPurchase, and a decline
                    // is reported as AppPurchase. An empty token response shows nothing.
                    string tokenRequest = BuildGetTokenRequest(GetDictionaryForAppContext(appInfo, SessionAppContext.AppCard));
                    string tokenResponse = SendGetRequestandGetToken(tokenRequest);
                    if (!string.IsNullOrEmpty(tokenResponse))
                    {
                        TokenResponse resp = GetTokenResponse(tokenResponse);
                        string token = HttpUtility.UrlEncode(resp.Token);
                        RecoAppActivationUrl = hydrateUrl + token;
                        RecoAppButtonName = MyAppsMetadata._RecoAppWPFButtonName;
                        LaunchWPFWindow();

                        //proceed or cancel
                        if (IsAppLaunchAgree)
                        {
                            if (QIMWrapper.IsIPPUp() || ShowOfflineDialog())
                            {
                                if (!QIMWrapper.IsSyncSetup())
                                {
                                    QIMWrapper.StartSync();
                                }
                                LaunchAppsForAppContext(appInfo, SessionAppContext.AppPurchase);
                                SetNextRefreshTime();
                            }
                        }
                        if (!IsAppLaunchAgree)
                        {
                            TrackServerSide(SessionAppContext.AppPurchase.ToString(), appInfo.MasterAppId);
                        }
                        IsAppLaunchAgree = false;
                    }
                
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleRecommendedAppClick:" + ex);
            }
            return;
        }


        /// <summary>
        /// Requests a token for the ConflictResolution context with no app. Nothing is executed
        /// when the response or the encoded token is empty; otherwise the hydrated command built
        /// for the given launch type is sent through ProxyToQb.
        /// </summary>
        public override void LaunchConflictResolutionToolWithHydration(LaunchType urlLaunchType)
        {
            try
            {
                ProxyToQb qbProxy = new ProxyToQb();
                var tokenApi = BuildGetTokenRequest(GetDictionaryForAppContext(null, SessionAppContext.ConflictResolution));
                var tokenResponse = SendGetRequestandGetToken(tokenApi);
                if (!string.IsNullOrEmpty(tokenResponse))
                {
                    TokenResponse resp = GetTokenResponse(tokenResponse);
                    string token = HttpUtility.UrlEncode(resp.Token);
                    if (!String.IsNullOrEmpty(token))
                    {
                        string command = BuildHydratedQBCommand(token, urlLaunchType);
                        qbProxy.ExecQBCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in LaunchConflictResolutionToolWithHydration" + e);
            }
        }


        #endregion Public Methods

        #region Private methods

        /// <summary>
        /// No dialogs are shown here. Only when the connection is available and IPP is up is the
        /// ippappaccess command with its fixed next URL sent. In every other case the app store
        /// command is sent instead.
        /// </summary>
        private void OnOpenAppCenterCommand(object parameter)
        {
            //If IPP is up, launch the App Center
            if (QIMWrapper.IsInternetConnectionAvailable() && QIMWrapper.IsIPPUp())
            {
                string tokenRequest = "qbw:ippappaccess?context=Unknown&urllaunchtype=INTERNAL_BROWSER&forceauth=false&nexturl=/go/qbapps_lnav_inR4";
                ProxyToQb p = new ProxyToQb();
                p.ExecQBCommand(tokenRequest);
                return;
            }

            string appSotreUrl = "qbw:appstorecmd?src=lnav_offline";
            ProxyToQb proxyToQb = new ProxyToQb();
            proxyToQb.ExecQBCommand(appSotreUrl);
        }


        /// <summary>
        /// Runs only when IPP is up. requestStr is set first because PostRequestAndGetResponse
        /// reads it on the worker thread. A call while the worker is busy starts no new fetch.
        /// </summary>
        public override void PopulateAppList()
        {
            try
            {
                //send a request and get list of active subscription
                if (QIMWrapper.IsIPPUp())
                {
                    requestStr = PrepareRequest();
                    if (bgWorker.IsBusy == false)
                    {
                        ExecuteAsync(DoWork, RunWorkerCompleted, bgWorker);
                    }
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Error("Error in PopulateAppList method:" + exception);
            }
        }

        /// <summary>
        /// This method will be call for backgroundworker do work event 
        /// all time and performace related check logic is moved to this
        /// methodm it will call PostRequestAndGetResponse() methos which
        /// is same as PostRequest, but this post request method merged to Backgroundworker
        /// do work method only becaz of performance improvement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TraceMessage.Info("MyApplications DoWork for SignIn state Initialize Begins ...");
                // Elapsed time is measured in ticks of 100 ns, so 25,000 ticks trace as 2.5 ms.
                long start = DateTime.Now.Ticks;
                string response = PostRequestAndGetResponse();
                long end = DateTime.Now.Ticks;
                double diffTime = new TimeSpan(end - start).TotalMilliseconds;
                TraceMessage.Info("MyApplications DoWork for SignIn state Completed Initialize Ends ... time taken" + diffTime);
                // The result is the response string, or the caught exception, for
                // RunWorkerCompleted to inspect.
                e.Result = response;
            }
            catch (Exception ex)
            {
                e.Result = ex;
                TraceMessage.Error("Error in DoWork function:" + ex);
            }
        }

        /// <summary>
        /// This method will call only when background worker method(Do Work) is finished execution
        /// it will get do work status( Scuccess, Failure or Cancell) based on status we need to proceed
        /// further.
        /// If status is success- then will update to further compilations related to UI update to main thread
        /// and deactivate background worker
        /// If status is failure - will deactive background thread ( UI will not update in this case, because of that
        /// we need to initialze with default values for maintain UI display properly)
        /// If status is cancell - will deactive background thread and also make sure to have default values to fit with UI
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // On a SystemException result the method returns early; the finally block still
                // releases the worker.
                if (e.Result is SystemException)
                {
                    return;
                }
                string response = e.Result as string;
                long start = DateTime.Now.Ticks;
                TraceMessage.Info("MyApplications SignIn state RunWorkerCompleted Initialize Begins...");
                // An empty response leaves the UI as it was.
                if (!string.IsNullOrEmpty(response))
                {
                    BuildUI(response);

                    //refresh the ace variables
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => AppRepository.UpdateACEVariables()));
                }

                long end = DateTime.Now.Ticks;
                double diffTime = new TimeSpan(end - start).TotalMilliseconds;
                TraceMessage.Info("MyApplications SignIn state RunWorkerCompleted Initialize Ends ... time taken" + diffTime);
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in RunWorkerCompleted:" + ex);
            }
            finally
            {
                // Runs on every path, including the early return and any exception, so a later
                // PopulateAppList finds the worker free again.
                ReleaseAsync(DoWork, RunWorkerCompleted, bgWorker);
            }
        }

        /// <summary>
        /// This method pos requestr and get response from server for PopulateAppList in initialize stage
        /// </summary>
        /// <returns></returns>
        public string PostRequestAndGetResponse()
        {
            // Posts requestStr as XML to appUrl, signed with the OAuth token, with the opaque
            // token and license number as header parameters. Any exception is traced and an empty
            // string returned, so DoWork passes an empty result and the completion handler leaves
            // the UI unchanged.
            string response = string.Empty;
            try
            {
                var oauthUrl = appUrl;
                var parametersForHeaderOauth = new Dictionary<string, string>();
                parametersForHeaderOauth.Add(MyAppsMetadata._xoauth_opaque_token, QIMWrapper.GetOpaqueToken());
                parametersForHeaderOauth.Add(MyAppsMetadata._xoauth_license_number, licenseNumber);
                OAuthWebRequestProcessor requestProcessor = new OAuthWebRequestProcessor(QIMWrapper.GetOauthToken());
                response = requestProcessor.PostWebRequestForXmlContentType(oauthUrl, requestStr, parametersForHeaderOauth);
            }
            catch (Exception ex)
            {
                TraceMessage.Error(ex.ToString());
            }
            return response;
        }
        #endregion Private Methods
    }
}
