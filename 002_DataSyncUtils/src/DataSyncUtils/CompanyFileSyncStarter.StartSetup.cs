using ManagedCommon.Utils.Tracing;

namespace DataSyncUtils
{
    /// <summary>
    /// Hands the set-up of data sync for the open company file to the host, with the tokens and realm
    /// set last; a company file flagged as being upgraded is set up in the upgrade flow.
    /// </summary>
    public partial class CompanyFileSyncStarter
    {
        /// <summary>
        /// Set-up goes through the host's company-file events receiver, registered on first use, so
        /// it runs as part of opening the file.
        /// </summary>
        public unsafe void StartSetupForCompanyFileAtFileOpen()
        {
            if (m_pFileEventsReceiver == null)
            {
                m_pFileEventsReceiver = NativeMethods.RegisterCompanyFileEventsReceiver();
            }
            StartSetup(m_pFileEventsReceiver);
        }

        public unsafe void StartSetupForCompanyFileNow()
        {
            StartSetup(null);
        }

        private unsafe void StartSetup(CompanyFileEventsReceiver* atFileOpen)
        {
            using (var cfInfoRetriever = new CompanyInformationRetriever())
            {
                string flow = cfInfoRetriever.GetUpgradeFlagInCFSysInfo() ? UPGRADEFLOW : string.Empty;
                if (NativeMethods.StartDataSyncSetup(atFileOpen, cfInfoRetriever.GetActiveFileManager(), m_realmID,
                        m_oAuthTokens?.ConsumerKey, m_oAuthTokens?.ConsumerKeySecret, m_oAuthTokens?.AccessKey,
                        m_oAuthTokens?.AccessKeySecret, flow) == 0)
                {
                    TraceMessage.Error("Data sync set-up was not started for realm " + m_realmID);
                }
            }
        }
    }
}
