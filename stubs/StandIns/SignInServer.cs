// Stand-in for the online sign-in service (accounts, OAuth and opaque tokens, online companies and their realm
// ids) that 009's IPPAPIsConsumer stand-in and its identity manager's user-profile request talk to. Everything is
// kept in memory. Requests and replies are XML in namespace urn:ipp:api:v1; a reply's ErrorCode is 0 on success,
// else the refusal's name with a Message. Calls for a signed-in user need its OAuth 1.0 tokens, signed HMAC-SHA1
// or PLAINTEXT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StandIns
{
    public class SignInServer : StandInServer
    {
        public static readonly XNamespace Ns = "urn:ipp:api:v1";

        public class Account
        {
            public string UserID, Password, FirstName, LastName;
        }

        public class Company
        {
            public string RealmId, Name, Owner;
            public bool IsSample;
        }

        public string ConsumerKey { get; } = Guid.NewGuid().ToString("N");
        public string ConsumerSecret { get; } = Guid.NewGuid().ToString("N");
        public Dictionary<string, Account> Accounts { get; } = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Access token -> (token secret, user id).</summary>
        public Dictionary<string, Tuple<string, string>> Tokens { get; } = new Dictionary<string, Tuple<string, string>>();
        /// <summary>Opaque token -> user id.</summary>
        public Dictionary<string, string> OpaqueTokens { get; } = new Dictionary<string, string>();
        public List<Company> Companies { get; } = new List<Company>();

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var body = request.HttpMethod == "POST" ? XElement.Parse(ReadBody(request)) : null;
            switch (request.HttpMethod + " " + path)
            {
                case "GET /v1/ping":
                    Reply(context, 200, Ok("PingResponse").ToString());
                    break;
                case "GET /v1/user/exists":
                    Reply(context, 200, Ok("UserExistsResponse", new XElement(Ns + "Exists",
                        Accounts.ContainsKey(request.QueryString["userid"] ?? string.Empty) ? "true" : "false")).ToString());
                    break;
                case "POST /v1/user/login":
                    Account account;
                    if (!Accounts.TryGetValue(Value(body, "UserID"), out account) || account.Password != Value(body, "Password"))
                        Reply(context, 200, Error("LoginResponse", "invalid_login", "The email or password is incorrect."));
                    else
                        Reply(context, 200, Issue(account.UserID).ToString());
                    break;
                case "POST /v1/user/register":
                    Reply(context, 200, Register(body));
                    break;
                case "GET /v1/user/current":
                    var user = Authenticate(request);
                    Reply(context, 200, user == null ? Error("UserResponse", "invalid_token", "Unknown or badly signed token.")
                        : Ok("UserResponse", new XElement(Ns + "User",
                            new XElement(Ns + "FirstName", user.FirstName), new XElement(Ns + "LastName", user.LastName),
                            new XElement(Ns + "EmailAddress", user.UserID), new XElement(Ns + "ScreenName", user.UserID),
                            new XElement(Ns + "IsVerified", "false"))).ToString());
                    break;
                case "POST /v1/company":
                    var owner = Authenticate(request);
                    if (owner == null)
                    {
                        Reply(context, 200, Error("CompanyResponse", "invalid_token", "Unknown or badly signed token."));
                        break;
                    }
                    var company = new Company { RealmId = (Companies.Count + 1001).ToString(), Name = Value(body, "CompanyName"),
                        IsSample = Value(body, "IsSample") == "true", Owner = owner.UserID };
                    Companies.Add(company);
                    Reply(context, 200, Ok("CompanyResponse", new XElement(Ns + "RealmId", company.RealmId)).ToString());
                    break;
                default:
                    Reply(context, 404, Error("ErrorResponse", "404", "unknown request " + path));
                    break;
            }
        }

        private string Register(XElement body)
        {
            var account = new Account { UserID = Value(body, "UserID"), Password = Value(body, "Password"),
                FirstName = Value(body, "FirstName"), LastName = Value(body, "LastName") };
            if (!Regex.IsMatch(account.UserID, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return Error("LoginResponse", "invalid_email", "Enter a valid email address.");
            if (Accounts.ContainsKey(account.UserID))
                return Error("LoginResponse", "user_already_exists", "An account with this email already exists.");
            if (account.Password.Length < 6 || account.Password.Length > 32)
                return Error("LoginResponse", "invalid_password", "A password has 6 to 32 characters.");
            if (account.FirstName.Trim().Length == 0 || account.LastName.Trim().Length == 0)
                return Error("LoginResponse", "invalid_name", "Enter a first and a last name.");
            Accounts[account.UserID] = account;
            return Issue(account.UserID).ToString();
        }

        private XElement Issue(string userId)
        {
            var token = Guid.NewGuid().ToString("N");
            var secret = Guid.NewGuid().ToString("N");
            var opaque = Guid.NewGuid().ToString("N");
            Tokens[token] = Tuple.Create(secret, userId);
            OpaqueTokens[opaque] = userId;
            return Ok("LoginResponse", new XElement(Ns + "OAuthToken", token), new XElement(Ns + "OAuthTokenSecret", secret),
                new XElement(Ns + "ConsumerKey", ConsumerKey), new XElement(Ns + "ConsumerSecret", ConsumerSecret),
                new XElement(Ns + "OpaqueToken", opaque));
        }

        /// <summary>The account whose token signed the request, or null.</summary>
        private Account Authenticate(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("OAuth "))
                return null;
            var parameters = Regex.Matches(header.Substring(6), "([^=,\\s]+)=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => Uri.UnescapeDataString(m.Groups[1].Value), m => Uri.UnescapeDataString(m.Groups[2].Value));
            Tuple<string, string> token;
            if (!parameters.TryGetValue("oauth_token", out var tokenKey) || !Tokens.TryGetValue(tokenKey, out token)
                || !parameters.TryGetValue("oauth_consumer_key", out var consumer) || consumer != ConsumerKey
                || !parameters.TryGetValue("oauth_signature", out var signature))
                return null;
            var key = Uri.EscapeDataString(ConsumerSecret) + "&" + Uri.EscapeDataString(token.Item1);
            string expected;
            switch (parameters.TryGetValue("oauth_signature_method", out var method) ? method : null)
            {
                case "PLAINTEXT":
                    expected = key;
                    break;
                case "HMAC-SHA1":
                    var query = request.QueryString;
                    var signed = parameters.Where(p => p.Key != "oauth_signature" && p.Key != "realm")
                        .Concat(query.AllKeys.SelectMany(k => query.GetValues(k).Select(v => new KeyValuePair<string, string>(k, v))))
                        .Select(p => new { Name = Uri.EscapeDataString(p.Key), Value = Uri.EscapeDataString(p.Value) })
                        .OrderBy(p => p.Name, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                        .Select(p => p.Name + "=" + p.Value);
                    var url = request.Url.GetLeftPart(UriPartial.Path);
                    var text = request.HttpMethod + "&" + Uri.EscapeDataString(url) + "&" + Uri.EscapeDataString(string.Join("&", signed));
                    using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
                        expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(text)));
                    break;
                default:
                    return null;
            }
            return expected == signature ? Accounts[token.Item2] : null;
        }

        private static string Value(XElement body, string name)
        {
            return (string)body?.Element(name) ?? string.Empty;
        }

        private static XElement Ok(string root, params object[] content)
        {
            return new XElement(Ns + root, new XElement(Ns + "ErrorCode", 0), content);
        }

        private static string Error(string root, string code, string message)
        {
            return new XElement(Ns + root, new XElement(Ns + "ErrorCode", code), new XElement(Ns + "Message", message)).ToString();
        }
    }
}
