/*
 * Login state for IAMLoginState.CATCHALL that exposes two WPF commands. CatchAllCommand logs a
 * sign-in tracking event and checks for an internet connection and for the server, and the user
 * can override either check through its dialog. It then calls QIMWrapper.CallCatchAll with the
 * context's parent window and re-evaluates the state through HandleState. AppCenterCommand passes
 * a fixed App Center command string to a new ProxyToQb. The constructor also adds an App Center
 * shortcut, with the same command string, to the inherited shortcut list.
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
    public class CatchAllState : LoginState
    {
        public CatchAllState(ILoginStateContext stateContext)
            : base(stateContext)
        {
            CurrentState = IAMLoginState.CATCHALL;
            _catchAllCommand = new DelegateCommand<object>(OnCatchAllCommandExecuted);

            _currentShortcutsAppList.Add(new ShortcutItem { Title = "App Center", QbCommand = "qbw:appstorecmd?src=lnav_out", Image = "/LeftNavigationPane;component/MyApplications/Resources/Images/MyApps_AppCenter.png" });
            _appCenterCommand = new DelegateCommand<object>(OnAppCenterCommandExecuted);
            // Matches the QbCommand of the shortcut added above; if one changes without the other,
            // the shortcut item and AppCenterCommand open App Center with different src values.
            appCenterCommandStr = "qbw:appstorecmd?src=lnav_out";
        }

        private ICommand _catchAllCommand;

        public ICommand CatchAllCommand
        {
            get
            {
                return _catchAllCommand;
            }
            set
            {
                _catchAllCommand = value;
            }
        }

        private void OnCatchAllCommandExecuted(object parameter)
        {
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=SignIn State=CatchAll");
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            // Goes on when online, or when ShowOfflineDialog returns true; the server check works
            // the same way, so a false result from either dialog ends the command after only the
            // tracking event.
            if (QIMWrapper.IsInternetConnectionAvailable() || ShowOfflineDialog())
            {
                if (QIMWrapper.IsIPPUp() || ShowServerDownDialog())
                {
                    QIMWrapper.CallCatchAll(stateContext.ParentHwnd);
                    // CallCatchAll's return value is not checked here, unlike in
                    // MyApplicationsPaneViewModel.PerformOperation, so HandleState runs after
                    // every attempt.
                    HandleState();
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
        /// A new ProxyToQb is created on every click; nothing is kept between executions.
        /// </summary>
        private void OnAppCenterCommandExecuted(Object parameter)
        {
            ProxyToQb proxyToQb = new ProxyToQb();
            proxyToQb.ExecQBCommand(appCenterCommandStr);
        }
    }
}
