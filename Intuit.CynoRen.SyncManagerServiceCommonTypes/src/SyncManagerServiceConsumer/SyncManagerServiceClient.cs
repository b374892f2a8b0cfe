using System;
using System.ServiceModel;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace Intuit.CynoRen.SyncManagerServiceConsumer
{
    /// <summary>
    /// The client of the sync-manager service; its endpoint is the one for ISyncManagerService in the
    /// application's configuration file (system.serviceModel/client). Disposing a client whose call
    /// failed aborts the channel, so the call's own exception is the one the caller sees.
    /// </summary>
    public class SyncManagerServiceClient : ClientBase<ISyncManagerService>, ISyncManagerService, IDisposable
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

        void IDisposable.Dispose()
        {
            if (State == CommunicationState.Faulted)
                Abort();
            else
                Close();
        }
    }
}
