/*
 * Builds Spurs manifest queries, fetches the manifest text through a download delegate, parses it
 * and keeps the packages whose type passes a filter. DownloadManifest has the delegate's shape and
 * fetches over a WebClient through the configured proxy. Both public methods go through Download,
 * which turns an empty reply or any exception into null after logging it, so callers must read
 * null as "no manifest" rather than "no packages". The definitions path also saves the kept
 * packages as XML and logs, without rethrowing, any failure to write them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// Asks the Spurs update server (VssConfig.SpursUrl) for the manifest of the packages this
    /// site is licensed for.
    /// </summary>
    public static class SpursManifestController
    {
        /// <summary>
        /// Downloads the manifest for the given query from the configured Spurs URL, through the
        /// configured proxy.
        /// </summary>
        public static string DownloadManifest(IVssConfig config, string query)
        {
            // A null or empty query leaves the configured URL bare; otherwise the query is
            // appended after a "?".
            var url = string.IsNullOrEmpty(query) ? config.SpursUrl : config.SpursUrl + "?" + query;
            var srcUri = new Uri(url);
            using (var client = new WebClient())
            {
                // The proxy is built for this exact URI, query included.
                client.Proxy = WebProxyHelper.CreateWebProxy(srcUri, config.ProxyParameters);
                client.Encoding = Encoding.UTF8;
                // Only the base URL is logged, so the query with its license key stays out of the
                // log.
                Logger.Instance.Verbose("Downloading Spurs manifest from {0}", config.SpursUrl);
                return client.DownloadString(srcUri);
            }
        }

        /// <summary>
        /// Downloads the definitions manifest, keeps the packages whose type passes the filter and
        /// writes the kept manifest to manifestFilePath. Returns null when no manifest was had.
        /// </summary>
        public static List<SpursPackageXmlData> DownloadThreatDefsManifest(IVssConfig config, Func<IVssConfig, string, string> downloadManifestFunc, string licenseKey, string skmsStatus, string applicationVersion, string manifestFilePath, Func<string, bool> isPackageShouldBeRetainedFunc)
        {
            var packages = Download(config, downloadManifestFunc, BuildQuery("Definitions", licenseKey, skmsStatus, applicationVersion), isPackageShouldBeRetainedFunc);

            // A null result (failed download) writes nothing, while an empty list still writes a
            // manifest with no packages.
            if (packages != null && !string.IsNullOrEmpty(manifestFilePath))
            {
                try
                {
                    var manifest = new SpursManifestXmlData();
                    manifest.SpursPackage.AddRange(packages);
                    // The folder is created first so the write does not fail on a missing
                    // directory; a bare file name gives an empty directory name, which throws and
                    // is logged below.
                    Directory.CreateDirectory(Path.GetDirectoryName(manifestFilePath));
                    File.WriteAllText(manifestFilePath, manifest.ToXmlString());
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to save threat definitions manifest. FilePath: {0}", manifestFilePath);
                }
            }

            // The packages are returned even when saving them failed.
            return packages;
        }

        /// <summary>
        /// Downloads the software manifest and keeps the packages of the software types the caller
        /// handles. Returns null when no manifest was had.
        /// </summary>
        public static List<SpursPackageXmlData> DownloadSoftwareManifests(IVssConfig config, Func<IVssConfig, string, string> downloadManifestFunc, string licenseKey, string skmsStatus, Func<string, bool> isSoftwarePackageTypeFunc)
        {
            // An empty version means no Version parameter is added to the query.
            return Download(config, downloadManifestFunc, BuildQuery("Software", licenseKey, skmsStatus, string.Empty), isSoftwarePackageTypeFunc);
        }

        private static string BuildQuery(string kind, string licenseKey, string skmsStatus, string applicationVersion)
        {
            // Each value is escaped; for example kind "Definitions", key "A B" and a null status
            // give "Kind=Definitions&LicenseKey=A%20B&SkmsStatus=&SKU=" followed by the SKU code.
            var query = string.Format("Kind={0}&LicenseKey={1}&SkmsStatus={2}&SKU={3}",
                Uri.EscapeDataString(kind),
                Uri.EscapeDataString(licenseKey ?? string.Empty),
                Uri.EscapeDataString(skmsStatus ?? string.Empty),
                Enterprise.SKU.CodeAsInt);

            if (!string.IsNullOrEmpty(applicationVersion))
            {
                query += "&Version=" + Uri.EscapeDataString(applicationVersion);
            }

            return query;
        }

        private static List<SpursPackageXmlData> Download(IVssConfig config, Func<IVssConfig, string, string> downloadManifestFunc, string query, Func<string, bool> isPackageRetainedFunc)
        {
            try
            {
                var manifestXml = downloadManifestFunc(config, query);
                // An empty reply is reported as null, the same as a failure.
                if (string.IsNullOrEmpty(manifestXml))
                {
                    Logger.Instance.Verbose("The Spurs server returned an empty manifest.");
                    return null;
                }

                var manifest = SpursManifestXmlData.FromXmlString(manifestXml);
                // A null filter keeps every package.
                return manifest.SpursPackage
                    .Where(p => isPackageRetainedFunc == null || isPackageRetainedFunc(p.SpursPackageType.PackageType))
                    .ToList();
            }
            catch (Exception ex)
            {
                // Malformed XML and network errors alike end here and come back as null.
                Logger.Instance.Error(ex, "Failed to download the Spurs manifest.");
                return null;
            }
        }
    }
}
