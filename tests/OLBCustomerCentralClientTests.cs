/*
 * Tests for the Customer Central banking client against a local banking server that holds a small
 * ledger. Each test points the shared CCServiceManager client at its own server, then signs a user
 * up, downloads transactions or sends raw request packets. The error tests check how a failing
 * status, unreadable XML or a missing reply becomes a CustomerCentralException with a service
 * code, a call code and a message. The mock client is checked separately for the canned reply it
 * gives to each request kind.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using ManagedCommon.Utils;
using OLBCustomerCentralClient;
using OLBCustomerCentralClient.CustomerCentral;
using StandIns;
using Xunit;

namespace Tests
{
    // One class: the tests share CCServiceManager's one client, so they must not run in parallel.
    public class OLBCustomerCentralClientTests : IDisposable
    {
        private readonly BankingServer _server = new BankingServer();
        private static readonly UserInfo Jdoe = new UserInfo { UserId = "jdoe", Password = "pw", FirstName = "John", LastName = "Doe", Email = "j@example.com" };

        public OLBCustomerCentralClientTests()
        {
            // One account, 501, for logon jdoe with a single transaction; no account 502 exists.
            _server.Load(XElement.Parse("<ledger><account id='501' logon='jdoe' number='1234'>" +
                "<transaction date='2026-01-02' amount='-12.50' description='Coffee' category='Meals' /></account></ledger>"));
            // The shared manager gets a client for this test's server, replacing any client an
            // earlier test left.
            CCServiceManager.GetInstance().ApiClient = new CCAPIClient("BasicHttpBinding_CCAPI", _server.Url);
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        /// <summary>
        /// Starts a session for the user and returns the customer id the service assigns.
        /// </summary>
        private static decimal SignUp(UserInfo user)
        {
            var signUp = new CCSignUp();
            signUp.InitSession(user, 7);
            return signUp.SetupCustomer(user);
        }

        /// <summary>
        /// Starts a session and returns every transaction of the account.
        /// </summary>
        private static List<CCGetAccountTransactionsResponseTransaction> Download(UserInfo user, decimal accountId)
        {
            var download = new CCDownload();
            download.InitSession(7, user);
            return download.GetAllTransactions(accountId, true);
        }

        private static string Packet(string requestName)
        {
            // A request envelope with an empty request element in its body; the mock picks its
            // reply by that element's name.
            return "<cc:CCWSRequest xmlns:cc='http://www.intuit.com/CustomerCentral'><body><" + requestName + " /></body></cc:CCWSRequest>";
        }

        private static APIResponse Reply(string code)
        {
            // A reply with the given status code, the message "why" and customer id 42 in the
            // body.
            return new APIResponse { response = "<cc:CCWSResponse xmlns:cc='http://www.intuit.com/CustomerCentral'><status><code>" + code +
                "</code><string>why</string></status><body><r:CCAddCustomerResponse xmlns:r='http://www.intuit.com/CustomerCentral/Responses'>" +
                "<tp_customer_id>42</tp_customer_id></r:CCAddCustomerResponse></body></cc:CCWSResponse>" };
        }

        [Fact]
        public void SignUpAddsTheCustomerAndReturnsItsId()
        {
            // The server gives the first customer the id 1001.
            Assert.Equal(1001m, SignUp(Jdoe));
            Assert.Equal("Doe", _server.Customers["jdoe"].LastName);
            Assert.Equal("j@example.com", _server.Customers["jdoe"].Email);
        }

        [Fact]
        public void DownloadRefreshesTheAccountThenReturnsItsTransactions()
        {
            SignUp(Jdoe);
            // Assert.Single checks that exactly one transaction came back and returns it.
            var transaction = Assert.Single(Download(Jdoe, 501));
            Assert.Equal(-12.50m, transaction.amount);
            Assert.Equal("Coffee", transaction.description);
            Assert.Equal("Meals", transaction.category);
        }

        [Fact]
        public void MockAnswersEachRequestKindFromItsResource()
        {
            var mock = new CCAPIMockClient();
            foreach (var kind in new[] { "CCAddCustomer", "CCGetInstitution", "CCDiscoverAccountsInteractive", "CCAddAccounts", "CCGetAccountTransactions", "CCRefreshAccountsInteractive" })
            {
                var response = XmlParser.GetXmlDeserializedObject<CCWSResponse>(mock.API(Packet(kind + "Request")).response);
                Assert.Equal("ok", response.status.code);
                // Each kind gets status "ok" and a body element named after the request with
                // "Response" in place of "Request".
                Assert.Equal(kind + "Response", response.body.Item.LocalName);
            }
        }

        [Fact]
        public void ServiceErrorStatusThrowsWithItsCodeAndTheFailingCall()
        {
            SignUp(Jdoe);
            // Signing up the same user twice fails with the service code, names SetupCustomer as
            // the failing call, and mentions the user id.
            var ex = Assert.Throws<CustomerCentralException>(() => SignUp(Jdoe));
            Assert.Equal("customer_exists", ex.ErrorCode);
            Assert.Equal(APIErrorCode.SetupCustomer, ex.CallErrorCode);
            Assert.Contains("jdoe", ex.ErrorMessage);

            ex = Assert.Throws<CustomerCentralException>(() => Download(Jdoe, 502));
            Assert.Equal("unknown_account", ex.ErrorCode);
            // The unknown account fails during the refresh that comes before the download.
            Assert.Equal(APIErrorCode.RefreshAccount, ex.CallErrorCode);
        }

        [Fact]
        public void StatusCheckIgnoresCaseAndKeepsTheServiceMessage()
        {
            // An upper-case "OK" counts as success.
            Assert.Equal(42m, CCParser.GetResponse<CCAddCustomerResponse>(Reply("OK")).tp_customer_id);

            var ex = Assert.Throws<CustomerCentralException>(() => CCParser.GetResponse<CCAddCustomerResponse>(Reply("denied")));
            Assert.Equal("denied", ex.ErrorCode);
            Assert.Equal("why", ex.ErrorMessage);

            // A reply that cannot be parsed gives the code "unknown".
            ex = Assert.Throws<CustomerCentralException>(() => CCParser.GetResponse<CCAddCustomerResponse>(new APIResponse { response = "<CCWSResponse" }));
            Assert.Equal("unknown", ex.ErrorCode);
        }

        [Fact]
        public void MockDoesNotAnswerARequestItDoesNotKnow()
        {
            var mock = new CCAPIMockClient();
            // An unknown kind in a well-formed envelope gets a null reply, while text without the
            // envelope throws.
            Assert.Null(mock.API(Packet("CCLogoutRequest")));
            Assert.Throws<CustomerCentralException>(() => mock.API("<CCLogoutRequest />"));

            CCServiceManager.GetInstance().ApiClient = mock;
            var request = CCParser.GetRequest(new APIRequest { request = Packet("CCLogoutRequest") });
            // SendRequest turns the mock's null reply into an exception with the code "network".
            Assert.Equal("network", Assert.Throws<CustomerCentralException>(() => CCServiceManager.GetInstance().SendRequest(request)).ErrorCode);
        }
    }
}
