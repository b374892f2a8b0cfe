/*
 * Tests a message sink created by reflection from its type name. They check three things:
 * company-file open notifications land in the shared repository, instance and upgrade
 * notifications reach a SyncManagerServer at the configured endpoint, and a call with no server
 * listening throws to the caller. The xUnit collection attribute keeps these tests from running in
 * parallel with others in the same collection.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Intuit.CynoRen.QBBridge;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using Intuit.CynoRen.SyncManagerServiceConsumer;
using StandIns;
using Xunit;

namespace Tests
{
    [Collection("SyncManager")]
    public class SyncManagerProxyTests
    {
        /// <summary>
        /// Single throws unless exactly one configured client endpoint has the ISyncManagerService
        /// contract.
        /// </summary>
        private static readonly string Address =
            ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints.Cast<ChannelEndpointElement>()
                .Single(endpoint => endpoint.Contract == typeof(ISyncManagerService).FullName).Address.ToString();

        private static ISMServiceMessageSink Sink()
        {
            // Passing true makes a missing type throw here rather than return null. The later true
            // lets CreateInstance use a non-public constructor.
            var type = Type.GetType("Intuit.CynoRen.SyncManagerProxy.SMServiceMessageSink, Intuit.CynoRen.SyncManagerProxy", true);
            return (ISMServiceMessageSink)Activator.CreateInstance(type, true);
        }

        [Fact]
        public void OpenedCompanyFileIsKeptInTheSharedRepository()
        {
            // A new Guid makes the path unique, so entries left in the shared repository by other
            // runs cannot match.
            var path = @"C:\Files\" + Guid.NewGuid() + ".qbw";
            Sink().NotifyCompanyFileOpenInQB(42, new CompanyFileRegistrationInfo { CompanyFilePath = path });
            // This is the same file with different casing. The assertion expects one entry that
            // keeps the later casing.
            Sink().NotifyCompanyFileOpenInQB(43, new CompanyFileRegistrationInfo { CompanyFilePath = path.ToUpperInvariant() });
            var kept = QBBridgeSharedFactory.GetCompanyFileInfoRepository().GetCompanyFileInfos()
                .Where(info => string.Equals(info.CompanyFilePath, path, StringComparison.OrdinalIgnoreCase));
            Assert.Equal(path.ToUpperInvariant(), kept.Single().CompanyFilePath);
        }

        [Fact]
        public void RegisteredInstanceAndUpgradedFileReachTheSyncManager()
        {
            using (var server = new SyncManagerServer(Address))
            {
                Sink().RegisterQBInstanceInformation(new QBInstanceInfo { ProcessId = 42 });
                Sink().NotifyCompanyFileUpgraded(42, @"C:\Files\acme.qbw");
                Assert.Equal(new[] { 42 }, server.Instances);
                Assert.Equal(@"C:\Files\acme.qbw", server.UpgradedFiles.Single().Value);
            }
        }

        [Fact]
        public void ServiceFailureReachesTheCaller()
        {
            // No server is opened here, so the call cannot find the endpoint.
            Assert.Throws<EndpointNotFoundException>(() => Sink().RegisterQBInstanceInformation(new QBInstanceInfo { ProcessId = 1 }));
        }
    }
}
