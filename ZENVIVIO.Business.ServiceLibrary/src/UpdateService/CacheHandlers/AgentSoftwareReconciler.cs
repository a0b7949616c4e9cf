namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Arsenal.Data;
    using Enterprise.Logging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZENVIVIO.Business.ServiceLibrary.Configuration;
    using ZENVIVIO.Business.ServiceLibrary.Service;

    /// <summary>
    /// Keeps the software package manifest in the updates folder in step with the downloaded
    /// manifest. A single instance is shared through Instance, and readers of _currentPackages take
    /// _syncPackagesObject.
    /// </summary>
    public class AgentSoftwareReconciler : ReconcilerBase
    {
        /// <summary>
        /// Name of Manifest Cache XML file.
        /// </summary>
        public const string SOFTWARE_MANIFEST_FILENAME = "SoftwareManifest.xml";

        private static AgentSoftwareReconciler singleton = new AgentSoftwareReconciler();

        /// <summary>
        /// Gets the PMA package if it exists (null if not found)
        /// </summary>
        public SpursPackageXmlData PatchAgentPackageInfo
        {
            get
            {
                lock (_syncPackagesObject)
                {
                    // Runs under the lock because the reconcile pass swaps _currentPackages for a
                    // new list. Returns null when no package has this type.
                    return _currentPackages.Where(p => p.SpursPackageType.PackageType == "PatchManagementAgent").FirstOrDefault();
                }
            }
        }

        private List<SpursPackageDefinition> _softwarePackages = new List<SpursPackageDefinition>();

        private AgentSoftwareReconciler()
            : base()
        {}

        #region [ Init ]
        /// <summary>
        /// Order matters. The downloadable package list must be registered before files on disk are
        /// matched against it, and the saved manifest must be loaded before it is adjusted to those
        /// files.
        /// </summary>
        public override void Init(string updatesFolder)
        {
            _threadName = "SOFTWARE";

            //Initialize downloadable packages
            RegisterDownloadablePackages(PackageKindEnum.Software, _softwarePackages);

            //Create folders specific to this reconciler
            System.IO.Directory.CreateDirectory(updatesFolder);

            //Load a local manifest if one exists.
            LoadManifestFromDisk(updatesFolder, SOFTWARE_MANIFEST_FILENAME, _currentPackages);

            //Adjust the current packages to reflect what is on disk
            AdjustPackagesBasedOnFiles(updatesFolder, SOFTWARE_MANIFEST_FILENAME, _softwarePackages, _currentPackages, DateTime.Now);

            _IsInited = true;
        }
        #endregion

        #region [ Singleton ]
        public static AgentSoftwareReconciler Instance
        {
            get
            {
                return singleton;
            }
        }
        #endregion

        /// <summary>
        /// Is a given package type a software package type
        /// </summary>
        /// <param name="packageType">Package name</param>
        /// <returns></returns>
        private bool IsSoftwarePackageType(string packageType)
        {
            // Used as the filter for the manifest download, so only types registered in Init are
            // kept. Before Init this always returns false.
            return _softwarePackages.Any(spd => spd.Name == packageType);
        }

        #region [ Reconcile ]
        protected override void Reconcile()
        {
            // set intermediate status
            ServiceStatusCache.Status.SoftwareUpdateReconciler = VssSubSystemStatusEnum.InProgress;
            // Live dependencies are passed in here so that ReconcileTestable can be driven with
            // other functions.
            var updateStatus = ReconcileTestable(VssConfigCache.Config, SpursManifestController.DownloadManifest, this.GetUpdateFromElveto, CseLicenseCache.License.LicenseKey, CseLicenseCache.License.SkmsStatus, Utility.GetAppDataPath(), Utility.GetSofwareUpdatesPath(), ChunkedFileCache.RefreshSoftwareChunkedFiles);
            ServiceStatusCache.Status.SoftwareUpdateReconciler = updateStatus;
        }

        /// <summary>
        /// Download manifest, compare with local manifest and update local manifest with new packages, where available.
        /// </summary>
        /// <returns>The resulting status of the software update reconciler.</returns>
        private VssSubSystemStatusEnum ReconcileTestable(IVssConfig config,
            Func<IVssConfig, string, string> downloadManifestFunc,
            Func<string, string, string, string, bool> downloadPackageFunc,
            string licenseKey,
            string skmsStatus,
            string volatileDirectoryPath,
            string manifestFolderPath,
            Action refreshChunkedFilesAction)
        {
            // The status stays Reconciling only if an exception escapes. Every normal path below
            // sets Online or Failed.
            VssSubSystemStatusEnum eResult = VssSubSystemStatusEnum.InProgress; //We know we're in pending state so we only need to update if we fail

            try
            {
                // download manifest packages
                var newManifestPackages = SpursManifestController.DownloadSoftwareManifests(config, downloadManifestFunc, licenseKey, skmsStatus, IsSoftwarePackageType);

                // reconcile software packages
                if (newManifestPackages != null)
                {
                    // download new/updated packages
                    ReconcilePackages(this._softwarePackages, newManifestPackages, volatileDirectoryPath, downloadPackageFunc, Utility.DeleteFile);

                    // check for updated packages
                    var args = new UpdateDownloadedEventArgs();
                    // Fills args with the update details that are later passed to
                    // OnUpdateDownloaded.
                    var packageUpdated = this.IsAnyPackageUpdated(this._currentPackages, newManifestPackages, args, null);
                    if (packageUpdated)
                    {
                        // If the save fails, _currentPackages keeps the old list. Refresh and
                        // notify still run below, because they depend only on packageUpdated.
                        if (SaveManifest(manifestFolderPath, SOFTWARE_MANIFEST_FILENAME, newManifestPackages))
                        {
                            // Make current manifest match new manifest
                            lock (_syncPackagesObject)
                            {
                                this._currentPackages = newManifestPackages;
                            }
                        }
                    }
                    // Runs on every successful pass, not just after an update. It compares against
                    // whichever list is current after the possible swap.
                    this.DeleteFilesNoLongerInManifest(manifestFolderPath, this._currentPackages);
                    if (packageUpdated)
                    {
                        // refresh chunked files
                        Logger.Instance.Trace("Downloaded software update, refresh chucks.");
                        // Chunks must be rebuilt before the update event fires, so listeners do
                        // not serve chunks of the replaced files.
                        refreshChunkedFilesAction();

                        //Notify security center we have new files
                        OnUpdateDownloaded(this, args);
                    }
                    // Online even when nothing changed. A null manifest is the only case treated
                    // as a communication failure.
                    eResult = VssSubSystemStatusEnum.Idle;
                }
                else //If there are no manifest packages we are likely unable to communicate with SITE so set the failure status
                {
                    eResult = VssSubSystemStatusEnum.Failed;
                }
            }
            catch (Exception ex)
            {
                eResult = VssSubSystemStatusEnum.Error;
                Logger.Instance.Error(ex, "Failed to reconcile agent software.");

            }

            return eResult;
        }

        /// <summary>
        /// Any file in the folder that is neither a listed LocalFileName nor the manifest file is
        /// removed. Failures are logged and do not change the reconcile status.
        /// </summary>
        private void DeleteFilesNoLongerInManifest(string updatesFolder, List<SpursPackageXmlData> softwarePackages)
        {
            try
            {
                var updateDi = new System.IO.DirectoryInfo(updatesFolder);

                foreach (var fi in updateDi.GetFiles())
                {
                    // The comparison is on file name only and is case-sensitive, so a name that
                    // differs only in case is deleted.
                    if (softwarePackages.Any(p => p.LocalFileName == fi.Name) == false && fi.Name != SOFTWARE_MANIFEST_FILENAME)
                    {
                        Utility.DeleteFile(fi.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to delete files no longer present in manifest");
            }
        }

        #endregion
    }
}
