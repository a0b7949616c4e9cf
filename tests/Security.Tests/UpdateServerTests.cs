using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A folder of packages as the update server stand-in offers them:
    /// PackageType/SKU/Language/version/file.
    /// </summary>
    internal static class PackageFolder
    {
        public const string Category = "Test Category";

        public static void Add(string folder, string packageType, int sku, string version, string fileName, byte[] content, string packageTypeData = null)
        {
            // The language folder is always EN.
            var dir = Path.Combine(folder, packageType, sku.ToString(), "EN", version);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, fileName), content);
            if (packageTypeData != null)
                File.WriteAllText(Path.Combine(dir, UpdateServer.PackageServer.PackageTypeDataFileName), packageTypeData);
        }

        public static byte[] Zip(Dictionary<string, string> files)
        {
            using (var stream = new MemoryStream())
            {
                // leaveOpen is true so the stream survives the archive's disposal. Disposing the
                // archive writes the zip's central directory, so ToArray must wait until the inner
                // using has ended.
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                    foreach (var file in files)
                        using (var writer = new StreamWriter(zip.CreateEntry(file.Key).Open()))
                            writer.Write(file.Value);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Definitions 805 (a blank agent definitions file and the lookup XML in the plainest
        /// form the service reads) and a Mac agent 3.1.7.
        /// </summary>
        public static void Make(string folder)
        {
            // The file holds 4096 zero bytes. DownloadUpdates looks for this file name in the
            // threat database folder.
            Add(folder, "ThreatDefAgent", Enterprise.SKU.CodeAsInt, "805", "defs-agent-805-F.sgn", new byte[4096]);
            // Both XML files use the same Category constant, so the threat's category resolves.
            // DownloadUpdates checks that this category name reached the database.
            Add(folder, "ThreatDefXML", Enterprise.SKU.CodeAsInt, "805", "ThreatDefXML_805.zip", Zip(new Dictionary<string, string>
            {
                { "ThreatCategoryGlossary.xml", "<ThreatCategoryGlossaries>\n<ThreatCategoryGlossary><CategoryID>9001</CategoryID><CategoryName>" + Category + "</CategoryName><CategoryDescription>Test</CategoryDescription><IsVirus>true</IsVirus><ThreatType>Virus</ThreatType><ThreatTypeID>1</ThreatTypeID></ThreatCategoryGlossary>\n</ThreatCategoryGlossaries>\n" },
                { "ThreatDetail.xml", "<ThreatDetails>\n<ThreatDefinitions><ThreatID>90001</ThreatID><Name>Test.Threat</Name><Category>" + Category + "</Category><ThreatLevel>3</ThreatLevel></ThreatDefinitions>\n</ThreatDetails>\n" }
            }));
            // The agent package carries package-type data. The tests expect an agent version of
            // 3.1.7 from it.
            Add(folder, "Agent", 500, "3.1.7", "MacAgent.zip", Zip(new Dictionary<string, string> { { "placeholder", string.Empty } }), "version=3.1");
        }
    }

    /// <summary>
    /// The service started in its own domain with its SpursUrl on the update server stand-in,
    /// which offers a folder's packages from the same domain.
    /// </summary>
    public class UpdateSiteProbe : EnterpriseServiceProbe
    {
        private UpdateServer.PackageServer _server;

        public bool Start(string dataFolder, string packageFolder, int dalPort, int httpPort)
        {
            System.Net.ServicePointManager.MaxServicePointIdleTime = 1000;
            var prefix = "http://127.0.0.1:" + ServiceSite.FreePort() + "/spurs/";
            _server = new UpdateServer.PackageServer(prefix, packageFolder);
            ServiceSite.Install(dataFolder, DateTime.Now);
            Utility.IsService = true;
            VssConfigCache.IsService = true;
            VssConfigCache.Config.SpursUrl = prefix;
            return Start(dataFolder, dalPort, httpPort);
        }

        /// <summary>
        /// Asks for the downloads as the console's first-run wizard does (CheckForSoftwareUpdates,
        /// CheckForThreatDefUpdates) and waits for what its agent status page waits for: the first
        /// agent software row with a definitions and an agent version.
        /// </summary>
        public string[] DownloadUpdates()
        {
            // Agent software is reconciled first and its row must exist before the definitions are
            // asked for.
            AgentSoftwareReconciler.Instance.WakeupAndReconcile();
            Wait(() => ChunkedFileCache.AgentSoftwareRows.Count > 0, 60);
            ThreatDefReconciler.Instance.WakeupAndReconcile();
            // The row exists before the definitions arrive, so the wait must also see a
            // definitions version above zero.
            Wait(() => ChunkedFileCache.AgentSoftwareRows.Count > 0 && ChunkedFileCache.AgentSoftwareRows[0].ThreatDefVersion > 0, 60);
            // The row is null if the waits ran out, and then the first two entries are null.
            var row = ChunkedFileCache.AgentSoftwareRows.FirstOrDefault();
            // The entries are: agent version, the row's definitions version, the reconciler's
            // definitions version, the applied lookup version, whether the category exists, and
            // whether the definitions file was copied.
            return new[]
            {
                row == null ? null : row.AgentVersion,
                row == null ? null : row.ThreatDefVersion.ToString(),
                ThreatDefReconciler.Instance.DefinitionsVersion.ToString(),
                VssConfigCache.Config.LastLookupVersionApplied.ToString(),
                ((ZENVIVIO.Business.DatabaseAccessLayer.DatabaseAccessLayer)DBALCache.DBAL).GetThreatCategoryIDs().ContainsKey(PackageFolder.Category).ToString(),
                File.Exists(Path.Combine(Utility.GetThreatDbPath(), "defs-agent-805-F.sgn")).ToString()
            };
        }

        /// <summary>
        /// The definitions first, as the wizard's two Retry buttons may leave them: the new site's
        /// first update check applies the definitions, then the agent software arrives (moved into
        /// the folder now) and makes the first agent software row, whose definitions version is
        /// returned.
        /// </summary>
        public int DownloadDefinitionsBeforeSoftware(string heldBackAgent, string agentFolder)
        {
            // This waits until the reconciler has left Stopped and the minimal definitions for
            // EN-805F have chunks. Only then are the definitions applied with no agent software
            // present.
            Wait(() => ServiceStatusCache.Status.ThreatDefUpdateReconciler != VssSubSystemStatusEnum.Stopped && ChunkedFileCache.GetChunksCount(ChunkedFileCache.DEFINITIONS_KIND_BEETLE_MINIMAL + "EN-805F") > 0, 60);
            // The move must follow that wait, or the agent could arrive before the definitions.
            Directory.Move(heldBackAgent, agentFolder);
            AgentSoftwareReconciler.Instance.WakeupAndReconcile();
            Wait(() => ChunkedFileCache.AgentSoftwareRows.Count > 0, 60);
            var row = ChunkedFileCache.AgentSoftwareRows.FirstOrDefault();
            // -1 means no agent software row appeared.
            return row == null ? -1 : row.ThreatDefVersion;
        }

        public void StopAll()
        {
            Stop();
            _server.Dispose();
        }
    }

    /// <summary>
    /// The service's download of one package (ReconcilerBase.GetUpdateFromElveto) from the update
    /// server stand-in, after the package changed since its manifest was given.
    /// </summary>
    public class ChangedPackageProbe : DomainObject
    {
        /// <summary>
        /// This class exists only to reach the protected GetUpdateFromElveto. Init and Reconcile do
        /// nothing.
        /// </summary>
        private class Downloader : ReconcilerBase
        {
            public override void Init(string updateFolder) { }
            protected override void Reconcile() { }

            public bool Download(string destinationFolder, string fileName, string url, string md5)
            {
                return GetUpdateFromElveto(destinationFolder, fileName, url, md5);
            }
        }

        public string[] Download(string dataFolder, string packageFolder, string packageFile)
        {
            System.Net.ServicePointManager.MaxServicePointIdleTime = 1000;
            ServiceSite.Install(dataFolder, DateTime.Now);
            var prefix = "http://127.0.0.1:" + ServiceSite.FreePort() + "/spurs/";
            using (new UpdateServer.PackageServer(prefix, packageFolder))
            {
                VssConfigCache.Config.SpursUrl = prefix;
                // Single throws unless the folder offers exactly one definitions package.
                var package = SpursManifestXmlData.FromXmlString(SpursManifestController.DownloadManifest(VssConfigCache.Config, "Kind=Definitions")).SpursPackage.Single();
                // Rewriting the file after the manifest is read makes its content differ from the
                // manifest's MD5.
                File.WriteAllText(packageFile, "changed since the manifest");
                var destination = Path.Combine(dataFolder, "Downloaded");
                // The folder starts empty, so the listing shows only what the download left
                // behind.
                Directory.CreateDirectory(destination);
                var downloaded = new Downloader().Download(destination, package.GetFileName(), package.URL, package.MD5);
                return new[] { downloaded.ToString(), string.Join(",", Directory.GetFiles(destination).Select(Path.GetFileName)) };
            }
        }
    }

    /// <summary>
    /// Tests in one xUnit collection never run in parallel and share the ServiceSite fixture.
    /// </summary>
    [Collection("ServiceSite")]
    public class UpdateServerTests
    {
        private readonly ServiceSite _site;

        public UpdateServerTests(ServiceSite site)
        {
            _site = site;
        }

        [Fact]
        public void TheSiteDownloadsAndAppliesTheDefinitionsAndAgentOfAFolderTheUpdateServerOffers()
        {
            // Each test uses its own folder under the shared root.
            var packages = Path.Combine(_site.Root, "Packages");
            PackageFolder.Make(packages);
            // A new domain keeps the service's static caches and configuration apart from other
            // tests.
            var probe = _site.InNewDomain<UpdateSiteProbe>();
            Assert.True(probe.Start(Path.Combine(_site.Root, "UpdatedSite"), packages, ServiceSite.FreePort(), ServiceSite.FreePort()), "the service did not start");
            try
            {
                var result = probe.DownloadUpdates();

                Assert.Equal("3.1.7", result[0]);
                Assert.Equal("805", result[1]);
                Assert.Equal("805", result[2]);
                Assert.Equal("805", result[3]);
                Assert.Equal("True", result[4]);
                Assert.Equal("True", result[5]);
            }
            finally
            {
                probe.StopAll();
            }
        }

        [Fact]
        public void AgentSoftwareArrivingAfterTheDefinitionsCarriesTheirVersion()
        {
            var packages = Path.Combine(_site.Root, "DefinitionsFirstPackages");
            PackageFolder.Make(packages);
            var heldBack = Path.Combine(_site.Root, "HeldBackAgent");
            // The agent folder is moved out before the service starts, so its first update checks
            // find only definitions.
            Directory.Move(Path.Combine(packages, "Agent"), heldBack);
            var probe = _site.InNewDomain<UpdateSiteProbe>();
            Assert.True(probe.Start(Path.Combine(_site.Root, "DefinitionsFirstSite"), packages, ServiceSite.FreePort(), ServiceSite.FreePort()), "the service did not start");
            try
            {
                // 805 is the definitions version that Make writes.
                Assert.Equal(805, probe.DownloadDefinitionsBeforeSoftware(heldBack, Path.Combine(packages, "Agent")));
            }
            finally
            {
                probe.StopAll();
            }
        }

        [Fact]
        public void APackageThatNoLongerMatchesItsManifestMD5IsRefused()
        {
            var packages = Path.Combine(_site.Root, "ChangedPackages");
            // This folder holds only the 806 definitions, so the manifest has one package.
            PackageFolder.Add(packages, "ThreatDefAgent", Enterprise.SKU.CodeAsInt, "806", "defs-agent-806-F.sgn", new byte[4096]);
            // The path must match the layout Add builds: PackageType/SKU/EN/version/file.
            var packageFile = Path.Combine(packages, "ThreatDefAgent", Enterprise.SKU.CodeAsInt.ToString(), "EN", "806", "defs-agent-806-F.sgn");

            var result = _site.InNewDomain<ChangedPackageProbe>().Download(Path.Combine(_site.Root, "ChangedSite"), packages, packageFile);

            Assert.Equal("False", result[0]);
            // A refused download leaves no file in the destination.
            Assert.Equal(string.Empty, result[1]);
        }
    }
}
