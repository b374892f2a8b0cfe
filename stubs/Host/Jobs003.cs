// The host's part of 003's jobs (left navigation pane): it hands the pane its date, transactions,
// to-dos and favourite reports through the pane's operations interfaces, presses the pane's
// commands as the user would, and prints the pane's state and the host commands logged by the
// FeaturesBridge stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LeftNavigationPane.AlertsAndNotifications.Model;
using LeftNavigationPane.AlertsAndNotifications.ViewModel;
using LeftNavigationPane.LeftPaneCommon.Model;
using LeftNavigationPane.Reports.Model;
using LeftNavigationPane.Reports.ViewModel;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.ViewModel;
using LeftNavigationPane.Utils;
using OnBoardingServiceAccess.Utils;
using SetUp.QIM;
using StandIns;
using ToDoCenter.Model;

namespace Host
{
    internal static partial class Program
    {
        [Job("dotoday", "TODAY [user:EMAIL] [todo:ID:TYPE:DETAILS:DUEDATE:STATUS]... [add|update|delete:TXNTYPE:ID:NAME:BALANCE:DUEDATE]... " +
             "[date:TODAY [add|update|delete:...]...]... (dates yyyy-MM-dd; the pane selected, its tree for each date and notices, " +
             "then its add-to-do command and, signed in to My Apps as EMAIL, its conflict-tool command)")]
        private static string DoToday(string[] args)
        {
            var fields = args.Skip(1).Select(a => a.Split(':')).ToList();
            foreach (var f in fields.Where(f => f[0] == "todo"))
            {
                ToDoRepository.Instance.ToDos.Add(new ToDoModel
                {
                    Id = int.Parse(f[1]), Type = new ToDoType { ID = 1, ToDoTypeName = f[2] }, ToDoDetails = f[3],
                    DateTime = new ToDoDateTime { ToDoFinalDueDate = DateTime.ParseExact(f[4], "yyyy-MM-dd", CultureInfo.InvariantCulture) },
                    Status = new ToDoStatus { ToDoStatusName = f[5] }
                });
            }
            // The panes as LeftNavPaneBuilder makes them; My Apps is the context the conflict tool runs in.
            var model = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel();
            var pane = new AlertsAndNotificationsPaneViewModel(model);
            pane.Initialize();
            var user = fields.Where(f => f[0] == "user").Select(f => f[1]).FirstOrDefault();
            SignIn(AppPlatform(), user ?? "-");
            MyAppsPane();

            var result = new StringBuilder();
            var log = HostLog(() =>
            {
                pane.PaneItemSelected();
                pane.RefreshPaneItem();
                model.SetDateToday(args[0]);
                foreach (var f in fields.Where(f => f[0] != "todo" && f[0] != "user"))
                {
                    if (f[0] == "date")
                    {
                        result.AppendLine(Tree(pane));
                        model.SetDateToday(f[1]);
                        continue;
                    }
                    var txn = new QBTransaction
                    {
                        TxnType = (QBTransactionTYPE)Enum.Parse(typeof(QBTransactionTYPE), f[1]), QBUniqueID = f[2],
                        FullName = f.Length > 3 ? f[3] : null, BalanceRemaining = f.Length > 4 ? decimal.Parse(f[4], CultureInfo.InvariantCulture) : 0,
                        DueDateStr = f.Length > 5 ? f[5] : null
                    };
                    var changed = f[0] == "add" ? model.Add(txn) : f[0] == "update" ? model.Update(txn) : model.Delete(txn);
                    result.AppendLine(string.Join(":", f.Take(3)) + " -> " + (changed ? "changed" : "unchanged"));
                }
                result.AppendLine(Tree(pane));
                result.AppendLine("notices: " + (model.IsErrVisible ? "shown" : "none") + "\nsync: " + model.Errormessage + "\nonline backup: " + model.OLBUErrorMessage);
                pane.AddNewToDoCommand.Execute(null);
                if (user != null) // signed out, the tool first asks for sign-in in a window, which needs a display
                    pane.LaunchConflictResolutionToolCommand.Execute(null);
            });
            return result + "to-do center: " + string.Join(", ", model.ToDoRequest.Launched) + "\nhost:\n" + log;
        }

