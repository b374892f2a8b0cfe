/*
 * Login state for IAMLoginState.SIGNOUT. SignInCommand logs a tracking event and passes the
 * connection and server checks, either of which the user can override through its dialog. It then
 * calls QIMWrapper.CallSignIn, and only on success loads the IPP credentials and re-evaluates the
 * state. AppCenterCommand and the App Center shortcut use the same signed-out command string.
 */
using ManagedCommon.Commands;
using ManagedCommon.Utils;
using System;
using System.Text;
using System.Windows.Input;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.QBShortCuts.Model;
using LeftNavigationPane.Utils;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class SignOutState : LoginState
    {
        public SignOutState(ILoginStateContext stateContext)
            : base(stateContext)
        {
            CurrentState = IAMLoginState.SIGNOUT;
            _signInCommand = new DelegateCommand<object>(OnSignInCommandExecuted);
            _appCenterCommand = new DelegateCommand<object>(OnAppCenterCommandExecuted);
            // Kept equal to the shortcut's QbCommand on the next line so that both open App Center
            // with src=lnav_out.
            appCenterCommandStr = "qbw:appstorecmd?src=lnav_out";
            _currentShortcutsAppList.Add(new ShortcutItem { Title = "App Center", QbCommand = "qbw:appstorecmd?src=lnav_out", Image = "/LeftNavigationPane;component/MyApplications/Resources/Images/MyApps_AppCenter.png" });
        }

        private ICommand _signInCommand;

        public ICommand SignInCommand
        {
            get
            {
                return _signInCommand;
            }
            set
            {
                _signInCommand = value;
            }
        }

        private void OnSignInCommandExecuted(object parameter)
        {
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=SignIn State=SignOut");
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            // A false result from either dialog ends the command before any sign-in attempt.
            if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
            {
                if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                {
                    // When CallSignIn returns false, the credentials are not loaded and the state
                    // is not re-evaluated, so the pane stays signed out.
                    if (QIMWrapper.CallSignIn())
                    {
                        // The credentials are loaded before HandleState, so the state evaluation
                        // runs after they are in place.
                        QIMWrapper.LoadIPPCredentials();
                        HandleState();
                    }
                }
            }
        }

        private ICommand _appCenterCommand;

        public ICommand AppCenterCommand
        {
            get
            {
                return _appCenterCommand;
            }
            set
            {
                _appCenterCommand = value;
            }
        }

        private string appCenterCommandStr;

        /// <summary>
        /// A new ProxyToQb runs the stored command string on every click.
        /// </summary>
        private void OnAppCenterCommandExecuted(Object parameter)
        {
            ProxyToQb proxyToQb = new ProxyToQb();
            proxyToQb.ExecQBCommand(appCenterCommandStr);
        }
    }
}
