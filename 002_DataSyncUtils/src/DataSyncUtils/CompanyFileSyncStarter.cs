/*
 * Keeps one shared starter, created eagerly by a static field, along with OAuth credentials and a
 * realm ID. SetSyncParameters replaces both values on each call.
 */
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace DataSyncUtils
{
    public partial class CompanyFileSyncStarter
    {
        private static readonly CompanyFileSyncStarter m_instance = new CompanyFileSyncStarter();
        private static readonly string UPGRADEFLOW = "FileUpgrade";

        private unsafe CompanyFileEventsReceiver* m_pFileEventsReceiver;
        private OAuthCredentials m_oAuthTokens;
        private string m_realmID;

        /// <summary>
        /// Private, so the static field creates the only instance; the events receiver pointer
        /// starts null.
        /// </summary>
        private unsafe CompanyFileSyncStarter()
        {
            m_pFileEventsReceiver = null;
        }

        public static CompanyFileSyncStarter Instance()
        {
            return m_instance;
        }

        public void SetSyncParameters(OAuthCredentials creds, string realmID)
        {
            m_oAuthTokens = creds;
            m_realmID = realmID;
        }
    }
}
