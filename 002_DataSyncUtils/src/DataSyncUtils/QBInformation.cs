/*
 * Sets or clears the upgrade flag in the company file's system info through a short-lived
 * retriever, disposed right after the call.
 */
using msclr.interop;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using System.Diagnostics.Contracts;

namespace DataSyncUtils
{
    public partial class QBInformation
    {
        public static void SetUpgradeFlow(bool bUpgrade)
        {
            using (var cfInfoRetriever = new CompanyInformationRetriever())
            {
                cfInfoRetriever.SetUpgradeFlagInCFSysInfo(bUpgrade);
            }
        }
    }
}
