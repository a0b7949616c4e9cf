using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Business.DatabaseAccessLayer;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Licensing;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The service side, started in its own application domain the way the service starts it:
    /// config, audit, licence and update caches, the SQLite database, the deferred work pinger and
    /// the SiteAccessLayer on the DalTcpPort of the config.
    /// </summary>
    public class SiteAccessLayerServiceHost : MarshalByRefObject
    {
        public int Start(string dataFolder, int port)
        {
            // Each domain keeps its own view of Mono's registry: the data folder is set here too.
            Utility.SetVolatileDataRepository(dataFolder);
            Logger.Instance.Initialize(Utility.GetLogsPath());
            VssConfigCache.IsService = true;
            VssConfigCache.Config.DalTcpPort = port;
            DBManagerCache.GetManager = DatabaseAccessLayerBuilder.GetDBManager;
            var audit = AuditCache.Instance;
            CseLicenseCache.Init(AuditCache.Instance);
            ChunkedFileCache.Init();
            AgentSoftwareReconciler.Instance.Init(Utility.GetSofwareUpdatesPath());
            DBALCache.UpdateDBAL(DatabaseAccessLayerBuilder.Build(VssConfigCache.Config.DBConnectionData, Utility.GetSQLiteFilePath()));
            DeferredWorkAgentPingerCache.Instance.Startup();
            SiteAccessLayerServerCache.StartListening(VssConfigCache.Config.DalTcpPort);
            return VssConfigCache.Config.DalTcpPort;
        }

        public bool IsConnected { get { return DBALCache.IsConnected; } }

        public List<DeferredWorkItemTypeEnum> DeferredWorkOf(string agentGuid)
        {
            return DBALCache.DBAL.GetDeferredWorkByAgentGuid(agentGuid).Select(d => (DeferredWorkItemTypeEnum)d.DeferredWorkItemTypeID).ToList();
        }

        public void Stop(Dictionary<string, Tuple<object, Microsoft.Win32.RegistryValueKind>> savedRegistry)
        {
            DeferredWorkAgentPingerCache.Instance.Shutdown();
            SiteAccessLayerServerCache.StopListening();
            Utility.ShutdownServiceChannels();
            ServiceSite.RestoreRegistry(savedRegistry);
        }
    }

    /// <summary>
    /// The service in its own application domain for the tests of one class.
    /// </summary>
    public sealed class RemotedService : IDisposable
    {
        public SiteAccessLayerServiceHost Host { get; private set; }

        private readonly ServiceSite _site;

        public RemotedService(ServiceSite site)
        {
            _site = site;
            var domain = AppDomain.CreateDomain("EnterpriseService", null, AppDomain.CurrentDomain.SetupInformation);
            Host = (SiteAccessLayerServiceHost)domain.CreateInstanceAndUnwrap(typeof(SiteAccessLayerServiceHost).Assembly.FullName, typeof(SiteAccessLayerServiceHost).FullName);
            Host.Start(site.Root, ServiceSite.FreePort());
        }

        public void Dispose()
        {
            // The domain is not unloaded: Mono's unload aborts the remoting threads still in it,
            // which ends the test host.
            Host.Stop(_site.Saved);
        }
    }

    [Collection("ServiceSite")]
    public class SiteAccessLayerTests : IClassFixture<RemotedService>
    {
        private readonly RemotedService _service;

        public SiteAccessLayerTests(RemotedService service)
        {
            _service = service;
        }

        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// The console's side of the connection, to the port the service's config names.
        /// </summary>
        private static SiteAccessLayerAppDomain Connect()
        {
            var salad = new SiteAccessLayerAppDomain();
            salad.Initialize(new VssConnectionData { SiteHost = "localhost", SitePort = Utility.GetDALPort() });
            salad.ActivateInterface();
            return salad;
        }

        [Fact]
        public void TheConsoleReachesTheServiceOverRemoting()
        {
            Assert.True(_service.Host.IsConnected);
            var salad = Connect();
            try
            {
                var site = salad.RemoteInterface;
                Assert.Equal(SiteConnectionStateEnum.Connected, site.GetConnectionState());

                // Config and licence come from the service's caches.
                Assert.Equal(Utility.GetDALPort(), VssConfig.FromXmlString(site.GetVssConfig()).DalTcpPort);
                var license = CseLicense.FromXmlString(site.GetVssLicense());
                Assert.Equal(LicenseStatusEnum.Evaluation, license.LicenseStatus);
                Assert.Equal(5, license.NumberOfLicensedSeats);

                // A policy saved by the console is stored by the service and read back.
                var policy = site.GetPolicies().Values.First().Clone(true);
                policy.Name = "Remoted";
                site.SavePolicy(policy);
                Assert.Equal("Remoted", site.GetPolicy(policy.GUID).Name);
                Assert.Contains(policy.GUID, site.GetPolicies().Keys);

                // An agent saved by the console is listed by the service.
                var agentGuid = Guid.NewGuid().ToString().ToUpper();
                site.SaveAgent(new AgentData { AGENTGUID = agentGuid, POLICYGUID = policy.GUID, AGENTNAME = "PC1", AGENTSTATUSENUM = AgentStatusEnum.ScanComplete });
                Assert.Equal("PC1", site.GetAgentByGuid(agentGuid).AGENTNAME);

                // Deferred work queued by the console for a protected agent reaches the database through
                // the pinger.
                site.QueueAgentCommand(DeferredWorkItemTypeEnum.QuickScan, string.Empty, false, new List<string> { agentGuid });
                Assert.True(WaitFor(() => _service.Host.DeferredWorkOf(agentGuid).Contains(DeferredWorkItemTypeEnum.QuickScan), 10));
            }
            finally
            {
                salad.UnInitialize();
            }
        }

        [Fact]
        public void TheAccessListIsRefusedToACallerWithoutAnIdentity()
        {
            // Mono's tcp channel carries no caller identity: the service keeps its access check
            // and refuses the list rather than answer for another user.
            var salad = Connect();
            try
            {
                Assert.Throws<InvalidOperationException>(() => salad.RemoteInterface.GetAccessControlList());
            }
            finally
            {
                salad.UnInitialize();
            }
        }
    }
}
