/*
 * Handles an incoming IPP command while the user is signed in, using the command data's context to
 * decide whether an app card is shown before sign-in steps and which launch path runs afterwards.
 * ExecuteCommand first sends tracking events. It then sends purchase and activation contexts
 * through connectivity, server and realm id checks, and sends the other listed contexts straight
 * to the launch step. Both launch paths add the app context, app id and realm id to the same
 * command data. They then either run the command data's own command, or fetch a token over OAuth,
 * URL-encode it and hand a browser command to ProxyToQb. App lookups read SubscribedApps from the
 * current login state cast to SignInState, and most methods trace exceptions instead of throwing
 * them.
 */
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.Utils;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using SetUp.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace LeftNavigationPane.MyApplications.ViewModel 
{
    /// <summary>
    /// Relies on members inherited through SignInState, such as tokenUrl, hydrateUrl,
    /// licenseNumber, IsAppLaunchAgree and the offline and server-down dialogs.
    /// </summary>
    public class IPPAuthGrantedState : SignInState,IIPPAppBaseState
    {
        /// <summary>
        /// The command being handled; AddParam calls in the launch paths add to this same object,
        /// so its parameters build up over one command.
        /// </summary>
        protected IPPCommandData m_commandData;

        public IPPAuthGrantedState(ILoginStateContext context, IPPCommandData data)
            : base(context)
        {
            m_commandData = data;
        }


        /// <summary>
        /// Only purchase and activation contexts get an app card; every other context returns false
        /// without any dialog or request.
        /// </summary>
        public bool ExecutePreSignInCommand()
        {
            switch(m_commandData.m_context)
            {  
                case Context.AppPurchase:
                case Context.AppActivation:
                    return LaunchAppCard();
                default:
                    return false;
            }
        }

        public void ExecuteCommand()
        {
            // Tracking runs before routing, so an event is logged even when a later dialog is
            // declined or the launch fails.
            LogCommand();
            
            switch(m_commandData.m_context)
            {

                case Context.AppPurchase:
                case Context.AppActivation:
                    HandleAppCommand();
                    break;
            
                case Context.AppLaunch:
                case Context.AppCenter:
                case Context.AccountMgmt:
                case Context.UserDefined:
                    HandleGenericCommand();
                    break;
            
                // Contexts not listed above are ignored.
                default:
                    break;
            }

            return;
        }

        

        /// <summary>
        /// Each gate passes either when its check succeeds or when its dialog returns true, so the
        /// dialogs appear only when offline or when the server is down. A matching app that already
        /// has a realm id returns true at once with no card. With no realm id and a non-empty app
        /// URL, the card is shown and IsAppLaunchAgree is returned. Every other path, including an
        /// exception, ends in false.
        /// </summary>
        public bool LaunchAppCard()
        {
            //Proceed questions
            try
            {
                if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
                {
                     if(QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                    {
                        // True also when no subscribed app matches the command's master app id, so
                        // unknown apps go through the card path.
                        if (HasNoRealmId())
                        {
                            string url = m_commandData.m_strAppUrl;
                            string action = m_commandData.m_strAction;
                            if (!string.IsNullOrEmpty(url))
                            {
                                RecoAppActivationUrl = url;
                                RecoAppButtonName = action;
                                LaunchWPFWindow();
                                // A decline is reported with the command's context name and master
                                // app id before IsAppLaunchAgree is returned.
                                if(!IsAppLaunchAgree)
                                {
                                    TrackServerSide(m_commandData.m_contextName, m_commandData.GetStringValue("MasterAppId"));
                                }
                                return IsAppLaunchAgree;
                            }
                        
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
           }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in LaunchAppCard: " + ex);
            }
            return false;
        }
            
            
        /// <summary>
        /// Same gates as LaunchAppCard, but this method launches instead of asking. With no realm
        /// id and a non-empty URL, it starts sync if it is not set up, launches, and sets the next
        /// refresh time. With a realm id it launches directly. With no realm id and an empty URL,
        /// nothing happens.
        /// </summary>
        public void HandleAppCommand()
        {
            try
            {
                if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
                {
                    if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                    {
                        if (HasNoRealmId())
                        {
                            string url = m_commandData.m_strAppUrl;
                            if (!string.IsNullOrEmpty(url))
                            {

                                    if (QIMWrapper.IsIPPUp() || ShowOfflineDialog())
                                    {
                                        if (!QIMWrapper.IsSyncSetup())
                                        {
                                            QIMWrapper.StartSync();
                                        }
                                        LaunchAppsForAppContext();
                                        SetNextRefreshTime();
                                    }

                            }
                        }
                        else
                        {
                            LaunchAppsForAppContext();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Error in HandleAppCommand: " + ex);
            }
            return;

        }


        /// <summary>
        /// Used for AppLaunch, AppCenter, AccountMgmt and UserDefined, which skip the connectivity
        /// and realm id checks. The QBCMD launch type runs the command data's own command. Any
        /// other launch type asks tokenUrl for a token and opens the hydrate URL with it. An empty
        /// token response executes nothing.
        /// </summary>
        private void HandleGenericCommand()
        {
            
            try
            {
                if (m_commandData.m_urlLaunchType == LaunchType.QBCMD)
                {
                    HandleQBCommandCase();
                }
                else
                {
                    // Parameters are added before GetTokenRequest is called on the same command
                    // data.
                    m_commandData.AddParam(MyAppsMetadata._AppContext, m_commandData.m_contextName);
                    AddAppIdAndRealmIdIfAvailable();

                    string tokenReq = m_commandData.GetTokenRequest(tokenUrl);
                    string tokenResp = SendGetRequest(tokenReq);
                    if (!string.IsNullOrEmpty(tokenResp))
                    {
                        TokenResponse resp = GetTokenResponse(tokenResp);
                        // The token is encoded because BuildQBCommand appends it to hydrateUrl
                        // inside the url= part of the command string.
                        string token = HttpUtility.UrlEncode(resp.Token);

                        string command = BuildQBCommand(token, m_commandData.m_urlLaunchType);
                        ProxyToQb qbProxy = new ProxyToQb();

                        qbProxy.ExecQBCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleAppPurchase: " + e);
            }
            return;
        }


        /// <summary>
        /// This Method performs all the actions associated with \
        /// the App Lauch via a Subscribe/Activiate.app context where we know. the app context .
        /// </summary>

        private void LaunchAppsForAppContext()
        {
            // The body matches HandleGenericCommand; this copy is reached from HandleAppCommand
            // once the connectivity and realm id checks have passed.
            try
            {
                if (m_commandData.m_urlLaunchType == LaunchType.QBCMD)
                {
                    HandleQBCommandCase();
                }
                else
                {
                    m_commandData.AddParam(MyAppsMetadata._AppContext, m_commandData.m_contextName);
                    AddAppIdAndRealmIdIfAvailable();

                    string tokenReq = m_commandData.GetTokenRequest(tokenUrl);
                    string tokenResp = SendGetRequest(tokenReq);
                    if (!string.IsNullOrEmpty(tokenResp))
                    {
                        TokenResponse resp = GetTokenResponse(tokenResp);
                        string token = HttpUtility.UrlEncode(resp.Token);

                        string command = BuildQBCommand(token, m_commandData.m_urlLaunchType);
                        ProxyToQb qbProxy = new ProxyToQb();

                        qbProxy.ExecQBCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in LaunchAppsForAppContext:" + e);
            }
            return;
        }

        /// <summary>
        /// Casting the current state to SignInState throws when the login state is of another type;
        /// callers catch that. SingleOrDefault returns null when no app matches and throws when two
        /// subscribed apps share the master app id. Null is also returned when the master app id is
        /// empty or SubscribedApps is null.
        /// </summary>
        private ApplicationInfo GetAppInfoForIPPCommand()
        {
            var state = (SignInState)LoginStateFactory.GetCurrentContext().State;
            string masterAppId = m_commandData.GetStringValue(MyAppsMetadata._MasterAppId);

            if (!string.IsNullOrEmpty(masterAppId) && state.SubscribedApps != null)
            {
                return state.SubscribedApps.Where(x => x.MasterAppId == masterAppId).SingleOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Returns false only when a matching app has a non-empty realm id. A missing app, an empty
        /// realm id or a lookup exception all give true. Subclasses may override this.
        /// </summary>
        protected virtual bool HasNoRealmId()
        {
            try
            {
                ApplicationInfo appInfo = GetAppInfoForIPPCommand();
                if (appInfo != null)
                {
                    return string.IsNullOrEmpty(appInfo.RealmId);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Warning("Error while reading RealmId in StrongHintState::HasNoRealmId" + e);
            }
            return true;
        }


        //Log event if necessary
        private void LogCommand()
        {        
            // Only AppActivation, AppPurchase and AccountMgmt do anything here. A tracking failure
            // is traced at Info level and does not stop ExecuteCommand.
            switch(m_commandData.m_context)
            {

                // The event is built only when the command's master app id matches a subscribed
                // app.
                case Context.AppActivation:
                    //Track event: Reco App card Button click
                    try
                    {
                        ApplicationInfo appInfo = GetAppInfoForIPPCommand();
                        if (appInfo != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("ippappaccess Event=RecoAppClicked State=SignIn MasterAppId=");
                            sb.Append(appInfo.MasterAppId);
                            sb.Append(" AppTitle=");
                            sb.Append(appInfo.AppName);
                            m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        TraceMessage.Info("Error while tracking AppActivation" + e);
                    }
                    break;

                case Context.AppPurchase:
                    //Track event: My Apps Button click
                    try
                    {
                        ApplicationInfo appInfo = GetAppInfoForIPPCommand();
                        if (appInfo != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("ippappaccess Event=SubscribedAppClicked State=SignIn MasterAppId=");
                            sb.Append(appInfo.MasterAppId);
                            sb.Append(" AppTitle=");
                            sb.Append(appInfo.AppName);
                            sb.Append(" AppId=");
                            sb.Append(appInfo.AppId);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceMessage.Info("Error while tracking AppPurchase" + e);
                    }
                    break;

                case Context.AccountMgmt:
                    try
                    {
                        //Track event: Profile >> Account Settings while state = SIGNIN
                        string logEvent = "ippappaccess Event=ManageAccountSettings Source=AccountProfileButton State=SignIn";
                        StringBuilder sb = new StringBuilder();
                        sb.Append(logEvent);
                        m_ProxyToQB.TrackLeftNavWPFStringEvents(sb.ToString());
                    }
                    catch (Exception e)
                    {
                        TraceMessage.Info("Error while tracking AccountMgmt" + e);
                    }
                    break;

                case Context.AppLaunch:
                case Context.AppCenter:
                case Context.UserDefined:
                default:
                    return;
            }
        }

        
        /// <summary>
        /// Given hydrateUrl H and token T, this returns
        /// qbw:browser?url=HT&amp;browserSize=fullClient&amp;HideURL=y&amp;unique=y. For
        /// EXTERNAL_BROWSER, &amp;external=Y is appended as well. H and T are inserted as they are,
        /// so T must already be URL-encoded.
        /// </summary>
        public string BuildQBCommand(string token, LaunchType launchType)
        {
            string url = hydrateUrl + token;
            StringBuilder sb = new StringBuilder();
            sb.Append("qbw:browser?url=");
            sb.Append(url);
            sb.Append("&browserSize=fullClient");
            //unique flag to have each account have profile of its own.!
            sb.Append("&HideURL=y");
            sb.Append("&unique=y");

            if (launchType == LaunchType.EXTERNAL_BROWSER)
            {
                sb.Append("&external=Y");
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// No token is fetched here. GetTokenRequest is applied to the command data's own m_QBCmd,
        /// and the result is executed directly when it is not empty.
        /// </summary>
        private void HandleQBCommandCase()
        {
            try
            {
                m_commandData.AddParam(MyAppsMetadata._AppContext, m_commandData.m_contextName);
                AddAppIdAndRealmIdIfAvailable();

                string command = m_commandData.GetTokenRequest(m_commandData.m_QBCmd);
                if (!string.IsNullOrEmpty(command))
                {
                    ProxyToQb qbProxy = new ProxyToQb();

                    qbProxy.ExecQBCommand(command);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleQBCommmandCase" + e);
            }

            return;
        }

        /// <summary>
        /// Sends a GET signed with the OAuth token from QIMWrapper, with the opaque token and
        /// license number as extra authorization header parameters. Any exception is traced and an
        /// empty string returned, which callers treat as having no token.
        /// </summary>
        protected string SendGetRequest(string requestUrl)
        {
            string tokenResponse = string.Empty;
             try
             {
                var parametersForAuthorizationHeader = new Dictionary<string, string>();
                parametersForAuthorizationHeader.Add(MyAppsMetadata._xoauth_opaque_token, QIMWrapper.GetOpaqueToken());
                parametersForAuthorizationHeader.Add(MyAppsMetadata._xoauth_license_number, licenseNumber);
                
                OAuthWebRequestProcessor requestProcessor = new OAuthWebRequestProcessor(QIMWrapper.GetOauthToken());
                tokenResponse = requestProcessor.SendWebRequest(requestUrl, "GET", string.Empty, parametersForAuthorizationHeader);
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Exception in SendGetRequest method:" + ex);
            }
            return tokenResponse;
        }

        /// <summary>
        /// When a subscribed app matches the master app id, its AppId and RealmId are added and the
        /// method returns. Otherwise only the realm id from QIMWrapper is added. If anything
        /// throws, the warning is traced and the command data keeps whatever was already added.
        /// </summary>
        protected void AddAppIdAndRealmIdIfAvailable()
        {
            try
            {
                var currentState= LoginStateFactory.GetCurrentContext().State;
                var state = (SignInState)currentState;
                string masterAppId = m_commandData.GetStringValue(MyAppsMetadata._MasterAppId);

                if (!string.IsNullOrEmpty(masterAppId) && state.SubscribedApps != null)
                {
                    var app = state.SubscribedApps.Where(x => x.MasterAppId == masterAppId).SingleOrDefault();
                    if (app != null)
                    {
                        m_commandData.AddParam(MyAppsMetadata._AppId, app.AppId);
                        m_commandData.AddParam(MyAppsMetadata._RealmId, app.RealmId);
                        return;
                    }
                }
                m_commandData.AddParam(MyAppsMetadata._RealmId, QIMWrapper.GetRealmId());
            }
            catch (Exception e)
            {
                TraceMessage.Warning("Error while reading AppID in SignInState::AddAppIdAndRealmIdIfAvailable" + e);
            }
        }

    }
}
