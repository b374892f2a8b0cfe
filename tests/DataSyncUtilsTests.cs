/*
 * Runs the data sync helpers against a settings file and a log that sit in a fresh temporary
 * directory for each test, found through the FEATURESBRIDGE_SETTINGS and FEATURESBRIDGE_LOG
 * environment variables. Each test starts with settings that name a company file in that directory
 * and desktop user 2. Tests rewrite the settings to switch the user or the file, or to have no
 * file open. The identity cache is checked by building a second cache and loading it from storage,
 * so the assertions see what was persisted rather than what one instance holds in memory.
 */
using System;
using System.IO;
using System.Linq;
using DataSyncUtils;
using EcoSystemConfiguration;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the "FeaturesBridge" collection with the interop tests, so xUnit runs them one at a
    /// time; both point the same process-wide environment variables at their own directories.
    /// </summary>
    [Collection("FeaturesBridge")]
    public class DataSyncUtilsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory, and
        /// Dispose removes it with everything in it.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly string _companyFile;

        public DataSyncUtilsTests()
        {
            _companyFile = Path.Combine(_dir, "acme.qbw");
            // Environment variables are process-wide, so each constructor points them at its own
            // directory before anything reads the settings or writes the log.
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", Path.Combine(_dir, "FeaturesBridge.settings"));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", Path.Combine(_dir, "FeaturesBridge.log"));
            // The company file itself need not exist; DataSyncSetupStartsForTheOpenFile reads the
            // lines that the setup writes into it.
            Settings(_companyFile, 2);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private void Settings(string companyFile, int userId)
        {
            // Overwrites the whole file, so each call replaces every key; the three EcoSystem
            // switches are the values that CompanyFactsComeFromTheHost expects (1, 0, 1).
            File.WriteAllLines(Environment.GetEnvironmentVariable("FEATURESBRIDGE_SETTINGS"), new[]
            {
                "company_file=" + companyFile, "company_name=Acme Tools", "product_id=PRO-1", "current_user_id=" + userId,
                "EcoSystemEnableInESI=1", "EcoSystemEnableInUpgrade=0", "EcoSystemEnableInCatchAll=1"
            });
        }

        /// <summary>
        /// Read again on each access, so an assertion sees everything logged up to that point.
        /// </summary>
        private string Log => File.ReadAllText(Environment.GetEnvironmentVariable("FEATURESBRIDGE_LOG"));

        private static OAuthCredentials Tokens() =>
            new OAuthCredentials { ConsumerKey = "ck", ConsumerKeySecret = "cs", AccessKey = "ak", AccessKeySecret = "as" };

        /// <summary>
        /// Returns null when nothing is stored for the company file and user that the current
        /// settings name.
        /// </summary>
        private static QBIdentityManagerRecord Reloaded()
        {
            var cache = new QBIdentityManagerCache();
            cache.LoadRecordFromDB();
            return cache.GetRecord();
        }

        [Fact]
        public void IdentityRecordIsStoredReloadedAndDeleted()
        {
            var cache = new QBIdentityManagerCache();
            cache.CompanyFileOpened();
            Assert.False(cache.IsLoaded());
            cache.CacheSyncParameters("ann@example.com", Tokens(), "opaque");
            cache.SetIPPUserInfo(new IPPUserInfo("", false, "ann", "ann@example.com", "ann@example.com", "Lee", "Ann", ""));
            // Closing the file empties the in-memory record and logs the key clearing, yet the
            // reload below finds every cached field, so the record had already been persisted.
            cache.CompanyFileClosed();
            Assert.Null(cache.GetRecord());
            Assert.Contains("ClearKeysOfQBIdentityManager", Log);

            var record = Reloaded();
            Assert.Equal("ann@example.com", record.IPPUserID);
            Assert.Equal("opaque", record.OpaqueToken);
            Assert.Equal("as", record.Credentials.AccessKeySecret);
            Assert.Equal("Lee", record.UserInfo.LastName);

            cache.CompanyFileOpened();
            // Deleting the tokens nulls the credentials and empties the opaque token but keeps the
            // user ID; deleting the user ID afterwards still keeps the user info.
            cache.DeleteOAuthTokensForthisUser();
            record = Reloaded();
            Assert.Null(record.Credentials);
            Assert.Equal("", record.OpaqueToken);
            Assert.Equal("ann@example.com", record.IPPUserID);

            cache.DeleteIPPUserIDForthisUser();
            record = Reloaded();
            Assert.Equal("", record.IPPUserID);
            Assert.Equal("Ann", record.UserInfo.FirstName);
        }

        [Fact]
        public void RecordsAreKeptPerDesktopUser()
        {
            // The record is stored for file acme.qbw and user 2; with user 3, or with file
            // other.qbw, nothing loads, so records are keyed by both.
            new QBIdentityManagerCache().CacheSyncParameters("ann@example.com", Tokens(), "opaque");
            Settings(_companyFile, 3);
            Assert.Null(Reloaded());
            Settings(Path.Combine(_dir, "other.qbw"), 2);
            Assert.Null(Reloaded());
        }

        [Fact]
        public void TokensCachedWithNoFileOpenAreStoredWhenTheFileHasOpened()
        {
            new QBIdentityManagerCache().CacheSyncParameters("bob@example.com", Tokens(), "bob's");
            // An empty company_file means no file is open: the cache then holds the new tokens in
            // memory only (IsLoaded true), and the stored record from before is left alone.
            Settings("", 2);
            var cache = new QBIdentityManagerCache();
            cache.CacheSyncParameters("ann@example.com", Tokens(), "opaque");
            Assert.True(cache.IsLoaded());

            // Opening the file loads its record only into an empty cache: the tokens cached before stay.
            Settings(_companyFile, 2);
            cache.CompanyFileOpened();
            Assert.Equal("ann@example.com", cache.GetRecord().IPPUserID);
            Assert.Equal("bob@example.com", Reloaded().IPPUserID);
            // Writes the tokens held in memory into the now-open file's record, replacing the one
            // stored earlier.
            cache.CompleteCacheForUnassociatedTokens();
            Assert.Equal("ann@example.com", Reloaded().IPPUserID);
        }

        [Fact]
        public void CompanyFactsComeFromTheHost()
        {
            Assert.Equal("Acme Tools", QBInformation.GetCurrentCompanyName());
            Assert.Equal("PRO-1", QBInformation.GetProductId());
            // The realm is empty until it is set, and setting "" brings it back to empty.
            Assert.Equal("", QBInformation.GetRealmToBeUsedForSetup());
            QBInformation.SetRealmToBeUsedForSetup("R7");
            Assert.Equal("R7", QBInformation.GetRealmToBeUsedForSetup());
            QBInformation.SetRealmToBeUsedForSetup("");
            Assert.Equal("", QBInformation.GetRealmToBeUsedForSetup());

            // Instance() reads the switches once a process; a configuration built now reads these settings.
            var switches = (QBEcoSystemConfiguration)Activator.CreateInstance(typeof(QBEcoSystemConfiguration), true);
            // These follow the settings written in the constructor: ESI 1, Upgrade 0, CatchAll 1.
            Assert.True(switches.EcoSystemEnableInESI);
            Assert.False(switches.EcoSystemEnableInUpgrade);
            Assert.True(switches.EcoSystemEnableInCatchAll);
        }

        [Fact]
        public void WithNoCompanyFileOpenNothingIsReadOrWritten()
        {
            // Settings with only a user ID name no company file: the company name reads empty, the
            // realm set is dropped, and no record loads.
            File.WriteAllText(Environment.GetEnvironmentVariable("FEATURESBRIDGE_SETTINGS"), "current_user_id=2\n");
            Assert.Equal("", QBInformation.GetCurrentCompanyName());
            QBInformation.SetRealmToBeUsedForSetup("R7");
            Assert.Equal("", QBInformation.GetRealmToBeUsedForSetup());
            Assert.Null(Reloaded());
        }

        [Fact]
        public void DataSyncSetupStartsForTheOpenFile()
        {
            // Starting now writes DataSyncRealm and DataSyncSetup lines into the company file, and
            // no DataSyncFlow line while the upgrade flow is off.
            var starter = CompanyFileSyncStarter.Instance();
            starter.SetSyncParameters(Tokens(), "R1");
            starter.StartSetupForCompanyFileNow();
            var table = File.ReadAllLines(_companyFile);
            Assert.Contains("DataSyncRealm=R1", table);
            Assert.Contains("DataSyncSetup=started", table);
            Assert.DoesNotContain(table, line => line.StartsWith("DataSyncFlow"));

            // With the upgrade flow on, a start at file open adds DataSyncFlow=FileUpgrade, writes
            // its own setup marker, and the realm line follows the latest SetSyncParameters (R2).
            QBInformation.SetUpgradeFlow(true);
            starter.SetSyncParameters(Tokens(), "R2");
            starter.StartSetupForCompanyFileAtFileOpen();
            table = File.ReadAllLines(_companyFile);
            Assert.Contains("DataSyncRealm=R2", table);
            Assert.Contains("DataSyncFlow=FileUpgrade", table);
            Assert.Contains("DataSyncSetup=started at file open", table);
        }
    }
}
