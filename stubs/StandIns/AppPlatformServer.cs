// Stand-in for the online app platform that 003's My Apps pane talks to (the app list, launch
// tokens, the hydrate page the host's browser opens, and usage tracking), on the sign-in service
// stand-in it extends (one address, IPPServiceBase). It keeps the apps on offer and each user's
// subscriptions in memory; as a store it answers unpaid: only a test's own call (Subscribe) makes
// a subscriber. A user is the account whose opaque token the pane sends as
// xoauth_opaque_token (a header, or a parameter of the OAuth Authorization header). Paths under
// myapps/v1/: apps (POST the DashboardRequest), token (GET), hydrate?token= (GET), track (POST);
// other paths are the sign-in service's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StandIns
{
    public class AppPlatformServer : SignInServer
    {
        private static readonly XNamespace AppsNs = "urn:myapps:api:v1";

        public class App
        {
            public string MasterAppId, AppName, LaunchType = "INTERNAL_BROWSER", Command;
        }

        public class Subscription
        {
            public App App;
            public string AppId, RealmId;
        }

        /// <summary>The apps on offer.</summary>
        public List<App> Catalogue { get; } = new List<App>();

        /// <summary>Each user's subscribed apps, by user id.</summary>
        public Dictionary<string, List<Subscription>> Subscriptions { get; } = new Dictionary<string, List<Subscription>>();

        /// <summary>The tokens given out: what each was asked for (its query values, any case, and the user).</summary>
        public Dictionary<string, Dictionary<string, string>> LaunchTokens { get; } = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>The purchase pages opened, as "user masterAppId": the requests, none paid.</summary>
        public List<string> PurchaseRequests { get; } = new List<string>();

        /// <summary>Subscribes the user to a catalogue app; realmId empty until it is activated for a company.</summary>
        public void Subscribe(string userId, string masterAppId, string realmId)
        {
            var subscriptions = Apps(userId);
            subscriptions.Add(new Subscription
            {
                App = Catalogue.First(a => a.MasterAppId == masterAppId),
                AppId = masterAppId + "-" + (subscriptions.Count + 1),
                RealmId = realmId
            });
        }

        private List<Subscription> Apps(string userId)
        {
            if (!Subscriptions.TryGetValue(userId, out var list))
                Subscriptions[userId] = list = new List<Subscription>();
            return list;
        }

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            if (!request.Url.AbsolutePath.StartsWith("/myapps/v1/"))
            {
                base.Handle(context);
                return;
            }
            var user = User(request);
            switch (request.HttpMethod + " " + request.Url.AbsolutePath.Substring("/myapps/v1/".Length))
            {
                case "POST apps":
                    Reply(context, 200, AppList(user, XDocument.Parse(ReadBody(request)).Root));
                    break;
                case "GET token":
                    if (user == null)
                    {
                        Reply(context, 401, "unknown user", "text/plain");
                        return;
                    }
                    var token = Guid.NewGuid().ToString("N");
                    var asked = request.QueryString.AllKeys.ToDictionary(k => k, k => request.QueryString[k], StringComparer.OrdinalIgnoreCase);
                    asked["user"] = user;
                    LaunchTokens[token] = asked;
                    Reply(context, 200, new XElement(AppsNs + "TokenResponse", new XElement(AppsNs + "Token", token)).ToString());
                    break;
                case "GET hydrate":
                    Hydrate(context, request.QueryString["token"]);
                    break;
                case "POST track":
                    Reply(context, 200, "ok", "text/plain");
                    break;
                default:
                    Reply(context, 404, "unknown " + request.Url.AbsolutePath, "text/plain");
                    break;
            }
        }

        /// <summary>The user id of the request's opaque token, or null.</summary>
        private string User(HttpListenerRequest request)
        {
            var match = Regex.Match(request.Headers["Authorization"] ?? string.Empty, "xoauth_opaque_token=\"([^\"]*)\"");
            var opaque = match.Success ? Uri.UnescapeDataString(match.Groups[1].Value) : request.Headers["xoauth_opaque_token"];
            return opaque != null && OpaqueTokens.TryGetValue(opaque, out var user) ? user : null;
        }

        /// <summary>
        /// The user's subscribed apps (with the company they are activated for, if any) and the
        /// apps on offer they lack; ErrorCode 1 for an unknown user.
        /// </summary>
        private string AppList(string user, XElement dashboardRequest)
        {
            if (user == null || dashboardRequest.Name != AppsNs + "DashboardRequest")
                return new XElement(AppsNs + "DashboardResponse", new XElement(AppsNs + "ErrorCode", 1)).ToString();
            var realm = (string)dashboardRequest.Element(AppsNs + "RealmId") ?? string.Empty;
            var subscribed = Apps(user);
            return new XElement(AppsNs + "DashboardResponse",
                new XElement(AppsNs + "ErrorCode", 0),
                new XElement(AppsNs + "SubscribedAndKickStarterApplications", subscribed.Select(s =>
                    Info(s.App, s.AppId, s.RealmId == realm ? realm : string.Empty))),
                new XElement(AppsNs + "RecommendedApplications", Catalogue
                    .Where(a => subscribed.All(s => s.App != a)).Select(a => Info(a, string.Empty, string.Empty)))).ToString();
        }

        private static XElement Info(App app, string appId, string realmId)
        {
            return new XElement(AppsNs + "ApplicationInfo",
                new XElement(AppsNs + "MasterAppId", app.MasterAppId),
                new XElement(AppsNs + "AppId", appId),
                new XElement(AppsNs + "AppName", app.AppName),
                new XElement(AppsNs + "RealmId", realmId),
                new XElement(AppsNs + "KickStarterApp", "false"),
                new XElement(AppsNs + "UrlLaunchType", app.LaunchType),
                new XElement(AppsNs + "ApplicationProperties", app.Command == null ? null :
                    new XElement(AppsNs + "Property", new XElement(AppsNs + "Name", "COMMAND"), new XElement(AppsNs + "Value", app.Command))));
        }

        /// <summary>
        /// The page a token opens: a purchase is recorded, unpaid, and subscribes nobody; an
        /// activation or launch with a realm activates the user's app for that company.
        /// </summary>
        private void Hydrate(HttpListenerContext context, string token)
        {
            if (token == null || !LaunchTokens.TryGetValue(token, out var asked))
            {
                Reply(context, 404, "unknown token", "text/plain");
                return;
            }
            LaunchTokens.Remove(token);
            asked.TryGetValue("appContext", out var appContext);
            asked.TryGetValue("masterAppId", out var masterAppId);
            asked.TryGetValue("realmId", out var realmId);
            var mine = Apps(asked["user"]).FirstOrDefault(s => s.App.MasterAppId == masterAppId);
            if (appContext == "AppPurchase")
                PurchaseRequests.Add(asked["user"] + " " + masterAppId);
            else if ((appContext == "AppActivation" || appContext == "AppLaunch") && mine != null && !string.IsNullOrEmpty(realmId))
                mine.RealmId = realmId;
            Reply(context, 200, appContext + " " + masterAppId, "text/plain");
        }
    }
}
