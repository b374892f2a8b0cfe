// Stand-in for the merchant on-boarding service and its PAAF service (recommendation, auto-login) that
// 005's OnBoardingServiceAccessConsumerImpl calls. It refuses calls without an OAuth header, keeps the
// merchant orders, master accounts and auto-login tickets in memory and answers from them: an order
// naming the business, its e-mail and an owner is approved and opens a master account (an IPN
// sub-account) for that e-mail, the user's id at sign-in; others stay in review.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public class MerchantOnBoardingServer : StandInServer
    {
        public static readonly XNamespace Psd = "http://www.intuit.com/psd/cdm/v1";
        public static readonly XNamespace Paaf = "http://www.intuit.com/sb/PAAF/v1";

        public class Account
        {
            public XElement Xml;
            public string Owner;
            public string RealmId;
        }

        public Dictionary<string, XElement> Orders { get; } = new Dictionary<string, XElement>();
        public Dictionary<string, Account> Accounts { get; } = new Dictionary<string, Account>();
        public Dictionary<string, string> Tickets { get; } = new Dictionary<string, string>();

        /// <summary>The host's service settings (key=value lines) that point the client at the server at url.</summary>
        public static string[] Settings(string url)
        {
            return new[]
            {
                "OnBoardingService.FindAccountsURL=" + url + "v1/accounts",
                "OnBoardingService.FindAccountByIdURL=" + url + "v1/accounts",
                "OnBoardingService.CreateOrderURL=" + url + "v1/orders",
                "OnBoardingService.UpdateOrderURL=" + url + "v1/orders",
                "OnBoardingService.FindOrderByIdURL=" + url + "v1/orders",
                "PAAFService.RecommendPAAFServiceURL=" + url + "paaf/v1/recommend",
                "PAAFService.GetAutoLoginURL=" + url + "paaf/v1/autologin",
                "PAAFService.RecoverAutoLoginURL=" + url + "paaf/v1/recoverlogin",
            };
        }

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var header = request.Headers["Authorization"] ?? string.Empty;
            if (!header.StartsWith("OAuth ") || !header.Contains("oauth_token=\"") || header.Contains("oauth_token=\"\"")
                || !header.Contains("oauth_signature="))
            {
                Reply(context, 401, "OAuth authorization with an access token is required", "text/plain");
                return;
            }

            var path = request.Url.AbsolutePath.Trim('/');
            var id = path.Substring(path.LastIndexOf('/') + 1);
            var query = request.QueryString;
            var method = request.HttpMethod;
            if (method == "GET" && path == "v1/accounts" && string.IsNullOrEmpty(query["globalauth_id"]))
                Reply(context, 400, "globalauth_id is required", "text/plain");
            else if (method == "GET" && path == "v1/accounts")
                Answer(context, Owned(query["globalauth_id"]));
            else if (method == "GET" && path == "v1/accounts/" + id)
                Answer(context, Accounts.TryGetValue(id, out var account) ? account.Xml : null);
            else if (method == "POST" && path == "v1/orders")
                Answer(context, CreateOrder(XElement.Parse(ReadBody(request))));
            else if (method == "GET" && path == "v1/orders/" + id)
                Answer(context, Orders.TryGetValue(id, out var order) ? order : null);
            else if (method == "PUT" && path == "v1/orders/" + id)
                Answer(context, Orders.TryGetValue(id, out var held) ? UpdateOrder(held, XElement.Parse(ReadBody(request))) : null);
            else if (method == "GET" && path == "paaf/v1/recommend")
                Answer(context, NameValue(query["featureName"], (query["featureName"] == "UpgradePath"
                    && !Accounts.Values.Any(a => a.Owner == query["emailAddress"])
                    && !Orders.Values.Any(o => Value(o, "RealmId") == query["realmId"] && query["realmId"] != null)).ToString().ToLower()));
            else if (method == "GET" && path == "paaf/v1/autologin")
                Answer(context, AutoLogin(query["realmId"], query["emailAddress"], true));
            else if (method == "GET" && path == "paaf/v1/recoverlogin")
                Answer(context, AutoLogin(query["realmId"], query["emailAddress"], false));
            else
                Reply(context, 404, "unknown resource " + method + " " + path, "text/plain");
        }

        private static void Answer(HttpListenerContext context, XElement found)
        {
            if (found == null)
                Reply(context, 404, "not found", "text/plain");
            else
                Reply(context, 200, found.ToString());
        }

        /// <summary>The user's master accounts, or null when there are none.</summary>
        private XElement Owned(string user)
        {
            var owned = Accounts.Values.Where(a => a.Owner == user).Select(a => new XElement(a.Xml)).ToList();
            return owned.Count == 0 ? null : new XElement(Psd + "MasterAccounts", owned);
        }

        private XElement CreateOrder(XElement order)
        {
            if (order.Name != Psd + "MerchantOrder")
                throw new ArgumentException("a MerchantOrder is expected, not " + order.Name);
            var id = (Orders.Count + 1).ToString();
            Set(order, "Id", id);
            Orders[id] = order;
            return Review(order);
        }

        /// <summary>The order sent replaces the one held, but for the fields the service sets itself.</summary>
        private XElement UpdateOrder(XElement held, XElement update)
        {
            var own = new[] { "Id", "Status", "MasterAccountId" };
            var order = new XElement(Psd + "MerchantOrder", update.Elements().Where(f => !own.Contains(f.Name.LocalName)),
                held.Elements().Where(f => own.Contains(f.Name.LocalName)));
            Orders[Value(held, "Id")] = order;
            return Review(order);
        }

        private XElement Review(XElement order)
        {
            if (Value(order, "Status") == "Approved")
                return order;
            var email = Value(order, "BusinessInfo", "BusinessEmail", "Address");
            if (Value(order, "BusinessInfo", "LegalName") == string.Empty || email == string.Empty
                || Value(order, "BusinessInfo", "BusinessOwner", "FirstName") == string.Empty
                || Value(order, "BusinessInfo", "BusinessOwner", "LastName") == string.Empty)
            {
                Set(order, "Status", "InReview");
                return order;
            }

            var accountId = (Accounts.Count + 1).ToString();
            Accounts[accountId] = new Account
            {
                Owner = email,
                RealmId = Value(order, "RealmId"),
                Xml = new XElement(Psd + "MasterAccount", new XElement(Psd + "Id", accountId),
                    new XElement(Psd + "IPN", new XElement(Psd + "ServiceType", "IPN"),
                        new XElement(Psd + "AccountNumber", "IPN-" + accountId), new XElement(Psd + "Status", "SUBSCRIBED"))),
            };
            Set(order, "MasterAccountId", accountId);
            Set(order, "Status", "Approved");
            return order;
        }

        /// <summary>
        /// A ticket for a user's realm with a master account: a new one, or the last one issued when
        /// recovering.
        /// </summary>
        private XElement AutoLogin(string realmId, string email, bool issue)
        {
            var key = realmId + "|" + email;
            if (!Accounts.Values.Any(a => a.Owner == email && a.RealmId == realmId) || (!issue && !Tickets.ContainsKey(key)))
                return null;
            if (issue)
                Tickets[key] = Guid.NewGuid().ToString("N");
            return NameValue("ticket", Tickets[key]);
        }

        private static XElement NameValue(string name, string value)
        {
            return new XElement(Paaf + "PAAFResponse", new XAttribute(XNamespace.Xmlns + "ns2", Paaf),
                new XElement(Paaf + "nameValuePairs", new XElement(Paaf + "NameValuePair",
                    new XElement(Paaf + "name", name), new XElement(Paaf + "value", value))));
        }

        private static string Value(XElement element, params string[] path)
        {
            foreach (var name in path)
                element = element?.Element(Psd + name);
            return element?.Value ?? string.Empty;
        }

        private static void Set(XElement order, string name, object value)
        {
            order.Elements(Psd + name).Remove();
            order.Add(value as XElement ?? new XElement(Psd + name, value));
        }
    }
}
