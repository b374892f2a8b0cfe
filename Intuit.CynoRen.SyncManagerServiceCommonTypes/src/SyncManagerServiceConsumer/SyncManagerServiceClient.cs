using System.ServiceModel;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace Intuit.CynoRen.SyncManagerServiceConsumer
{
    /// <summary>
    /// The client of the sync-manager service; its endpoint is the one for ISyncManagerService in the
    /// application's configuration file (system.serviceModel/client).
    /// </summary>
    public class SyncManagerServiceClient : ClientBase<ISyncManagerService>, ISyncManagerService
    {
        public SyncManagerServiceClient()
        {
        }

        public void RegisterQBInstanceInformation(QBInstanceInfo instanceInfo)
        {
            Channel.RegisterQBInstanceInformation(instanceInfo);
        }

        public void NotifyCompanyFileUpgraded(int qbInstanceProcessId, string pathToCompanyFile)
        {
            Channel.NotifyCompanyFileUpgraded(qbInstanceProcessId, pathToCompanyFile);
        }

        public IPPUserInfo GetSyncUserInformation(string companyFilePath)
        {
            return Channel.GetSyncUserInformation(companyFilePath);
        }
    }
}
