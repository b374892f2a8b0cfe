/*
 * Login state for IAMLoginState.OFFLINE. OfflineDialogCommand logs a sign-in tracking event, shows
 * the offline dialog and re-evaluates the state through HandleState only when the dialog returns
 * true. AppCenterCommand, and the shortcut added in the constructor, open App Center with the
 * offline source string.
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
    public class OfflineState : LoginState
    {
        public OfflineState(ILoginStateContext stateContext) : base(stateContext)
        {
            CurrentState = IAMLoginState.OFFLINE;
            _offlineDialogCommand = new DelegateCommand<object>(OnOfflineDialogCommandExecuted);
            _currentShortcutsAppList.Add(new ShortcutItem { Title = "App Center", QbCommand = "qbw:appstorecmd?src=lnav_offline", Image = "/LeftNavigationPane;component/MyApplications/Resources/Images/MyApps_AppCenter.png" });
            _appCenterCommand = new DelegateCommand<object>(OnAppCenterCommandExecuted);
            // The value is the same as the shortcut's QbCommand above, so both entry points open
            // App Center with src=lnav_offline.
            appCenterCommandStr = "qbw:appstorecmd?src=lnav_offline";
        }

        private ICommand _offlineDialogCommand;

        public ICommand OfflineDialogCommand
        {
            get
            {
                return _offlineDialogCommand;
            }
            set
            {
                _offlineDialogCommand = value;
            }
        }

        private void OnOfflineDialogCommandExecuted(object parameter)
        {
            StringBuilder stringBuilderObj = new StringBuilder();
            stringBuilderObj.Append("MyApps Event=SignIn State=Offline");
            m_ProxyToQB.TrackLeftNavWPFStringEvents(stringBuilderObj.ToString());
            // Only the dialog gates HandleState here: the connectivity, server and sign-in calls
            // used by the sign-out and catch-all commands are not made. If the dialog returns
            // false, the command ends after tracking.
            if (ShowOfflineDialog())
            {
                HandleState();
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