        /// <summary>The Do-Today pane's name and tree.</summary>
        private static string Tree(AlertsAndNotificationsPaneViewModel pane)
        {
            var tree = new StringBuilder(pane.ItemName);
            foreach (var state in pane.Model.TxnStates)
            {
                tree.Append("\n" + state.Title);
                foreach (var type in state.Children.Where(c => c.UniqueID != string.Empty))
                {
                    tree.Append("\n  " + type.Title);
                    foreach (var leaf in type.Children)
                        tree.Append("\n    " + leaf.Name + (leaf is TransactionDataModel txn ? " " + txn.BalanceRemaining : string.Empty));
                }
            }
            return tree.ToString();
        }

        [Job("reports", "[ID:TITLE:standard|memorized|industry]... [open:N|customize|center] (favourite reports handed to the pane, then a click)")]
        private static string Reports(string[] args)
        {
            var operations = ReportsPanefactory.GetQBFavoriteReportsOperations();
            operations.RemoveAll();
            var model = (ReportsPaneModel)operations;
            var pane = new ReportsPaneViewModel(model);
            var log = HostLog(() =>
            {
                pane.Initialize(); // as LeftNavPaneBuilder: asks the host for the favourites
                foreach (var f in args.Select(a => a.Split(':')))
                {
                    if (f[0] == "open")
                        model.FavoriteReportsList[int.Parse(f[1])].ExecuteQBCommand.Execute(null);
                    else if (f[0] == "customize" || f[0] == "center")
                        pane.LaunchCustomizeReportsPane.Execute(f[0] == "center" ? "ReportCenter" : "ReportCustomize");
                    else
                        operations.Add(new ReportItem { ReportId = f[0], Title = f[1], IsStandard = f[2] == "standard", IsMemorized = f[2] == "memorized", IsIndustry = f[2] == "industry" });
                }
            });
            return string.Join("\n", new[] { pane.ItemName, pane.LinkText + " | " + pane.ReportCentreText, "banner: " + model.IsBannerVisible }
                .Concat(model.FavoriteReportsList.Select(r => r.ReportId + " " + r.Title))) + "\n" + log;
        }

        [Job("track", "TRACKINGCODE (e.g. LeftNav_DoTodayPaneLoaded)")]
        private static string Track(string[] args)
        {
            return HostLog(() => Tracking.TrackEvent((Constants.TrackingCode)Enum.Parse(typeof(Constants.TrackingCode), args[0])));
        }
   
        /// <summary>
        /// Starts the app platform (with the sign-in service) in this process and points the service
        /// addresses EnvConfig reads at it.
        /// </summary>
        private static AppPlatformServer AppPlatform()
        {
            var server = new AppPlatformServer();
            var file = Path.Combine(Path.GetTempPath(), "AppPlatformEnvironments." + System.Diagnostics.Process.GetCurrentProcess().Id + ".xml");
            new System.Xml.Linq.XElement("OnBoardingServiceEnvironmentConfig", new System.Xml.Linq.XElement("Current", "Local"),
                new System.Xml.Linq.XElement("OnBoardingServiceEnvironments", new System.Xml.Linq.XElement("OnBoardingServiceEnvironment",
                    new System.Xml.Linq.XAttribute("Name", "Local"), new System.Xml.Linq.XElement("IPPServiceBase", server.Url)))).Save(file);
            EnvConfig.FilenameInternal = file;
            EnvConfig.Reset();
            return server;
        }

        /// <summary>Signs the user in with an account made for them on the platform, or signs out ("-").</summary>
        private static void SignIn(AppPlatformServer server, string user)
        {
            if (user == "-")
            {
                QBIdentityManager.Instance.RemoveUserIdentityInformation();
                return;
            }
            server.Accounts[user] = new SignInServer.Account { UserID = user, Password = "secret", FirstName = "My", LastName = "User" };
            QBIdentityManager.Instance.LoginAs(user, "secret");
        }

