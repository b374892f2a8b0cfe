// Stand-in for the sync-manager service that 008's message sink and 009 reach through
// SyncManagerServiceClient: a WCF service (BasicHttpBinding) on 127.0.0.1 at the address given, which
// is the client endpoint's address in the caller's configuration. It keeps the registered instances,
// the upgraded company files and each company file's sync user in memory and answers from them.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace StandIns
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class SyncManagerServer : ISyncManagerService, IDisposable
    {
        private readonly ServiceHost _host;

        public SyncManagerServer(string url)
        {
            Url = url;
            _host = new ServiceHost(this, new Uri(url));
            _host.AddServiceEndpoint(typeof(ISyncManagerService), new BasicHttpBinding(), string.Empty);
            _host.Open();
        }

        public string Url { get; }

        public List<int> Instances { get; } = new List<int>();

        /// <summary>Each upgrade notice: the instance's process id and the company file's path.</summary>
        public List<KeyValuePair<int, string>> UpgradedFiles { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>The user each company file syncs as, by path (ignoring case).</summary>
        public Dictionary<string, IPPUserInfo> SyncUsers { get; } = new Dictionary<string, IPPUserInfo>(StringComparer.OrdinalIgnoreCase);

        public void RegisterQBInstanceInformation(QBInstanceInfo instanceInfo)
        {
            if (instanceInfo == null)
                throw new FaultException("instance information is required");
            if (!Instances.Contains(instanceInfo.ProcessId))
                Instances.Add(instanceInfo.ProcessId);
        }

        public void NotifyCompanyFileUpgraded(int qbInstanceProcessId, string pathToCompanyFile)
        {
            if (string.IsNullOrEmpty(pathToCompanyFile))
                throw new FaultException("a company file path is required");
            UpgradedFiles.Add(new KeyValuePair<int, string>(qbInstanceProcessId, pathToCompanyFile));
        }

        public IPPUserInfo GetSyncUserInformation(string companyFilePath)
        {
            return SyncUsers.TryGetValue(companyFilePath ?? string.Empty, out var user) ? user : null;
        }

        public void Dispose()
        {
            _host.Close();
        }
    }
}
