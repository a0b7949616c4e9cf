/*
 * Keeps the service's threat-definition packages in step with the remote manifest and tracks the
 * definition versions that agents are compared against. A timed Reconcile pass downloads the
 * manifest and its definition, CART and mirroring-library packages, then swaps the in-memory
 * package list and recomputes DefinitionsVersion. When the manifest yields packages it goes on to
 * download full definitions and run the Beetle updaters. The Beetle updaters are loaded from a
 * separately downloaded mirroring library. CART archives are unzipped into the admin-actions
 * folder and turned into the incompatible-software list in the database. Init must run before any
 * reconcile so that the updates folder, downloadable packages and current manifest exist.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using System;
using System.IO;
using Enterprise.Logging;
using Xceed.Zip;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.Interfaces.Mirroring;
using ZENVIVIO.Business.CommonSDK;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    ///This class is responsible for downloading Definitions Files.
    ///Both full and Beetle definitions are processed in this class.
    public class ThreatDefReconciler : ReconcilerBase
    {
        #region "privates"

        /// <summary>
        /// Created eagerly with the type and reached only through Instance, because the constructor
        /// is private.
        /// </summary>
        private static ThreatDefReconciler singleton = new ThreatDefReconciler();
        public const string THREATDEF_MANIFEST_FILENAME = "ThreatDefManifest.xml";
        private string _mirroringLibFilePath;
        /// <summary>
        /// Created on the first read of Updaters and replaced in place by Reload; every updater
        /// used here comes from its Instances.
        /// </summary>
        private InstancesInAppDomain<IUpdater> _updaters;

        /// <summary>
        /// Static counter, so the every-tenth-run repository cleanup counts across all calls, not
        /// per instance.
        /// </summary>
        static int _beetleRepoCleanerCount = 0;

        /// <summary>
        /// Guards the CART folder, both when CART packages are downloaded and when they are
        /// unzipped and parsed. This stops a reconcile from writing an archive while
        /// UpdateCartFromDisk is reading the same folder.
        /// </summary>
        private object _incompatibleSoftwareTableSyncObject = new object();

        #endregion

        #region "properties"

        public static ThreatDefReconciler Instance { get { return singleton; } }

        // Definitions.
        public int DefinitionsVersion { get; private set; }

        public int BeetleDefinitionsVersion { get; private set; }

        /// <summary>
        /// Loads lazily: the first read builds the collection from the mirroring DLL path. Updaters
        /// are only added if that DLL is already on disk, so before the first download Instances
        /// may be empty or null.
        /// </summary>
        public InstancesInAppDomain<IUpdater> Updaters {
            get {
                if (_updaters == null) {
                    _mirroringLibFilePath = Path.Combine(GetMirroringLibUpdatesPath(), "ZENVIVIO.Business.Mirroring.dll");
                    _updaters = new InstancesInAppDomain<IUpdater>(_mirroringLibFilePath, "ZENVIVIO.Business.Mirroring.Updater");

                    if (File.Exists(_mirroringLibFilePath))
                    {
                        InitializeUpdaters(VssConfigCache.Config, Enterprise.SKU.IsEndpointSecurity, Utility.GetPolipoWebDirPath(), _updaters);
                    }
                }

                return _updaters;
            }
        }

        public IPolipoProxyController PolipoController { get; set; }

        /// <summary>
        /// Reads under the same lock that ReconcileTestable holds when it replaces
        /// _currentPackages, so callers never see a half-swapped list; returns null when no
        /// AgentUpgrader package is listed.
        /// </summary>
        public SpursPackageXmlData AgentUpgraderPackageInfo
        {
            get
            {
                lock (_syncPackagesObject)
                {
                    return _currentPackages.Where(p => p.SpursPackageType.PackageType == "AgentUpgrader").FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Filled by RegisterDownloadablePackages in Init; ReconcileTestable uses it both to fetch
        /// these packages and to decide which names count as updated.
        /// </summary>
        private List<SpursPackageDefinition> _downloadablePackages = new List<SpursPackageDefinition>();

        #endregion

        #region "public"

        private ThreatDefReconciler()
        {

        }

        // initialize the folder and other resources needed for updates to threat defs
        public override void Init(string updatesFolder)
        {
            // Runs the setup only once; later calls with another folder are ignored.
            if (!_IsInited)
            {
                _threadName = "THRETDEF";
                _updatesFolder = updatesFolder;
                Directory.CreateDirectory(updatesFolder);
                _IsInited = true;
                RegisterDownloadablePackages(PackageKindEnum.Definitions, _downloadablePackages);
                // Reading Updaters here triggers the lazy load of the mirroring library, so the
                // Beetle version is known before any reconcile.
                SetBeetleDefVersionInChunkedFileCache();
                LoadManifestFromDisk(_updatesFolder, THREATDEF_MANIFEST_FILENAME, _currentPackages);
                AdjustPackagesBasedOnFiles(_updatesFolder, THREATDEF_MANIFEST_FILENAME, _downloadablePackages, _currentPackages, DateTime.Now);
                // Must follow the manifest load and adjustment, because it reads the version from
                // _currentPackages.
                SetCurrentDefinitionVersion();
                ThreatDefLookups.ForceThreatLookupUpdate();
            }
        }

        /// <summary>
        /// Takes the highest version among ThreatDefAgent packages; for example, versions 100 and
        /// 105 give 105, and a manifest with none gives 0.
        /// </summary>
        private void SetCurrentDefinitionVersion()
        {
            var threatDefLookupPackages = _currentPackages.Where(p => p.SpursPackageType.PackageType == "ThreatDefAgent").ToList();
            DefinitionsVersion = threatDefLookupPackages.Count > 0
                ? threatDefLookupPackages.Max(p => p.PackageVersion)
                : 0;
        }

        //return true if there is a new updated threat def available for specified agent
        public bool IsUpdateAvailable(Version agentVersion, int agentThreatDefVersion, string agentBeetleThreatDefVersion)
        {
            // The full-definition check comes first; the Beetle check below only runs when the
            // agent is already current on full definitions.
            bool isUpdateAvailable = agentThreatDefVersion < DefinitionsVersion;

            //If these are MSP agents, check the beetle versions too
            if (isUpdateAvailable == false &&
            agentVersion.Major > 7 &&
            BeetleDefinitionsVersion > 0 &&
            agentBeetleThreatDefVersion != null)
            {
                // Beetle versions are dotted strings compared as integers after the dots are
                // removed. For example, "1.2.3" becomes 123, which is less than a server version
                // of 130, so an update is reported. A string that does not parse gives false
                // rather than an update.
                int agentBeetleDefsVersion = 0;
                isUpdateAvailable = int.TryParse(agentBeetleThreatDefVersion.Replace(".", string.Empty), out agentBeetleDefsVersion) ? agentBeetleDefsVersion < BeetleDefinitionsVersion : false;
            }

            return isUpdateAvailable;
        }

        #endregion

        #region private

        private static string GetMirroringLibUpdatesPath()
        {
            return Utility.GetAppDataSubFolderPath("MirroringLibrary");
        }


        //update beetle defs version on in memory var and on chunked file cache repo
        private void SetBeetleDefVersionInChunkedFileCache()
        {
            // With no updaters loaded the version is the string "0"; otherwise it comes from the
            // first instance in the collection.
            ChunkedFileCache.CurrentBeetleDefVersion = Updaters.Instances == null || Updaters.Instances.Count == 0 ? "0" : Updaters.Instances.First().GetCurrentThreatDefVersion();            
            int agentBeetleDefsVersion = 0;
            // Uses the same dot-stripping rule as IsUpdateAvailable, so both sides compare alike:
            // "2.10.5" becomes 2105, while an empty or non-numeric version becomes 0.
            BeetleDefinitionsVersion = !string.IsNullOrEmpty(ChunkedFileCache.CurrentBeetleDefVersion) ? (int.TryParse(ChunkedFileCache.CurrentBeetleDefVersion.Replace(".", string.Empty), out agentBeetleDefsVersion) ? agentBeetleDefsVersion : 0) : 0;
            Logger.Instance.Trace("Current Beetle Definitions version is <{0}>.", ChunkedFileCache.CurrentBeetleDefVersion);            
        }

        //update Beetle def chunked files
        private bool UpdateBeetleDefinitions(IVssConfig vssConfig, string repoDir, System.Net.IWebProxy proxy, Action stopPolipo, Action startPolipo)
        {
            bool updateSucceeded = true;
            try
            {
                UpdateProxySettings(Updaters.Instances, vssConfig);

                // The query is deferred, so the Count calls, First and the loop each run
                // IsDefinitionsNeedsToBeUpdated again on every updater.
                var updatersWithPendingWork = Updaters.Instances.Where(u => u.IsDefinitionsNeedsToBeUpdated());

                if (updatersWithPendingWork != null && updatersWithPendingWork.Count() > 0)
                {
                    Logger.Instance.Trace("Number of def updaters with pending work: {0}", updatersWithPendingWork.Count());

                    // The proxy is stopped only when there is work, but the finally block below
                    // starts it on every path, including when nothing was found.
                    stopPolipo();

                    // The counter rises only on runs with pending work, so cleanup happens on the
                    // 10th, 20th and later such runs, and only through the first pending updater.
                    if ((++_beetleRepoCleanerCount % 10) == 0)
                    {
                        Logger.Instance.Trace("Check if some of the files/directories should be removed from the repository...");
                        updatersWithPendingWork.First().CleanRepository();
                    }

                    Logger.Instance.Trace("Starting downloading...");

                    foreach (var updater in updatersWithPendingWork)
                    {
                        var updateDefsResult = updater.UpdateDefinitions();
                        Logger.Instance.Trace("Updater def download completed.");

                        // Install is skipped when the download failed, so a failed download counts
                        // as a failed install too.
                        var installDefsResult = updateDefsResult ? updater.InstallDefinitions() : false;
                        Logger.Instance.Trace("Updater def install completed");

                        Logger.Instance.Verbose(Environment.NewLine + updater.GetReport());

                        if (!updateDefsResult || !installDefsResult)
                        {
                            updateSucceeded = false;
                            // Stops at the first failing updater; later updaters in the list are
                            // not tried on this run.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                updateSucceeded = false;
                Logger.Instance.Error(e, "Failed to update beetle defs version");
            }
            finally
            {
                startPolipo();
            }

            return updateSucceeded;
        }

        /// <summary>
        /// Copies the configured proxy into the mirroring library's own settings type and hands it
        /// to each loaded updater. A null config leaves the updaters' proxy as it was.
        /// </summary>
        private void UpdateProxySettings(System.Collections.ObjectModel.ReadOnlyCollection<IUpdater> updaters, IVssConfig config)
        {
            if (config != null)
            {
                var mirroringProxySettings = new ZENVIVIO.Business.Interfaces.Mirroring.ProxySettings()
                {
                    UseProxy = config.ProxyParameters.UseProxy,
                    Address = config.ProxyParameters.Address,
                    Port = config.ProxyParameters.Port,
                    UseAuth = config.ProxyParameters.UseAuth,
                    AuthType = config.ProxyParameters.AuthType,
                    Username = config.ProxyParameters.Username,
                    Password = config.ProxyParameters.PasswordClearText,
                    Domain = config.ProxyParameters.Domain,
                };

                foreach (var updater in Updaters.Instances)
                {
                    updater.SetProxy(mirroringProxySettings);
                }
            }
        }

        /// <summary>
        /// The Signatures updater is always added first; Exclusions and AdvancedPlugins updaters
        /// are added only when isVES is true.
        /// </summary>
        private void InitializeUpdaters(IVssConfig vssConfig, bool isVES, string hostingRepoDir, InstancesInAppDomain<IUpdater> updaters)
        {
            AddUpdater(DefinitionTypeEnum.Signatures, vssConfig.BeetleDefsUrl, hostingRepoDir, updaters);

            if (isVES)
            {
                AddUpdater(DefinitionTypeEnum.Exclusions, vssConfig.BeetleAvcExceptionsUrl, hostingRepoDir, updaters);
                AddUpdater(DefinitionTypeEnum.AdvancedPlugins, vssConfig.BeetleAvcPluginsUrl, hostingRepoDir, updaters);
            }
        }

        /// <summary>
        /// The returned reference is not kept here; later code reaches updaters only through the
        /// collection's Instances.
        /// </summary>
        private void AddUpdater(DefinitionTypeEnum defsType, string url, string polipoDir, InstancesInAppDomain<IUpdater> updaters)
        {
            IUpdater updater = updaters.CreateInstance();
            updater.Initialize(defsType, polipoDir, url);
            Logger.Instance.Trace("Added updater for def type {0}", defsType);
        }

        private void UnzipCART()
        {
            // Clears the admin-actions folder first so files from archives no longer in the CART
            // folder do not remain after extraction.
            ChunkedFileCache.PurgeAdminActionsFolder();

            Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";
            var CARTFiles = Directory.GetFiles(Utility.GetCARTPath(), "*.zip");

            foreach (var filepath in CARTFiles)
            {
                QuickZip.Unzip(filepath, Utility.GetAdminActionsPath(), "*");
            }

            // Refreshes the chunked files after extraction so they reflect the newly unzipped
            // content.
            ChunkedFileCache.RefreshThreatDefChunkedFiles();
        }

        /// <summary>
        /// Serves both the reconcile pass and outside callers. Any failure is logged and swallowed,
        /// including the rethrow from UpdateIncompatibleSoftwareTable, so callers never see an
        /// exception.
        /// </summary>
        public void UpdateCartFromDisk()
        {
            try
            {
                lock (_incompatibleSoftwareTableSyncObject)
                {
                    UnzipCART();
                    // Must follow UnzipCART, because it reads CartDefinitions.xml from the folder
                    // just extracted.
                    UpdateIncompatibleSoftwareTable();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to update Incompatible Software Removal from disk.");
            }
        }

        /// <summary>
        /// When CartDefinitions.xml is absent, the database list is left unchanged.
        /// </summary>
        private void UpdateIncompatibleSoftwareTable()
        {
            string filepath = System.IO.Path.Combine(Utility.GetAdminActionsPath(), "CartDefinitions.xml");

            if (File.Exists(filepath))
            {
                string programsContent;

                using (StreamReader reader = new StreamReader(filepath))
                {
                    programsContent = reader.ReadToEnd();
                }

                using (System.IO.StringReader sr = new System.IO.StringReader(programsContent))
                {
                    try
                    {
                        var serializerAction = new System.Xml.Serialization.XmlSerializer(typeof(Enterprise.Arsenal.Cart));
                        var Carts = (Enterprise.Arsenal.Cart)serializerAction.Deserialize(sr);
                        sr.Close();

                        List<String> incompatibleProgramsNames = new List<String>();

                        // A product that lists versions contributes each version name instead of
                        // its own name; a product with an empty version list contributes nothing.
                        foreach (var product in Carts.Products)
                        {
                            if (product.Versions != null)
                            {
                                foreach (var version in product.Versions)
                                {
                                    incompatibleProgramsNames.Add(version.Name);
                                }
                            }
                            else
                            {
                                incompatibleProgramsNames.Add(product.Name);
                            }
                        }
                        DBALCache.DBAL.UpdateIncompatibleList(incompatibleProgramsNames);
                    }
                    catch (Exception e)
                    {
                        // Logs the whole XML text to help diagnosis, then rethrows so the database
                        // is not updated from a partial list.
                        Logger.Instance.Error(e, "Unable to convert Cart Def XML - {0}", programsContent);
                        throw;
                    }
                }
            }
        }

        //download Full Threat def chuncked files and manifest
        private bool DownloadFullDefinitions(IVssConfig config, string licenseKey, string skmsStatus, string applicationVersion, string destinationFolder, string manifestFilePath, Func<string, bool> IsPackageShouldBeRetainedFunc)
        {
            bool hasPackages = false;

            Logger.Instance.Verbose("Downloading full definitions to {0}, manifest {1}", destinationFolder, manifestFilePath);

            var packages = SpursManifestController.DownloadThreatDefsManifest(config, SpursManifestController.DownloadManifest, licenseKey, skmsStatus, applicationVersion, manifestFilePath, IsPackageShouldBeRetainedFunc);

            if (packages != null && packages.Count > 0)
            {
                foreach (var package in packages)
                {
                    _updatesFolder = destinationFolder;

                    var filename = package.GetFileName(Enterprise.SKU.CodeAsInt);
                    var filepath = Path.Combine(destinationFolder, filename);

                    // A file already on disk is trusted by name and is not downloaded again.
                    if (!File.Exists(filepath))
                    {
                        GetUpdateFromElveto(destinationFolder, filename, package.URL, package.MD5);
                    }
                }

                DeleteFilesAreNoLongerInManifest(Enterprise.SKU.CodeAsInt, packages, destinationFolder, (filePath) => { return filePath.ToUpper().EndsWith("MANIFEST.XML"); });

                hasPackages = true;
            }

            return hasPackages;
        }

        /// <summary>
        /// Only these five package types are handled by this reconciler; ReconcileTestable ignores
        /// every other type in the manifest.
        /// </summary>
        public static bool IsDefinitionsPackageType(string packageType)
        {
            return (packageType == "ThreatDefXML"
                || packageType == "ThreatDefAgent"
                || packageType == "CARTSDK"
                || packageType == "CARTDefXML"
                || packageType == "MirroringLibrary");
        }

        /// <summary>
        /// Override method for reconciling Spurs Packages that will be defined by the different types of reconcilers.
        /// </summary>
        protected override void Reconcile()
        {
            // Marked Stopped while running. It becomes Warning when no packages came back, Error
            // on an exception, or whatever ReconcileFullAndBeetleDefs sets.
            ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Stopped;

            try
            {
                //download definition jars
                bool updated = ReconcileTestable(VssConfigCache.Config, SpursManifestController.DownloadManifest, CseLicenseCache.License.LicenseKey, CseLicenseCache.License.SkmsStatus, Utility.GetThreatDefsManifestFilePath(), GetUpdateFromElveto);

                if (updated)
                {
                    ReconcileFullAndBeetleDefs( VssConfigCache.Config,
                                                CseLicenseCache.License.LicenseKey,
                                                CseLicenseCache.License.SkmsStatus);
                }
                else
                {
                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Warning;
                }
            }
            catch (Exception ex)
            {
                ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Error;

                Logger.Instance.Error(ex, "Failed to reconcile threat defs.");
            }
        }

        /// <summary>
        /// Takes the manifest and package download calls as delegates so they can be replaced from
        /// outside. Returns true only when the manifest listed at least one package; the cleanup
        /// and CART export below run only in that case.
        /// </summary>
        protected bool ReconcileTestable(IVssConfig config, Func<IVssConfig, string, string> DownloadManifestFunc, string licenseKey, string skmsStatus, string threatDefsManifestFilePath, Func<string, string, string, string, bool> DownloadPackageFunc)
        {
            bool hasPackages = false;

            // The retention callback returns true for every package type, so nothing is filtered
            // out at manifest time.
            var remoteManifestPackages = SpursManifestController.DownloadThreatDefsManifest(config, DownloadManifestFunc, licenseKey, skmsStatus, string.Empty, threatDefsManifestFilePath, (p) => { return true; });

            if (remoteManifestPackages != null && remoteManifestPackages.Count > 0)
            {
                hasPackages = true;

                bool exportCARTPackage = false;

                // Ordering by a boolean puts CARTDefXML packages first; the rest follow in
                // manifest order, since LINQ ordering is stable.
                var updatedPackages = remoteManifestPackages.Where(p => IsDefinitionsPackageType(p.SpursPackageType.PackageType)).OrderByDescending(s => s.SpursPackageType.PackageType == "CARTDefXML");

                foreach (var package in updatedPackages)
                {
                    if (package.SpursPackageType.PackageType == "ThreatDefXML" || package.SpursPackageType.PackageType == "ThreatDefAgent")
                    {
                        // Each package sets _updatesFolder to its target folder, so after the loop
                        // the field holds the folder chosen for the last non-mirroring package.
                        _updatesFolder = Utility.GetThreatDbPath();
                    }
                    else if (package.SpursPackageType.PackageType == "MirroringLibrary")
                    {
                        // The library is downloaded into its own folder by ProcessMirroringPackage,
                        // so it skips the shared download step and _updatesFolder is left as is.
                        ProcessMirroringPackage(DownloadPackageFunc, "ZENVIVIO.Business.Mirroring.dll", package);
                        continue;
                    }
                    else
                    {
                        _updatesFolder = Utility.GetCARTPath();
                    }

                    var filename = package.GetFileName(Enterprise.SKU.CodeAsInt);
                    var filepath = Path.Combine(_updatesFolder, filename);

                    if (!File.Exists(filepath))
                    {
                        if (package.SpursPackageType.PackageType == "CARTDefXML" || package.SpursPackageType.PackageType == "CARTSDK")
                        {
                            // Set only when a CART file was actually downloaded on this run, so
                            // the unzip and table rebuild at the end happen only for new CART
                            // content.
                            exportCARTPackage = true;

                            lock (_incompatibleSoftwareTableSyncObject)
                            {
                                DownloadPackageFunc(_updatesFolder, filename, package.URL, package.MD5);
                            }
                        }
                        else
                        {
                            DownloadPackageFunc(_updatesFolder, filename, package.URL, package.MD5);
                        }
                    }
                }

                ReconcilePackages( _downloadablePackages,
                    remoteManifestPackages,
                    Utility.GetAppDataPath(),
                    DownloadPackageFunc,
                    (filePath) => Utility.DeleteFile(filePath) );

                var updateDownloadedEventArgs = new UpdateDownloadedEventArgs();

                // The name predicate limits the change check to packages registered as
                // downloadable; the event args collect what changed.
                var anyPackageUpdated = IsAnyPackageUpdated
                ( _currentPackages
                , remoteManifestPackages
                , updateDownloadedEventArgs
                , pt => _downloadablePackages.Any(dp => pt == dp.Name ) ); 

                // The manifest is saved before the in-memory list is swapped, so a restart loads
                // the same package list that Init would see.
                SaveManifest(Utility.GetThreatDbPath(), THREATDEF_MANIFEST_FILENAME, remoteManifestPackages);                

                // Swapping the list and recomputing the version under one lock keeps
                // AgentUpgraderPackageInfo and DefinitionsVersion consistent with each other.
                lock (_syncPackagesObject)
                {
                    //reload the manifest after the update
                    _currentPackages = remoteManifestPackages;

                    //calculate definitions version from new manifest file
                    SetCurrentDefinitionVersion();
                }

                if (anyPackageUpdated)
                {
                    OnUpdateDownloaded(this, updateDownloadedEventArgs);
                }

                ThreatDefLookups.ApplyLookupZipFile();

                // Removes every subfolder of the last chosen updates folder. A folder that fails
                // to delete is logged and skipped, so the rest are still tried.
                foreach(var subFolder in Directory.GetDirectories(_updatesFolder))
                {
                    try
                    {
                        Directory.Delete(subFolder, true);
                    }
                    catch(Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to delete subfolder from ThreatDB folder.");
                    }
                }

                // In the updates folder, manifest files are kept even if not listed; in the CART
                // folder every unlisted file is removed.
                DeleteFilesAreNoLongerInManifest(Enterprise.SKU.CodeAsInt, remoteManifestPackages, _updatesFolder, (filePath) => { return filePath.ToUpper().EndsWith("MANIFEST.XML"); });
                DeleteFilesAreNoLongerInManifest(Enterprise.SKU.CodeAsInt, remoteManifestPackages, Utility.GetCARTPath(), null);

                if (exportCARTPackage)
                {
                    UpdateCartFromDisk();
                }

            }

            return hasPackages;
        }

        /// <summary>
        /// Full definitions are fetched only after the post-install wizard has run. The Beetle
        /// update is tried on every call, with the Polipo proxy stopped and restarted around it
        /// when a controller is set.
        /// </summary>
        private void ReconcileFullAndBeetleDefs(IVssConfig config, string licenseKey, string skmsStatus)
        {            
            if (Utility.HasRunPostInstallWizard())
            {
                Logger.Instance.Trace("ReconcileFullAndBeetleDefs() -> Post install wizard has run. Downloading full defs...");
                DownloadFullDefinitions(
                        config,
                        licenseKey,
                        skmsStatus,
                        "7.5",
                        Utility.GetFullZENVIVIOThreatDbPath(),
                        Utility.GetFullZENVIVIOThreatDefsManifestFilePath(),
                        packageTypeToBeRetained => packageTypeToBeRetained == "ThreatDefAgent");                
            }
            else
            {
                Logger.Instance.Trace("ReconcileFullAndBeetleDefs() -> Post install wizard has NOT run yet. Full defs will not be downloaded.");
            }

            var updatedBeetle = UpdateBeetleDefinitions(config, 
                                                            Utility.GetPolipoWebDirPath(),
                                                            WebProxyHelper.CreateWebProxy(new Uri(config.BeetleDefsUrl), config.ProxyParameters),
                                                            () => { if(PolipoController != null) { PolipoController.Stop(); } },
                                                            () => { if(PolipoController != null) { PolipoController.Start(); } }
                                                        );

            if (updatedBeetle)
            {
                // The cached Beetle version is re-read only after a successful update; on failure
                // the previous value stays.
                SetBeetleDefVersionInChunkedFileCache();
            }

            ChunkedFileCache.RefreshThreatDefChunkedFiles();

            // InProgress needs a successful Beetle update and a real version, neither empty nor
            // "0"; any other outcome gives Warning.
            ServiceStatusCache.Status.ThreatDefUpdateReconciler = (updatedBeetle && (!string.IsNullOrEmpty(ChunkedFileCache.CurrentBeetleDefVersion)) && ChunkedFileCache.CurrentBeetleDefVersion.Equals("0") == false) ? VssSubSystemStatusEnum.InProgress : VssSubSystemStatusEnum.Warning;
        }

        /// <summary>
        /// The packageType argument is passed as the file name for the download. Failures are
        /// logged and not rethrown, so a bad library does not stop the rest of the reconcile.
        /// </summary>
        private void ProcessMirroringPackage( Func<string, string, string, string, bool> downloadPackageFunc, string packageType, SpursPackageXmlData package )
        {
            try
            {
                // if md5 in package obj returned from server is different from md5, then load it
                if (string.IsNullOrEmpty(Updaters.MD5) || !Updaters.MD5.Equals(package.MD5))
                {
                    Updaters.Reload(() =>
                    {
                        return downloadPackageFunc(GetMirroringLibUpdatesPath(), packageType, package.URL, package.MD5);
                    });

                    // Updaters are added again after the reload, so they run against the newly
                    // loaded library.
                    InitializeUpdaters(VssConfigCache.Config, Enterprise.SKU.IsEndpointSecurity, Utility.GetPolipoWebDirPath(), Updaters);

                    Logger.Instance.Trace("Successfully loaded mirroring library in AppDomain.");
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to load mirroring library in AppDomain.");
            }
        }

        /// <summary>
        /// Reloads the library from the DLL already on disk, without downloading, then adds the
        /// updaters again; failures are only logged.
        /// </summary>
        public void ReloadMirroringPackage()
        {
            try
            {
                _mirroringLibFilePath = Path.Combine(GetMirroringLibUpdatesPath(), "ZENVIVIO.Business.Mirroring.dll");
                Updaters.Reload(_mirroringLibFilePath);
                InitializeUpdaters(VssConfigCache.Config, Enterprise.SKU.IsEndpointSecurity, Utility.GetPolipoWebDirPath(), Updaters);
                Logger.Instance.Trace("Successfully reloaded mirroring library in AppDomain.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to reload mirroring library in AppDomain.");
            }
        }


        /// <summary>
        /// Delete files in the given folder that are no longer declared in the Spurs manifest.
        /// </summary>
        /// <param name="skuCode"></param>
        /// <param name="threatDefPackages"></param>
        /// <param name="folderPathToCleanUp"></param>
        /// <param name="exceptFunc"></param>
        private static void DeleteFilesAreNoLongerInManifest(int skuCode, List<SpursPackageXmlData> threatDefPackages, string folderPathToCleanUp, Func<string, bool> exceptFunc)
        {
            foreach (var file in Directory.GetFiles(folderPathToCleanUp))
            {
                try
                {
                    if (exceptFunc != null && exceptFunc(file))
                    {
                        continue;
                    }

                    var fileFoundInManifest = false;

                    foreach (var package in threatDefPackages)
                    {
                        if (package.GetFileName(skuCode).ToUpper() == Path.GetFileName(file).ToUpper())
                        {
                            fileFoundInManifest = true;
                            break;
                        }
                    }

                    if (fileFoundInManifest == false)
                    {
                        Utility.DeleteFile(file);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are handled per file, so one locked or failing file does not stop the
                    // others from being checked.
                    Logger.Instance.Error(ex, "Failed to deprecate def file. FilePath: {0}", file);
                }
            }
        }        

        #endregion

    }

}
