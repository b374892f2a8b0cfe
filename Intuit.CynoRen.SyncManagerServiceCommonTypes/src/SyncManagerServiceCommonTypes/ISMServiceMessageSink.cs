namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// Takes the notices running desktop instances send to the sync manager.
    /// </summary>
    public interface ISMServiceMessageSink
    {
        void NotifyCompanyFileOpenInQB(int qbInstanceProcessId, CompanyFileRegistrationInfo companyFileInfo);

        void RegisterQBInstanceInformation(QBInstanceInfo instanceInfo);

        void NotifyCompanyFileUpgraded(int qbInstanceProcessId, string pathToCompanyFile);
    }
}
