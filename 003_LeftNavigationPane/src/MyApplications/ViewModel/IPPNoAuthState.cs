/*
 * Carries out an app-related command described by an IPPCommandData, as a login state that
 * inherits its dialogs and bindable properties from LoginState. Before sign-in, purchase and
 * activation contexts go to LaunchAppCard, which checks connectivity and server status, fills the
 * recommended-app properties and shows a modal window whose agreement flag becomes the result.
 * After sign-in, ExecuteCommand sends launch, App Center, account and user-defined contexts to
 * HandleGenericCommand, which turns the command data into a token request and hands a command
 * string to ProxyToQb. Failures in these paths are logged and not rethrown.
 */
using System;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using System.Text;
using LeftNavigationPane.Utils;
using LeftNavigationPane.MyApplications.Model;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class IPPNoAuthState : LoginState, IIPPAppBaseState
    {
        /// <summary>
        /// Set in the constructor and read by the command methods for the context, URLs, action and
        /// launch type.
        /// </summary>
        protected IPPCommandData m_commandData;

        public IPPNoAuthState(ILoginStateContext context, IPPCommandData data)
            : base(context)
        {
            m_commandData = data;
        }

        public bool ExecutePreSignInCommand()
        {
            switch (m_commandData.m_context)
            {
                case Context.AppPurchase:
                case Context.AppActivation:
                    return LaunchAppCard();
                case Context.AppLaunch:
                case Context.UserDefined:
                case Context.AccountMgmt:
               // Contexts not listed, such as AppCenter, also return false, so no launch happens
               // before sign-in.
               default:
                    return false;
            }
        }

        public void ExecuteCommand()
        {
            // AppPurchase and AppActivation have no case here, so after sign-in they do nothing;
            // only ExecutePreSignInCommand handles them.
            switch (m_commandData.m_context)
            {
                case Context.AppLaunch:
                case Context.AppCenter:
                case Context.AccountMgmt:
                case Context.UserDefined:
                    HandleGenericCommand();
                    break;
            }
        }

        public bool LaunchAppCard()
        {
            bool bRetVal = false;
            try
            {
                // Each check short-circuits, so a dialog appears only when its check fails; the
                // offline dialog returns true once the user retries and the state is no longer
                // OFFLINE.
                if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
                {
                    // ShowServerDownDialog always returns false, so a down server ends the launch
                    // after the message.
                    if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                    {
                        if (!string.IsNullOrEmpty(m_commandData.m_strAppUrl))
                        {
                            string appActivationUrl = m_commandData.m_strAppUrl;
                            string appActivationButtonName = m_commandData.m_strAction;
                            
                            RecoAppActivationUrl = appActivationUrl;
                            RecoAppButtonName = appActivationButtonName;

                            LaunchWPFWindow();
                            // ShowDialog has returned by now, so this reads whatever the window
                            // left in IsAppLaunchAgree.
                            bRetVal = IsAppLaunchAgree;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in LaunchAppCard: " + e);
            }
            return bRetVal;
        }

        private void HandleGenericCommand()
        {
            try
            {
                //This is the case when we execute QBCommand
                if (m_commandData.m_urlLaunchType == LaunchType.QBCMD)
                {
                    HandleQBCommandCase();
                }
                else
                {
                    string strRetVal = m_commandData.GetTokenRequest(m_commandData.m_strAppUrl);
                    // Encodes each ampersand so the whole token request stays one value of the
                    // url= parameter built below; for example a=1&b=2 becomes a=1%26b=2.
                    string tokenRequest = strRetVal.Replace("&", "%26");
                    if (!string.IsNullOrEmpty(tokenRequest))
                    {
                        string QBCommand = BuildQBCommand(tokenRequest, m_commandData.m_urlLaunchType);
                        ProxyToQb proxy = new ProxyToQb();
                        proxy.ExecQBCommand(QBCommand);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleAppPurchase: " + e);
            }

        }

        /// <summary>
        /// Wraps the request in a browser command with fixed options; for EXTERNAL_BROWSER it ends
        /// with &amp;external=Y, otherwise it ends at the offline page path.
        /// </summary>
        private string BuildQBCommand(string requestUrl, LaunchType launchType)
        {
            StringBuilder htmlString = new StringBuilder();
            htmlString.Append("qbw:browser?url=");
            htmlString.Append(requestUrl);
            htmlString.Append("&browserSize=fullClient");
            htmlString.Append("&HideURL=y");
            htmlString.Append("&unique=y");
            htmlString.Append("&relativeURL=y");
            htmlString.Append("&localAlternateURL=components/AppCenter/AppCenterOffline.htm");
            if (launchType == LaunchType.EXTERNAL_BROWSER)
            {
                htmlString.Append("&external=Y");
            }
            return htmlString.ToString();
        }

        private void HandleQBCommandCase()
        {
            try
            {
                // Unlike the generic path, the token request is run as the command itself, with no
                // ampersand encoding and no browser wrapper.
                string QBCommand = m_commandData.GetTokenRequest(m_commandData.m_QBCmd);
                if (!string.IsNullOrEmpty(QBCommand))
                {
                    ProxyToQb proxy = new ProxyToQb();
                    proxy.ExecQBCommand(QBCommand);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Error("Error in HandleQBCommmandCase" + e);
            }
        }
    }
}
