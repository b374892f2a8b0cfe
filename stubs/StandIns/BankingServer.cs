// Stand-in for the online-banking aggregation web service that 006's CCAPIClient calls: its one SOAP
// operation CCAPI.API takes a CCWSRequest packet (a string) and answers a CCWSResponse packet. It keeps
// customers, accounts and transactions in memory: AddCustomer adds a customer; the bank's side (accounts
// of a logon id and the transactions posted to them) is loaded from a ledger; a refresh brings an
// account's posted transactions into the service, and GetAccountTransactions answers from those.
// An unknown customer or account, or a request it doesn't serve, gets a status other than "ok". The SOAP
// reply uses the namespaces of the client's message (Mono's client writes its body member unqualified).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public class BankingServer : StandInServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Cc = "http://www.intuit.com/CustomerCentral";
        private static readonly XNamespace Responses = "http://www.intuit.com/CustomerCentral/Responses";

        public class Customer
        {
            public decimal Id;
            public string LogonId, FirstName, LastName, Email;
        }

        public class Transaction
        {
            public decimal Id;
            public string Date, Description, Category;
            public decimal Amount;
        }

        public class Account
        {
            public decimal Id;
            public string LogonId, Number;
            public List<Transaction> Posted = new List<Transaction>();
            public List<Transaction> Downloaded = new List<Transaction>();
        }

        private decimal _lastTransactionId;

        public Dictionary<string, Customer> Customers { get; } = new Dictionary<string, Customer>();
        public Dictionary<decimal, Account> Accounts { get; } = new Dictionary<decimal, Account>();

        /// <summary>
        /// Loads the bank's side: &lt;ledger&gt;&lt;account id="" logon="" number=""&gt;&lt;transaction date=""
        /// amount="" description="" category=""/&gt;...&lt;/account&gt;...&lt;/ledger&gt;.
        /// </summary>
        public void Load(XElement ledger)
        {
            foreach (var a in ledger.Elements("account"))
            {
                var account = new Account { Id = (decimal)a.Attribute("id"), LogonId = (string)a.Attribute("logon"), Number = (string)a.Attribute("number") };
                account.Posted.AddRange(a.Elements("transaction").Select(t => new Transaction
                {
                    Date = (string)t.Attribute("date"), Amount = (decimal)t.Attribute("amount"),
                    Description = (string)t.Attribute("description"), Category = (string)t.Attribute("category"),
                }));
                Accounts[account.Id] = account;
            }
        }

        protected override void Handle(HttpListenerContext context)
        {
            var packet = XDocument.Parse(ReadBody(context.Request)).Descendants().First(e => e.Name.LocalName == "request");
            var reply = Answer(XElement.Parse(packet.Value));
            Reply(context, 200, new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(packet.Parent.Name.Namespace + "APIResponse", new XElement(packet.Name.Namespace + "response", reply.ToString(SaveOptions.DisableFormatting))))).ToString(),
                "text/xml; charset=utf-8");
        }

        private XElement Answer(XElement request)
        {
            var userId = (string)request.Element("authentication")?.Element("userId");
            var body = request.Element("body")?.Elements().FirstOrDefault();
            switch (body?.Name.LocalName)
            {
                case "CCAddCustomerRequest":
                    return AddCustomer(body);
                case "CCRefreshAccountsInteractiveRequest":
                case "CCGetAccountTransactionsRequest":
                    if (userId == null || !Customers.ContainsKey(userId))
                        return Status("unknown_customer", "no customer with logon id " + userId);
                    if (!Accounts.TryGetValue((decimal?)body.Element("tp_account_id") ?? -1, out var account) || account.LogonId != userId)
                        return Status("unknown_account", "no account " + (string)body.Element("tp_account_id") + " of " + userId);
                    return body.Name.LocalName == "CCGetAccountTransactionsRequest"
                        ? Transactions(account, (string)body.Element("include_category") == "T")
                        : Refresh(account);
                default:
                    return Status("unsupported", "not served: " + body?.Name.LocalName);
            }
        }

        private XElement AddCustomer(XElement body)
        {
            var logonId = (string)body.Element("logon_id");
            if (string.IsNullOrEmpty(logonId))
                return Status("bad_request", "logon_id is required");
            if (Customers.ContainsKey(logonId))
                return Status("customer_exists", "a customer with logon id " + logonId + " exists");
            var customer = new Customer
            {
                Id = 1001 + Customers.Count, LogonId = logonId, FirstName = (string)body.Element("name_first"),
                LastName = (string)body.Element("name_last"), Email = (string)body.Element("email_address"),
            };
            Customers[logonId] = customer;
            return Ok(new XElement(Responses + "CCAddCustomerResponse", new XElement("tp_customer_id", customer.Id)));
        }

        private XElement Refresh(Account account)
        {
            foreach (var transaction in account.Posted)
                transaction.Id = ++_lastTransactionId;
            account.Downloaded.AddRange(account.Posted);
            account.Posted.Clear();
            return Ok(new XElement(Responses + "CCRefreshAccountsInteractiveResponse", new XElement("account",
                new XElement("tp_account_id", account.Id),
                new XElement("balance_amount", account.Downloaded.Sum(t => t.Amount).ToString(CultureInfo.InvariantCulture)))));
        }

        private XElement Transactions(Account account, bool includeCategory)
        {
            return Ok(new XElement(Responses + "CCGetAccountTransactionsResponse", account.Downloaded.Select(t =>
                new XElement("transaction", new XElement("tp_transaction_id", t.Id), new XElement("posted_date", t.Date),
                    new XElement("amount", t.Amount), new XElement("description", t.Description),
                    includeCategory ? new XElement("category", t.Category) : null))));
        }

        private static XElement Ok(XElement response)
        {
            return new XElement(Cc + "CCWSResponse", new XElement("status", new XElement("code", "ok")), new XElement("body", response));
        }

        private static XElement Status(string code, string text)
        {
            return new XElement(Cc + "CCWSResponse", new XElement("status", new XElement("code", code), new XElement("string", text)), new XElement("body"));
        }
    }
}
