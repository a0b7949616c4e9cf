/*
 * Keeps a local set of downloadable packages in step with a package manifest, on a dedicated
 * background thread. StartReconcilerThread runs ReconcilerLoop, which blocks on two auto-reset
 * events. WakeupAndReconcile signals one event, and the loop then calls the derived class's
 * Reconcile under _syncObject; StopReconcilerThread signals the other event, and the loop exits.
 * Derived classes build on the protected helpers: RegisterDownloadablePackages finds package
 * definitions by reflection, and ReconcilePackages checks manifest entries against files on disk
 * by MD5 and downloads through a delegate shaped like GetUpdateFromElveto, which streams through
 * LoadFromWeb and retries. Further helpers load, adjust and save the manifest XML, and
 * _currentPackages is shared with callers through GetCurrentPackages under _syncPackagesObject.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Services.Configuration;
using System.Security.Cryptography;
using System.Data;
using Enterprise.Arsenal;
using Enterprise.Logging;
using Enterprise.Arsenal.Service;
using ZENVIVIO.Foundation.Helpers.Cryptography;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// Derived classes supply Init and Reconcile; the thread control, download and manifest logic
    /// here is shared by all of them.
    /// </summary>
    public abstract class ReconcilerBase
    {
        #region Fields

        /// <summary>
        /// Package list exposed to other threads; GetCurrentPackages copies it under
        /// _syncPackagesObject, so any code replacing its contents should hold the same lock.
        /// </summary>
        protected List<SpursPackageXmlData> _currentPackages = new List<SpursPackageXmlData>();
        protected object _syncPackagesObject = new object();
        /// <summary>
        /// Held for the whole of each Reconcile call, so no two reconcile passes of one instance
        /// overlap.
        /// </summary>
        protected object _syncObject = new object();

        /// <summary>
        /// StartReconcilerThread does nothing while this is false.
        /// </summary>
        protected bool _IsInited;
        /// <summary>
        /// Polled by LoadFromWeb between buffer reads so an in-progress download stops soon after
        /// StopReconcilerThread sets it; StartReconcilerThread clears it again.
        /// </summary>
        protected bool _isShuttingDown;
        /// <summary>
        /// Used both as the thread name and in every log line the loop writes.
        /// </summary>
        protected string _threadName;
        protected string _updatesFolder;

        private Thread webQueryThread;

        /// <summary>
        /// Order matters: WaitHandle.WaitAny returns the lowest index among signaled handles, so a
        /// shutdown at index 0 wins over a pending wakeup.
        /// </summary>
        AutoResetEvent[] _events = new AutoResetEvent[]
        {
            new AutoResetEvent(false),      // _events[0]: Event for Shutdown, Threads always checks this event first.
            new AutoResetEvent(false)       // _events[1]: Event for WakeUpAndReconcile
        };
        /// <summary>
        /// Indexes into _events; they must stay in step with the array order above.
        /// </summary>
        const int SHUTDOWN_REQUEST_EVENT_ID   = 0;
        const int WAKEUP_REQUEST_EVENT_ID     = 1;

        /// <summary>
        /// Raised through OnUpdateDownloaded only; subscribers run on whichever thread calls that
        /// method.
        /// </summary>
        public event UpdateDownloadedEventHandler UpdateDownloaded;

        #endregion Fields

        #region Public methods

        /// <summary>
        /// Expected to prepare the instance for StartReconcilerThread, which checks _IsInited
        /// before doing anything.
        /// </summary>
        public abstract void Init(string updateFolder);
        /// <summary>
        /// Runs on the reconciler thread with _syncObject held; any exception it throws is caught
        /// and logged by ReconcilerLoop, and the loop keeps running.
        /// </summary>
        protected abstract void Reconcile();

        /// <summary>
        /// The caller's list is cleared first, then filled with the same package references, so the
        /// caller gets a snapshot that later changes to _currentPackages don't alter.
        /// </summary>
        public void GetCurrentPackages(List<SpursPackageXmlData> packages)
        {
            packages.Clear();
            lock (_syncPackagesObject)
            {
                packages.AddRange(_currentPackages);
            }
        }

        /// <summary>
        /// Subscribers are called only when at least one package changed; the sender argument is
        /// ignored and this instance is passed instead.
        /// </summary>
        protected void OnUpdateDownloaded(object sender, UpdateDownloadedEventArgs e)
        {
            if (UpdateDownloaded != null && e.UpdatedPackages.Count > 0)
            {
                UpdateDownloaded(this, e);
            }
        }

        /// <summary>
        /// Finds every concrete SpursPackageDefinition subclass in the executing assembly, creates
        /// one of each with its parameterless constructor, and keeps those whose Kind matches. A
        /// subclass without such a constructor makes Activator throw, which ends the whole call.
        /// </summary>
        protected void RegisterDownloadablePackages(PackageKindEnum kind, List<SpursPackageDefinition> downloadablePackages)
        {
            downloadablePackages.Clear();

            var packageTypes = Assembly
                                .GetExecutingAssembly()
                                .GetTypes()
                                .Where(myType => myType.IsClass && !myType.IsAbstract && myType.IsSubclassOf(typeof(SpursPackageDefinition)));

            foreach (var packageType in packageTypes)
            {
                var package = (SpursPackageDefinition)Activator.CreateInstance(packageType);
                if (package.Kind == kind)
                {
                    downloadablePackages.Add(package);
                }
            }

            // Logged after filtering, so only the definitions of the requested kind appear.
            foreach (SpursPackageDefinition downloadablePackage in downloadablePackages)
            {
                Logger.Instance.Verbose("Going to download/update <{0}> package.", downloadablePackage.Name);
            }
        }

        /// <summary>
        /// Records the check time in the configuration, then signals the loop. Because the event is
        /// auto-reset, several calls made before the loop waits again lead to only one extra
        /// Reconcile.
        /// </summary>
        public void WakeupAndReconcile()
        {
            VssConfigCache.Config.AutoUpdate.LastUpdateCheckAt = DateTime.UtcNow;
            _events[WAKEUP_REQUEST_EVENT_ID].Set();
        }

        #region Thread control methods

        #region StartReconcilerThread()
        /// <summary>
        /// Creates and starts the reconciler thread; no-op until _IsInited is true.
        /// </summary>
        public void StartReconcilerThread()
        {
            if (_IsInited)
            {
                _isShuttingDown = false;
                webQueryThread = new Thread(ReconcilerLoop);

                //  .NET thread culture setting strategy:
                //  1. Set the Apartment state of the threads we start,
                //  2. Set the culture code on the threads from the installed language in the configuration.
                //
                //  .NET threading rules (from MSDN):
                //  1. If the Thread.CurrentCulture property is not set, the culture of the thread is inherited from the culture of the thread that creates the new thread.
                //  2. Similarly, the Thread.CurrentUICulture is not set, it is inherited from the thread that creates the new thread.
                webQueryThread.SetApartmentState(ApartmentState.STA);

                // A background thread does not keep the process alive on exit.
                webQueryThread.IsBackground = true;

                webQueryThread.Name = _threadName;
                
                try
                {
                    // If the configured language can't be turned into a culture, the error is
                    // logged and the thread still starts with the culture it inherits from the
                    // creating thread.
                    CultureInfo pulledCultureInfo = new CultureInfo(Enterprise.Arsenal.Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                    webQueryThread.CurrentCulture = pulledCultureInfo;
                    webQueryThread.CurrentUICulture = pulledCultureInfo;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("Error setting culture code on {1} thread: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex), _threadName);
                }
                webQueryThread.Start();

                Logger.Instance.Verbose($"Thread Started: {_threadName}");
            }
        }
        #endregion StartReconcilerThread()

        #region StopReconcilerThread()
        /// <summary>
        /// Setting _isShuttingDown before signaling makes a running download stop at its next read.
        /// The method then waits up to 5000 ms for the thread and aborts it if it has not ended by
        /// then.
        /// </summary>
        public virtual void StopReconcilerThread()
        {
            _isShuttingDown = true;

             // Skips the wait if the thread was never started or has already finished.
             if( webQueryThread != null && webQueryThread.ThreadState != ThreadState.Stopped )
            {
                //  Wake sleeping threads up to close the app faster it they are sleeping.
                _events[SHUTDOWN_REQUEST_EVENT_ID].Set();

                //  Now wait for them to wake up and close
                if (webQueryThread.Join(5000) == true)
                {
                    Logger.Instance.Verbose($"Thread join: {_threadName}");
                }
                else
                {
                    //  Thread has not shut down inside the timeout, abort it now.
                    try
                    {
                        Logger.Instance.Verbose($"Join failed, aborting {_threadName}");
                        webQueryThread.Abort();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to abort reconciler thread.");
                    }
                }
            }
        }
        #endregion StopReconcilerThread()

        #region _reconcilerLoop()
        /// <summary>
        /// Runs until the shutdown event is seen; each wakeup gives one Reconcile pass, and
        /// failures never end the loop.
        /// </summary>
        private void ReconcilerLoop()
        {
            while ( true )
            {
                // Blocks until either event is signaled; any index other than shutdown is a
                // wakeup.
                if (WaitHandle.WaitAny(_events) == SHUTDOWN_REQUEST_EVENT_ID)
                {
                    break;
                }

                //  The event is signaled by WakeupAndReconcile.
                //  Reconciling now...
                try
                {
                    // Taken before the license check, so a check and a Reconcile never interleave
                    // with another pass on this instance.
                    lock (_syncObject)
                    {
                        // Only do this stuff if the user has internet enabled
                        if(CseLicenseCache.IsInternetEnabled && CseLicenseCache.License.LicenseAllowsUpdates)
                        {
                            Logger.Instance.Verbose("Calling Reconcile() for {0}", _threadName);
                            Reconcile();
                            Logger.Instance.Verbose("Returned from Reconcile() for {0}", _threadName);
                        }
                        else
                        {
                            Logger.Instance.Verbose("Current license does not allow updates.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "{0} failed to Reconcile()", _threadName);
                }
            } //  while (true)
        }
        #endregion _reconcilerLoop()

        #endregion Thread control methods

        /// <summary>
        /// Skips everything when either list is null or empty. For each definition it matches
        /// manifest entries whose PackageType equals the definition's Name. It validates the local
        /// file and calls DownloadPackageFunc as (folder, file name, URL, MD5) when validation
        /// fails.
        /// </summary>
        protected static void ReconcilePackages(
            List<SpursPackageDefinition> downloadablePackages,
            List<SpursPackageXmlData> manifestPackages,
            string volatileDirectoryPath,
            Func<string, string, string, string, bool> DownloadPackageFunc,
            Action<string> deleteFileFunc)
        {
            if (downloadablePackages != null 
                && downloadablePackages.Count > 0
                && manifestPackages != null
                && manifestPackages.Count > 0)
            {
                Logger.Instance.Verbose("Reconcile <{0}> downloadable packages.", downloadablePackages.Count);
                foreach (var downloadPackage in downloadablePackages)
                {
                    try
                    {
                        Logger.Instance.Verbose("Process <{0}> package type.", downloadPackage.Name);
                        // Each definition has its own folder under volatileDirectoryPath, created
                        // if missing.
                        var destinationFolder = Path.Combine(volatileDirectoryPath, downloadPackage.DestinationFolderName);
                        Directory.CreateDirectory(destinationFolder);
                        var packagesForProcessing = manifestPackages
                                                    .Where(p => p.SpursPackageType.PackageType == downloadPackage.Name)
                                                    .ToList();
                        foreach (SpursPackageXmlData packageForProcessing in packagesForProcessing)
                        {
                            Logger.Instance.Verbose("Processsing package: SKU <{0}>, MD5 <{1}>.", packageForProcessing.SKU, packageForProcessing.MD5);
                            string fileName = downloadPackage.GetFileName(packageForProcessing.SKU, packageForProcessing.PackageVersion, packageForProcessing.SpursPackageType.PackageTypeData);
                            // Stored on the manifest entry even when the file is already valid, so
                            // the caller's manifest list is changed by this method.
                            packageForProcessing.LocalFileName = fileName;
                            string fullFileName = Path.Combine(destinationFolder, fileName);
                            // Valid only if the file exists, its hash equals the uppercased
                            // manifest MD5, and, for installable packages, none of its files are
                            // missing from the destination folder.
                            bool fileValidated = File.Exists(fullFileName)
                                                && packageForProcessing.MD5.ToUpper() == MD5Helper.CalculateHashForFile(fullFileName)
                                                && (!downloadPackage.IsInstallable || !SpursPackageDefinition.AnyFilesAreMissing(fullFileName, destinationFolder));

                            if (!fileValidated)
                            {
                                if (DownloadPackageFunc(destinationFolder, fileName, packageForProcessing.URL, packageForProcessing.MD5))
                                {
                                    // A full installable package is unpacked after download;
                                    // incremental or non-installable ones keep the file and remove
                                    // older package files instead.
                                    if (downloadPackage.IsInstallable && !downloadPackage.IsIncremental)
                                    {
                                        downloadPackage.Install(fullFileName, destinationFolder, deleteFileFunc);
                                    }
                                    else
                                    {
                                        downloadPackage.CleanObsoletePackages(destinationFolder, packageForProcessing.LocalFileName, deleteFileFunc);
                                    }
                                }
                                else
                                {
                                    // Logs and moves to the next manifest entry; a failed download
                                    // does not stop the others.
                                    Logger.Instance.Error("Failed to download package <{0}>.", downloadPackage.Name);
                                }
                            }
                            else
                            {
                                Logger.Instance.Verbose("Package type <{0}> is up to date.", downloadPackage.Name);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches per definition: an exception skips the rest of that definition's
                        // entries but lets the other definitions run.
                        Logger.Instance.Error(ex, "Failed to download/install {0} package.", downloadPackage.Name);
                    }
                }
            }
        }

        #region GetUpdateFromElveto()
        /// <summary>
        /// Downloads to "&lt;fileName&gt;.tmp" and moves it to fileName only when its MD5 matches.
        /// A mismatch or a failed download deletes the temp file and counts an attempt, up to 3.
        /// Example: three mismatches take attempt to 1, 2, 3, then done is set and false is
        /// returned.
        /// </summary>
        protected virtual bool GetUpdateFromElveto(string destinationFolder, string fileName, string downloadFileUri, string MD5)
        {
            bool success = false;
            bool done = true;

            //  This checks the MD5 of the downloaded file against the manifest and tries 3 times before failing.
            int attempt = 0;

            done = false;

            Logger.Instance.Verbose("Download URL: " + downloadFileUri);

            // Writing to a temp name keeps the file under the real name unchanged until a verified
            // copy replaces it.
            string tempFileName = fileName + ".tmp";
            string downloadedTempFile = Path.Combine(destinationFolder, tempFileName);

            //  Download the file into the destination folder as a temp file
            Logger.Instance.Verbose("Downloading package {0} to {1}", downloadFileUri, downloadedTempFile);
            string downloadedTempFileMd5 = "";
            //  MD5 check - If this fails, try again 3 times
            do
            {
                // FileMode.Create truncates any leftover temp file at the start of each attempt.
                using (FileStream realOutFileStream = new FileStream(downloadedTempFile, FileMode.Create))
                {
                    try
                    {
                        downloadedTempFileMd5 = LoadFromWeb(downloadFileUri, realOutFileStream);
                    }
                    catch (Exception ex)
                    {
                        // Matches the exact message LoadFromWeb throws on shutdown; that case sets
                        // done, so no further attempt is made.
                        if (ex.Message != "Download interrupted due to shutdown.")
                        {
                            Logger.Instance.Trace("Failed to get update from elveto. FileName: {0} DownloadURI: {1} Ex: {2}", fileName, downloadFileUri, Enterprise.Arsenal.Utility.GetExMessage(ex));
                        }
                        else
                        {
                            Logger.Instance.Verbose("GetUpdateFromElveto() was aborted: {0}", ex.Message);
                            done = true;
                        }
                        realOutFileStream.Close();
                        if (File.Exists(downloadedTempFile))
                            Enterprise.Arsenal.Utility.DeleteFile(downloadedTempFile);
                        // An empty hash forces the mismatch branch, so a failed download counts as
                        // one attempt. On shutdown, that branch runs once more before the loop
                        // ends with false.
                        downloadedTempFileMd5 = string.Empty;
                    }
                }

                // Both sides are uppercased, so the manifest MD5 may use either letter case.
                if (downloadedTempFileMd5.ToUpper().Equals(MD5.ToUpper()))
                {
                    //Move the temp file to the actual filename
                    string productInstallerFilePathInDefs = Path.Combine(destinationFolder, fileName);

                    // An existing file under the final name is deleted before the move replaces
                    // it.
                    if (File.Exists(productInstallerFilePathInDefs))
                    {
                        Enterprise.Arsenal.Utility.DeleteFile(productInstallerFilePathInDefs);
                    }

                    Logger.Instance.Verbose(string.Format("Moving temp file {0} to {1}", downloadedTempFile, productInstallerFilePathInDefs));
                    //  The download succeeded and the MD5 matches. File is moved from temp to the download name. Done.
                    Enterprise.Arsenal.Utility.MoveFileWithRetry(downloadedTempFile, productInstallerFilePathInDefs);
                    done = true;
                    success = true;
                }
                else
                {
                    Logger.Instance.Error("MD5 does not match for {0}. FileMD5: {1} ManifestMD5: {2}", downloadFileUri, downloadedTempFileMd5, MD5);

                    //  Try again - up to 3 times
                    attempt++;

                    if (File.Exists(downloadedTempFile))
                        Enterprise.Arsenal.Utility.DeleteFile(downloadedTempFile);
                }

                // attempt rises only on mismatch, and a success sets done itself, so this ends the
                // loop after the third failure.
                if (attempt >= 3)
                {
                    done = true;
                }
            } while (!done);

            return success;
        }
        #endregion GetUpdateFromElveto()

        #region LoadFromWeb()
        /// <summary>
        /// Streams the response into outFileStream and returns the uppercase hex MD5 of the bytes
        /// written. Network errors and the shutdown exception propagate so that the caller decides
        /// on retries.
        /// </summary>
        protected string LoadFromWeb(string srcUrl, FileStream outFileStream)
        {
            //  Just a little test as the resulting exception about invalid URL is misleading.
            var srcUri = new Uri(srcUrl);

            var request = WebRequest.Create(srcUri);

            string MD5 = "";

            // The proxy is built per request from the configured proxy parameters.
            request.Proxy = WebProxyHelper.CreateWebProxy(srcUri, VssConfigCache.Config.ProxyParameters);

            MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
            // Writing into a CryptoStream over Stream.Null hashes the data without keeping a
            // second copy of it.
            using (CryptoStream cs = new CryptoStream(Stream.Null, md5Provider, CryptoStreamMode.Write))
            {
                Logger.Instance.Verbose(string.Format("LoadFromWeb: Retrieving file from {0}", srcUrl));
                using (WebResponse response = request.GetResponse())
                {
                    //  DO NOT use retry here. Let the caller do it.
                    Stream input = response.GetResponseStream();
                    using (BinaryReader reader = new BinaryReader(input))
                    {
                        // Reads in 1 MiB (1048576-byte) chunks.
                        Byte[] data = new Byte[1048576];
                        int amountRead = 0;
                        // Resetting position and length means the stream holds only this download,
                        // even if it already had content.
                        outFileStream.Seek(0, SeekOrigin.Begin);
                        outFileStream.SetLength(0);
                        int count = reader.Read(data, 0, 1048576);
                        while (count > 0)
                        {
                            // Checked once per chunk, so shutdown waits for at most one read; the
                            // message text is what GetUpdateFromElveto looks for.
                            if (_isShuttingDown == true)
                            {
                                throw new Exception("Download interrupted due to shutdown.");
                            }
                            cs.Write(data, 0, count);
                            outFileStream.Write(data, 0, count);

                            amountRead += count;
                            count = reader.Read(data, 0, 1048576);
                        }
                        // Finalizes the hash; md5Provider.Hash is not available before this call.
                        cs.FlushFinalBlock();
                    }
                    // "X2" gives two uppercase hex digits per byte, so a 16-byte MD5 becomes a
                    // 32-character string.
                    foreach (Byte hashByte in md5Provider.Hash)
                    {
                        MD5 += hashByte.ToString("X2");
                    }
                }
            }

            Logger.Instance.Verbose("LoadFromWeb: Done loading file");

            return MD5.ToUpper();
        }
        #endregion LoadFromWeb()

        //returns true if after checking the downloadedPackages there are changes in any of the monitored package types
        protected bool IsAnyPackageUpdated(List<SpursPackageXmlData> localPackages, List<SpursPackageXmlData> downloadedPackages, UpdateDownloadedEventArgs updateArgs, Func<string, bool> IsMonitoredPackage)
        {
            bool packageUpdated = false;           
            if (downloadedPackages != null && downloadedPackages.Count > 0)
            {
                foreach (SpursPackageXmlData downloadedPackage in downloadedPackages)
                {                    
                    if (IsMonitoredPackage == null || IsMonitoredPackage(downloadedPackage.SpursPackageType.PackageType))
                    {
                        if (localPackages == null || localPackages.Count == 0 ||
                            localPackages.Any(lp => lp.MD5 == downloadedPackage.MD5) == false)
                        {
                            packageUpdated = true;
                            updateArgs.UpdatedPackages.Add(downloadedPackage);
                        }
                    }
                }
            }

            return packageUpdated;
        }

        /// <summary>
        /// Clears the list first, so a missing file or a parse error leaves it empty; errors are
        /// logged, not thrown.
        /// </summary>
        protected void LoadManifestFromDisk(string manifestFolderPath, string manifestFileName, List<SpursPackageXmlData> softwarePackages)
        {
            try
            {
                softwarePackages.Clear();
                var manifestPath = Path.Combine(manifestFolderPath, manifestFileName);
                if (!string.IsNullOrEmpty(manifestPath) && File.Exists(manifestPath))
                {
                    SpursManifestXmlData manifest = SpursManifestXmlData.FromXmlString(File.ReadAllText(manifestPath));
                    softwarePackages.AddRange(manifest.SpursPackage);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to load software manifest");
            }
        }

        /// <summary>
        /// Treats the filter as '|'-separated patterns, e.g. "*.zip|*.exe" gives two GetFiles calls
        /// whose results are appended, so a file matching both appears twice. A missing directory
        /// makes DirectoryInfo.GetFiles throw.
        /// </summary>
        public static List<FileInfo> GetFiles(string directoryPath, string filter, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            List<FileInfo> results = new List<FileInfo>();
            
            //split the filter
            string[] filters = filter.Split('|');
            DirectoryInfo dir = new DirectoryInfo(directoryPath);
            foreach (var item in filters)
            {
                results.AddRange(dir.GetFiles(item, searchOption));
            }

            return results;
        }

        #region AdjustPackagesBasedOnFiles()
        /// <summary>
        /// Adds manifest entries for files on disk whose MD5 matches no entry, replacing an older
        /// entry of the same type where one is found. It saves the manifest only if something
        /// changed, and returns whether it did. Package folders are resolved under the parent of
        /// manifestFolderPath.
        /// </summary>
        protected static bool AdjustPackagesBasedOnFiles(string manifestFolderPath, string manifestFileName, List<SpursPackageDefinition> packageDefinitions, List<SpursPackageXmlData> manifestPackages, DateTime now)
        {
            bool manifestPackagesAdjusted = false;

            try
            {
                if (packageDefinitions != null && packageDefinitions.Count > 0)
                {
                    var dataDir = new DirectoryInfo(manifestFolderPath);
                    var volatileDirectoryPath = dataDir.Parent.FullName;

                    Logger.Instance.Verbose("Checking <{0}> registered packages.", packageDefinitions.Count);
                    foreach (var pd in packageDefinitions)
                    {
                        try
                        {
                            Logger.Instance.Verbose("Process <{0}> package type.", pd.Name);
                            var destinationFolder = Path.Combine(volatileDirectoryPath, pd.DestinationFolderName);
                            System.IO.Directory.CreateDirectory(destinationFolder);
                            // GetPattern supplies the filter that GetFiles splits on '|'.
                            var files = GetFiles(destinationFolder, pd.GetPattern());
                            foreach (var file in files)
                            {
                                // Check if any manifest item has this file (MD5).
                                var fileMD5 = MD5Helper.CalculateHashForFile(file.FullName);
                                // A file whose MD5 already appears in the manifest is left alone,
                                // whatever its name.
                                if (!manifestPackages.Any(p => p.MD5 == fileMD5))
                                {
                                    var generatedPackage = pd.GenerateManifestPackageData(file, fileMD5, now);
                                    Logger.Instance.Verbose("Generating package: {0} file as {1}", file.Name, pd.Name);

                                    SpursPackageXmlData packageToReplace;
                                    // For non-Agent definitions and the two listed SKUs, an entry
                                    // of the same type is replaced: any entry if the definition
                                    // maps to one file, otherwise one with the same SKU. Other
                                    // Agent packages must also match LocalFileName, so several
                                    // files of one SKU can coexist.
                                    if (pd.Type != SpursPackageDefinitionType.Agent || generatedPackage.SKU == 500 || generatedPackage.SKU == 435)
                                    {
                                        packageToReplace = manifestPackages.Where(p => p.SpursPackageType.PackageType == pd.Name && (pd.IsCorrespondToOneFile || p.SKU == generatedPackage.SKU)).FirstOrDefault();
                                    }
                                    else
                                    {
                                        packageToReplace = manifestPackages.Where(p => p.SpursPackageType.PackageType == pd.Name
                                                                                        && p.SKU == generatedPackage.SKU
                                                                                        && p.LocalFileName == generatedPackage.LocalFileName).FirstOrDefault();
                                    }

                                    if (packageToReplace != null)
                                    {
                                        Logger.Instance.Verbose("Removing <{0}> package type for SKU {1}.", pd.Name, packageToReplace.SKU);
                                        manifestPackages.Remove(packageToReplace);
                                    }

                                    // Added even when no entry was replaced, so the manifest can
                                    // grow by one entry per unknown file.
                                    manifestPackages.Add(generatedPackage);

                                    manifestPackagesAdjusted = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Per-definition catch: a failing folder only skips that definition's
                            // files.
                            Logger.Instance.Error(ex, "Failed to check {0} package.", pd.Name);
                        }
                    }

                    if (manifestPackagesAdjusted)
                    {
                        // The kind of the first definition stands for the whole list; entries
                        // whose files are gone are pruned only for Software packages.
                        if (packageDefinitions.First().Kind == PackageKindEnum.Software) // we need to remove results about not existing packages only for Software packages
                        {
                            DeleteNotExistingSoftwarePackages(volatileDirectoryPath, packageDefinitions, manifestPackages);
                        }

                        SaveManifest(manifestFolderPath, manifestFileName, manifestPackages);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to adjust available packages.");
            }

            return manifestPackagesAdjusted;
        }

        /// <summary>
        /// Collects entries whose LocalFileName names a file missing from its definition's folder,
        /// then removes them in a second pass so the list isn't changed while it is being
        /// enumerated. Entries with no LocalFileName or no matching definition are kept.
        /// </summary>
        private static void DeleteNotExistingSoftwarePackages(string volatileDirectoryPath, List<SpursPackageDefinition> packageDefinitions, List<SpursPackageXmlData> packagesToValidate)
        {
            var packagesToDelete = new List<SpursPackageXmlData>();
            foreach (var package in packagesToValidate)
            {
                if (!string.IsNullOrEmpty(package.LocalFileName))
                {
                    var packageDefinition = packageDefinitions.Where(d => d.Name == package.SpursPackageType.PackageType).FirstOrDefault();
                    if (packageDefinition != null)
                    {
                        var packageFile = Path.Combine(volatileDirectoryPath, packageDefinition.DestinationFolderName, package.LocalFileName);
                        if (!File.Exists(packageFile)) {
                            packagesToDelete.Add(package);
                        }
                    }
                }
            }

            packagesToDelete.ForEach(p =>
            {
                Logger.Instance.Verbose("Removing <{0}> package type for SKU {1}.", p.SpursPackageType.PackageType, p.SKU);
                packagesToValidate.Remove(p);
            });
        }
        #endregion AdjustPackagesBasedOnFiles()

        #region SaveManifest()
        /// <summary>
        /// Writes all given packages as a new manifest XML, creating the folder if needed and
        /// overwriting any existing file; returns false and logs if anything throws.
        /// </summary>
        protected static bool SaveManifest(string manifestFolderPath, string manifestFileName, List<SpursPackageXmlData> softwarePackages)
        {
            bool isSaved = false;
            try
            {
                var manifestPath = Path.Combine(manifestFolderPath, manifestFileName);
                if (!string.IsNullOrEmpty(manifestPath))
                {
                    SpursManifestXmlData manifest = new SpursManifestXmlData();
                    manifest.SpursPackage.AddRange(softwarePackages);
                    System.IO.Directory.CreateDirectory(manifestFolderPath);
                    File.WriteAllText(manifestPath, manifest.ToXmlString());

                    isSaved = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save software manifest");
            }
            return isSaved;
        }
        #endregion SaveManifest()
        #endregion Public methods
    }
}
