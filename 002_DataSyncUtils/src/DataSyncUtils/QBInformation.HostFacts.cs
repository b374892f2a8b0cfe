namespace DataSyncUtils
{
    /// <summary>
    /// Company facts the host answers; the realm chosen for set-up is kept in the company file's
    /// cf_sysinfo table, so a set-up cut short re-uses it.
    /// </summary>
    public partial class QBInformation
    {
        private static readonly string REALM_TO_BE_USED_FOR_SETUP = "RealmToBeUsedForSetup";

        /// <summary>
        /// The open company's name, or "" when no company file is open.
        /// </summary>
        public static string GetCurrentCompanyName()
        {
            return NativeMethods.GetCurrentCompanyName() ?? string.Empty;
        }

        /// <summary>
        /// The host's licence key; null when the host has none to give.
        /// </summary>
        public static string GetLicenseKey()
        {
            return NativeMethods.GetLicenseKey();
        }

        public static string GetProductId()
        {
            return NativeMethods.GetProductId();
        }

        /// <summary>
        /// The realm saved for the open company file's set-up, or "" when none is saved.
        /// </summary>
        public static string GetRealmToBeUsedForSetup()
        {
            using (var cfInfoRetriever = new CompanyInformationRetriever())
            {
                return cfInfoRetriever.GetCFSysInfo(REALM_TO_BE_USED_FOR_SETUP) ?? string.Empty;
            }
        }

        /// <summary>
        /// An empty realm removes the saved one.
        /// </summary>
        public static void SetRealmToBeUsedForSetup(string realmID)
        {
            using (var cfInfoRetriever = new CompanyInformationRetriever())
            {
                cfInfoRetriever.SetCFSysInfo(REALM_TO_BE_USED_FOR_SETUP, string.IsNullOrEmpty(realmID) ? null : realmID);
            }
        }
    }
}
