using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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

namespace Security.Tests
{
    [CollectionDefinition("ServiceSite")]
    public class ServiceSiteCollection : ICollectionFixture<ServiceSite> { }

    /// <summary>
    /// Points the service's data folder (VolatileDataRepository) at a temp folder; the product's
    /// registry values are put back as they were afterwards. Each application domain keeps its own
    /// view of Mono's registry, so every domain that writes it puts the values back too.
    /// </summary>
    public class ServiceSite : IDisposable
    {
        private const string Key = @"SOFTWARE\ZENVIVIO Business";

        public string Root { get; private set; }
        public Dictionary<string, Tuple<object, RegistryValueKind>> Saved { get; private set; }

        public ServiceSite()
        {
            Saved = new Dictionary<string, Tuple<object, RegistryValueKind>>();
            using (var key = Registry.LocalMachine.CreateSubKey(Key))
            {
                foreach (var name in key.GetValueNames())
                    Saved[name] = Tuple.Create(key.GetValue(name), key.GetValueKind(name));
            }
            Root = Path.Combine(Path.GetTempPath(), "ServiceSite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Utility.SetVolatileDataRepository(Root);
        }

        public static void RestoreRegistry(Dictionary<string, Tuple<object, RegistryValueKind>> saved)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(Key))
            {
                foreach (var name in key.GetValueNames())
                    if (!saved.ContainsKey(name))
                        key.DeleteValue(name);
                foreach (var pair in saved)
                    key.SetValue(pair.Key, pair.Value.Item1, pair.Value.Item2);
            }
        }

        public void Dispose()
        {
            RestoreRegistry(Saved);
            try { if (Environment.GetEnvironmentVariable("KEEP_SERVICE_SITE") == null) Directory.Delete(Root, true); } catch (IOException) { }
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
        /// A fresh application domain, so the service's static caches start as at a service start.
        /// </summary>
        public static T InNewDomain<T>() where T : MarshalByRefObject
        {
            var domain = AppDomain.CreateDomain(typeof(T).Name, null, AppDomain.CurrentDomain.SetupInformation);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }
    }

    /// <summary>
    /// The licence cache started in its own domain on a site installed at a given date, with the
    /// given licence records in the registry (null: none).
    /// </summary>
    public class LicenseCacheProbe : MarshalByRefObject
    {
        // The cache's two registry records: the licence and the bypass licence.
        private const string LicenseRecord = "841B7E30-CFB4-4615-B01B-D29E50DFC8AE";
        private const string BypassRecord = "EAFE5196-4F7A-49D5-89D1-47BEBCCDCA9A";

