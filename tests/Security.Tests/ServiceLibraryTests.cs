using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Microsoft.Win32;
using Xunit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Security.Tests
{
    /// <summary>
    /// The test run's own machine: before any test opens the registry, the run (its domains and
    /// the programs it starts) gets a registry of its own in a temp folder, whose product key
    /// names a temp data folder, and the user's config folder is a temp folder too. So no test
    /// changes the registry, the service's data folder or the console's settings of this machine.
    /// </summary>
    internal static class TestMachine
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Isolate()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") != null)
                return;
            // A run's folder goes at its end, or else at the next run once its process has ended.
            foreach (var folder in Directory.GetDirectories(Path.GetTempPath(), "SecurityTestRun-*"))
            {
                int pid;
                if (int.TryParse(Path.GetFileName(folder).Substring("SecurityTestRun-".Length), out pid) && !IsRunning(pid))
                    try { Directory.Delete(folder, true); } catch (Exception) { }
            }
            var root = Path.Combine(Path.GetTempPath(), "SecurityTestRun-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Path.Combine(root, "Data"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "Registry"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "Config"));
            using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
            {
                key.SetValue("VolatileDataRepository", FromCommonApplicationData(Path.Combine(root, "Data")));
                key.Flush();
            }
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { try { Directory.Delete(root, true); } catch (Exception) { } };
        }

        /// <summary>
        /// A data folder of the tests named by way of this machine's common application data folder
        /// (up to the root and down again to the folder). The upgrade utility deletes the Polipo
        /// folders of older installs there when a site's data folder is elsewhere; a test's data
        /// folder named this way is not elsewhere, so an upgrade a test runs leaves them alone.
        /// </summary>
        internal static string FromCommonApplicationData(string folder)
        {
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string up = string.Concat(common.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(name => ".." + Path.DirectorySeparatorChar));
            return Path.Combine(common, up + folder.TrimStart(Path.DirectorySeparatorChar));
        }

        private static bool IsRunning(int pid)
        {
            try { return !System.Diagnostics.Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }
    }

    [CollectionDefinition("ServiceSite")]
    public class ServiceSiteCollection : ICollectionFixture<ServiceSite> { }

    /// <summary>
    /// A temp folder for the service's data. The service runs in application domains of its own,
    /// each on a registry of its own in the temp folder (Mono keeps the registry in files, and a
    /// domain takes their place from MONO_REGISTRY_PATH when it first opens a key).
    /// </summary>
    public class ServiceSite : IDisposable
    {
        private const string Key = @"SOFTWARE\ZENVIVIO Business";
        private static readonly object DomainSync = new object();

        public string Root { get; private set; }

        public ServiceSite()
        {
            // This domain keeps the machine's registry whatever the variable says later.
            Registry.LocalMachine.OpenSubKey("SOFTWARE").Close();
            Root = Path.Combine(Path.GetTempPath(), "ServiceSite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
        }

        /// <summary>
        /// In the calling domain: the data folder, and a site installed at the given time.
        /// </summary>
        public static void Install(string dataFolder, DateTime installed)
        {
            Utility.SetVolatileDataRepository(dataFolder);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Key, InstallationDate.INSTALLATION_DATE, installed.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
            // Mono writes a registry change to its file by a timer 3 s later, on a pool thread of
            // the domain that made it; the run ends once those have run, as the host ends when
            // the domains go down while one is running.
            Thread.Sleep(3500);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A fresh application domain, so the service's static caches start as at a service start,
        /// on an empty registry of its own under the temp folder.
        /// </summary>
        public T InNewDomain<T>() where T : MarshalByRefObject
        {
            lock (DomainSync)
            {
                var domain = AppDomain.CreateDomain(typeof(T).Name, null, AppDomain.CurrentDomain.SetupInformation);
                var registry = Path.Combine(Root, "Registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(registry);
                var machineRegistry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
                try
                {
                    ((RegistryPin)domain.CreateInstanceAndUnwrap(typeof(RegistryPin).Assembly.FullName, typeof(RegistryPin).FullName)).Open();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", machineRegistry);
                }
                return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
            }
        }
    }

    /// <summary>
    /// An object the tests call in another domain. It lives as long as its domain: a lease would
    /// keep a timer running there, and Mono ends the host when the domains go down at its end
    /// while a timer's work is running.
    /// </summary>
    public class DomainObject : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// Opens the registry in its domain, which fixes where that domain keeps it.
    /// </summary>
    public class RegistryPin : DomainObject
    {
        public void Open()
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE").Close();
        }
    }

    /// <summary>
    /// The licence cache started in its own domain on a site installed at a given date, with the
    /// given bypass licence saved (null: none).
    /// </summary>
    public class LicenseCacheProbe : DomainObject
    {
        public string[] Start(string dataFolder, DateTime installed, string bypassLicenseXml)
        {
            ServiceSite.Install(dataFolder, installed);
            if (bypassLicenseXml != null)
                CseLicenseCache.SaveRegistration(CseLicense.FromXmlString(bypassLicenseXml));

            CseLicenseCache.Init(AuditCache.Instance);
            var license = CseLicenseCache.License;
            return new[]
            {
                license.LicenseStatus.ToString(),
                license.NumberOfLicensedSeats.ToString(),
                license.ExpirationDate.ToString("o"),
                license.LicenseAllowsUpdates.ToString(),
                CseLicenseCache.IsInternetEnabled.ToString(),
                license.IsBypassKey.ToString()
            };
        }
    }

    /// <summary>
    /// The agent software reconciler started in its own domain the way the service starts it, on
    /// a trial licence and the Spurs URL given; one reconcile pass is run.
    /// </summary>
    public class SoftwareReconcilerProbe : DomainObject
    {
        public List<string> DownloadedPackages = new List<string>();

        public string Reconcile(string dataFolder, string spursUrl)
        {
            // Idle connections to the loopback server close within the run (a timer of their own
            // would otherwise still run when the domains go down at its end).
            System.Net.ServicePointManager.MaxServicePointIdleTime = 1000;
            ServiceSite.Install(dataFolder, DateTime.Now);
            CseLicenseCache.Init(AuditCache.Instance);
            VssConfigCache.Config.SpursUrl = spursUrl;
            ChunkedFileCache.Init();
            var reconciler = AgentSoftwareReconciler.Instance;
            reconciler.Init(Utility.GetSofwareUpdatesPath());
            reconciler.UpdateDownloaded += (sender, e) => DownloadedPackages.AddRange(e.UpdatedPackages.Select(p => p.LocalFileName));
            reconciler.StartReconcilerThread();
            try
            {
                ServiceStatusCache.Status.SoftwareUpdateReconciler = VssSubSystemStatusEnum.Unknown;
                reconciler.WakeupAndReconcile();
                var sw = System.Diagnostics.Stopwatch.StartNew();
                while ((ServiceStatusCache.Status.SoftwareUpdateReconciler == VssSubSystemStatusEnum.Unknown
                        || ServiceStatusCache.Status.SoftwareUpdateReconciler == VssSubSystemStatusEnum.InProgress)
                       && sw.Elapsed.TotalSeconds < 30)
                    Thread.Sleep(100);
                return ServiceStatusCache.Status.SoftwareUpdateReconciler.ToString();
            }
            finally
            {
                reconciler.StopReconcilerThread();
            }
        }
    }

    /// <summary>
    /// Serves files from this machine over HTTP on a free loopback port, as the update server does.
    /// It runs in a domain of its own: Mono's listener keeps work in the thread pool of its domain,
    /// and the test run's domain is unloaded at its end.
    /// </summary>
    public sealed class LoopbackHttp : DomainObject, IDisposable
    {
        private static AppDomain _domain;

        public static LoopbackHttp Start(Dictionary<string, byte[]> files)
        {
            if (_domain == null)
                _domain = AppDomain.CreateDomain("LoopbackHttp", null, AppDomain.CurrentDomain.SetupInformation);
            return (LoopbackHttp)_domain.CreateInstanceAndUnwrap(typeof(LoopbackHttp).Assembly.FullName, typeof(LoopbackHttp).FullName, false, 0, null, new object[] { files }, null, null);
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, byte[]> _files;
        private readonly Thread _thread;

        public string Url { get; private set; }

        public LoopbackHttp(Dictionary<string, byte[]> files)
        {
            _files = files;
            Url = "http://127.0.0.1:" + ServiceSite.FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                byte[] body;
                if (_files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
            _thread.Join(10000);
        }
    }

    /// <summary>
    /// A one-message SMTP server on loopback: answers each command with the given reply to
    /// MAIL FROM (250 accepts, 550 refuses) and keeps the message data.
    /// </summary>
    public sealed class LoopbackSmtp : IDisposable
    {
        // Plain threads, not the thread pool: the test run's domain is unloaded at its end, and
        // Mono ends the host when that aborts a pool thread.
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread _thread;
        private string _message;
        public int Port { get; private set; }

        public LoopbackSmtp(string mailFromReply)
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _thread = new Thread(() => _message = Serve(mailFromReply)) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// The data of the message the server took, once the conversation has ended.
        /// </summary>
        public string Message
        {
            get { return _thread.Join(10000) ? _message : null; }
        }

        private string Serve(string mailFromReply)
        {
            using (var client = _listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                client.ReceiveTimeout = 10000;
                var data = new StringBuilder();
                writer.WriteLine("220 localhost ESMTP");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO") || command.StartsWith("HELO"))
                        writer.WriteLine("250 localhost");
                    else if (command.StartsWith("MAIL FROM"))
                        writer.WriteLine(mailFromReply);
                    else if (command.StartsWith("RCPT TO"))
                        writer.WriteLine("250 OK");
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            data.AppendLine(line);
                        writer.WriteLine("250 OK");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        break;
                    }
                    else
                        writer.WriteLine("250 OK");
                }
                return data.ToString();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _thread.Join(10000);
        }
    }

    /// <summary>
    /// The email controller on settings that name a loopback SMTP server, in a domain of its own:
    /// sends the test mail and answers whether it was sent and the data the server took.
    /// </summary>
    public class EmailProbe : DomainObject
    {
        // saved: the settings tested are the site's stored ones; otherwise they are new settings
        // the console is testing before it saves them, and the stored ones stay empty.
        public string[] SendTestMail(string mailFromReply, string subject, string body, bool saved = true)
        {
            using (var smtp = new LoopbackSmtp(mailFromReply))
            {
                var config = new VssConfig();
                var tested = saved ? config.EmailServerParameters : new EmailServerSettingsXmlData();
                tested.EmailServerName = "127.0.0.1";
                tested.EmailServerPort = smtp.Port;
                tested.FromAddress = "site@example.com";
                tested.VssAlertsRecipientAddress = "admin@example.com";
                var controller = new EmailController(config);
                var sent = (!saved || controller.IsSMTPServerConfigured) && controller.SendTestMail(tested, subject, body, false);
                return new[] { sent.ToString(), sent ? smtp.Message : null };
            }
        }
    }

    [Collection("ServiceSite")]
    public class ServiceLibraryTests
    {
        private static readonly DateTime Now = DateTime.Now;

        private readonly ServiceSite _site;

        public ServiceLibraryTests(ServiceSite site)
        {
            _site = site;
        }

        private string[] StartLicenseCache(DateTime installed, CseLicense bypassLicense = null)
        {
            return _site.InNewDomain<LicenseCacheProbe>().Start(_site.Root, installed, bypassLicense == null ? null : bypassLicense.ToXmlString());
        }

        [Fact]
        public void AFirstStartGivesATrialOfThirtyDaysAndFiveSeatsFromInstallation()
        {
            var installed = Now.AddDays(-29);
            var license = StartLicenseCache(installed);

            Assert.Equal(LicenseStatusEnum.NoKeyEvaluation.ToString(), license[0]);
            Assert.Equal("5", license[1]);
            Assert.Equal(installed.AddDays(30), DateTime.Parse(license[2], null, System.Globalization.DateTimeStyles.RoundtripKind));
            Assert.Equal("True", license[3]);
        }

        [Fact]
        public void AnActiveBypassLicenceIsUsedWithoutTheLicensingServerAndAnInactiveOneIsNot()
        {
            var bypass = new CseLicense { IsBypassKey = true, IsBypassKeyActive = true, LicenseStatus = LicenseStatusEnum.Valid, NumberOfLicensedSeats = 50, InstallDate = Now.AddDays(-100), ExpirationDate = Now.AddDays(100) };
            var active = StartLicenseCache(Now.AddDays(-100), bypass);
            Assert.Equal("True", active[5]);
            Assert.Equal("50", active[1]);
            Assert.Equal("False", active[4]);

            bypass.IsBypassKeyActive = false;
            var inactive = StartLicenseCache(Now.AddDays(-100), bypass);
            Assert.Equal("False", inactive[5]);
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluationExpired.ToString(), inactive[0]);
            Assert.Equal("True", inactive[4]);
        }

        private string ReconcileAgentSoftware(string dataFolder, byte[] served, byte[] described, out List<string> downloaded)
        {
            var manifest = new SpursManifestXmlData();
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var server = LoopbackHttp.Start(new Dictionary<string, byte[]> { { "/packages/agent.msi", served } }))
            {
                manifest.SpursPackage.Add(new SpursPackageXmlData
                {
                    SKU = Enterprise.SKU.CodeAsInt,
                    PackageVersion = 7,
                    VersionAsString = "9.0.0.7",
                    MD5 = BitConverter.ToString(md5.ComputeHash(described)).Replace("-", ""),
                    FileSize = described.Length,
                    ReleaseDate = new DateTime(2026, 12, 1),
                    URL = server.Url + "packages/agent.msi",
                    SpursPackageType = new SpursPackageType { PackageType = "Agent", Language = "EN" }
                });
                var xml = Encoding.UTF8.GetBytes(manifest.ToXmlString());
                using (var spurs = LoopbackHttp.Start(new Dictionary<string, byte[]> { { "/spurs", xml } }))
                {
                    var probe = _site.InNewDomain<SoftwareReconcilerProbe>();
                    var status = probe.Reconcile(dataFolder, spurs.Url + "spurs");
                    downloaded = probe.DownloadedPackages;
                    return status;
                }
            }
        }

        [Fact]
        public void TheSoftwareReconcilerDownloadsTheAgentPackagesOfTheServedManifest()
        {
            var agent = Encoding.ASCII.GetBytes("agent installer " + Guid.NewGuid());
            var dataFolder = Path.Combine(_site.Root, "Reconciled");
            List<string> downloaded;

            Assert.Equal(VssSubSystemStatusEnum.Idle.ToString(), ReconcileAgentSoftware(dataFolder, agent, agent, out downloaded));

            var fileName = string.Format("SBVEA_{0}_EN.msi", Enterprise.SKU.CodeAsInt);
            Assert.Equal(new[] { fileName }, downloaded);
            var appData = Path.Combine(dataFolder, "ZENVIVIO Business");
            Assert.Equal(agent, File.ReadAllBytes(Path.Combine(appData, "SoftwareUpdate", fileName)));
            Assert.Contains(fileName, File.ReadAllText(Path.Combine(appData, "SoftwareUpdate", AgentSoftwareReconciler.SOFTWARE_MANIFEST_FILENAME)));
        }

        [Fact]
        public void APackageWhoseContentDoesNotMatchItsManifestMD5IsNotKept()
        {
            var agent = Encoding.ASCII.GetBytes("agent installer " + Guid.NewGuid());
            var dataFolder = Path.Combine(_site.Root, "Tampered");
            List<string> downloaded;

            Assert.Equal(VssSubSystemStatusEnum.Idle.ToString(), ReconcileAgentSoftware(dataFolder, Encoding.ASCII.GetBytes("tampered"), agent, out downloaded));

            var folder = Path.Combine(dataFolder, "ZENVIVIO Business", "SoftwareUpdate");
            Assert.False(File.Exists(Path.Combine(folder, string.Format("SBVEA_{0}_EN.msi", Enterprise.SKU.CodeAsInt))));
        }

        [Fact]
        public void TheEmailControllerSendsTheTestMailThroughTheConfiguredSmtpServer()
        {
            var result = _site.InNewDomain<EmailProbe>().SendTestMail("250 OK", "Site alert", "Agents need attention");

            Assert.Equal("True", result[0]);
            Assert.Contains("Subject: Site alert", result[1]);
            Assert.Contains("Agents need attention", result[1]);
        }

        [Fact]
        public void TheTestMailGoesThroughTheServerSettingsBeingTested()
        {
            var result = _site.InNewDomain<EmailProbe>().SendTestMail("250 OK", "Settings check", "New server", saved: false);

            Assert.Equal("True", result[0]);
            Assert.Contains("Subject: Settings check", result[1]);
        }

        [Fact]
        public void ATestMailTheSmtpServerRefusesIsReportedAsNotSent()
        {
            Assert.Equal("False", _site.InNewDomain<EmailProbe>().SendTestMail("550 Sender refused", "Site alert", "Body")[0]);
        }
    }

    /// <summary>
    /// The licence thread started the way the service starts it, on a site with its database and
    /// its CARLUrl setting pointed at the CARL stand-in on this machine; one pass is awaited.
    /// </summary>
    public class LicenseSyncProbe : DomainObject
    {
        public string[] SyncOnce(string dataFolder, DateTime installed)
        {
            ServiceSite.Install(dataFolder, installed);
            CseLicenseCache.Init(AuditCache.Instance);
            Enterprise.Arsenal.DatabaseAccessLayer.DBManagerCache.GetManager = ZENVIVIO.Business.DatabaseAccessLayer.DatabaseAccessLayerBuilder.GetDBManager;
            ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.UpdateDBAL(ZENVIVIO.Business.DatabaseAccessLayer.DatabaseAccessLayerBuilder.Build(VssConfigCache.Config.DBConnectionData, Utility.GetSQLiteFilePath()));
            var prefix = "http://127.0.0.1:" + ServiceSite.FreePort() + "/carl/";
            using (var carl = new CarlLicensing.LicensingServer(prefix))
            {
                VssConfigCache.Config.CARLUrl = prefix + "Licensing.asmx";
                ServiceStatusCache.Status.Licensing = VssSubSystemStatusEnum.Unknown;
                CseLicenseCache.StartWebQueryThread();
                var sw = System.Diagnostics.Stopwatch.StartNew();
                while (ServiceStatusCache.Status.Licensing != VssSubSystemStatusEnum.Error && sw.Elapsed.TotalSeconds < 30)
                    Thread.Sleep(100);
                CseLicenseCache.StopWebQueryThread();
                var license = CseLicenseCache.License;
                return new[] { ServiceStatusCache.Status.Licensing.ToString(), carl.Refused.ToString(), license.LicenseStatus.ToString(), license.NumberOfLicensedSeats.ToString() };
            }
        }
    }

    [Collection("ServiceSite")]
    public class LicenseSyncTests
    {
        private readonly ServiceSite _site;

        public LicenseSyncTests(ServiceSite site)
        {
            _site = site;
        }

        [Fact]
        public void WhenTheLicensingServerRefusesTheTrialStandsAndLicensingIsInError()
        {
            var result = _site.InNewDomain<LicenseSyncProbe>().SyncOnce(Path.Combine(_site.Root, "CarlRefused"), DateTime.Now.AddDays(-10));

            Assert.Equal(VssSubSystemStatusEnum.Error.ToString(), result[0]);
            Assert.NotEqual("0", result[1]);
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluation.ToString(), result[2]);
            Assert.Equal("5", result[3]);
        }

        [Fact]
        public void AValidLicenceSavedForAnotherProductIsDroppedForTheTrial()
        {
            var ves = Enterprise.SKU.Code != ZENVIVIO.Business.CommonSDK.Enums.ProductCodeEnum.VES;
            var other = new CseLicense { LicenseKey = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", LicenseStatus = LicenseStatusEnum.Valid, NumberOfLicensedSeats = 50,
                SiteProductCode = ves ? ZENVIVIO.Business.CommonSDK.Enums.ProductCodeEnum.VES : ZENVIVIO.Business.CommonSDK.Enums.ProductCodeEnum.VEP,
                LicenseBrand = ves ? LicenseBrandEnum.VES : LicenseBrandEnum.VEP, InstallDate = DateTime.Now.AddDays(-10), ExpirationDate = DateTime.Now.AddDays(300) };
            var license = _site.InNewDomain<LicenseCacheProbe>().Start(_site.Root, DateTime.Now.AddDays(-10), other.ToXmlString());

            Assert.Equal(LicenseStatusEnum.NoKeyEvaluation.ToString(), license[0]);
            Assert.Equal("5", license[1]);
        }
    }

    public class LicenseSeatTests
    {
        [Fact]
        public void FreedSeatsClearOnlyAsManyLicenceExceededAlertsAsTheyCover()
        {
            using (var db = new DataLayerFixture())
            {
                foreach (var agent in new[] { db.NewAgent("PC-TWO"), db.NewAgent("PC-THREE"), db.NewAgent("PC-FOUR") })
                    db.Dbal.SaveAlert(AlertTypeEnum.ExceedingLicense, db.PolicyGuid, agent.AGENTGUID, agent.AGENTNAME, string.Empty);
                Func<int> alerts = () => db.Dbal.GetAlertDAOs(ScopeEnum.Site, db.SiteGuid, new[] { AlertTypeEnum.ExceedingLicense }, "EN").Count;

                // Four active agents, three of them over the licence: one seat covers none of them.
                CseLicenseCache.ReconcileLicenseExceededAlerts(db.Dbal, db.SiteGuid, 1);
                Assert.Equal(3, alerts());

                CseLicenseCache.ReconcileLicenseExceededAlerts(db.Dbal, db.SiteGuid, 3);
                Assert.Equal(1, alerts());
            }
        }
    }
}
