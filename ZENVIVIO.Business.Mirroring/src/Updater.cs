/*
 * Keeps a local definitions repository in step with a remote one: it reads the installed and
 * published version numbers, downloads changed files into a pending directory, and then moves them
 * into the live directories. Callers use Initialize, then IsDefinitionsNeedsToBeUpdated,
 * UpdateDefinitions and InstallDefinitions, in that order. Each step leaves state in fields that
 * the next step reads: the version numbers, the parsed file lists, the download queue and two
 * readiness flags. File work goes to the repository manager, network work to the download manager
 * and version parsing to VersionManager. Every message passed to Log is also kept in a text
 * buffer, which GetReport returns and clears.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using ZENVIVIO.Business.Interfaces.Mirroring;
using ZENVIVIO.Business.Mirroring.Interfaces;
using ZENVIVIO.Business.Mirroring.Managers;

namespace ZENVIVIO.Business.Mirroring
{
    /// <summary>
    /// Derives from MarshalByRefObject so callers in another application domain reach it by
    /// reference; InitializeLifetimeService keeps such an instance alive.
    /// </summary>
    public class Updater : MarshalByRefObject, IUpdater
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only at the very end of Initialize; UpdateDefinitions, GetCurrentThreatDefVersion
        /// and CleanRepository throw while it is false.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Written by IsDefinitionsNeedsToBeUpdated; UpdateDefinitions throws unless it is true, so
        /// the check must run before each update.
        /// </summary>
        private bool _definitionsNeedsToBeUpdated;
        /// <summary>
        /// True only after every queued file downloaded without an error log; InstallDefinitions
        /// clears it before installing, so one download is installed at most once.
        /// </summary>
        private bool _definitionsReadyToBeInstalled;
        /// <summary>
        /// Published version from the remote versions id; it also names the versioned copy
        /// directory that InstallDefinitions creates.
        /// </summary>
        private long _availableDefVersion;
        private List<DefinitionFile> _newDefFiles = new List<DefinitionFile>();
        private List<DefinitionFile> _oldDefFiles = new List<DefinitionFile>();
        private List<DefinitionFile> _newPatchFiles = new List<DefinitionFile>();
        private List<DefinitionFile> _oldPatchFiles = new List<DefinitionFile>();
        /// <summary>
        /// Queue built by UpdateDefinitions; InstallDefinitions moves these files and
        /// CleanUpIfFailed deletes them again if installing throws.
        /// </summary>
        private List<DefinitionFile> _filesToDownload = new List<DefinitionFile>();
        private IWebProxy _proxy;
        private StringBuilder _reportInformation = new StringBuilder();
        private IConfiguration config;
        private IRepositoryManager repositoryManager;
        private IDownloadManager downloadManager;
        /// <summary>
        /// Path of a marker file whose presence tells UpdateDefinitions that the full missing-file
        /// scan has already run once.
        /// </summary>
        private string _repoStateCheckedAtFilePath = string.Empty;

        /// <summary>
        /// The value is handed to DownloadManager only when Initialize constructs it; setting this
        /// property later does not reach the download manager, whereas SetProxy does.
        /// </summary>
        public IWebProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// Parsed from versions.id in DirectoryPath; refreshed by Initialize, by the update check
        /// and after a successful install.
        /// </summary>
        public long CurrentDefVersion { get; private set; }

        /// <summary>
        /// Resets every per-check field so a new check cannot mix lists or flags left over from an
        /// earlier run; 0x100 gives the report buffer 256 characters of capacity.
        /// </summary>
        private void Init()
        {
            _reportInformation.Length = 0;
            _reportInformation.Capacity = 0x100;

            _newDefFiles = new List<DefinitionFile>();
            _oldDefFiles = new List<DefinitionFile>();
            _newPatchFiles = new List<DefinitionFile>();
            _oldPatchFiles = new List<DefinitionFile>();
            _filesToDownload = new List<DefinitionFile>();

            _definitionsNeedsToBeUpdated = false;
            _definitionsReadyToBeInstalled = false;
            _availableDefVersion = 0;
        }

        /// <summary>
        /// Drains the report: it returns everything Log appended since the last call and then
        /// empties the buffer.
        /// </summary>
        public string GetReport()
        {
            var info = _reportInformation.ToString();
            _reportInformation.Length = 0;
            _reportInformation.Capacity = 0x100;
            return info;
        }

        public void Initialize(DefinitionTypeEnum definitionsType, string baseHostingWebDirPath, string defsURL)
        {
            // The log config file is the assembly path with .config appended, for example
            // Mirroring.dll.config next to Mirroring.dll.
            var logSettingsFile = new FileInfo(Assembly.GetExecutingAssembly().Location + ".config");
            if (logSettingsFile.Exists)
            {
                XmlConfigurator.Configure(logSettingsFile);
                // Three blank lines visually separate this session's entries from earlier ones in
                // the same log.
                Log(Level.Info, "{0}{0}{0}", Environment.NewLine);
            }
            else
            {
                ConfigureLog4Net();
            }
                   
            config = new Configuration(definitionsType, baseHostingWebDirPath, defsURL);
            repositoryManager = new RepositoryManager();
            downloadManager = new DownloadManager(Proxy);

            // Directories must exist before SetCurrentDefVersion reads versions.id from
            // DirectoryPath.
            repositoryManager.InitializeDirectories(config);

            _repoStateCheckedAtFilePath = Path.Combine(config.BdDirectoryPath, @"checked_at.txt");

            SetCurrentDefVersion();
            _initialized = true;
        }

        private void ConfigureLog4Net()
        {
            var repo = (Hierarchy)LogManager.GetRepository();

            // The default appender is added only when nothing has configured the root logger yet,
            // so a host's own log4net setup is kept.
            if (repo.Root.Appenders.Count == 0)
            {
                var layout = new PatternLayout
                {
                    ConversionPattern = @"%-5level  %-4thread  %date{yyyy-MM-dd HH:mm:ss.fff}    %message%newline%exception"
                };
                layout.ActivateOptions();

                var logFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // When the library sits in a folder named MirroringLibrary, logs go to a sibling
                // Logs folder: C:\App\MirroringLibrary gives C:\App\Logs.
                if (logFolder.EndsWith(@"MirroringLibrary"))
                {
                    logFolder = Path.Combine(Path.GetDirectoryName(logFolder), @"Logs");
                }

                var logger = Path.Combine(logFolder, @"zenvivio-mirroring.log");

                // Rolls by size at 10MB and keeps 3 backups; StaticLogFileName keeps the active
                // log under the same name.
                var appender = new RollingFileAppender
                {
                    AppendToFile = true,
                    File = logger,
                    Layout = layout,
                    MaxSizeRollBackups = 3,
                    MaximumFileSize = "10MB",
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                    StaticLogFileName = true
                };
                appender.ActivateOptions();

                repo.Root.AddAppender(appender);
                repo.Root.Level = Level.All;
                repo.Configured = true;

                log.Info("Default logging configuration is used for mirroring library.");
            }
        }

        /// <summary>
        /// Must run after Initialize, because it always forwards to downloadManager and reads
        /// config.BaseURL when authentication is on.
        /// </summary>
        public void SetProxy(ProxySettings proxy)
        {
            if (proxy.UseProxy)
            {
                _proxy = new WebProxy(proxy.Address, proxy.Port);
                if (proxy.UseAuth)
                {
                    var credentials = new NetworkCredential(proxy.Username, proxy.Password, proxy.Domain);
                    // Credentials are registered for the proxy URI that GetProxy returns for
                    // BaseURL, under the given authentication type.
                    var credentialCache = new CredentialCache
                    {
                        {_proxy.GetProxy(new Uri(config.BaseURL)), proxy.AuthType, credentials}
                    };
                    _proxy.Credentials = credentialCache;
                }
            }
            else
            {
                // With proxying off, an address-less WebProxy is passed on in place of the
                // previous proxy.
                _proxy = new WebProxy();
            }

            downloadManager.SetProxy(_proxy);
        }

        public bool IsDefinitionsNeedsToBeUpdated()
        {
            Init();

            // Fetches the remote versions id text directly as a string, without saving it to disk.
            var content = downloadManager.DownloadString(config.VersionsIdURL);
            _availableDefVersion = VersionManager.GetVersionFromIdFileContent(content);
            SetCurrentDefVersion();
            // Current 40 and available 41 means an update is needed; current 41 and available 40
            // counts as up to date; current 0 always needs an update.
            _definitionsNeedsToBeUpdated = !AreDefsUpToDate(CurrentDefVersion, _availableDefVersion);
            if (!_definitionsNeedsToBeUpdated)
            {
                Log(Level.Info, "Checking if any file is missing ...");
                // The missing-file check runs only when the versions already agree, so a matching
                // version with absent files still triggers a download.
                _definitionsNeedsToBeUpdated =
                    repositoryManager.AreMissingDefinitionsFiles(config) ||
                    repositoryManager.AreMissingPatchFiles(config);
            }

            return _definitionsNeedsToBeUpdated;
        }

        public bool UpdateDefinitions()
        {
            if (!_initialized || !_definitionsNeedsToBeUpdated)
            {
                Log(Level.Error, "The Updater object must be initialized or be checked if update needed.");
                throw new InvalidOperationException("Object not initialized. Use Updater's Initialize() method.");
            }

            _definitionsReadyToBeInstalled = false;

            Log(Level.Info, "Updating threat definitions <{0}>...", config.DefinitionsType);

            try
            {
                // The version files are fetched first and throw on failure, which aborts the
                // update; patch lists only log their failures.
                repositoryManager.CreateDirectory(config.PendingDirectoryStructure);

                DownloadVersionsFiles();

                DownloadPatchesFiles();

                // The pending lists describe what the server publishes now, and the lists in
                // DirectoryPath describe what is installed; the comparison of the two builds the
                // download queue.
                _newDefFiles = repositoryManager
                    .GetDefsFromDatFile(Path.Combine(config.PendingDirectoryPath, "versions.dat"));

                _oldDefFiles = repositoryManager.GetDefsFromDatFile(Path.Combine(config.DirectoryPath, "versions.dat"));

                _filesToDownload = repositoryManager.GetNewDefinitionsFiles(_oldDefFiles, _newDefFiles);

                _filesToDownload.AddRange(repositoryManager.GetUpdatedDefinitionsFiles(_oldDefFiles, _newDefFiles));

                // The first update after the marker file disappears passes true to request the
                // slower check of files missing on disk.
                var needToVerifyDevLocalMissed = !File.Exists(_repoStateCheckedAtFilePath);

                // Candidates come from the same GetNewDefinitionsFiles call, with the queue so far
                // placed where the old list goes.
                _filesToDownload.AddRange(repositoryManager.GetMissingDefinitionsFiles(config.V2RepoDirectoryPath,
                    repositoryManager.GetNewDefinitionsFiles(_filesToDownload, _newDefFiles),
                    needToVerifyDevLocalMissed));

                _newPatchFiles = repositoryManager
                    .GetDefsFromDatFile(Path.Combine(config.PendingDirectoryPath, "patches.dat"));

                _oldPatchFiles = repositoryManager.GetDefsFromDatFile(Path.Combine(config.DirectoryPath, "patches.dat"));

                _filesToDownload.AddRange(repositoryManager.GetNewDefinitionsFiles(_oldPatchFiles, _newPatchFiles));

                _filesToDownload.AddRange(repositoryManager.GetUpdatedDefinitionsFiles(_oldPatchFiles, _newPatchFiles));

                _filesToDownload.AddRange(repositoryManager.GetMissingDefinitionsFiles(config.V1PatchesDirectoryPath,
                    repositoryManager.GetNewDefinitionsFiles(_filesToDownload, _newPatchFiles),
                    needToVerifyDevLocalMissed));

                // The marker is written only after both scans finish, so an exception earlier in
                // this block leaves it absent and the next run scans again.
                if (needToVerifyDevLocalMissed)
                {
                    File.WriteAllText(_repoStateCheckedAtFilePath, DateTime.UtcNow.ToString());
                }

                Log(Level.Info, "{0} files will be downloaded as part of Definitions update", _filesToDownload.Count);

                repositoryManager.CreateMissingDirectories(Path.Combine(config.PendingDirectoryPath, "avx"), _filesToDownload);
                string downloadLog = downloadManager.DownloadDefinitions(config.BaseURL, Path.Combine(config.PendingDirectoryPath, "avx"), _filesToDownload);
                // An empty download log means success; any text in it marks the download as
                // failed.
                _definitionsReadyToBeInstalled = string.IsNullOrEmpty(downloadLog);

                if (_definitionsReadyToBeInstalled)
                {
                    Log(Level.Info, "Definitions downloading complete");
                }
                else
                {
                    Log(Level.Error, "Failed to download. Log: {0}{1}", Environment.NewLine, downloadLog);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; the method then returns false, because the
                // ready flag was cleared at the start.
                Log(Level.Error, "Failed to update threat definitions.Ex: {0}", ex.ToString());
            }

            return _definitionsReadyToBeInstalled;
        }

        public bool InstallDefinitions()
        {
            // Returns true when nothing is ready, so a call after a failed or skipped download is
            // not reported as an error.
            var defsInstalledSuccessfuly = true;
            if (!_definitionsReadyToBeInstalled)
            {
                Log(Level.Info, "No definitions are available for installation.");
                return defsInstalledSuccessfuly;
            }

            // Cleared before the work, so a failed install cannot be retried without running
            // UpdateDefinitions again.
            _definitionsReadyToBeInstalled = false;

            // For DirectoryPath C:\defs and available version 1234 this gives C:\defs_1234.
            var versionedDirPath = string.Format("{0}_{1}", config.DirectoryPath, _availableDefVersion);

            try
            {
                // Only Local definitions unpack update.txt.gzip from the pending structure into
                // update.txt in the pending directory.
                if (config.DefinitionsType == DefinitionTypeEnum.Local)
                {
                    var packedUpdateTxtFilePath = Path.Combine(config.PendingDirectoryStructure, "update.txt.gzip");
                    var unpackedUpdateTxtFilePath = Path.Combine(config.PendingDirectoryPath, "update.txt");

                    VersionManager.UnpackNewDefVersion(repositoryManager, packedUpdateTxtFilePath, unpackedUpdateTxtFilePath);
                }

                // Non-patch files go to the V2 repository and patch files to the V1 patches
                // directory, both taken from the pending avx folder.
                var filesToDownloadNewDefs = _filesToDownload.Where(f => f.IsPatch == false).ToList();
                repositoryManager.MoveDefinitionsToRepoDirectory(config.V2RepoDirectoryPath,
                                                                 Path.Combine(config.PendingDirectoryPath, "avx"),
                                                                 filesToDownloadNewDefs);
                var filesToDownloadPatches = _filesToDownload.Where(f => f.IsPatch).ToList();
                repositoryManager.MoveDefinitionsToRepoDirectory(config.V1PatchesDirectoryPath,
                                                                 Path.Combine(config.PendingDirectoryPath, "avx"),
                                                                 filesToDownloadPatches);

                // The pending directory is copied twice: first into the versioned directory, then
                // over the live DirectoryPath.
                repositoryManager.CopyFilesInDir(config.PendingDirectoryPath, versionedDirPath);
                repositoryManager.CopyFilesInDir(config.PendingDirectoryPath, config.DirectoryPath);

                // Must run before SetCurrentDefVersion, because DeleteObsoleteFiles uses
                // CurrentDefVersion as it stood before this install to find the old versioned
                // directory.
                DeleteObsoleteFiles();
                SetCurrentDefVersion();
            }
            catch (Exception e)
            {
                defsInstalledSuccessfuly = false;
                // Removes the new versioned directory and the queued files, then the failure is
                // logged and false is returned.
                CleanUpIfFailed(versionedDirPath);
                Log(Level.Error, "Failed to install definitions. Ex: {0}", e.ToString());
            }

            return defsInstalledSuccessfuly;
        }

        private void SetCurrentDefVersion()
        {
            var content = repositoryManager.ReadFile(Path.Combine(config.DirectoryPath, "versions.id"));

            CurrentDefVersion = VersionManager.GetVersionFromIdFileContent(content);
        }

        private void DeleteObsoleteFiles()
        {
            try
            {
                // The arguments run in the reverse order from UpdateDefinitions: new list first,
                // old list second.
                var newDefsFiles = repositoryManager.GetNewDefinitionsFiles(_newDefFiles, _oldDefFiles);
                newDefsFiles.AddRange(repositoryManager.GetUpdatedDefinitionsFiles(_newDefFiles, _oldDefFiles));
                Log(Level.Info, "{0} files to delete from V2 - not needed anymore", newDefsFiles.Count.ToString());
                repositoryManager.DeleteFilesFromDirectory(config.V2RepoDirectoryPath, newDefsFiles);

                List<DefinitionFile> obsoletePatches = repositoryManager.GetNewDefinitionsFiles(_newPatchFiles, _oldPatchFiles);
                obsoletePatches.AddRange(repositoryManager.GetUpdatedDefinitionsFiles(_newPatchFiles, _oldPatchFiles));
                Log(Level.Info, "{0} files to delete from V1 - not needed anymore", obsoletePatches.Count.ToString());
                repositoryManager.DeleteFilesFromDirectory(config.V1PatchesDirectoryPath, obsoletePatches);

                // With old version 41 and new 42, C:\defs_41 is deleted; a current version of 0 or
                // one equal to the available version keeps every directory.
                if (CurrentDefVersion != 0 && CurrentDefVersion != _availableDefVersion)
                {
                    repositoryManager.DeleteDirectory(string.Format("{0}_{1}", config.DirectoryPath, CurrentDefVersion), true);
                }

                // Removing the pending directory means the next update starts from an empty
                // staging area.
                repositoryManager.DeleteDirectory(config.PendingDirectoryPath, true);
            }
            catch (Exception e)
            {
                // Errors here are swallowed, so InstallDefinitions still reports success after a
                // failed cleanup.
                Log(Level.Error, "Failed to delete obsolete files, after successfull installation. Will perform cleanup attempt later. Ex: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Every queued file is deleted from both the V2 and the V1 directories, whether or not it
        /// is a patch.
        /// </summary>
        private void CleanUpIfFailed(string versionedDir)
        {
            Log(Level.Info, "Removing new versioned directory.");
            repositoryManager.DeleteDirectory(versionedDir, true);

            Log(Level.Info, "Removing new files from V2 directory.");
            repositoryManager.DeleteFilesFromDirectory(config.V2RepoDirectoryPath, _filesToDownload);

            Log(Level.Info, "Removing new files from V1 directory.");
            repositoryManager.DeleteFilesFromDirectory(config.V1PatchesDirectoryPath, _filesToDownload);
        }

        /// <summary>
        /// Downloads versions.sig, versions.dat and versions.id into the pending directory in that
        /// order; the first non-empty log throws, is logged and rethrown to UpdateDefinitions.
        /// </summary>
        private void DownloadVersionsFiles()
        {
            string log = string.Empty;
            try
            {
                var versionsSigFileURL = config.BaseURL + "/versions.sig";
                var versionsSigFilePath = Path.Combine(config.PendingDirectoryPath, "versions.sig");
                var versionsDatFilePath = Path.Combine(config.PendingDirectoryPath, "versions.dat");
                var versionsIdFilePath = Path.Combine(config.PendingDirectoryPath, "versions.id");

                log = downloadManager.DownloadFile(versionsSigFileURL, versionsSigFilePath);

                if (!string.IsNullOrEmpty(log))
                {
                    throw new Exception(string.Format("Failed to download {0}, log {1}", "versions.sig", log));
                }

                log = downloadManager.DownloadFile(config.VersionsDatURL, versionsDatFilePath);

                if (!string.IsNullOrEmpty(log))
                {
                    throw new Exception(string.Format("Failed to download {0}, log {1}", "versions.dat", log));
                }

                log = downloadManager.DownloadFile(config.VersionsIdURL, versionsIdFilePath);

                if (!string.IsNullOrEmpty(log))
                {
                    throw new Exception(string.Format("Failed to download {0}, log {1}", "versions.id", log));
                }
            }
            catch (Exception ex)
            {
                Log(Level.Error, "Unable to to download signature file or/and list of definition files. Ex: {0}", ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Both patch lists are fetched from BaseURL; failures are only logged, so an update can go
        /// on without them.
        /// </summary>
        private void DownloadPatchesFiles()
        {
            var log = string.Empty;
            try
            {
                var patchesDatFileUrl = config.BaseURL + "/patches.dat";
                var patchesDatFilePath = Path.Combine(config.PendingDirectoryPath, "patches.dat");
                var patchesDatGzFileUrl = config.BaseURL + "/patches.dat.gz";
                var patchesDatGzFilePath = Path.Combine(config.PendingDirectoryPath, "patches.dat.gz");
                log = downloadManager.DownloadFile(patchesDatFileUrl, patchesDatFilePath);

                if (!string.IsNullOrEmpty(log))
                {
                    Log(Level.Error, "Failed to download {0}, log {1}", "patches.dat", log);
                }

                log = downloadManager.DownloadFile(patchesDatGzFileUrl, patchesDatGzFilePath);

                if (!string.IsNullOrEmpty(log))
                {
                    Log(Level.Error, "Failed to download {0}, log {1}", "patches.dat.gz", log);
                }
            }
            catch (Exception ex)
            {
                Log(Level.Error, "Unable to to download patches definition files. Ex: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Returns false when the current version is 0, and treats an installed version equal to or
        /// newer than the published one as up to date.
        /// </summary>
        private bool AreDefsUpToDate(long currentDefVersion, long availableDefVersion)
        {
            Log(Level.Info, "Checking if current threat definitions <{0}> are up-to-date...", config.DefinitionsType);

            var upToDate = false;
            if (currentDefVersion == 0)
            {
                Log(Level.Info, "Current threat definitions version is '0'.");
                return upToDate;
            }

            if (availableDefVersion > 0)
            {
                if (currentDefVersion == availableDefVersion)
                {
                    Log(Level.Info, "The current threat definitions are up-to-date. Version: {0}", currentDefVersion);
                    upToDate = true;
                }
                else if (currentDefVersion > availableDefVersion)
                {
                    Log(Level.Info, "The current threat definitions ({0}) are newer than what is available ({1}). The update will be skipped.", currentDefVersion, availableDefVersion);
                    upToDate = true;
                }
                else
                {
                    Log(Level.Info, "Threat definitions are out of date. Current version: {0} available: {1}", currentDefVersion, availableDefVersion);
                }
            }
            else
            {
                // A published version of 0 or less cannot be compared, so the check throws; it
                // escapes IsDefinitionsNeedsToBeUpdated to its caller.
                throw new VersionNotFoundException("Could not determine the available threat definitions version.");
            }
            return upToDate;
        }

        /// <summary>
        /// Method returns version of installed definitions.
        /// </summary>
        /// <returns>Returns version of installed definitions.</returns>
        public string GetCurrentThreatDefVersion()
        {
            if (!_initialized)
            {
                Log(Level.Error, "The Updater object must be initialized before it can be used.");
                throw new InvalidOperationException("Object not initialized. Use Updater's Initialize() method.");
            }

            // The version string is read from update.txt in DirectoryPath, which is a different
            // file from the numeric versions.id.
            string updateTxtFilePath = Path.Combine(config.DirectoryPath, "update.txt");

            var content = repositoryManager.ReadFile(updateTxtFilePath);

            return VersionManager.GetVersionFromUpdateTxtFileContent(content);
        }

        /// <summary>
        /// Method cleans the repository.
        /// </summary>
        public void CleanRepository()
        {
            if (!_initialized)
            {
                Log(Level.Error, "The Updater object must be initialized before it can be used.");
                throw new InvalidOperationException("Object not initialized. Use Updater's Initialize() method.");
            }

            // All repository clean-up, including which files count as removable, is left to the
            // repository manager.
            repositoryManager.CleanRepository(config);
        }

        /// <summary>
        /// Method logs information using log4net.
        /// </summary>
        /// <param name="traceLevel"> Level value includes (Level.Info, Level.Debug, Level.Error)</param>
        /// <param name="format">Message that needs to be logged.</param>
        /// <param name="args">Additional args. </param>
        private void Log(Level traceLevel, string format, params object[] args)
        {
            // Any exception during logging, such as a format whose placeholders exceed args, is
            // swallowed so that logging cannot interrupt an update.
            try
            {
                // The log4net call is picked by which levels the logger has enabled: InfoFormat or
                // Info when Info is on, otherwise the Error variants.
                if (log.IsInfoEnabled || log.IsErrorEnabled)
                {
                    if (args != null && args.Length > 0)
                    {
                        if (log.IsInfoEnabled)
                        {
                            log.InfoFormat(format, args);
                        }
                        else
                        {
                            log.ErrorFormat(format, args);
                        }
                    }
                    else
                    {
                        if (log.IsInfoEnabled)
                        {
                            log.Info(format);
                        }
                        else
                        {
                            log.Error(format);
                        }
                    }
                }

                // A null or empty format becomes <null> when there are no args; with args, format
                // "{0} files" and arg 5 give "5 files".
                string message = string.IsNullOrEmpty(format) ? "<null>" : format;
                if (args != null && args.Length > 0)
                {
                    message = string.Format(format, args);
                }
                // Each report line is LOG, the thread id padded to 8 columns, a local time stamp
                // such as 03/14 09:05:07.120, and the message, separated by tabs.
                _reportInformation.AppendLine(
                    string.Format("LOG\t[{0,-8}]\t{1}\t{2}",
                    Thread.CurrentThread.ManagedThreadId, DateTime.Now.ToString("MM/dd HH:mm:ss.fff"), message));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returning null gives the remoting lease no expiry, so the instance stays alive until its
        /// application domain unloads.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
