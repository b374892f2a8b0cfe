// The host's part of 009's jobs (sign-in and set-up). The sign-in service is the stand-in named by SIGNIN_URL (else a
// new one in this process); the host points the environments file EnvConfig reads at it. The host's facts (edition,
// licence, user, sample file, switches, open company file) are the FeaturesBridge settings (see README); the signed-in
// user's record is kept in the open company file, so it carries from one job to the next.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataSyncUtils;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using OnBoardingServiceAccess.Utils;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.QIM;
using SetUp.Windows;
using StandIns;

namespace Host
{
    internal static partial class Program
    {
        private const string SignInService = "SIGNIN_URL";

        /// <summary>Points the service addresses (EnvConfig) at the sign-in stand-in.</summary>
        private static void UseSignInService()
        {
            var file = Path.Combine(Path.GetTempPath(), "SignInEnvironments." + System.Diagnostics.Process.GetCurrentProcess().Id + ".xml");
            new XElement("OnBoardingServiceEnvironmentConfig", new XElement("Current", "Local"),
                new XElement("OnBoardingServiceEnvironments", new XElement("OnBoardingServiceEnvironment", new XAttribute("Name", "Local"),
                    new XElement("IPPServiceBase", ServerUrl<SignInServer>(SignInService))))).Save(file);
            EnvConfig.FilenameInternal = file;
            EnvConfig.Reset();
        }

        private static QBIdentityManager IdentityManager()
        {
            UseSignInService();
            return QBIdentityManager.Instance;
        }

        private static IPPOperationMgr Operations()
        {
            UseSignInService();
            return IPPOperationMgr.IPPinstance;
        }

        private static string Identity(OAuthCredentials tokens)
        {
            var manager = QBIdentityManager.Instance;
            return string.Format("user: {0}\nname: {1} {2}\naccess token: {3}\nopaque token: {4}", manager.GetCurrentIAMUser(),
                manager.GetFirstName(), manager.GetLastName(), tokens?.AccessKey ?? "(none)", manager.GetOpaqueToken());
        }

        [Job("signin-serve", "(keeps a sign-in service stand-in running; set " + SignInService + " to its URL)")]
        private static string SignInServe(string[] args) => Serve(new SignInServer(), SignInService);

        [Job("signin-create", "EMAIL PASSWORD FIRSTNAME LASTNAME (creates an online account and signs it in)")]
        private static string SignInCreate(string[] args)
        {
            var request = new RegisterIPPAccountRequest { UserID = args[0], Password = args[1], FirstName = args[2], LastName = args[3] };
            return Identity(IdentityManager().CreateIPPAccount(request));
        }

        [Job("signin", "EMAIL PASSWORD")]
        private static string SignIn(string[] args) => Identity(IdentityManager().LoginAs(args[0], args[1]));

        [Job("signin-tokens", "(the signed-in user's tokens and names; the names are fetched when not known)")]
        private static string SignInTokens(string[] args) => Identity(IdentityManager().GetOauthTokens());

        [Job("signout", "[all] (deletes the tokens; all: also the user id)")]
        private static string SignOut(string[] args)
        {
            if (args.Length > 0 && args[0] == "all")
                IdentityManager().RemoveUserIdentityInformation();
            else
                IdentityManager().LogOff();
            return Identity(QBIdentityManager.Instance.GetOauthTokens());
        }

        [Job("signin-cancel", "(cancels the company file's set-up: resets the identity cache)")]
        private static string SignInCancel(string[] args)
        {
            Operations().CancelLogin();
            return Identity(QBIdentityManager.Instance.GetOauthTokens());
        }

        [Job("signin-user-exists", "EMAIL")]
        private static string SignInUserExists(string[] args) => Operations().CheckUsrExists(args[0]) ? "account exists" : "no account";

        [Job("signin-ping", "(whether the sign-in service answers)")]
        private static string SignInPing(string[] args) => Operations().PingIPPHealth() ? "service ready" : "service not ready";

        [Job("online-company", "[sample] (creates the open file's online company as the signed-in user, or re-uses the saved realm)")]
        private static string OnlineCompany(string[] args)
        {
            var operations = Operations();
            operations.SetoAuthCredentials();
            operations.CreateIPPCompany(QBInformation.GetCurrentCompanyName(), args.Length > 0 && args[0] == "sample");
            return string.Format("realm: {0}\nrealm saved for set-up: {1}", operations.IppRealmId, IPPOperationMgr.GetRealmToBeUsed());
        }

        [Job("datasync-start", "now|at-open (creates the online company and starts data-sync set-up as the signed-in user)")]
        private static string DataSyncStart(string[] args)
        {
            var operations = Operations();
            operations.SetoAuthCredentials();
            operations.IsStartSyncChecked = true;
            operations.CreateIPPCompany(QBInformation.GetCurrentCompanyName(), false);
            if (args[0] == "at-open")
                operations.StartSetupForCompanyFileAtFileOpen();
            else
                operations.StartSetupForCompanyFileAtNow();
            var companyFile = HostSetting("company_file");
            var state = companyFile == null || !File.Exists(companyFile) ? new string[0]
                : File.ReadAllLines(companyFile).Where(line => line.StartsWith("DataSync")).ToArray();
            return "realm: " + operations.IppRealmId + "\n" + (state.Length == 0 ? "data sync set-up not started" : string.Join("\n", state))
                + "\nalready in sync: " + IPPOperationMgr.IsAlreadyInSync(companyFile);
        }

        [Job("datasync-user", "COMPANYFILE (the user the file syncs as; the sync manager is told the signed-in user first)")]
        private static string DataSyncUser(string[] args)
        {
            using (var syncManager = SyncManagerStandIn())
            {
                IdentityManager().GetOauthTokens();
                var user = QBIdentityManager.Instance.GetIPPUserInfo();
                if (user != null)
                    syncManager.SyncUsers[args[0]] = user;
                var name = IPPOperationMgr.GetSynUserName(args[0]);
                return name == string.Empty ? "no sync user" : "sync user: " + name;
            }
        }

        [Job("signin-buttons", "upgrade|catch-all (whether the online-account button shows, after each check; host facts from the settings)")]
        private static string SignInButtons(string[] args)
        {
            UseSignInService();
            var manager = IPPVisibilityMgrFactory.Instance(args[0] == "upgrade");
            var system = manager.DoSystemCheck();
            var service = manager.DoIPPCheck();
            var ready = manager.IsReadyToShowIPP();
            return string.Format("system checks: {0}\nservice: {1}\nshow button: {2}\nlast error: {3}\nsign-in required: {4} (without the admin test: {5})",
                system, service, ready, IPPVisibilityManagerErrCodes.GetLastError(),
                IPPVisibilityManager.IsIAMMandatory(), IPPVisibilityManager.IsIAMMandatory2());
        }
    }
}