        /// <summary>Makes the My Apps pane, sets it going and waits until its state and app list are in.</summary>
        private static MyApplicationsPaneViewModel MyAppsPane()
        {
            var pane = new MyApplicationsPaneViewModel(new MyApplicationsPaneModel());
            pane.Initialize();
            var expected = LoginStateFactory.GetStateManager().GetCurrentState();
            for (int i = 0; i < 200 && (pane.State.CurrentState != expected || (pane.State as SignedInLikeState)?.SubscribedApps == null && expected == IAMLoginState.SIGNIN); i++)
                System.Threading.Thread.Sleep(50);
            return pane;
        }

        [Job("myapps", "EMAIL|- [app:ID:NAME:LAUNCHTYPE[:COMMAND]]... [open:ID|reco:ID[:agree]|ipp:QUERY]... " +
             "(the user signed in (- none) with the apps on offer; the pane's state and apps, then clicks (agree: the answer in the " +
             "app card) and host commands with the pages the host's browser opens, then the state and apps again)")]
        private static string MyApps(string[] args)
        {
            var server = AppPlatform();
            SignIn(server, args[0]);
            var actions = new List<string[]>();
            foreach (var f in args.Skip(1).Select(a => a.Split(new[] { ':' }, 5)))
            {
                if (f[0] == "app")
                    server.Catalogue.Add(new AppPlatformServer.App { MasterAppId = f[1], AppName = f[2], LaunchType = f[3], Command = f.Length > 4 ? f[4] : null });
                else
                    actions.Add(f);
            }

            string Apps(MyApplicationsPaneViewModel myApps)
            {
                var list = new StringBuilder("state: " + myApps.State.CurrentState);
                if (myApps.State is SignedInLikeState signedIn)
                {
                    list.Append("\nuser: " + signedIn.SignedInName);
                    foreach (var app in signedIn.SubscribedApps ?? new System.Collections.ObjectModel.ObservableCollection<ApplicationInfo>())
                        list.AppendFormat("\nsubscribed: {0} {1} realm={2}", app.MasterAppId, app.AppName, app.RealmId);
                    foreach (var app in signedIn.RecoApps ?? new System.Collections.ObjectModel.ObservableCollection<ApplicationInfo>())
                        list.AppendFormat("\nrecommended: {0} {1}", app.MasterAppId, app.AppName);
                }
                return list.ToString();
            }

            var pane = MyAppsPane();
            var result = new StringBuilder(Apps(pane));
            var apps = pane.State as SignedInLikeState;
            foreach (var f in actions)
            {
                var log = HostLog(() =>
                {
                    if (f[0] == "ipp")
                    {
                        IPPCommandHelper.InvokeIPPAppCommandHandler(string.Join(":", f.Skip(1)));
                        return;
                    }
                    // The app card is a WPF window, which can't show here: the state keeps the answer set before.
                    apps.IsAppLaunchAgree = f.Length > 2 && f[2] == "agree";
                    (f[0] == "open" ? apps.OpenMyAppCommand : apps.OpenRecoAppCommand).Execute(
                        apps.SubscribedApps.Concat(apps.RecoApps).First(a => a.MasterAppId == f[1]));
                });
                result.Append("\n" + string.Join(":", f) + " ->\n" + log);
                // The host's browser opens the pages it is sent.
                foreach (System.Text.RegularExpressions.Match page in System.Text.RegularExpressions.Regex.Matches(log, @"qbw:browser\?url=(" + System.Text.RegularExpressions.Regex.Escape(server.Url) + @"[^&\s]*)"))
                    result.Append("\npage: " + new System.Net.WebClient().DownloadString(page.Groups[1].Value));
            }
            if (actions.Count > 0)
                result.Append("\nthen " + Apps(MyAppsPane()) + "\npurchase requests: " + string.Join(", ", server.PurchaseRequests));
            return result.ToString();
        }
    }
}
