using System.ServiceModel;

namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// The sync-manager service's contract: running instances, upgraded company files, and the user a
    /// company file syncs as.
    /// </summary>
    [ServiceContract]
    public interface ISyncManagerService
    {
        [OperationContract]
        void RegisterQBInstanceInformation(QBInstanceInfo instanceInfo);

        [OperationContract]
        void NotifyCompanyFileUpgraded(int qbInstanceProcessId, string pathToCompanyFile);

        /// <summary>The company file's sync user, or null when the file is not set up for sync.</summary>
        [OperationContract]
        IPPUserInfo GetSyncUserInformation(string companyFilePath);
    }
}
