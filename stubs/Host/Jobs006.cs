// The host's part of 006's jobs (online-banking customer client): it points the service manager's
// client at the banking stand-in (binding from Host.exe.config, address from the stand-in), calls the
// sign-up and download classes with the command line's input, and prints the result or the error's codes.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OLBCustomerCentralClient;
using OLBCustomerCentralClient.CustomerCentral;
using StandIns;

namespace Host
{
    internal static partial class Program
    {
        private const string BankingServerUrl = "BANKING_URL";

        private static string Banking(Func<string> call)
        {
            CCServiceManager.GetInstance().ApiClient = new CCAPIClient("BasicHttpBinding_CCAPI", ServerUrl<BankingServer>(BankingServerUrl));
            try
            {
                return call();
            }
            catch (CustomerCentralException ex)
            {
                return string.Format("error {0} in {1}: {2}", ex.ErrorCode, ex.CallErrorCode, ex.ErrorMessage);
            }
        }

        [Job("banking-serve", "[LEDGER.xml] (keeps a banking stand-in running with the bank's accounts; set " + BankingServerUrl + " to its URL)")]
        private static string BankingServe(string[] args)
        {
            var server = new BankingServer();
            if (args.Length > 0)
                server.Load(XElement.Load(args[0]));
            return Serve(server, BankingServerUrl);
        }

        [Job("banking-signup", "PARTNERID USERID PASSWORD FIRSTNAME LASTNAME EMAIL (prints the new customer's id)")]
        private static string BankingSignUp(string[] args) => Banking(() =>
        {
            var user = new UserInfo { UserId = args[1], Password = args[2], FirstName = args[3], LastName = args[4], Email = args[5] };
            var signUp = new CCSignUp();
            signUp.InitSession(user, decimal.Parse(args[0]));
            return signUp.SetupCustomer(user).ToString();
        });

        [Job("banking-download", "PARTNERID USERID PASSWORD ACCOUNTID [T] (T: with categories)")]
        private static string BankingDownload(string[] args) => Banking(() =>
        {
            var download = new CCDownload();
            download.InitSession(decimal.Parse(args[0]), new UserInfo { UserId = args[1], Password = args[2] });
            return string.Join(Environment.NewLine, download.GetAllTransactions(decimal.Parse(args[3]), args.ElementAtOrDefault(4) == "T")
                .Select(t => string.Join(" ", t.tp_transaction_id, t.posted_date, t.amount, t.description, t.category)));
        });

        [Job("banking-mock", "PACKET.xml (a CCWSRequest; prints the mock client's answer from its resource)")]
        private static string BankingMock(string[] args) => new CCAPIMockClient().API(File.ReadAllText(args[0]))?.response;
    }
}
