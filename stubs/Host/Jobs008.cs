// The host's part of 008's jobs (the sync-manager proxy's message sink): the host hosts the sink by its
// type name (the class is internal to its assembly) and sends it the notices of a running instance.
// The sync-manager stand-in runs in this process at the endpoint address of Host.exe.config.
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel.Configuration;
using Intuit.CynoRen.QBBridge;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using StandIns;

namespace Host
{
    internal static partial class Program
    {
        private static ISMServiceMessageSink MessageSink()
        {
            var type = Type.GetType("Intuit.CynoRen.SyncManagerProxy.SMServiceMessageSink, Intuit.CynoRen.SyncManagerProxy", true);
            return (ISMServiceMessageSink)Activator.CreateInstance(type, true);
        }

        private static SyncManagerServer SyncManagerStandIn()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            return new SyncManagerServer(client.Endpoints.Cast<ChannelEndpointElement>()
                .Single(endpoint => endpoint.Contract == typeof(ISyncManagerService).FullName).Address.ToString());
        }

        [Job("company-opened", "PROCESSID COMPANYFILE... (prints the shared repository's open files)")]
        private static string CompanyOpened(string[] args)
        {
            var sink = MessageSink();
            foreach (var path in args.Skip(1))
                sink.NotifyCompanyFileOpenInQB(int.Parse(args[0]), new CompanyFileRegistrationInfo { CompanyFilePath = path });
            return "open company files: " + string.Join(", ",
                QBBridgeSharedFactory.GetCompanyFileInfoRepository().GetCompanyFileInfos().Select(info => info.CompanyFilePath));
        }

        [Job("instance-register", "PROCESSID... (prints the instances the sync manager holds)")]
        private static string InstanceRegister(string[] args)
        {
            using (var server = SyncManagerStandIn())
            {
                var sink = MessageSink();
                foreach (var processId in args)
                    sink.RegisterQBInstanceInformation(new QBInstanceInfo { ProcessId = int.Parse(processId) });
                return "registered instances: " + string.Join(", ", server.Instances);
            }
        }

        [Job("file-upgraded", "PROCESSID COMPANYFILE (prints the upgrades the sync manager holds)")]
        private static string FileUpgraded(string[] args)
        {
            using (var server = SyncManagerStandIn())
            {
                MessageSink().NotifyCompanyFileUpgraded(int.Parse(args[0]), args[1]);
                return "upgraded files: " + string.Join(", ", server.UpgradedFiles.Select(f => f.Value + " (process " + f.Key + ")"));
            }
        }
    }
}
