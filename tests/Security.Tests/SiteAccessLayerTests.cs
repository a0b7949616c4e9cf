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
using Enterprise.Arsenal.Policy.DeviceControl;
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
    public class SiteAccessLayerServiceHost : DomainObject
    {
        public int Start(string dataFolder, int port)
        {
            ServiceSite.Install(dataFolder, DateTime.Now);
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

        /// <summary>
        /// The port the console is given for the site: the DAL port the service's settings name.
        /// </summary>
        public int DalPort { get { return Utility.GetDALPort(); } }

        public List<DeferredWorkItemTypeEnum> DeferredWorkOf(string agentGuid)
        {
            return DBALCache.DBAL.GetDeferredWorkByAgentGuid(agentGuid).Select(d => (DeferredWorkItemTypeEnum)d.DeferredWorkItemTypeID).ToList();
        }

        public void Stop()
        {
            DeferredWorkAgentPingerCache.Instance.Shutdown();
            SiteAccessLayerServerCache.StopListening();
            Utility.ShutdownServiceChannels();
        }
    }

    /// <summary>
    /// The console's side of the connection, in a domain of its own too (Mono's tcp client channel
    /// keeps work in the domain it runs in, which must outlive the test run's own domain).
    /// </summary>
    public class RemoteConsoleSide : DomainObject
    {
        private SiteAccessLayerAppDomain _salad;

        public void Connect(int port)
        {
            _salad = new SiteAccessLayerAppDomain();
            _salad.Initialize(new VssConnectionData { SiteHost = "localhost", SitePort = port });
            _salad.ActivateInterface();
        }

        public T Call<T>(Func<ISiteAccessLayer, T> call)
        {
            return call(_salad.RemoteInterface);
        }

        public T Call<TArg, T>(Func<ISiteAccessLayer, TArg, T> call, TArg arg)
        {
            return call(_salad.RemoteInterface, arg);
        }

        public void Disconnect()
        {
            _salad.UnInitialize();
        }
    }

    /// <summary>
    /// The service and a console connected to it, for the tests of one class.
    /// </summary>
    public sealed class RemotedService : IDisposable
    {
        private readonly ServiceSite _site;
        public SiteAccessLayerServiceHost Host { get; private set; }
        public RemoteConsoleSide Console { get; private set; }

        public RemotedService(ServiceSite site)
        {
            _site = site;
            Host = site.InNewDomain<SiteAccessLayerServiceHost>();
            Host.Start(site.Root, ServiceSite.FreePort());
            var domain = AppDomain.CreateDomain("EnterpriseConsole", null, AppDomain.CurrentDomain.SetupInformation);
            Console = (RemoteConsoleSide)domain.CreateInstanceAndUnwrap(typeof(RemoteConsoleSide).Assembly.FullName, typeof(RemoteConsoleSide).FullName);
            // The port the console is given for the site: the DAL port the service's settings name.
            Console.Connect(Host.DalPort);
        }

        public void Dispose()
        {
            // The domains are not unloaded: Mono's unload aborts the remoting threads still in
            // them, which ends the test host.
            Console.Disconnect();
            Host.Stop();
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

        [Fact]
        public void TheConsoleReachesTheServiceOverRemoting()
        {
            var console = _service.Console;
            Assert.True(_service.Host.IsConnected);
            Assert.Equal(SiteConnectionStateEnum.Connected, console.Call(site => site.GetConnectionState()));

            // Config and licence come from the service's caches.
            Assert.Equal(_service.Host.DalPort, VssConfig.FromXmlString(console.Call(site => site.GetVssConfig())).DalTcpPort);
            var license = CseLicense.FromXmlString(console.Call(site => site.GetVssLicense()));
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluation, license.LicenseStatus);
            Assert.Equal(5, license.NumberOfLicensedSeats);

            // The default policy keeps every device category of a new policy after the service
            // reorders them at its start.
            var categories = new DeviceControlXmlData();
            categories.InitializeCategories();
            var defaultPolicy = console.Call(site => site.GetPolicies()).Values.First(p => p.IsDefault);
            Assert.Equal(categories.Categories.Count, defaultPolicy.DeviceControl.Categories.Count);

            // A policy the console copies and saves is stored by the service and read back.
            var policyGuid = console.Call((site, name) =>
            {
                var copy = site.GetPolicies().Values.First().Clone(true);
                copy.Name = name;
                site.SavePolicy(copy);
                return copy.GUID;
            }, "Remoted");
            Assert.Equal("Remoted", console.Call((site, guid) => site.GetPolicy(guid), policyGuid).Name);
            Assert.Contains(policyGuid, console.Call(site => site.GetPolicies()).Keys);

            // An agent saved by the console is listed by the service.
            var agentGuid = console.Call((site, guid) =>
            {
                var agent = new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = guid, AGENTNAME = "PC1", AGENTSTATUSENUM = AgentStatusEnum.ScanComplete };
                site.SaveAgent(agent);
                return agent.AGENTGUID;
            }, policyGuid);
            Assert.Equal("PC1", console.Call((site, guid) => site.GetAgentByGuid(guid), agentGuid).AGENTNAME);

            // Deferred work queued by the console for a protected agent reaches the database through
            // the pinger.
            console.Call((site, guid) => { site.QueueAgentCommand(DeferredWorkItemTypeEnum.QuickScan, string.Empty, false, new List<string> { guid }); return true; }, agentGuid);
            Assert.True(WaitFor(() => _service.Host.DeferredWorkOf(agentGuid).Contains(DeferredWorkItemTypeEnum.QuickScan), 10));
        }
    }
}
