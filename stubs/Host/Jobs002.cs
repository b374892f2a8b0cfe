// The host's part of 002's jobs (DataSyncUtils). The host's facts, the open company file and the current
// desktop user are the FeaturesBridge settings (see README); each job calls DataSyncUtils as the host and
// 009 do, and prints what DataSyncUtils then reads back.
using System.IO;
using System.Linq;
using DataSyncUtils;
using EcoSystemConfiguration;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace Host
{
    internal static partial class Program
    {
        /// <summary>The identity cache as the host has it after opening the company file.</summary>
        private static QBIdentityManagerCache OpenedIdentityCache()
        {
            var cache = new QBIdentityManagerCache();
            cache.CompanyFileOpened();
            return cache;
        }

        private static string Describe(QBIdentityManagerRecord record)
        {
            if (record == null)
                return "no identity record";
            return string.Format("user id: {0}\naccess key: {1}\nconsumer key: {2}\nopaque token: {3}\nname: {4} {5}",
                record.IPPUserID, record.Credentials?.AccessKey ?? "(none)", record.Credentials?.ConsumerKey ?? "(none)",
                record.OpaqueToken, record.UserInfo?.FirstName, record.UserInfo?.LastName);
        }

        [Job("identity-store", "USERID CONSUMERKEY CONSUMERSECRET ACCESSKEY ACCESSSECRET OPAQUETOKEN [FIRST LAST] (signs the current user in on the open file)")]
        private static string IdentityStore(string[] args)
        {
            var cache = OpenedIdentityCache();
            cache.CacheSyncParameters(args[0], new OAuthCredentials
                { ConsumerKey = args[1], ConsumerKeySecret = args[2], AccessKey = args[3], AccessKeySecret = args[4] }, args[5]);
            if (args.Length > 7)
                cache.SetIPPUserInfo(new IPPUserInfo(string.Empty, false, args[0], args[0], args[0], args[7], args[6], string.Empty));
            cache.CompanyFileClosed();
            return Describe(OpenedIdentityCache().GetRecord());
        }

        [Job("identity-show", "(the current user's identity record stored in the open file)")]
        private static string IdentityShow(string[] args) => Describe(OpenedIdentityCache().GetRecord());

        [Job("identity-delete", "tokens|all (sign-out deletes the tokens; removing the user also the user id)")]
        private static string IdentityDelete(string[] args)
        {
            var cache = OpenedIdentityCache();
            cache.DeleteOAuthTokensForthisUser();
            if (args[0] == "all")
                cache.DeleteIPPUserIDForthisUser();
            cache.CompanyFileClosed();
            return Describe(OpenedIdentityCache().GetRecord());
        }

        [Job("company-facts", "(the open company's facts and the ecosystem switches, as the host gives them)")]
        private static string CompanyFacts(string[] args)
        {
            var switches = QBEcoSystemConfiguration.Instance();
            return string.Format("company: {0}\nproduct id: {1}\nlicence key: {2}\nrealm for set-up: {3}\nESI: {4}, upgrade: {5}, catch-all: {6}",
                QBInformation.GetCurrentCompanyName(), QBInformation.GetProductId(), QBInformation.GetLicenseKey() ?? "(none)",
                QBInformation.GetRealmToBeUsedForSetup(), switches.EcoSystemEnableInESI, switches.EcoSystemEnableInUpgrade,
                switches.EcoSystemEnableInCatchAll);
        }

        [Job("setup-realm", "REALMID (saves the realm for the open file's set-up; \"\" removes it)")]
        private static string SetupRealm(string[] args)
        {
            QBInformation.SetRealmToBeUsedForSetup(args[0]);
            return "realm for set-up: " + QBInformation.GetRealmToBeUsedForSetup();
        }

        [Job("datasync-setup", "now|at-open REALMID [upgrade] (with the stored user's tokens; prints the file's set-up state)")]
        private static string DataSyncSetup(string[] args)
        {
            QBInformation.SetUpgradeFlow(args.Length > 2 && args[2] == "upgrade");
            var starter = CompanyFileSyncStarter.Instance();
            starter.SetSyncParameters(OpenedIdentityCache().GetRecord()?.Credentials, args[1]);
            if (args[0] == "at-open")
                starter.StartSetupForCompanyFileAtFileOpen();
            else
                starter.StartSetupForCompanyFileNow();
            var companyFile = HostSetting("company_file");
            var state = companyFile == null || !File.Exists(companyFile) ? new string[0]
                : File.ReadAllLines(companyFile).Where(line => line.StartsWith("DataSync")).ToArray();
            return state.Length == 0 ? "data sync set-up not started" : string.Join("\n", state);
        }

        /// <summary>A value of the FeaturesBridge settings file, or null.</summary>
        private static string HostSetting(string key)
        {
            var path = System.Environment.GetEnvironmentVariable("FEATURESBRIDGE_SETTINGS");
            path = string.IsNullOrEmpty(path) ? "FeaturesBridge.settings" : path;
            return File.Exists(path) ? File.ReadAllLines(path).Where(line => line.StartsWith(key + "="))
                .Select(line => line.Substring(key.Length + 1)).FirstOrDefault() : null;
        }
    }
}
