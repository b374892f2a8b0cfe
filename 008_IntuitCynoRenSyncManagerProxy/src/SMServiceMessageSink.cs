/*
 * Handles sink notifications: an opened company file is added to the repository from
 * QBBridgeSharedFactory, while instance registration and upgrade notices go to the sync manager
 * service.
 */
namespace Intuit.CynoRen.SyncManagerProxy
{
    using Intuit.CynoRen.QBBridge;
    using Intuit.CynoRen.SyncManagerServiceCommonTypes;
    using Intuit.CynoRen.SyncManagerServiceConsumer;

    internal class SMServiceMessageSink : ISMServiceMessageSink
    {
        public SMServiceMessageSink()
        {
        }

        public void NotifyCompanyFileOpenInQB(int qbInstanceProcessId, CompanyFileRegistrationInfo companyFileInfo)
        {
            ICompanyFileInfoRepository companyFileInfoRepository = QBBridgeSharedFactory.GetCompanyFileInfoRepository();
            companyFileInfoRepository.AddCompanyFileInfo(companyFileInfo);
        }

        public void RegisterQBInstanceInformation(QBInstanceInfo instanceInfo)
        {
            // Each call opens its own client, and the using block disposes it even if the call
            // throws, so nothing is held between notifications.
            using (SyncManagerServiceClient syncServiceClient = new SyncManagerServiceClient())
            {
                syncServiceClient.RegisterQBInstanceInformation(instanceInfo);
            }
        }

        public void NotifyCompanyFileUpgraded(int qbInstanceProcessId, string pathToCompanyFile)
        {
            // Both arguments are passed through unchanged.
            using (SyncManagerServiceClient syncServiceClient = new SyncManagerServiceClient())
            {
                syncServiceClient.NotifyCompanyFileUpgraded(qbInstanceProcessId, pathToCompanyFile);
            }
        }

    }
}
