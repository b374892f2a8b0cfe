/*
 * Tests for the left navigation panes: the Do-Today pane, favourite reports, usage tracking,
 * parsing of host command data, and My Apps against a local app platform server. Each test class
 * points the FEATURESBRIDGE_SETTINGS and FEATURESBRIDGE_LOG environment variables at a fresh
 * temporary directory. A test writes "key=value" lines to the settings file, drives a model or
 * view model, and then compares what was written to the log file. Both classes share the
 * "FeaturesBridge" collection, so xUnit runs them one after another rather than in parallel over
 * the same process-wide variables and singletons.
 */
using System;
using System.IO;
using System.Linq;
using LeftNavigationPane.AlertsAndNotifications.Model;
using LeftNavigationPane.AlertsAndNotifications.ViewModel;
using LeftNavigationPane.LeftPaneCommon.Model;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.ViewModel;
using LeftNavigationPane.Reports.Model;
using LeftNavigationPane.Reports.ViewModel;
using LeftNavigationPane.Utils;
using OnBoardingServiceAccess.Utils;
using SetUp.IPPAPIs;
using SetUp.QIM;
using StandIns;
using ToDoCenter.Model;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler recognizes this attribute by its full name, so declaring it here lets
    /// [ModuleInitializer] be used on a framework that does not ship it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// Mono's System.Web takes its encoder from the web configuration on first use (HttpUtility.UrlEncode, which
    /// 003 and 001 call), and that replaces the process's configuration: the WCF client endpoints of Tests.dll.config
    /// are gone for the tests that run later. The test process takes the default encoder before any test runs.
    /// </summary>
    internal static class DefaultHttpEncoder
    {
        /// <summary>
        /// The marked method runs once when the module loads, before any test in it.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Use()
        {
            System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
        }
    }

    /// <summary>
    /// xUnit runs classes of one collection sequentially, so this class and MyAppsTests never
    /// overwrite each other's environment variables or shared instances mid-test.
    /// </summary>
    [Collection("FeaturesBridge")]
    public class LeftNavigationPaneTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named
        /// directory; Dispose deletes it.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly AlertsAndNotificationsPaneModel _model = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel();
        private readonly AlertsAndNotificationsPaneViewModel _pane;

        public LeftNavigationPaneTests()
        {
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "log"));
            // With no arguments this writes an empty settings file, so each test starts with no
            // settings until it writes its own.
            Settings();
            // The repository is a shared instance, so to-dos added by an earlier test would
            // otherwise still be loaded.
            ToDoRepository.Instance.ToDos.Clear();
            _model.ToDoRequest.Launched.Clear();
            _model.Cleanup();
            // This fixes today as 14 December 2026, which matches Invoice's default due date;
            // "2026-12-15" is then not due.
            _model.SetDateToday("12/14/2026 09:30");
            // The Do-Today pane as LeftNavPaneBuilder makes it.
            _pane = new AlertsAndNotificationsPaneViewModel(_model);
            _pane.Initialize();
        }

        public void Dispose()
        {
            _pane.Cleanup();
            // The recursive delete also removes the settings and log files.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Each argument becomes one line, and the whole file is replaced, so earlier settings do
        /// not survive a later call.
        /// </summary>
        private void Settings(params string[] lines)
        {
            File.WriteAllLines(Path.Combine(_dir, "settings"), lines);
        }

        private string Log()
        {
            var log = Path.Combine(_dir, "log");
            // An empty string, not an exception, when nothing was logged.
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        private static QBTransaction Invoice(string id, decimal balance, string due = "2026-12-14", QBTransactionTYPE type = QBTransactionTYPE.INVOICE)
        {
            return new QBTransaction { TxnType = type, QBUniqueID = id, FullName = "Customer " + id, BalanceRemaining = balance, DueDateStr = due };
        }

        private TreeViewItemModel Node(TransactionStateType state, string type)
        {
            // Single throws unless exactly one state group matches the enum name, while
            // SingleOrDefault gives null when no node exists for that type, which lets tests check
            // that a type node was removed.
            return _model.TxnStates.Single(s => s.UniqueID == state.ToString()).Children.SingleOrDefault(c => c.UniqueID == type);
        }

        private string[] Leaves(string type)
        {
            // Through "?." this returns null, not an empty array, when the type has no node, so an
            // absent group is checked with Assert.Null.
            return Node(TransactionStateType.DueTransactions, type)?.Children.Select(c => c.UniqueID).ToArray();
        }

        [Fact]
        public void DueTransactionsAreAddedSortedUpdatedAndRemoved()
        {
            Assert.True(_model.Add(Invoice("1", 5)));
            Assert.True(_model.Add(Invoice("2", 50)));
            Assert.True(_model.Add(Invoice("3", 20)));
            // A bill goes under its own BILL node, not under INVOICE.
            Assert.True(_model.Add(Invoice("9", 500, type: QBTransactionTYPE.BILL)));
            // Invoices are ordered by balance, largest first: 50, 20, 5 gives "2", "3", "1".
            Assert.Equal(new[] { "2", "3", "1" }, Leaves("INVOICE"));
            // The title counts every due transaction across types: three invoices plus one bill
            // give 4.
            Assert.Equal("TRANSACTIONS DUE (4)", _model.TxnStates[0].Title);

            Assert.True(_model.Update(Invoice("1", 100)));
            // Raising "1" to 100 moves it to the top: 100, 50, 20.
            Assert.Equal(new[] { "1", "2", "3" }, Leaves("INVOICE"));
            // A zero balance and a due date of tomorrow both drop the item from the pane, yet
            // Update still returns true.
            Assert.True(_model.Update(Invoice("2", 0)));
            Assert.True(_model.Update(Invoice("3", 20, "2026-12-15")));
            Assert.Equal(new[] { "1" }, Leaves("INVOICE"));

            // Deleting the last invoice removes the INVOICE node itself, and a second delete of
            // the same item returns false.
            Assert.True(_model.Delete(Invoice("1", 100)));
            Assert.Null(Node(TransactionStateType.DueTransactions, "INVOICE"));
            Assert.False(_model.Delete(Invoice("1", 100)));
            // Only the bill is left, so the count is 1.
            Assert.Equal("TRANSACTIONS DUE (1)", _model.TxnStates[0].Title);
        }

        [Fact]
        public void OnlyTransactionsDueTodayWithABalanceAreAdded()
        {
            // Zero balance and a due date other than today are both refused.
            Assert.False(_model.Add(Invoice("1", 0)));
            Assert.False(_model.Add(Invoice("2", 10, "2026-12-15")));
            Assert.Null(Leaves("INVOICE"));
            // Update adds an item that now qualifies, even though Add refused it before.
            Assert.True(_model.Update(Invoice("2", 10, "2026-12-14")));
            Assert.Equal(new[] { "2" }, Leaves("INVOICE"));
        }

        [Fact]
        public void ActiveToDosDueTodayAreLoadedOnceAndOpenInTheToDoCenter()
        {
            // The due hour is 10 minus the id, so to-do 1 is due at 09:00 and to-do 2 at 08:00;
            // the details hold a double space and a newline.
            ToDoModel ToDo(int id, string status, int day) => new ToDoModel
            {
                Id = id, ToDoDetails = "Call  Bob\nback", Status = new ToDoStatus { ToDoStatusName = status },
                DateTime = new ToDoDateTime { ToDoFinalDueDate = new DateTime(2026, 12, day, 10 - (int)id, 0, 0) },
                Type = new ToDoType { ID = 1, ToDoTypeName = "Call" },
                EntityType = new ToDoEntityType { CurrentQbEntity = new QbEntity { QbEntityName = "Acme" } }
            };
            // Only to-dos 1 and 2 are Active and due on the 14th; 3 is due the day before and 4 is
            // Done.
            ToDoRepository.Instance.ToDos.AddRange(new[] { ToDo(1, "Active", 14), ToDo(2, "Active", 14), ToDo(3, "Active", 13), ToDo(4, "Done", 14) });
            _model.LoadData();
            // The second LoadData must not add duplicates; the CALL node still has exactly two
            // children.
            _model.LoadData();

            var call = Node(TransactionStateType.ToDo, "CALL");
            // Sorted by due time, earliest first: to-do 2 (08:00) before to-do 1 (09:00).
            Assert.Equal(new[] { "2", "1" }, call.Children.Select(c => c.UniqueID));
            // The name is the entity name, " : ", and the details with runs of whitespace
            // collapsed to single spaces.
            Assert.Equal("Acme : Call Bob back", call.Children[0].Name);
            Assert.True(ToDoRepository.Instance.IsQbEntitiesInitialized);

            // Launching the first leaf (to-do 2) asks the to-do center to edit it.
            call.Children[0].LauchTransactionCommand.Execute(null);
            Assert.Equal(new[] { "edit 2" }, _model.ToDoRequest.Launched);
        }

        [Fact]
        public void ADueTransactionOpensItsFormInTheHost()
        {
            _model.Add(Invoice("41", 10));
            _model.Add(Invoice("42", 10, type: QBTransactionTYPE.BILL));
            Node(TransactionStateType.DueTransactions, "INVOICE").Children[0].LauchTransactionCommand.Execute(null);
            Node(TransactionStateType.DueTransactions, "BILL").Children[0].LauchTransactionCommand.Execute(null);
            // Each launch writes one ExecQBCommand with a form URL by transaction type, carrying
            // QBUniqueID as MasterRecordNumber.
            Assert.Equal("ExecQBCommand qbw:invoice?MasterRecordNumber=41\nExecQBCommand qbw:bill?MasterRecordNumber=42\n", Log());
        }

        [Fact]
        public void TodaysDateFromTheHostReplacesTheOldOne()
        {
            int changes = 0;
            _model.DateHasChanged += (s, e) => changes++;
            _model.Add(Invoice("41", 10));
            // Text that cannot be parsed as a date is refused.
            Assert.False(_model.SetDateToday("not a date"));
            // The same day in another format is accepted but does not raise DateHasChanged; only
            // the next call counts.
            Assert.True(_model.SetDateToday("2026-12-14"));
            Assert.True(_model.SetDateToday("12/15/2026 00:01"));
            // The time part is dropped and the date kept as yyyy-MM-dd.
            Assert.Equal("2026-12-15", _model.DateToday);
            Assert.Equal(1, changes);
            // Invoice 41 is due on the 14th, so moving to the 15th removes the INVOICE node.
            Assert.Null(Leaves("INVOICE"));
        }

        [Fact]
        public void TheSelectedPaneShowsTheHostsNoticesOutsideCanadaAndTheUKAndAddsToDos()
        {
            // With Locale=1 the notices stay hidden although both errors are set.
            Settings("Locale=1", "SyncError=Sync failed", "OnlineBackupError=Backup failed");
            _pane.PaneItemSelected();
            Assert.False(_model.IsErrVisible);
            Settings("SyncError=Sync failed", "OnlineBackupError=Backup failed");
            _pane.PaneItemSelected();
            _pane.RefreshPaneItem();
            // Across these calls the log gets a single tracking event and the to-do center a
            // single "add" request.
            _pane.AddNewToDoCommand.Execute(null);
            Assert.True(_model.IsErrVisible);
            // SyncError becomes the error message and OnlineBackupError the title of the first
            // item of QBShortcutsList2.
            Assert.Equal("Sync failed | Backup failed", _model.Errormessage + " | " + _model.QBShortcutsList2[0].Title);
            Assert.Equal(new[] { "add" }, _model.ToDoRequest.Launched);
            Assert.Equal("TrackFormObjEvent 1\n", Log());
        }

        [Fact]
        public void FavouriteReportsOpenAsStandardOrMemorized()
        {
            Settings("Locale=2");
            var operations = ReportsPanefactory.GetQBFavoriteReportsOperations();
            // The object from the factory is both the operations interface and the model, so the
            // banner and list can be read from it.
            var model = (ReportsPaneModel)operations;
            operations.RemoveAll();
            // The banner shows while the favourites list is empty and hides once a report is
            // added.
            Assert.True(model.IsBannerVisible);
            operations.Add(new ReportItem { ReportId = "12", Title = "Profit", IsIndustry = true });
            operations.Add(new ReportItem { ReportId = "7", Title = "Mine", IsMemorized = true });
            Assert.False(model.IsBannerVisible);

            var pane = new ReportsPaneViewModel(model);
            pane.Initialize();
            // With Locale=2 the texts use the spellings Favourite, Customise and Centre.
            Assert.Equal("Run Favourite Reports | Customise Reports | Report Centre", pane.ItemName + " | " + pane.LinkText + " | " + pane.ReportCentreText);
            foreach (var report in model.FavoriteReportsList)
                report.ExecuteQBCommand.Execute(null);
            pane.LaunchCustomizeReportsPane.Execute("ReportCenter");
            pane.LaunchCustomizeReportsPane.Execute("ReportCustomize");
            // DisplayQBReport takes the report id and 1 for an industry report or 0 for a
            // memorized one; "ReportCenter" opens the report navigator and "ReportCustomize" asks
            // for the add-favourites window.
            Assert.Equal("LoadFavoriteReports\nDisplayQBReport 12 1\nDisplayQBReport 7 0\nExecQBCommand qbw:ReportNavigator\nLaunchAddFavoriteReports\n", Log());

            Settings("Locale=0");
            // A new view model without Initialize already shows the other spellings, so the texts
            // follow the locale at the time it is built.
            pane = new ReportsPaneViewModel(model);
            Assert.Equal("Run Favorite Reports | Customize Reports | Report Center", pane.ItemName + " | " + pane.LinkText + " | " + pane.ReportCentreText);
        }

        [Fact]
        public void UsageEventsReachTheHost()
        {
            Tracking.TrackEvent(Constants.TrackingCode.LeftNav_MyApplicationsPaneLoaded);
            Assert.Equal("TrackFormObjEvent 2\n", Log());
        }

        [Fact]
        public void HostCommandParametersAreReadOnceAndPassedBackEncoded()
        {
            // The url value is percent-encoded twice and wrapped in quotes and parentheses.
            var data = new IPPCommandData("context=appLaunch&urllaunchtype=qbcmd&qbcmd=qbw%3Afoo&forceauth=True" +
                "&url=%22(https%3A%2F%2Fh%2Fp%3Fq%3Da%252Bb)%22&note=x%20y&realmId=1");
            // The context and launch type match regardless of case.
            Assert.Equal(Context.AppLaunch, data.m_context);
            Assert.Equal(LaunchType.QBCMD, data.m_urlLaunchType);
            // "True" with a capital letter does not set forceauth, while "true" below does.
            Assert.False(data.m_forceauth);
            // The url is decoded once and stripped of its quotes and parentheses, so the inner
            // "%2B" stays encoded.
            Assert.Equal("https://h/p?q=a%2Bb", data.m_strAppUrl);

            // This replaces the realmId of 1 parsed from the data.
            data.AddParam("realmId", "2");
            var request = data.GetTokenRequest("qbw:foo?a=1");
            // The query from the command is kept and the passed-back parameters are appended after
            // "&".
            Assert.StartsWith("qbw:foo?a=1&", request);
            var query = request.Substring(request.IndexOf('?') + 1).Split('&').OrderBy(p => p);
            // Only note and realmId come back: the key lowercased and the value re-encoded with
            // "+" for the space; context, launch type, command, forceauth and url are not passed
            // on. Sorting makes the comparison independent of order.
            Assert.Equal(new[] { "a=1", "note=x+y", "realmid=2" }, query);

            var other = new IPPCommandData("context=Unknown&forceauth=true");
            // An unknown context falls back to UserDefined, and a missing launch type to
            // EXTERNAL_BROWSER.
            Assert.Equal(Context.UserDefined, other.m_context);
            Assert.Equal(LaunchType.EXTERNAL_BROWSER, other.m_urlLaunchType);
            Assert.True(other.m_forceauth);
            // With nothing to pass back, the command returns unchanged, without "?".
            Assert.Equal("qbw:foo", other.GetTokenRequest("qbw:foo"));
        }
    }
    /// <summary>My Apps and the host's app commands against the app platform (with the sign-in service).</summary>
    [Collection("FeaturesBridge")]
    public class MyAppsTests : IDisposable
    {
        /// <summary>
        /// A local HTTP server whose Url goes into the environments file; disposed after each test.
        /// </summary>
        private readonly AppPlatformServer _server = new AppPlatformServer();
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public MyAppsTests()
        {
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "log"));
            File.WriteAllText(Path.Combine(_dir, "settings"), "company_file=" + Path.Combine(_dir, "a.qbw") + "\nproduct_id=P1\ncurrent_user_id=1\n");
            // The company file names realm 1001, which shows up in the tokens and commands below.
            File.WriteAllText(Path.Combine(_dir, "a.qbw"), "RealmToBeUsedForSetup=1001\n");
            var environments = Path.Combine(_dir, "environments.xml");
            // The Current environment, Local, sends the service base address to the local server.
            File.WriteAllText(environments, "<OnBoardingServiceEnvironmentConfig><Current>Local</Current><OnBoardingServiceEnvironments>" +
                "<OnBoardingServiceEnvironment Name=\"Local\"><IPPServiceBase>" + _server.Url + "</IPPServiceBase></OnBoardingServiceEnvironment>" +
                "</OnBoardingServiceEnvironments></OnBoardingServiceEnvironmentConfig>");
            EnvConfig.FilenameInternal = environments;
            // Reset makes the configuration come from this test's file and not from one loaded
            // earlier.
            EnvConfig.Reset();
            // Login and identity live in shared instances, so any sign-in left by an earlier test
            // is cleared.
            IPPOperationMgr.IPPinstance.CancelLogin();
            QBIdentityManager.Instance.RemoveUserIdentityInformation();
            _server.Catalogue.Add(new AppPlatformServer.App { MasterAppId = "A1", AppName = "Payroll" });
            // A1 has no launch type and opens through a hydrate token, A2 runs a host command, A3
            // opens in an external browser.
            _server.Catalogue.Add(new AppPlatformServer.App { MasterAppId = "A2", AppName = "Backup", LaunchType = "QBCMD", Command = "qbw:backup?x=1" });
            _server.Catalogue.Add(new AppPlatformServer.App { MasterAppId = "A3", AppName = "Time", LaunchType = "EXTERNAL_BROWSER" });
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>The host commands sent to the host.</summary>
        private string[] Commands()
        {
            var log = Path.Combine(_dir, "log");
            // Substring(14) drops the 14-character "ExecQBCommand " prefix.
            return File.Exists(log) ? File.ReadAllLines(log).Where(l => l.StartsWith("ExecQBCommand ")).Select(l => l.Substring(14)).ToArray() : new string[0];
        }

        private void SignIn()
        {
            _server.Accounts["ann@example.com"] = new SignInServer.Account { UserID = "ann@example.com", Password = "secret", FirstName = "Ann", LastName = "Lee" };
            QBIdentityManager.Instance.LoginAs("ann@example.com", "secret");
        }

        /// <summary>The My Apps pane as the host starts it, once its state and app list are in.</summary>
        private static MyApplicationsPaneViewModel Pane(IAMLoginState expected)
        {
            var pane = new MyApplicationsPaneViewModel(new MyApplicationsPaneModel());
            pane.Initialize();
            // Polls every 50 ms for up to 200 rounds, about 10 seconds; "&&" binds tighter than
            // "||", so for SIGNIN it also waits until the subscribed app list has arrived.
            for (int i = 0; i < 200 && (pane.State.CurrentState != expected || expected == IAMLoginState.SIGNIN && ((SignInState)pane.State).SubscribedApps == null); i++)
                System.Threading.Thread.Sleep(50);
            // Asserted after the wait, so a timeout fails with the state actually reached.
            Assert.Equal(expected, pane.State.CurrentState);
            return pane;
        }

        [Fact]
        public void SignedInUserSeesAndLaunchesTheirApps()
        {
            SignIn();
            _server.Subscribe("ann@example.com", "A1", "1001");
            _server.Subscribe("ann@example.com", "A2", "1001");
            var state = (SignInState)Pane(IAMLoginState.SIGNIN).State;
            Assert.Equal("ann@example.com", state.SignedInName);
            // Subscribed apps keep catalogue order, and the unsubscribed A3 becomes the one
            // recommendation.
            Assert.Equal(new[] { "A1", "A2" }, state.SubscribedApps.Select(a => a.MasterAppId));
            Assert.Equal(new[] { "A3" }, state.RecoApps.Select(a => a.MasterAppId));
            // The repository holds the very same list instance.
            Assert.Same(state.SubscribedApps, AppRepository.PurchasedApps);

            state.OpenMyAppCommand.Execute(state.SubscribedApps[0]);
            state.OpenMyAppCommand.Execute(state.SubscribedApps[1]);
            // Only A1 needs a launch token; A2's host command does not, so exactly one exists.
            var token = _server.LaunchTokens.Single();
            Assert.Equal("AppLaunch A1 A1-1 1001", string.Join(" ", token.Value["appContext"], token.Value["masterAppId"], token.Value["appId"], token.Value["realmId"]));
            // A2's command gets RealmId, appContext and its app id appended after its own query.
            Assert.Equal(new[] { "qbw:browser?url=" + _server.Url + "myapps/v1/hydrate?token=" + token.Key + "&modal=y",
                "qbw:backup?x=1&RealmId=1001&appContext=AppLaunch&appId=A2-2" }, Commands());
        }

        [Fact]
        public void AgreeingToARecommendedAppStartsTheSetUpAndOpensItsPurchasePage()
        {
            SignIn();
            var state = (SignInState)Pane(IAMLoginState.SIGNIN).State;
            state.IsAppLaunchAgree = true;
            state.OpenRecoAppCommand.Execute(state.RecoApps.Single(a => a.MasterAppId == "A1"));
            // The set-up is started for the company file and realm 1001.
            Assert.Contains("StartDataSyncSetup " + Path.Combine(_dir, "a.qbw") + " realm=1001 flow=-", File.ReadAllLines(Path.Combine(_dir, "log")));
            Assert.Contains("AppPurchase A1", _server.LaunchTokens.Values.Select(t => t["appContext"] + " " + t["masterAppId"]));
            // Fetching the purchase page is what makes the server record the purchase request.
            new System.Net.WebClient().DownloadString(Commands().Single().Substring("qbw:browser?url=".Length));
            Assert.Equal(new[] { "ann@example.com A1" }, _server.PurchaseRequests);
            // The purchase request alone creates no subscription.
            Assert.Empty(_server.Subscriptions.Values.SelectMany(s => s));
        }

        [Fact]
        public void StateFollowsTheConnectionTheSignInAndTheSetUp()
        {
            // The set-up begun (its realm saved) and not finished, with no signed-in user.
            var pane = Pane(IAMLoginState.CATCHALL);
            void Refreshed(IAMLoginState expected)
            {
                pane.State.Refresh();
                for (int i = 0; i < 200 && pane.State.CurrentState != expected; i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal(expected, pane.State.CurrentState);
            }
            // With set-up complete and no signed-in user, the state becomes SIGNOUT.
            File.AppendAllText(Path.Combine(_dir, "settings"), "data_sync_setup_complete=1\n");
            Refreshed(IAMLoginState.SIGNOUT);
            SignIn();
            Refreshed(IAMLoginState.SIGNIN);
            File.AppendAllText(Path.Combine(_dir, "settings"), "InternetConnected=0\n");
            // A lost connection gives OFFLINE even while signed in.
            Refreshed(IAMLoginState.OFFLINE);
        }

        [Fact]
        public void AnAppListTheServiceRefusesSignsThePaneOut()
        {
            SignIn();
            // Without opaque tokens the service refuses the app list request.
            _server.OpaqueTokens.Clear();
            var pane = new MyApplicationsPaneViewModel(new MyApplicationsPaneModel());
            var states = new System.Collections.Generic.List<IAMLoginState>();
            // Changes may be raised off the test thread, so the list is guarded by a lock.
            pane.PropertyChanged += (s, e) => { lock (states) states.Add(pane.State.CurrentState); };
            pane.Initialize();
            for (int i = 0; i < 200 && states.Count < 2; i++)
                System.Threading.Thread.Sleep(50);
            // The pane first reports SIGNIN, then SIGNOUT once the app list is refused.
            Assert.Equal("SIGNIN SIGNOUT", string.Join(" ", states));
        }

        [Fact]
        public void HostCommandsRunForEachKindInTheSignInState()
        {
            // With no realm in the company file, the pane starts signed out.
            File.WriteAllText(Path.Combine(_dir, "a.qbw"), string.Empty);
            Pane(IAMLoginState.SIGNOUT);
            // The command is decoded and the remaining note is appended with "+" for the space.
            IPPCommandHelper.InvokeIPPAppCommandHandler("context=AppLaunch&urllaunchtype=QBCMD&qbcmd=qbw%3Apayroll&note=x%20y");
            // An internal-browser launch becomes a browser command with fixed window options and
            // an offline page.
            IPPCommandHelper.InvokeIPPAppCommandHandler("context=AppCenter&urllaunchtype=INTERNAL_BROWSER&url=apps%2Fcenter");
            // An AppPurchase while signed out sends no command; only two are expected.
            IPPCommandHelper.InvokeIPPAppCommandHandler("context=AppPurchase&url=apps%2Fcard&Action=Buy");
            Assert.Equal(new[] { "qbw:payroll?note=x+y", "qbw:browser?url=apps/center&browserSize=fullClient&HideURL=y" +
                "&unique=y&relativeURL=y&localAlternateURL=components/AppCenter/AppCenterOffline.htm" }, Commands());

            File.WriteAllText(Path.Combine(_dir, "a.qbw"), "RealmToBeUsedForSetup=1001\n");
            SignIn();
            Pane(IAMLoginState.SIGNIN);
            IPPCommandHelper.InvokeIPPAppCommandHandler("context=AccountMgmt&urllaunchtype=QBCMD&qbcmd=qbw%3Aacct&forceauth=true");
            IPPCommandHelper.InvokeIPPAppCommandHandler("context=UserDefined&urllaunchtype=EXTERNAL_BROWSER&masterAppId=A1&appContext=AppCenter");
            new AlertsAndNotificationsPaneViewModel(AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel()).LaunchConflictResolutionToolCommand.Execute(null);
            // Skips the two commands sent while signed out.
            var commands = Commands().Skip(2).ToArray();
            // Here the added keys are lowercased: realmid and appcontext.
            Assert.Equal("qbw:acct?realmid=1001&appcontext=AccountMgmt", commands[0]);
            Assert.Matches("^qbw:browser\\?url=" + _server.Url + "myapps/v1/hydrate\\?token=\\w+&browserSize=fullClient&HideURL=y&unique=y&external=Y$", commands[1]);
            Assert.Matches("^qbw:browser\\?url=" + _server.Url + "myapps/v1/hydrate\\?token=\\w+&modal=y$", commands[2]);
            // The token takes its appContext from the command's context, UserDefined, not from the
            // appContext parameter; sorting makes the order irrelevant.
            Assert.Equal(new[] { "ConflictResolution", "UserDefined" }, _server.LaunchTokens.Values.Select(t => t["appContext"]).OrderBy(c => c));
        }
    }
}
