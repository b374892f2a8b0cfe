/*
 * Provides the view model for the signed-in navigation pane. It loads the user name, last sync
 * time and admin flag from QIMWrapper at construction, and fills the subscribed and recommended
 * app lists from a dashboard XML response passed to BuildUI. To open App Center, account settings
 * or an app, it sends a signed GET for a token, URL-encodes the token, appends it to the
 * configured hydrate URL and passes the resulting command string to ProxyToQb. Apps launched by
 * command instead get their stored COMMAND property rewritten with realm, context and app id
 * parameters. Failures are logged through TraceMessage and never thrown to callers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Input;
using System.Xml;
using System.IO;

using OnBoardingServiceAccess.Utils;
using LeftNavigationPane.MyApplications.Model;
using ManagedCommon.Commands;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using SetUp.Utils;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    /// <summary>
    /// Login state for a signed-in user. It holds the bindable user, sync and app-list properties
    /// and the commands the pane binds to. Every setter raises NotifyPropertyChanged only when the
    /// value actually changes.
    /// </summary>
    public class SignedInLikeState : LoginState
    {
        #region Service Urls
        /// <summary>
        /// The service URLs are read from EnvConfig once, when each instance is created. A later
        /// configuration change does not reach an existing state object.
        /// </summary>
        protected string appUrl = EnvConfig.Current[SyncService.MyAppsUrl].ToString();
        protected string tokenUrl = EnvConfig.Current[SyncService.MyAppsTokenUrl].ToString();
        protected string hydrateUrl = EnvConfig.Current[SyncService.MyAppsHydrateUrl].ToString();
        protected string serverTrackUrl = EnvConfig.Current[SyncService.MyAppsTrackUrl].ToString();
        protected string requestStr = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize runs after the base constructor, so the inherited context is already set when
        /// QIMWrapper values are loaded.
        /// </summary>
        public SignedInLikeState(ILoginStateContext stateContext)
            : base(stateContext)
        {
            Initialize();
        }

        /// <summary>
        /// Sets the values through their properties, so listeners are notified of the initial
        /// values. Only the sign-out command is created here. The other command properties stay
        /// null until something assigns them.
        /// </summary>
        private void Initialize()
        {
           
                SignedInName = QIMWrapper.GetSignedInUserName();
                LastSyncTime = QIMWrapper.GetLastSyncTime();
                _isAdminUser = QIMWrapper.IsAdminUser();
                _signOutCommand = new DelegateCommand<object>(OnSignOutCommandExecuted);
           
        }

        #endregion

        #region Abstract Functions implemented from ILoginState

        /// <summary>
        /// Re-reads only the sync time. The name and admin flag keep the values loaded at
        /// construction.
        /// </summary>
        public override void UpdateLastSyncInformation()
        {
            LastSyncTime = QIMWrapper.GetLastSyncTime();
        }

        /// <summary>
        /// The default of true is replaced by QIMWrapper.IsAdminUser() during construction.
        /// </summary>
        private bool _isAdminUser = true;
        public bool IsAdminUser
        {
            get { return _isAdminUser; }
            set
            {
                if (_isAdminUser != value)
                {
                    _isAdminUser = value;
                    NotifyPropertyChanged("IsAdminUser");
                }
            }
        }
        #endregion

        #region Dynamic Properties

        /// <summary>
        /// Signed in name. Used for displaying signed in name.
        /// </summary>
        private string _signedInName;
        public string SignedInName
        {
            get { return _signedInName; }

            set
            {
                if (_signedInName != value)
                {
                    _signedInName = value;
                    NotifyPropertyChanged("SignedInName");
                }
            }
        }

        private string _lastSyncTime;
        public string LastSyncTime
        {
            get { return _lastSyncTime; }
            set
            {
                if (_lastSyncTime != value)
                {
                    _lastSyncTime = value;
                    NotifyPropertyChanged("LastSyncTime");
                }
            }

        }

        #endregion

        #region Buttons

        #region AppCenter
        /// <summary>
        /// Nothing in this class assigns this field. It is null until OpenAppCenterCommand is set
        /// from outside.
        /// </summary>
        protected ICommand _openAppCenterCommand;

        public ICommand OpenAppCenterCommand
        {
            get { return _openAppCenterCommand; }
            set { _openAppCenterCommand = value; }
        }
        #endregion

        #region Account Settings

        protected ICommand _accountSettingsCommand;

        public ICommand AccountSettingsCommand
        {
            get { return _accountSettingsCommand; }
            set { _accountSettingsCommand = value; }
        }
        #endregion

        #region Signout
        /// <summary>
        /// Sign out Command. Implements ICommand
        /// </summary>
        protected ICommand _signOutCommand;
        public ICommand SignOutCommand
        {
            get { return _signOutCommand; }
            set { _signOutCommand = value; }
        }

        /// <summary>
        /// Signs out through QIMWrapper first, then calls the inherited HandleState, so the state
        /// handling sees the signed-out condition.
        /// </summary>
        void OnSignOutCommandExecuted(object parameter)
        {
            QIMWrapper.CallSignOut();
            HandleState();

        }
        #endregion

        #region SyncNow

        protected ICommand _syncNowCommand;
        public ICommand SyncNowCommand
        {
            get { return _syncNowCommand; }
            set { _syncNowCommand = value; }
        }

        /// <summary>
        /// Chooses between two paths. If sync was never set up it starts sync, otherwise it
        /// triggers an immediate sync. Exceptions are only logged, so the UI gets no failure
        /// signal.
        /// </summary>
        public void HandleSyncNowCommand()
        {
            try
            {
                if (!QIMWrapper.IsSyncSetup())
                {
                    QIMWrapper.StartSync();
                }
                else
                {
                    QIMWrapper.CallSyncNow();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleSyncNowCommand: " + ex);
            }
        }
        #endregion

        /// <summary>
        /// Requests a token scoped to the account-management context, then opens the hydrated URL
        /// with the external-browser flag. If the token request fails, SendGetRequestandGetToken
        /// returns an empty string and nothing is launched. If the XML cannot be parsed,
        /// GetTokenResponse returns null, and reading its Token throws into the catch below.
        /// </summary>
        public void HandleManageAccountSettings()
        {
            try
            {
                StringDictionary data = new StringDictionary();
                // StringDictionary stores keys in lowercase, so the query name sent is the
                // lowercased form of this constant.
                data.Add(MyAppsMetadata._AppContext, SessionAppContext.AccountMgmt.ToString());
                string requestString = BuildGetTokenRequest(data);
                string xmlTokenResponse = SendGetRequestandGetToken(requestString);
                if (!string.IsNullOrEmpty(xmlTokenResponse))
                {
                    TokenResponse tokenResponse = GetTokenResponse(xmlTokenResponse);
                    string encodedToken = HttpUtility.UrlEncode(tokenResponse.Token);
                    string mWURLString = BuildHydratedQBCommand(encodedToken, LaunchType.EXTERNAL_BROWSER);
                    ProxyToQb qbProxy = new ProxyToQb();
                    qbProxy.ExecQBCommand(mWURLString);
                }
            }

            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleManageAccountSettings method:" + ex);
            }
        }

        /// <summary>
        /// Follows the same token flow as account settings, but builds an App Center command with
        /// the hydrated URL as its url parameter instead of calling BuildHydratedQBCommand. No
        /// modal or external flags are added.
        /// </summary>
        public void HandleOpenAppCenter()
        {
            try
            {
                //Generate token
                StringDictionary data = new StringDictionary();
                data.Add(MyAppsMetadata._AppContext, SessionAppContext.AppCenter.ToString());
                string requestString = BuildGetTokenRequest(data);
                string xmlTokenResponse = SendGetRequestandGetToken(requestString);
                if (!string.IsNullOrEmpty(xmlTokenResponse))
                {
                    TokenResponse tokenResponse = GetTokenResponse(xmlTokenResponse);
                    //Prepare QB command
                    string encodedToken = HttpUtility.UrlEncode(tokenResponse.Token);
                    // The token was URL-encoded just above, but the combined hydrated URL is
                    // inserted into the command unencoded.
                    string hydratedUrl = hydrateUrl + encodedToken;
                    string qbCmd = "qbw:appstorecmd?src=lnav_in&url=" + hydratedUrl;
                    ProxyToQb proxyToQb = new ProxyToQb();
                    proxyToQb.ExecQBCommand(qbCmd);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleManageAccountSettings method:" + e);
            }
        }
        #endregion

        #region Model

        #region Subscribed Apps

        private ObservableCollection<ApplicationInfo> _subscribedApps;
        /// <summary>
        /// BuildUI replaces this collection rather than editing it, so bindings pick up each new
        /// list through the change notification.
        /// </summary>
        public ObservableCollection<ApplicationInfo> SubscribedApps
        {
            get { return _subscribedApps; }
            set
            {
                if (_subscribedApps != value)
                {
                    _subscribedApps = value;
                    NotifyPropertyChanged("SubscribedApps");
                }
            }
        }
        #endregion

        #region recommended apps
        private ObservableCollection<ApplicationInfo> _recoApps;
        public ObservableCollection<ApplicationInfo> RecoApps
        {
            get { return _recoApps; }
            set
            {
                if (_recoApps != value)
                {
                    _recoApps = value;
                    NotifyPropertyChanged("RecoApps");
                }
            }
        }


        #endregion

        // Number of subscribed apps
        private int _subscribedAppCount = 0;
        public int SubscribedAppCount
        {
            get
            {
                return this._subscribedAppCount;
            }
            set
            {
                if (value != this._subscribedAppCount)
                {
                    this._subscribedAppCount = value;
                    NotifyPropertyChanged("SubscribedAppCount");
                }
            }
        }

        // Number of potentially relevant recommended apps
        private int _recommendedAppCount = 0;
        public int RecommendedAppCount
        {
            get
            {
                return this._recommendedAppCount;
            }
            set
            {
                if (value != this._recommendedAppCount)
                {
                    this._recommendedAppCount = value;
                    NotifyPropertyChanged("RecommendedAppCount");
                }
            }
        }
        #endregion

        #region Communication
        /// <summary>
        /// Prepare command to be sent to IAM2 module
        /// </summary>
        public virtual string PrepareRequest()
        {
            string data = string.Empty;
            try
            {
                // dashboardRequest is not declared in this class. It comes from the base type, and
                // whatever it holds at call time is serialized.
                data = GetDashboardRequest(dashboardRequest);
                TraceMessage.Debug("GetApps request XML\n" + data);
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in PrepareRequest Method:" + e);
            }
            // On failure this is the empty string, because GetDashboardRequest and GetXmlPacket
            // also return empty on errors.
            return data;
        }

        /// <summary>
        /// Builds UI layer from response
        /// </summary>
        /// <param name="xmlDashboardResponse">XML response containing the apps</param>
        public void BuildUI(string xmlDashboardResponse)
        {
            try
            {
                TraceMessage.Debug("The responseXML for GetApps from IPP:\n" + xmlDashboardResponse);
                // Returns null if the XML cannot be deserialized. In that case neither branch
                // below runs and the current lists stay as they were.
                DashboardResponse responseXML = GetDashboardResponse(xmlDashboardResponse);

                if (responseXML != null)
                {
                    // An error code of zero means success and replaces both lists. Any other code
                    // switches the context to the sign-out state.
                    if (responseXML.ErrorCode == 0)
                    {
                        // If RecommendedApplications is null, ToList throws. The catch logs it and
                        // leaves the remaining properties untouched.
                        List<ApplicationInfo> reco = responseXML.RecommendedApplications.ToList<ApplicationInfo>();
                        RecoApps = new ObservableCollection<ApplicationInfo>(reco);
                        if (RecoApps != null)
                        {
                            RecommendedAppCount = RecoApps.Count;
                        }

                        List<ApplicationInfo> subscApps = responseXML.SubscribedAndKickStarterApplications.ToList<ApplicationInfo>();
                        SubscribedApps = new ObservableCollection<ApplicationInfo>(subscApps);
                        if (SubscribedApps != null)
                        {
                            SubscribedAppCount = SubscribedApps.Count;
                        }
                        // The repository receives the same collection instance that is bound here,
                        // not a copy. The dirty flag is then set so its consumers know the
                        // purchased list changed.
                        AppRepository.PurchasedApps = this.SubscribedApps;
                        AppRepository._dirty = true;
                    }
                    else
                    {
                        // Replacing stateContext.State hands control to a new state object. This
                        // instance keeps its lists but is no longer the context's current state.
                        this.stateContext.State = LoginStateFactory.GetInstance(this.stateContext, IAMLoginState.SIGNOUT);
                        TraceMessage.Info("Error code is non zero in BuildUI method. response.errorcode = " + responseXML.ErrorCode);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in BuildUI method:" + e);
            }
        }

        /// <summary>
        /// Get URL String to retrieve user token
        /// </summary>
        /// <param name="data">Name Value pair containing data related to the launch type</param>
        /// <returns>URL String</returns>
        public string BuildGetTokenRequest(StringDictionary data)
        {
            StringBuilder tokenRequestBuilder = new StringBuilder();
            tokenRequestBuilder.Append(tokenUrl);
            // Without this check an empty dictionary would leave a trailing "?" on the URL.
            if (data.Count > 0)
            {
                tokenRequestBuilder.Append("?");
                int index = 0;

                foreach (string key in data.Keys)
                {
                    if (index > 0)
                        tokenRequestBuilder.Append("&");
                    tokenRequestBuilder.AppendFormat("{0}={1}", key, HttpUtility.UrlEncode(data[key]));
                    index++;
                }
            }

            return tokenRequestBuilder.ToString();
        }

        /// <summary>
        /// Sends GET request with Oauth Signing and gets the Token response.
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>Token response</returns>
        public string SendGetRequestandGetToken(string url)
        {
            string tokenResponse = string.Empty;
            try
            {
                Dictionary<string, string> additionalHeaders = new Dictionary<string, string>();
                additionalHeaders.Add(MyAppsMetadata._xoauth_opaque_token, QIMWrapper.GetOpaqueToken());
                // licenseNumber is not declared here and comes from the base type.
                additionalHeaders.Add(MyAppsMetadata._xoauth_license_number, licenseNumber);

                OAuthWebRequestProcessor processor = new OAuthWebRequestProcessor(QIMWrapper.GetOauthToken());
                tokenResponse = processor.SendWebRequest(url, "GET", string.Empty, additionalHeaders);
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in SendGetRequestandGetToken method:" + e);
            }
            return tokenResponse;
        }

        /// <summary>
        /// Sends GET request with Opaque Token authentication and gets the response.
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>Response</returns>
        public string SendGetRequestandGetTokenOpaque(string url)
        {
            string tokenResponse = string.Empty;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                webRequest.Method = "GET";
                webRequest.ContentType = "text/xml";
                webRequest.Headers.Add(MyAppsMetadata._xoauth_opaque_token, QIMWrapper.GetOpaqueToken());
                webRequest.Headers.Add(MyAppsMetadata._xoauth_license_number, licenseNumber);

                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        tokenResponse = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in SendGetRequestandGetTokenOpaque method:" + e);
            }
            return tokenResponse;
        }

        /// <summary>
        /// Builds QB Hydrated command with token
        /// </summary>
        /// <param name="token">Unique user token retrieved</param>
        /// <returns>QB browser cmd</returns>
        public string BuildHydratedQBCommand(string token, LaunchType launchType)
        {
            string hydratedUrl = hydrateUrl + token;
            StringBuilder qbCommand = new StringBuilder();
            qbCommand.Append("qbw:browser?url=");
            // The hydrated URL is appended as-is. Any "&" it contains becomes a parameter of the
            // outer command.
            qbCommand.Append(hydratedUrl);

            //Modal should always be Y
            qbCommand.Append("&modal=y");

            if (launchType == LaunchType.EXTERNAL_BROWSER)
                qbCommand.Append("&external=Y");

            return qbCommand.ToString();
        }
        #endregion

        #region Launch Apps

        protected ICommand _openMyAppCommand;
        public ICommand OpenMyAppCommand
        {
            get { return _openMyAppCommand; }
            set { _openMyAppCommand = value; }
        }

        protected ICommand _openRecoAppCommand;
        public ICommand OpenRecoAppCommand
        {
            get { return _openRecoAppCommand; }
            set { _openRecoAppCommand = value; }
        }

        /// <summary>
        /// Launches an app whose stored command string is run directly instead of going through a
        /// token. The command is taken from the app's COMMAND property. A realm id is added only if
        /// absent, appContext is added or overwritten, and the app id is appended last. If the app
        /// has no non-empty COMMAND, nothing is executed.
        /// </summary>
        public void HandleQBCommandCase(ApplicationInfo appInfo, SessionAppContext appContext)
        {
            try
            {
                ProxyToQb qbProxy = new ProxyToQb();
                string command = string.Empty;
                Property[] properties = appInfo.ApplicationProperties;
                // The first property whose name matches "COMMAND" exactly, case-sensitively, wins.
                // A null properties array throws, and the catch below logs it.
                foreach (Property property in properties)
                {
                    if (property.Name.Equals("COMMAND"))
                    {
                        command = property.Value;
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(command))
                {
                    TraceMessage.Info("Original command: " + command);
                    string realmid = QIMWrapper.GetRealmId();
                    if (!string.IsNullOrEmpty(realmid))
                    {
                        // AddOnly keeps any RealmId already present in the stored command and only
                        // fills a missing or empty one.
                        command = this.AddOrReplaceParam(command, "RealmId", realmid, ReplaceParamOption.AddOnly);
                    }
                    command = this.AddOrReplaceParam(command, "appContext", appContext.ToString(), ReplaceParamOption.AddOrReplace);
                    if (!string.IsNullOrEmpty(appInfo.AppId))
                    {
                        // Appended with plain formatting and no encoding or duplicate check. An
                        // appId already in the command stays alongside this one.
                        command = string.Format("{0}&appId={1}", command, appInfo.AppId);
                    }
                    TraceMessage.Info("Modified command: " + command);
                    qbProxy.ExecQBCommand(command);

                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleQBCommmandCase" + e);
            }
        }

        /// <summary>
        /// AddOnly sets the parameter only when it is missing or empty. AddOrReplace also
        /// overwrites an existing different value.
        /// </summary>
        private enum ReplaceParamOption
        {
            AddOnly = 0,
            AddOrReplace
        };

        /// <summary>
        /// Splits the command at the first "?", parses the query into a NameValueCollection,
        /// changes the one parameter and rebuilds the string only if something changed. Example:
        /// "open?a=1" with RealmId=42 under AddOnly gives "open?a=1&amp;RealmId=42". A command with
        /// no "?" becomes "cmd?RealmId=42". Rebuilt values are the decoded forms from
        /// ParseQueryString and are not re-encoded.
        /// </summary>
        private string AddOrReplaceParam(string command, string param, string value, ReplaceParamOption paramOption)
        {
            bool isModified = false;
            string rootCommand = command;
            NameValueCollection nameValue = new NameValueCollection();
            int questionMarkPos = command.IndexOf('?');
            TraceMessage.Debug("'?' position: " + questionMarkPos);

            if (questionMarkPos > -1)
            {
                rootCommand = command.Substring(0, questionMarkPos);
                string queryStr = command.Substring(questionMarkPos + 1, command.Length - questionMarkPos - 1);
                nameValue = HttpUtility.ParseQueryString(queryStr);
            }
            TraceMessage.Debug("Root command: " + command);
            TraceMessage.Debug("Num params: " + nameValue.Count);

            // Get returns null for a missing name. An existing parameter with an empty value is
            // treated the same, so it is filled even under AddOnly.
            string origValue = nameValue.Get(param);
            TraceMessage.Debug("Orig value for param: " + param + ": " + origValue);
            TraceMessage.Debug("New value for param: " + param + ": " + value);

            if (string.IsNullOrEmpty(origValue))
            {
                nameValue[param] = value;
                isModified = true;
            }
            else if (paramOption == ReplaceParamOption.AddOrReplace && origValue != value)
            {
                nameValue[param] = value;
                isModified = true;
            }

            // When nothing changed, the original string is returned untouched, keeping its
            // original encoding and parameter order.
            if (isModified)
            {
                StringBuilder paramsBuilder = new StringBuilder(rootCommand);
                paramsBuilder.Append("?");
                for (int i = 0; i < nameValue.Count; i++)
                {
                    if (i > 0)
                        paramsBuilder.Append("&");
                    paramsBuilder.AppendFormat("{0}={1}", nameValue.GetKey(i), nameValue[i]);
                }
                command = paramsBuilder.ToString();
            }

            return command;
        }

        /// <summary>
        /// Always includes the app context. It adds the master app id and app id only when
        /// non-empty and appInfo is not null, and the realm id only when QIMWrapper reports one. On
        /// an exception it returns whatever entries were added before the failure.
        /// </summary>
        public StringDictionary GetDictionaryForAppContext(ApplicationInfo appInfo, SessionAppContext appContext)
        {
            StringDictionary dictionary = new StringDictionary();
            try
            {
                dictionary.Add(MyAppsMetadata._AppContext, appContext.ToString());
                if (appInfo != null)
                {
                    if (!string.IsNullOrEmpty(appInfo.MasterAppId))
                    {
                        dictionary.Add(MyAppsMetadata._MasterAppId, appInfo.MasterAppId);
                    }
                    if (!string.IsNullOrEmpty(appInfo.AppId))
                    {
                        dictionary.Add(MyAppsMetadata._AppId, appInfo.AppId);
                    }
                }
                string realmId = QIMWrapper.GetRealmId();
                if (!string.IsNullOrEmpty(realmId))
                {
                    dictionary.Add(MyAppsMetadata._RealmId, realmId);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in GetDictionaryForAppContext" + e);
            }
            return dictionary;
        }

        /// <summary>
        /// Chooses the launch path from appInfo.UrlLaunchType. QBCMD apps run their stored command.
        /// Every other type fetches a token scoped to the app and opens the hydrated URL, marked
        /// external only for EXTERNAL_BROWSER. A null appInfo throws on the first check and is only
        /// logged.
        /// </summary>
        public void LaunchAppsForAppContext(ApplicationInfo appInfo, SessionAppContext appContext)
        {
            try
            {
                if (appInfo.UrlLaunchType == LaunchType.QBCMD)
                {
                    this.HandleQBCommandCase(appInfo, appContext);
                }
                else
                {
                    ProxyToQb qbProxy = new ProxyToQb();
                    string requestString = this.BuildGetTokenRequest(this.GetDictionaryForAppContext(appInfo, appContext));
                    string xmlTokenResponse = SendGetRequestandGetToken(requestString);
                    if (!string.IsNullOrEmpty(xmlTokenResponse))
                    {
                        TokenResponse tokenResponse = GetTokenResponse(xmlTokenResponse);
                        string encodedToken = HttpUtility.UrlEncode(tokenResponse.Token);
                        string mWURLString = BuildHydratedQBCommand(encodedToken, appInfo.UrlLaunchType);
                        qbProxy.ExecQBCommand(mWURLString);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in LaunchAppsForAppContext:" + e);
            }
        }

        /// <summary>
        /// Use this function to track cancel actions. Cannot send proper response. So need make sure everything is tracked on server side in some way.
        /// </summary>
        /// <param name="appContext"></param>
        /// <param name="masterAppId"></param>
        public void TrackServerSide(string appContext, string masterAppId)
        {
            try
            {
                StringBuilder data = new StringBuilder();
                data.Append(" {\"pn\":\"");
                data.Append(appContext);
                data.Append("\",\"et\":\"");
                data.Append("Cancel");
                data.Append("\",");
                data.Append("\"custom\":[{\"quickbooks\":\"true\"},{OpaqueToken:\"");
                data.Append(QIMWrapper.GetOpaqueToken());
                data.Append("\"},{license:\"");
                data.Append(QIMWrapper.GetLicenseNumber());
                data.Append("\"},{");//Add masterappid
                data.Append("masterAppId:\"");
                data.Append(masterAppId);
                data.Append("\"},{");//Add RealmId
                data.Append("realmId:\"");
                data.Append(QIMWrapper.GetRealmId());
                data.Append("\"},{");//Add active product flavor
                data.Append("Flavor:\"");
                data.Append(QIMWrapper.GetActiveSku());
                data.Append("\"},{");//Add Major version
                data.Append("Version:\"");
                data.Append(QIMWrapper.GetQBMajorVersion());
                data.Append("\"}");
                data.Append("]");

                string webRequestURL = serverTrackUrl;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(webRequestURL);

                webRequest.Method = "POST";
                webRequest.ContentType = "text/json";

                // The request stream must be written and closed, which the nested using blocks do,
                // before GetResponse is called. Otherwise the request is never completed.
                using (Stream streamWriter = webRequest.GetRequestStream())
                {
                    using (StreamWriter swStreamWriter = new StreamWriter(streamWriter))
                    {
                        //You do not need to encode it again
                        swStreamWriter.Write(data.ToString());
                    }
                }

                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        string serverResponse = streamReader.ReadToEnd();
                        TraceMessage.Debug("Response of Tracking server side:" + serverResponse);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in TrackServerSide method:" + e);
            }

        }

        #endregion

        #region Helper Functions

        #region XML Parse

        /// <summary>
        /// Formats the request into XML
        /// </summary>
        /// <param name="request">DashboardRequest containing appId and productVersion of the application</param>
        /// <returns>XML text formatted request to send to the module</returns>
        public string GetDashboardRequest(DashboardRequest request)
        {
            string dataString = string.Empty;

            try
            {
                dataString = this.GetXmlPacket(request, typeof(DashboardRequest));
            }
            catch (Exception e)
            {
                TraceMessage.Info("Exception in GetDashboardRequest Method:" + e);
            }

            return dataString;
        }
        /// <summary>
        /// Parse the response XML into a DashboardResponse object
        /// </summary>
        /// <param name="xmlDashboardResponse">XML response from IPP containing all the apps as per rules</param>
        public DashboardResponse GetDashboardResponse(string xmlDashboardResponse)
        {
            DashboardResponse dashboardResponse = null;
            try
            {
                dashboardResponse = XmlParser.GetXmlDeserializedObject<DashboardResponse>(xmlDashboardResponse);
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in parsing Dashboard response from IPP" + e);
            }
            return dashboardResponse;
        }

        /// <summary>
        /// Parse the response XML into a TokenResponse object
        /// </summary>
        /// <param name="xmlTokenResponse">XML response from IPP containing token to use with hydrated URL</param>
        public TokenResponse GetTokenResponse(string xmlTokenResponse)
        {
            TokenResponse tokenResponse = null;
            try
            {
                tokenResponse = XmlParser.GetXmlDeserializedObject<TokenResponse>(xmlTokenResponse);
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in parsing Token response from IPP" + e);
            }
            return tokenResponse;
        }

        /// <summary>
        /// Serializes the object into a string writer created with UTF-8, then returns the writer's
        /// text. If serialization throws, the result stays empty rather than partial, because it is
        /// assigned only after Serialize succeeds.
        /// </summary>
        public string GetXmlPacket(object data, Type objectType)
        {
            XmlParser parser = new XmlParser(objectType, null);
            string result = string.Empty;
            try
            {
                using (StringWriterWithEncoding sw = new StringWriterWithEncoding(Encoding.UTF8))
                {
                    XmlTextWriter xmlWriter = new XmlTextWriter(sw);
                    parser.Serialize(xmlWriter, data);
                    result = sw.ToString();
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in GetXmlPacket function:" + e);
            }

            return result;
        }
        #endregion
        #endregion
    }
}
