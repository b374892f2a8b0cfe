/*
 * Exercises the onboarding client against two local servers: one for sign-in and one for merchant
 * onboarding. For each test, the constructor writes host settings that name the onboarding server
 * and an open company file. It then points EnvConfig's "Local" environment at the sign-in server
 * and registers a user, so the client has tokens to work with. Each test makes a client with
 * GetInstanceForNewCompany and checks several things: recommendations, orders, accounts,
 * auto-login tickets, and what a refused or failed call returns. The "FeaturesBridge" collection
 * keeps these tests from running at the same time as the other classes that share the process-wide
 * settings and identity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Consumer;
using OnBoardingServiceAccess.Utils;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.QIM;
using StandIns;
using Xunit;

namespace Tests
{
    // The client reads its service URLs from the host's settings and the user's tokens from the identity manager,
    // both one per process.
    [Collection("FeaturesBridge")]
    public class OnBoardingServiceAccessImplTests : IDisposable
    {
        private readonly SignInServer _signIn = new SignInServer();
        private readonly MerchantOnBoardingServer _server = new MerchantOnBoardingServer();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, named by a
        /// fresh Guid.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public OnBoardingServiceAccessImplTests()
        {
            // The host reads its settings and writes its log at the paths in these variables, so
            // both are set before any client is made.
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "host.settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "host.log"));
            // These are the onboarding server's own settings lines, followed by the facts of an
            // open company file named "Acme" with product P1 and user 1.
            File.WriteAllLines(Path.Combine(_dir, "host.settings"), MerchantOnBoardingServer.Settings(_server.Url)
                .Concat(new[] { "company_file=" + Path.Combine(_dir, "a.qbw"), "company_name=Acme", "product_id=P1", "current_user_id=1" }));
            IPPOperationMgr.IPPinstance.CancelLogin();
            var environments = Path.Combine(_dir, "environments.xml");
            // The environments file has a single environment, "Local", marked as current, whose
            // IPPServiceBase is the sign-in server.
            new XElement("OnBoardingServiceEnvironmentConfig", new XElement("Current", "Local"),
                new XElement("OnBoardingServiceEnvironments", new XElement("OnBoardingServiceEnvironment", new XAttribute("Name", "Local"),
                    new XElement("IPPServiceBase", _signIn.Url)))).Save(environments);
            // EnvConfig is one per process, so it is pointed at this test's file and reset.
            // Otherwise lookups could keep reaching the previous test's server.
            EnvConfig.FilenameInternal = environments;
            EnvConfig.Reset();
            // Registering signs the user in, which gives GetInstanceForNewCompany tokens. Without
            // them, a client is only made through the sign-in dialog (see the last test).
            SignIn("ann@example.com");
        }

        public void Dispose()
        {
            _server.Dispose();
            _signIn.Dispose();
            // The folder is deleted recursively, including the settings, the log and the
            // environments file.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Creating the account makes this user the process-wide signed-in identity, so the
        /// returned client acts for them. The test at 106 relies on this to switch to a second
        /// user.
        /// </summary>
        private static IOnBoardingServiceAccessConsumer SignIn(string email)
        {
            QBIdentityManager.Instance.CreateIPPAccount(new RegisterIPPAccountRequest { UserID = email, Password = "secret1", FirstName = "Ann", LastName = "Lee" });
            return OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
        }

        /// <summary>
        /// AttachUserTypeSpecified follows the XmlSerializer convention for optional values:
        /// without it set, AttachUserType is not sent. An empty firstName gives an order that stays
        /// in review and creates no account (see 135), while the default "Ann" gives an approved
        /// one.
        /// </summary>
        private static MerchantOrder Order(string realmId, string firstName = "Ann") => new MerchantOrder
        {
            RealmId = realmId,
            AttachUserTypeSpecified = true,
            AttachUserType = AttachUserType.Upgrador,
            BusinessInfo = new BusinessInfo
            {
                LegalName = "Acme",
                BusinessEmail = new EmailAddress { Address = "ann@example.com" },
                BusinessOwner = new List<BusinessOwner> { new BusinessOwner { FirstName = firstName, LastName = "Lee" } },
            },
        };

        [Fact]
        public void UpgradeEnrolmentThroughTheLoadedFileCreatesOneApprovedOrder()
        {
            // Assembly.LoadFrom resolves a relative path against the current directory, so the
            // directory is switched to the test output folder for the load and then restored.
            var folder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var type = System.Reflection.Assembly.LoadFrom("OnBoardingServiceAccessImpl.dll").GetType("OnBoardingServiceAccess.Consumer.OnBoardingServiceAccessConsumerImpl");
            Directory.SetCurrentDirectory(folder);
            // Invoke ignores its target argument for a static method, so any object can be passed.
            var client = (IOnBoardingServiceAccessConsumer)type.GetMethod("GetInstanceForNewCompany").Invoke(new object(), new object[0]);

            // Before any order, the user has no account and realm R1 has no order, so a
            // recommendation is given.
            Assert.True(client.Recommend("R1", "ann@example.com"));
            Assert.Empty(client.findAccounts());
            var order = client.CreateMerchantOrder(Order("R1"));
            Assert.Equal(DecisionEnum.Approved, order.Status);
            // This is the first order on a fresh server, so its id is "1".
            Assert.Equal("1", order.Id);
            Assert.Equal("R1", order.RealmId);
            Assert.Equal("Lee", order.BusinessInfo.BusinessOwner.Single().LastName);
            // Once R1 has an approved order, the same recommendation is refused.
            Assert.False(client.Recommend("R1", "ann@example.com"));
        }

        [Fact]
        public void RecommendationIsForAUserWithNoAccountAndARealmWithNoOrder()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            // An order left in review creates no account, and a null realm has no order, so the
            // user still qualifies.
            client.CreateMerchantOrder(Order("R1", firstName: ""));
            Assert.True(client.Recommend(null, "ann@example.com"));
        }

        [Fact]
        public void AccountsAreTheSignedInUsers()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            client.CreateMerchantOrder(Order("R1"));
            var account = client.findAccounts().Single();
            Assert.Equal("1", account.Id);
            // Each line joins three parts with single spaces, so an empty account number shows as
            // two spaces. For example, "CREDITCARD" + " " + "" + " " + "CANCELLED" gives
            // "CREDITCARD  CANCELLED".
            Assert.Equal(new[] { "CREDITCARD  CANCELLED", "CHECK  CANCELLED", "IPN IPN-1 SUBSCRIBED" },
                account.SubscriptionService.Select(s => s.ServiceType + " " + s.AccountNumber + " " + s.Status));

            // Signing bob in switches the identity, and bob has no accounts of his own.
            Assert.Empty(SignIn("bob@example.com").findAccounts());
        }

        [Fact]
        public void AccountIsFoundByIdAndAnUnknownOneIsEmpty()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            var order = client.CreateMerchantOrder(Order("R1"));
            // The order's MasterAccountId leads to the account created for it, and that account's
            // last subscription carries IPN-1.
            Assert.Equal("IPN-1", client.FindAccountById(order.MasterAccountId).SubscriptionService.Last().AccountNumber);
            var unknown = client.FindAccountById("9");
            // An unknown id comes back as an object with null fields rather than null. A null
            // result is kept for calls that failed (see 175).
            Assert.Null(unknown.Id);
            Assert.Null(unknown.SubscriptionService);
        }

        [Fact]
        public void OrderIsFoundByIdAndAnUnknownOneIsEmpty()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            client.CreateMerchantOrder(Order("R1"));
            var found = client.FindOrderById("1");
            Assert.Equal(DecisionEnum.Approved, found.Status);
            Assert.Equal("ann@example.com", found.BusinessInfo.BusinessEmail.Address);
            // Order "2" was never created, so the answer is an empty order.
            Assert.Null(client.FindOrderById("2").Id);
        }

        [Fact]
        public void UpdatedOrderIsReviewedAgainAndKeepsItsAttachUserType()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            var order = client.CreateMerchantOrder(Order("R1", firstName: ""));
            // With an empty owner first name, the order waits in review and no account exists yet.
            Assert.Equal(DecisionEnum.INREVIEW, order.Status);
            Assert.Empty(client.findAccounts());

            // The order is fetched again before editing, and the edited copy is sent back.
            order = client.FindOrderById(order.Id);
            order.BusinessInfo.BusinessOwner[0].FirstName = "Ann";
            var updated = client.UpdateMerchantOrder(order);
            // Filling in the first name lets the re-review approve the order and create its
            // account. The attach type set at creation survives the update.
            Assert.Equal(DecisionEnum.Approved, updated.Status);
            Assert.Equal(AttachUserType.Upgrador, updated.AttachUserType);
            Assert.Equal(updated.MasterAccountId, client.findAccounts().Single().Id);
        }

        [Fact]
        public void AutoLoginTicketIsIssuedForAnAccountsRealmAndRecovered()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            // No ticket is issued before realm R1 has an account.
            Assert.Null(client.GetAutoLogin("R1"));
            client.CreateMerchantOrder(Order("R1"));
            // Recover returns nothing until a ticket has been issued.
            Assert.Null(client.RecoverAutoLogin("R1"));

            var first = client.GetAutoLogin("R1");
            Assert.Equal(first, client.RecoverAutoLogin("R1"));
            // Each Get issues a new ticket, and Recover returns the latest one.
            var second = client.GetAutoLogin("R1");
            Assert.NotEqual(first, second);
            Assert.Equal(second, client.RecoverAutoLogin("R1"));
            // R2 has no account, so no ticket is issued for it.
            Assert.Null(client.GetAutoLogin("R2"));
        }

        [Fact]
        public void FailedCallsAreNotTakenForEmptyAnswers()
        {
            var client = OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany();
            QBIdentityManager.Instance.RemoveUserIdentityInformation();
            Assert.Null(client.findAccounts()); // refused: no user id

            // From here the onboarding server is down, so each call fails. Each returns null or
            // false, unlike the empty list or empty object a successful call gives for "nothing
            // found".
            _server.Dispose();
            Assert.Null(client.findAccounts());
            Assert.False(client.Recommend("R1", "ann@example.com"));
            Assert.Null(client.CreateMerchantOrder(Order("R1")));
            Assert.Null(client.FindOrderById("1"));
            Assert.Null(client.FindAccountById("1"));
            Assert.Null(client.GetAutoLogin("R1"));
        }

        [Fact]
        public void WithoutTokensNoClientIsMadeWithoutTheSignInDialog()
        {
            // Without tokens the client is made only through the sign-in dialog, which opens no window
            // without a display: the call fails in the dialog's making, whatever display the run has.
            var display = Environment.GetEnvironmentVariable("DISPLAY");
            // Clearing DISPLAY makes the dialog fail whether or not the run has a display.
            Environment.SetEnvironmentVariable("DISPLAY", null);
            // LogOff drops the tokens but keeps the user, so creating the client needs the sign-in
            // dialog.
            QBIdentityManager.Instance.LogOff();
            try
            {
                var ex = Assert.ThrowsAny<Exception>(() => OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany());
                // In a stack trace, the runtime names a constructor ".ctor" after the type name
                // and a dot, hence "..ctor".
                Assert.Contains(typeof(LoginUI).FullName + "..ctor", ex.StackTrace);
            }
            finally
            {
                // The display value is restored even if an assertion above fails.
                Environment.SetEnvironmentVariable("DISPLAY", display);
            }
        }
    }
}
