/*
 * Tests the setup code against a local sign-in server and host facts kept in a settings file. The
 * constructor first clears any cached identity while no company file is open. It then points
 * EnvConfig at the sign-in server and writes the default facts with Host. Tests change single
 * facts through Host and check several areas: sign-in and sign-out in the identity manager,
 * creating the online company and starting data sync, the sync manager's user for a file, the
 * visibility manager's checks, and signed web requests.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel.Configuration;
using System.Xml.Linq;
using DataSyncUtils;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using OnBoardingServiceAccess.Utils;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.QIM;
using SetUp.Utils;
using SetUp.Windows;
using StandIns;
using Xunit;

namespace Tests
{
    // The host's facts (FeaturesBridge settings), EnvConfig and the identity manager are one per process (the test
    // collections run one after another: tests/xunit.runner.json).
    [Collection("FeaturesBridge")]
    public class SetUpTests : IDisposable
    {
        private readonly SignInServer _server = new SignInServer();
        /// <summary>
        /// The Guid gives each test instance its own folder, and xUnit makes one instance per test.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public SetUpTests()
        {
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "host.settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "host.log"));
            // The settings file starts empty, so CancelLogin below sees no open company file.
            File.WriteAllText(Path.Combine(_dir, "host.settings"), string.Empty);
            IPPOperationMgr.IPPinstance.CancelLogin(); // with no company file open this drops the cached identity
            var environments = Path.Combine(_dir, "environments.xml");
            new XElement("OnBoardingServiceEnvironmentConfig", new XElement("Current", "Local"),
                new XElement("OnBoardingServiceEnvironments", new XElement("OnBoardingServiceEnvironment", new XAttribute("Name", "Local"),
                    new XElement("IPPServiceBase", _server.Url)))).Save(environments);
            // Setting the file and then resetting makes the next IPPServiceBase lookup read this
            // file and reach this test's server.
            EnvConfig.FilenameInternal = environments;
            EnvConfig.Reset();
            // The default facts are written last, once the cached identity has been dropped.
            Host();
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>Writes the host's facts: an eligible single-user US product with company file a.qbw open, changed by key=value.</summary>
        private void Host(params string[] changes)
        {
            // These are the defaults: an admin user on a single licence, with a supported SKU and
            // the window and ecosystem switches on, with company file a.qbw open and not a sample
            // file.
            var facts = new Dictionary<string, string>
            {
                { "company_file", Path.Combine(_dir, "a.qbw") }, { "company_name", "Acme" }, { "product_id", "P1" }, { "current_user_id", "1" },
                { "Locale", "0" }, { "admin_user", "1" }, { "single_license", "1" }, { "sku_supported_for_ecosystem", "1" },
                { "ipp_window_enabled", "1" }, { "sample_company_file", "0" }, { "EcoSystemEnableInESI", "1" }, { "EcoSystemEnableInUpgrade", "1" }
            };
            // Splitting on the first '=' only keeps any later '=' in the value. "company_file="
            // gives an empty value. A change with no '=' has no second part and throws.
            foreach (var change in changes.Select(c => c.Split(new[] { '=' }, 2)))
                facts[change[0]] = change[1];
            // The whole file is rewritten, so each call starts again from the defaults plus the
            // changes passed to it. For example, Host("admin_user=0", "single_license=0") replaces
            // both keys.
            File.WriteAllLines(Path.Combine(_dir, "host.settings"), facts.Select(f => f.Key + "=" + f.Value));
        }

        /// <summary>
        /// An empty string means nothing has been logged.
        /// </summary>
        private string HostLog() => File.Exists(Path.Combine(_dir, "host.log")) ? File.ReadAllText(Path.Combine(_dir, "host.log")) : string.Empty;

        private static RegisterIPPAccountRequest Account(string email, string password = "secret1", string first = "Ann") =>
            new RegisterIPPAccountRequest { UserID = email, Password = password, FirstName = first, LastName = "Lee" };

        [Fact]
        public void NewAccountIsSignedInSignsOutAndInAgain()
        {
            var identity = QBIdentityManager.Instance;
            // Creating an account also signs it in, so names and tokens are available at once.
            var tokens = identity.CreateIPPAccount(Account("ann@example.com"));
            Assert.Equal("ann@example.com", identity.GetCurrentIAMUser());
            Assert.Equal("Ann Lee", identity.GetFirstName() + " " + identity.GetLastName());
            Assert.Equal(tokens.AccessKey, identity.GetOauthTokens().AccessKey);
            // The server has issued exactly one opaque token, and it is the one the identity
            // manager holds.
            Assert.Equal(_server.OpaqueTokens.Keys.Single(), identity.GetOpaqueToken());

            identity.LogOff();
            // Logging off drops the tokens but keeps the user name.
            Assert.Null(identity.GetOauthTokens());
            Assert.Equal("ann@example.com", identity.GetCurrentIAMUser());

            var again = identity.LoginAs("ann@example.com", "secret1");
            // Signing in again gets new tokens, not the earlier ones.
            Assert.NotEqual(tokens.AccessKey, again.AccessKey);
            Assert.Equal(again.AccessKey, identity.GetOauthTokens().AccessKey);
            identity.RemoveUserIdentityInformation();
            // Removing the identity leaves an empty string, not null.
            Assert.Equal(string.Empty, identity.GetCurrentIAMUser());
        }

        [Fact]
        public void AnotherUserSigningInGetsItsOwnNamesFromItsSignedProfile()
        {
            QBIdentityManager.Instance.CreateIPPAccount(Account("bob@example.com", first: "Bob"));
            QBIdentityManager.Instance.CreateIPPAccount(Account("ann@example.com"));

            // Ann was signed in last, yet the names now come from Bob's profile.
            QBIdentityManager.Instance.LoginAs("bob@example.com", "secret1");
            Assert.Equal("bob@example.com", QBIdentityManager.Instance.GetCurrentIAMUser());
            Assert.Equal("Bob", QBIdentityManager.Instance.GetFirstName());
        }

        [Fact]
        public void ServiceRefusalsComeAsTheirCodes()
        {
            QBIdentityManager.Instance.CreateIPPAccount(Account("bob@example.com", first: "Bob"));
            QBIdentityManager.Instance.CreateIPPAccount(Account("ann@example.com"));

            // A refused sign-in keeps the signed-in user and its tokens.
            Assert.Equal(IPPErrorCodes.invalid_login, Assert.Throws<IPPException>(() => QBIdentityManager.Instance.LoginAs("bob@example.com", "secret2")).errorCode);
            // After the refusal, Ann is still the user, with her tokens.
            Assert.Equal("ann@example.com", QBIdentityManager.Instance.GetCurrentIAMUser());
            Assert.NotNull(QBIdentityManager.Instance.GetOauthTokens());
        }

        [Fact]
        public void CancelledSetUpDropsTheTokensOnlyWithNoCompanyFileOpen()
        {
            QBIdentityManager.Instance.CreateIPPAccount(Account("ann@example.com"));
            IPPOperationMgr.IPPinstance.CancelLogin();
            // With a.qbw open, cancelling keeps both the user and the tokens.
            Assert.Equal("ann@example.com", QBIdentityManager.Instance.GetCurrentIAMUser());
            Assert.NotNull(QBIdentityManager.Instance.GetOauthTokens());

            // An empty company_file means no file is open, so the next cancel drops everything.
            Host("company_file=");
            IPPOperationMgr.IPPinstance.CancelLogin();
            Assert.Null(QBIdentityManager.Instance.GetOauthTokens());
            Assert.Equal(string.Empty, QBIdentityManager.Instance.GetCurrentIAMUser());
        }

        [Fact]
        public void OperationsCreateTheOnlineCompanyOnceAndStartDataSync()
        {
            var operations = IPPOperationMgr.IPPinstance;
            Assert.True(operations.PingIPPHealth());
            Assert.False(operations.CheckUsrExists("ann@example.com"));
            // After the account is created, the user check finds the account.
            operations.CreateIPPAccount(Account("ann@example.com"));
            Assert.True(operations.CheckUsrExists("ann@example.com"));

            // The sync flag is set before the company is created so that setup starts data sync.
            operations.IsStartSyncChecked = true;
            operations.CreateIPPCompany(QBInformation.GetCurrentCompanyName(), false);
            operations.StartSetupForCompanyFileAtNow();
            var company = _server.Companies.Single();
            Assert.Equal("Acme", company.Name);
            Assert.Equal("ann@example.com", company.Owner);
            Assert.Equal(company.RealmId, operations.IppRealmId);
            // The realm id is written into the company file as a DataSyncRealm line.
            Assert.Contains("DataSyncRealm=" + company.RealmId, File.ReadAllLines(Path.Combine(_dir, "a.qbw")));

            // A second create for the same company adds nothing on the server, and the same realm
            // is reused.
            operations.CreateIPPCompany("Acme", false);
            Assert.Single(_server.Companies);
            Assert.Equal(company.RealmId, IPPOperationMgr.GetRealmToBeUsed());
        }

        [Fact]
        public void SyncUserIsTheOneTheSyncManagerHasForTheFile()
        {
            // The sync manager server listens on the first WCF client endpoint in the app config,
            // which is where the code under test will call.
            var address = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0].Address.ToString();
            using (var syncManager = new SyncManagerServer(address))
            {
                syncManager.SyncUsers["/files/acme.qbw"] = new IPPUserInfo("", false, "ann", "ann@example.com", "ann@example.com", "Lee", "Ann", "");
                Assert.Equal("ann@example.com", IPPOperationMgr.GetSynUserName("/files/acme.qbw"));
                // A file the sync manager doesn't know gives an empty string, not null.
                Assert.Equal(string.Empty, IPPOperationMgr.GetSynUserName("/files/other.qbw"));
            }
        }

        // The switches (EcoSystemEnableIn...) are read once per process: the host job shows them.
        [Theory]
        [InlineData("Locale=1", "country")]
        [InlineData("ipp_window_enabled=0", "INI file")]
        [InlineData("sku_supported_for_ecosystem=0", "SKU")]
        [InlineData("single_license=0", "multi licence")]
        public void EachSystemCheckRefusingFailsWithItsMessage(string fact, string message)
        {
            Host(fact);
            // A different error is planted first. A message containing the expected text then
            // proves that the failing check wrote it.
            IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.SampleCompanyFileNotSupported);
            var manager = IPPVisibilityMgrFactory.Instance(true);
            Assert.False(manager.DoSystemCheck());
            Assert.False(manager.IsReadyToShowIPP());
            Assert.Contains(message, IPPVisibilityManagerErrCodes.GetLastError());
        }

        [Fact]
        public void CatchAllButtonRefusesASampleFileWithTheHostsWarning()
        {
            var catchAll = IPPVisibilityMgrFactory.Instance(false);
            // The catch-all button passes its checks with the default facts.
            catchAll.DoSystemCheck();
            Assert.True(catchAll.IsReadyToShowIPP());
            Host("sample_company_file=1");
            // The sample flag is read again when readiness is asked, with no new system check. The
            // refusal also sends the host a warning.
            Assert.False(catchAll.IsReadyToShowIPP());
            Assert.Contains("ShowWarningMessage This feature is not supported for sample company files.", HostLog());
        }

        [Fact]
        public void SignInIsRequiredOnlyForTheAdminUnlessTheAdminTestIsDropped()
        {
            // With the defaults, the admin user must sign in.
            Assert.True(IPPVisibilityManager.IsIAMMandatory());
            Host("admin_user=0");
            Assert.False(IPPVisibilityManager.IsIAMMandatory());
            // The second test still requires sign-in for a non-admin on a single licence. It drops
            // that requirement only when the licence is not single as well.
            Assert.True(IPPVisibilityManager.IsIAMMandatory2());
            Host("admin_user=0", "single_license=0");
            Assert.False(IPPVisibilityManager.IsIAMMandatory2());
        }

        [Fact]
        public void ServiceCheckFailsWhenTheServiceIsDown()
        {
            Assert.True(IPPVisibilityMgrFactory.Instance(false).DoIPPCheck());
            _server.Dispose();
            // With the server stopped, the same check fails.
            Assert.False(IPPVisibilityMgrFactory.Instance(false).DoIPPCheck());
        }

        [Fact]
        public void SignedRequestsCarryTheirQueryAndLetHttpErrorsThrough()
        {
            var tokens = QBIdentityManager.Instance.CreateIPPAccount(Account("ann@example.com"));
            var processor = new OAuthWebRequestProcessor(tokens);
            // The query, including the encoded space, goes out with the signed request. The last
            // argument is a timeout, and the profile comes back with error code 0.
            var profile = processor.SendWebRequest(_server.Url + "v1/user/current?view=full&a=b%20c", "GET", string.Empty, 1000);
            Assert.Contains("<ErrorCode>0</ErrorCode>", profile);
            // The processor uses this same tokens object, so a changed secret fails the signature.
            // The server answers invalid_token in the response body instead of causing a throw.
            tokens.AccessKeySecret = "other";
            Assert.Contains("invalid_token", processor.SendWebRequest(_server.Url + "v1/user/current", "GET", string.Empty));
            var error = Assert.Throws<WebException>(() => processor.PostWebRequestForXmlContentType(_server.Url + "v1/none", "<a/>"));
            // A 404 on a POST is not swallowed: it surfaces as a WebException that carries the
            // response.
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
        }
    }
}