        public string[] Start(string dataFolder, Dictionary<string, Tuple<object, RegistryValueKind>> saved, DateTime installed, string bypassLicenseXml)
        {
            try
            {
                Utility.SetVolatileDataRepository(dataFolder);
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ZENVIVIO Business"))
                {
                    key.DeleteValue(LicenseRecord, false);
                    key.DeleteValue(BypassRecord, false);
                    key.SetValue(InstallationDate.INSTALLATION_DATE, installed.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
                }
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
            finally
            {
                ServiceSite.RestoreRegistry(saved);
            }
        }
    }

    /// <summary>
    /// The agent software reconciler started in its own domain the way the service starts it, on
    /// a trial licence and the Spurs URL given; one reconcile pass is run.
    /// </summary>
    public class SoftwareReconcilerProbe : MarshalByRefObject
    {
        public List<string> DownloadedPackages = new List<string>();

        public string Reconcile(string dataFolder, Dictionary<string, Tuple<object, RegistryValueKind>> saved, string spursUrl)
        {
            try
            {
                Utility.SetVolatileDataRepository(dataFolder);
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ZENVIVIO Business"))
                {
                    key.DeleteValue("841B7E30-CFB4-4615-B01B-D29E50DFC8AE", false);
                    key.DeleteValue("EAFE5196-4F7A-49D5-89D1-47BEBCCDCA9A", false);
                    key.SetValue(InstallationDate.INSTALLATION_DATE, DateTime.Now.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
                }
                CseLicenseCache.Init(AuditCache.Instance);
                VssConfigCache.Config.SpursUrl = spursUrl;
                ChunkedFileCache.Init();
                var reconciler = AgentSoftwareReconciler.Instance;
                reconciler.Init(Utility.GetSofwareUpdatesPath());
                reconciler.UpdateDownloaded += (sender, e) => DownloadedPackages.AddRange(e.UpdatedPackages.Select(p => p.LocalFileName));
                reconciler.StartReconcilerThread();
                try
                {
                    ServiceStatusCache.Status.SoftwareUpdateReconciler = VssSubSystemStatusEnum.Started;
                    reconciler.WakeupAndReconcile();
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    while ((ServiceStatusCache.Status.SoftwareUpdateReconciler == VssSubSystemStatusEnum.Started
                            || ServiceStatusCache.Status.SoftwareUpdateReconciler == VssSubSystemStatusEnum.Reconciling)
                           && sw.Elapsed.TotalSeconds < 30)
                        Thread.Sleep(100);
                    return ServiceStatusCache.Status.SoftwareUpdateReconciler.ToString();
                }
                finally
                {
                    reconciler.StopReconcilerThread();
                }
            }
            finally
            {
                ServiceSite.RestoreRegistry(saved);
            }
        }
    }

    /// <summary>
    /// The threat definitions reconciler started in its own domain the way the service starts it,
    /// on a trial licence, the Spurs URL and the Beetle definitions URL given; one reconcile pass
    /// is run. Answers the status, the definitions version and the files of the ThreatDB folder.
    /// </summary>
    public class ThreatDefReconcilerProbe : MarshalByRefObject
    {
        public string[] Reconcile(string dataFolder, Dictionary<string, Tuple<object, RegistryValueKind>> saved, string spursUrl, string beetleUrl)
        {
            try
            {
                Utility.SetVolatileDataRepository(dataFolder);
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ZENVIVIO Business"))
                {
                    key.DeleteValue("841B7E30-CFB4-4615-B01B-D29E50DFC8AE", false);
                    key.DeleteValue("EAFE5196-4F7A-49D5-89D1-47BEBCCDCA9A", false);
                    key.SetValue(InstallationDate.INSTALLATION_DATE, DateTime.Now.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
                }
                CseLicenseCache.Init(AuditCache.Instance);
                VssConfigCache.Config.SpursUrl = spursUrl;
                VssConfigCache.Config.BeetleDefsUrl = beetleUrl;
                ChunkedFileCache.Init();
                var reconciler = ThreatDefReconciler.Instance;
                reconciler.Init(Utility.GetThreatDbPath());
                reconciler.StartReconcilerThread();
                try
                {
                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Started;
                    reconciler.WakeupAndReconcile();
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // A pass ends Running, Warning or Error; the lookups loader sets other values.
                    var ends = new[] { VssSubSystemStatusEnum.Running, VssSubSystemStatusEnum.Warning, VssSubSystemStatusEnum.Error };
                    while (!ends.Contains(ServiceStatusCache.Status.ThreatDefUpdateReconciler) && sw.Elapsed.TotalSeconds < 30)
                        Thread.Sleep(100);
                    var result = new List<string> { ServiceStatusCache.Status.ThreatDefUpdateReconciler.ToString(), reconciler.DefinitionsVersion.ToString() };
                    result.AddRange(Directory.GetFiles(Utility.GetThreatDbPath()).Select(Path.GetFileName));
                    return result.ToArray();
                }
                finally
                {
                    reconciler.StopReconcilerThread();
                }
            }
            finally
            {
                ServiceSite.RestoreRegistry(saved);
            }
        }
    }

    /// <summary>
    /// Serves files from this machine over HTTP on a free loopback port, as the update server does.
    /// </summary>
    public sealed class LoopbackHttp : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, byte[]> _files;

        public string Url { get; private set; }

        public LoopbackHttp(Dictionary<string, byte[]> files)
        {
            _files = files;
            Url = "http://127.0.0.1:" + ServiceSite.FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(() => Serve());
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
        }
    }

    /// <summary>
    /// A one-message SMTP server on loopback: answers each command with the given reply to
    /// MAIL FROM (250 accepts, 550 refuses) and keeps the message data.
    /// </summary>
    public sealed class LoopbackSmtp : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public int Port { get; private set; }
        public Task<string> Message { get; private set; }

        public LoopbackSmtp(string mailFromReply)
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Message = Task.Run(() => Serve(mailFromReply));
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
            return ServiceSite.InNewDomain<LicenseCacheProbe>().Start(_site.Root, _site.Saved, installed, bypassLicense == null ? null : bypassLicense.ToXmlString());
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
        public void TheTrialExpiresAfterThirtyDaysAndAnInstallationInTheFutureIsDisabled()
        {
            var expired = StartLicenseCache(Now.AddDays(-31));
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluationExpired.ToString(), expired[0]);
            Assert.Equal("False", expired[3]);

            var future = StartLicenseCache(Now.AddDays(1));
            Assert.Equal(LicenseStatusEnum.Disabled.ToString(), future[0]);
            Assert.Equal("False", future[3]);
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
            using (var server = new LoopbackHttp(new Dictionary<string, byte[]> { { "/packages/agent.msi", served } }))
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
                using (var spurs = new LoopbackHttp(new Dictionary<string, byte[]> { { "/spurs", xml } }))
                {
                    var probe = ServiceSite.InNewDomain<SoftwareReconcilerProbe>();
                    var status = probe.Reconcile(dataFolder, _site.Saved, spurs.Url + "spurs");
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

            Assert.Equal(VssSubSystemStatusEnum.Online.ToString(), ReconcileAgentSoftware(dataFolder, agent, agent, out downloaded));

            var fileName = string.Format("SBVEA_{0}_EN.msi", Enterprise.SKU.CodeAsInt);
            Assert.Equal(new[] { fileName }, downloaded);
            var appData = Path.Combine(dataFolder, "ZENVIVIO Business");
            Assert.Equal(agent, File.ReadAllBytes(Path.Combine(appData, "SoftwareUpdate", fileName)));
            Assert.Contains(fileName, File.ReadAllText(Path.Combine(appData, "SoftwareUpdates", AgentSoftwareReconciler.SOFTWARE_MANIFEST_FILENAME)));
        }

        [Fact]
        public void APackageWhoseContentDoesNotMatchItsManifestMD5IsNotKept()
        {
            var agent = Encoding.ASCII.GetBytes("agent installer " + Guid.NewGuid());
            var dataFolder = Path.Combine(_site.Root, "Tampered");
            List<string> downloaded;

            Assert.Equal(VssSubSystemStatusEnum.Online.ToString(), ReconcileAgentSoftware(dataFolder, Encoding.ASCII.GetBytes("tampered"), agent, out downloaded));
            Assert.Empty(downloaded);

            var folder = Path.Combine(dataFolder, "ZENVIVIO Business", "SoftwareUpdate");
            Assert.False(File.Exists(Path.Combine(folder, string.Format("SBVEA_{0}_EN.msi", Enterprise.SKU.CodeAsInt))));
        }
        private static VssConfig ConfigWithSmtp(int port)
        {
            var config = new VssConfig();
            config.EmailServerParameters.EmailServerName = "127.0.0.1";
            config.EmailServerParameters.EmailServerPort = port;
            config.EmailServerParameters.FromAddress = "site@example.com";
            config.EmailServerParameters.VssAlertsRecipientAddress = "admin@example.com";
            return config;
        }

        [Fact]
        public void TheThreatDefinitionsReconcilerDownloadsTheDefinitionsOfTheServedManifest()
        {
            var defs = Encoding.ASCII.GetBytes("definitions " + Guid.NewGuid());
            var manifest = new SpursManifestXmlData();
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var server = new LoopbackHttp(new Dictionary<string, byte[]> { { "/defs/ThreatDefAgent_812.zip", defs } }))
            {
                manifest.SpursPackage.Add(new SpursPackageXmlData
                {
                    SKU = Enterprise.SKU.CodeAsInt,
                    PackageVersion = 812,
                    MD5 = BitConverter.ToString(md5.ComputeHash(defs)).Replace("-", ""),
                    FileSize = defs.Length,
                    URL = server.Url + "defs/ThreatDefAgent_812.zip",
                    SpursPackageType = new SpursPackageType { PackageType = "ThreatDefAgent", Language = "EN" }
                });
                var xml = Encoding.UTF8.GetBytes(manifest.ToXmlString());
                using (var spurs = new LoopbackHttp(new Dictionary<string, byte[]> { { "/spurs", xml } }))
                {
                    var dataFolder = Path.Combine(_site.Root, "Definitions");
                    var result = ServiceSite.InNewDomain<ThreatDefReconcilerProbe>().Reconcile(dataFolder, _site.Saved, spurs.Url + "spurs", server.Url + "beetle/");

                    Assert.Equal("812", result[1]);
                    Assert.Contains("ThreatDefAgent_812.zip", result);
                    Assert.Equal(defs, File.ReadAllBytes(Path.Combine(dataFolder, "ZENVIVIO Business", "ThreatDB", "ThreatDefAgent_812.zip")));
                }
            }
        }

        [Fact]
        public void TheEmailControllerSendsTheTestMailThroughTheConfiguredSmtpServer()
        {
            using (var smtp = new LoopbackSmtp("250 OK"))
            {
                var config = ConfigWithSmtp(smtp.Port);
                var controller = new EmailController(config);

                Assert.True(controller.IsSMTPServerConfigured);
                Assert.True(controller.SendTestMail(config.EmailServerParameters, "Site alert", "Agents need attention", false));
                Assert.True(smtp.Message.Wait(10000));
                Assert.Contains("Subject: Site alert", smtp.Message.Result);
                Assert.Contains("Agents need attention", smtp.Message.Result);
            }
        }

        [Fact]
        public void ATestMailTheSmtpServerRefusesIsReportedAsNotSent()
        {
            using (var smtp = new LoopbackSmtp("550 Sender refused"))
            {
                var config = ConfigWithSmtp(smtp.Port);

                Assert.False(new EmailController(config).SendTestMail(config.EmailServerParameters, "Site alert", "Body", false));
            }
        }
    }
}
