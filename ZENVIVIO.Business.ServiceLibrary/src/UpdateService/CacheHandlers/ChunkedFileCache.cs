/*
 * Keeps an in-memory catalog of downloadable packages found on disk and the agent builds on offer.
 * The packages are threat definition files, admin action files, the agent upgrader, agent
 * installers and optional agent zips; each is wrapped as a ChunkedFile keyed by its PackageIndex,
 * and a list of AgentSoftwareRow records holds the agent builds and the definition version range.
 * Init runs the threat-definition refresh and then the software refresh. Each refresh copies the
 * other's entries out of the current dictionary by PackageKindEnum, adds its own, and swaps in the
 * new dictionary. One ReaderWriterLockSlim guards the dictionary and the row list: refreshes and
 * the folder purge take the write lock, and lookups take the read lock. Clients ask
 * GetPackageIndex for the index of something newer than what they report, then use that index with
 * GetChunksCount, GetChunk and GetMD5Hash.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Clone;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// Static, so the dictionary, the row list and the lock are shared by every caller in the
    /// process.
    /// </summary>
    public static class ChunkedFileCache
    {
        /// <summary>
        /// Maps PackageIndex to ChunkedFile. A refresh never edits the published dictionary; it
        /// builds a filtered copy, adds to it and assigns the copy here while holding the write
        /// lock.
        /// </summary>
        private static Dictionary<string, ChunkedFile> _chunkedFiles = new Dictionary<string, ChunkedFile>();
        /// <summary>
        /// Rebuilt from the software updates folder by RefreshSoftwareChunkedFiles;
        /// RefreshThreatDefChunkedFiles only overwrites the definition fields of rows whose
        /// language matches.
        /// </summary>
        private static List<AgentSoftwareRow> _agentSoftwareC = new List<AgentSoftwareRow>();
        // The "EN" definitions info of the last threat def refresh, which rows made when there was
        // no earlier row take.
        private static AgentSoftwareRow _defsInfoRow = new AgentSoftwareRow { AgentLanguageCode = "EN", LastDefUpdateAt = Utility.NEVER };
        /// <summary>
        /// Every lock site casts this back to ReaderWriterLockSlim. A lock built with the default
        /// constructor does not allow recursion, so code running under the write lock must not call
        /// members that take the read lock, such as AgentSoftwareRows.
        /// </summary>
        private static object _agentSoftwareCLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Prefix put in front of the language in PackageIndex keys for the full definitions set;
        /// GetPackageIndex picks the prefix from the agent's major version.
        /// </summary>
        public const string DEFINITIONS_KIND_39CORE = "";
        /// <summary>
        /// Prefix for the Beetle-minimal set, giving keys such as "BDM:EN-5200F" for a full file
        /// and "BDM:EN-5201I" for an incremental file.
        /// </summary>
        public const string DEFINITIONS_KIND_BEETLE_MINIMAL = "BDM:";

        /// <summary>
        /// Read only when UpdateAgentSoftwareRowDefsInfo runs, so a new value reaches
        /// ThreatDefVersionStr only after the next refresh.
        /// </summary>
        public static string CurrentBeetleDefVersion { get; set; }

        public static List<AgentSoftwareRow> AgentSoftwareRows
        {
            get
            {
                try
                {
                    ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();
                    // The read lock covers only the Clone call; callers work on what Clone
                    // returns, outside the lock.
                    return _agentSoftwareC.Clone();
                }
                finally
                {
                    ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
                }
            }
        }

        public static void Init()
        {
            // The order matters on startup. The row list is still empty, so the threat refresh
            // writes the definition range only into _defsInfoRow. The software refresh then builds
            // the rows and copies that range from _defsInfoRow onto them.
            RefreshThreatDefChunkedFiles();
            RefreshSoftwareChunkedFiles();
        }

        public static void PurgeAdminActionsFolder()
        {
            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterWriteLock();
                // Deletes the admin actions folder with all its contents and recreates it empty.
                // Entries that AddAdminActionsFiles made for the deleted files stay in the
                // dictionary until RefreshThreatDefChunkedFiles runs again.
                Directory.Delete(Utility.GetAdminActionsPath(), true);
                Directory.CreateDirectory(Utility.GetAdminActionsPath());
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitWriteLock();
            }
        }

        public static void RefreshSoftwareChunkedFiles()
        {
            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterWriteLock();

                // Carries over only the Definitions-kind entries built by the threat refresh;
                // every other entry is rebuilt below.
                Dictionary<string, ChunkedFile> newChunkedFiles = _chunkedFiles.Where(cf => cf.Value.Kind == PackageKindEnum.Definitions).ToDictionary(pair => pair.Key, pair => pair.Value);

                // Add Patch Management Agent packages
                if (Enterprise.SKU.IsPremiumOrBetter)
                {
                    // filePattern has "{0}" replaced by "*" for the folder search, and the number
                    // after the underscore becomes the version, e.g. "ZENVIVIO.PMAgent_123.zip"
                    // gives 123.
                    AddAgentFiles(newChunkedFiles, "PatchManagementAgent", new PatchAgentPackage().Kind, "ZENVIVIO.PMAgent_{0}.zip", Deployment.DeploymentPusher.GetPatchManagementAgentUpdatesPath);

                    // Add Device Control packages
                    if (Enterprise.SKU.IsEndpointSecurity)
                    {
                        // Device Control zips are only scanned when the SKU is both
                        // premium-or-better and endpoint security, since this block sits inside
                        // the premium check.
                        AddAgentFiles(newChunkedFiles, "DeviceControlX64", new DeviceControlX64Package().Kind, "DeviceControlX64_{0}.zip", Deployment.DeploymentPusher.GetDeviceControlUpdatesPath);
                        AddAgentFiles(newChunkedFiles, "DeviceControlX86", new DeviceControlX86Package().Kind, "DeviceControlX86_{0}.zip", Deployment.DeploymentPusher.GetDeviceControlUpdatesPath);
                    }
                }
                // Add Software packages
                AgentSoftwareRow lastSoftwareRow = _agentSoftwareC.FirstOrDefault() ?? _defsInfoRow;
                // The first row, or _defsInfoRow when the list was empty, is captured just before
                // clearing. Its definition values are written back onto the new EN rows at the end
                // of the try block, because the new rows start with zeros.
                _agentSoftwareC.Clear();

                try
                {
                    // First pass uses the licensed SKU code. Every pass appends rows to
                    // _agentSoftwareC, and for MSI packages also adds Software-kind entries to
                    // newChunkedFiles.
                    AddSoftwareFileChunks(ref newChunkedFiles, Enterprise.SKU.CodeAsInt);
                    
                    if (Enterprise.SKU.IsPremiumOrBetter && ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.DownloadVPEAgent)
                    {
                        // SKU 401 is scanned only when the premium check and the DownloadVPEAgent
                        // setting both pass.
                        AddSoftwareFileChunks(ref newChunkedFiles, 401);
                    }

                    if (Enterprise.SKU.IsEndpointSecurity && ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.DownloadVEPAgent)
                    {
                        // SKU 402 is scanned only when the endpoint-security check and the
                        // DownloadVEPAgent setting both pass.
                        AddSoftwareFileChunks(ref newChunkedFiles, 402);
                    }

                    // Mac file download
                    AddSoftwareFileChunks(ref newChunkedFiles, 500);

                    // Copies the captured range onto every EN row. For example, if the captured
                    // row held version 5200, full 5150 and minimum 5100, every new EN row and
                    // _defsInfoRow get 5200, 5150 and 5100 again.
                    if (lastSoftwareRow != null)
                    {
                        // need to set the defs info since we cleared the the collection
                        UpdateAgentSoftwareRowDefsInfo("EN", lastSoftwareRow.ThreatDefVersion, lastSoftwareRow.ThreatFullVersion, lastSoftwareRow.ThreatDefMinimum, lastSoftwareRow.LastDefUpdateAt);
                    }
                }
                catch (Exception e)
                {
                    // A failure in one pass skips the later passes and the defs-info restore, but
                    // the dictionary is still swapped below with whatever was added before the
                    // failure.
                    Logger.Instance.Error(e, $"Failed to refresh chunked files for Agent Software.");
                }

                // Replace chunked file dictionary
                _chunkedFiles = newChunkedFiles;

                // Logs every PackageIndex now published, both kept and new entries, as one
                // comma-separated line.
                string logMessage = string.Join(", ", newChunkedFiles.Values.Select(cf => cf.PackageIndex).ToArray());
                Logger.Instance.Verbose(logMessage); //verbose on purpose
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitWriteLock();
            }
        }

        /// <summary>
        /// Rebuilds the Definitions-kind entries (admin actions, upgrader and threat definition
        /// files) and refreshes the definition range on the rows. The Software-kind entries from
        /// the last software refresh are kept.
        /// </summary>
        public static void RefreshThreatDefChunkedFiles()
        {
            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterWriteLock();

                // Definitions-kind entries are dropped here and rebuilt; Software-kind entries are
                // kept as they are.
                Dictionary<string, ChunkedFile> newChunkedFiles = _chunkedFiles.Where(cf => cf.Value.Kind == PackageKindEnum.Software).ToDictionary(pair => pair.Key, pair => pair.Value);

                // Add Admin Actions packages
                AddAdminActionsFiles(newChunkedFiles);
                // Add Agent Upgrader packages
                AddAgentUpgraderFiles(newChunkedFiles);

                try
                {
                    // Each comma-separated entry is used verbatim as a language code, both in the
                    // index prefix and when matching AgentLanguageCode on rows.
                    string[] activeLanguages = ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.ActiveLanguages.Split(',');

                    //create threat def update packages (chunk them up)                  
                    foreach (string lang in activeLanguages)
                    {
                        // Add a threat def package for Beetle-Minimal
                        AddThreatDefinitionFileChunks(DEFINITIONS_KIND_BEETLE_MINIMAL, Utility.GetThreatDbPath(), ref newChunkedFiles, lang);
                    }

                    // Add full threat def package for VE/VEP
                    AddThreatDefinitionFileChunks(DEFINITIONS_KIND_39CORE, Utility.GetFullZENVIVIOThreatDbPath(), ref newChunkedFiles, "EN");
                }
                catch (Exception e)
                {
                    // Per-file errors are caught inside AddThreatDefinitionFileChunks, so this
                    // catch only sees failures outside it, such as reading the language setting.
                    // The dictionary is still swapped afterwards.
                    Logger.Instance.Error(e, "Failed to refresh chunked files for Threat Defs.");
                }

                // Replace chunked file dictionary
                _chunkedFiles = newChunkedFiles;

                // Same verbose dump as the software refresh: the list of every published index.
                string logMessage = string.Join(", ", newChunkedFiles.Values.Select(cf => cf.PackageIndex).ToArray());
                Logger.Instance.Verbose(logMessage); //verbose on purpose
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitWriteLock();
            }
        }

        /// <summary>
        /// Adds at most one entry, built from the first file Directory.GetFiles returns for the
        /// pattern. With several matching files, which one is picked depends on that call's order,
        /// not on the version. An empty folder adds nothing and logs nothing.
        /// </summary>
        private static void AddAgentFiles(Dictionary<string, ChunkedFile> chunkedFiles, string packageName, PackageKindEnum kind, string filePattern, Func<string> GetDirectoryPathFunc)
        {
            try
            {
                // "{0}" in the pattern becomes "*", so "DeviceControlX64_{0}.zip" searches for
                // "DeviceControlX64_*.zip".
                string filePath = string.Format(filePattern, "*");
                string[] filePaths = Directory.GetFiles(GetDirectoryPathFunc(), filePath);
                if (filePaths != null && filePaths.Any())
                {
                    var fileInfo = new FileInfo(filePaths.First());
                    // The name must be a run of non-underscore characters, one underscore, digits
                    // and ".zip". For example "DeviceControlX86_45.zip" gives 45, while
                    // "Device_Control_45.zip" fails and is logged as missing.
                    var fileNameMatch = Regex.Match(fileInfo.Name, @"^[^_]+_(\d+)\.zip$");
                    if (fileNameMatch.Success)
                    {
                        // A digit run too large for int makes int.Parse throw; the catch below
                        // logs it and no entry is added.
                        int version = int.Parse(fileNameMatch.Groups[1].Value);
                        var chunkedFile = new ChunkedFile(fileInfo.Name, version, fileInfo.FullName, kind);
                        // The key is the ChunkedFile's PackageIndex. GetPackageIndex finds these
                        // entries by key prefix ("ZENVIVIO.PMAgent", "DeviceControlX64/X86").
                        chunkedFiles.Add(chunkedFile.PackageIndex, chunkedFile);
                    }
                    else
                    {
                        Logger.Instance.Error("{0} package is missing.", packageName);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to refresh chunked files for {0}.", packageName);
            }
        }

        private static void AddAgentUpgraderFiles(Dictionary<string, ChunkedFile> chunkedFiles)
        {
            try
            {
                // Registered as Definitions kind, so only the threat refresh rebuilds it.
                // GetPackageIndex finds it by the key "SBEAgentUpgrader.exe".
                AddFiles(chunkedFiles, Utility.GetAgentUpgraderUpdatesPath, "SBEAgentUpgrader.exe", PackageKindEnum.Definitions);
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to refresh chunked files for Agent Upgrader.");
            }
        }

        /// <summary>
        /// Creates the folder if needed, then adds one entry only when the named file exists; a
        /// missing file adds nothing and is not logged. Exceptions, such as a duplicate key, reach
        /// the caller.
        /// </summary>
        private static void AddFiles(Dictionary<string, ChunkedFile> chunkedFiles, Func<string> GetDirectoryPathFunc, string fileName, PackageKindEnum kind)
        {
            string directoryPath = GetDirectoryPathFunc();
            Directory.CreateDirectory(directoryPath);

            string filePath = Path.Combine(directoryPath, fileName);

            if (File.Exists(filePath))
            {
                FileVersionInfo fi = FileVersionInfo.GetVersionInfo(filePath);
                int version = fi.FileBuildPart;
                var chunkedFile = new ChunkedFile(fileName, version, filePath, kind);
                chunkedFiles.Add(chunkedFile.PackageIndex, chunkedFile);
            }
        }

        private static void AddAdminActionsFiles(Dictionary<string, ChunkedFile> chunkedFiles)
        {
            try
            {
                // One counter shared by subfolder and root files, starting at 0 and raised per
                // file. Each admin action file gets a distinct version in enumeration order, and
                // the 'C' request in GetPackageIndex looks files up by this exact number. Adding
                // or removing files and refreshing can therefore renumber the others.
                int version = 0;
                //create admin actions folder if it doesn't exist already
                if (!Directory.Exists(Utility.GetAdminActionsPath()))
                {
                    Directory.CreateDirectory(Utility.GetAdminActionsPath());
                }

                string[] subDirList = Directory.GetDirectories(Utility.GetAdminActionsPath());

                //first add all of the files in any of sub-directories
                foreach (string tempstring in Directory.GetDirectories(Utility.GetAdminActionsPath()))
                {
                    string[] fileList = Directory.GetFiles(tempstring);
                    foreach (string tempfilestring in fileList)
                    {
                        ChunkedFile cf = new ChunkedFile(tempstring.Substring(tempstring.LastIndexOf("\\") + 1) + "\\" + Path.GetFileName(tempfilestring) + "C", version, tempfilestring, PackageKindEnum.Definitions);
                        version++;
                        // A failing Add or folder read jumps to the catch below and ends the whole
                        // admin-action scan, so files after that point get no entry.
                        chunkedFiles.Add(cf.PackageIndex, cf);
                    }
                }
                //second add all of the files in the directory
                string[] fileList1 = Directory.GetFiles(Utility.GetAdminActionsPath());
                foreach (string tempfilestring in fileList1)
                {
                    ChunkedFile cf = new ChunkedFile(Path.GetFileName(tempfilestring) + "C", version, tempfilestring, PackageKindEnum.Definitions);
                    version++;
                    chunkedFiles.Add(cf.PackageIndex, cf);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to refresh chunked files for Admin Actions.");
            }
        }

        /// <summary>
        /// Indexes every .sgn file in the folder and records the highest version, the lowest
        /// version, the highest full version and the newest creation time. For non-full sets it
        /// then writes those onto the rows of the given language.
        /// </summary>
        private static void AddThreatDefinitionFileChunks(string defsKind, string threatDBFilePath, ref Dictionary<string, ChunkedFile> chunkedFiles, string language)
        {
            try
            {
                Logger.Instance.Verbose("Chunking for language code = {0} started", language);
                int maxThreatDB = 0; //maximum definition version in the threat database directory (across all kinds for this language)
                int maxFullThreatDB = 0;
                // Starting value that any parsed version lowers. If no file parses, the rows get
                // minimum 999999999, maximum 0 and full 0. GetPackageIndex then sees every client
                // below the minimum, finds no full version and reports no definitions.
                int minThreatDB = 999999999;
                DateTime maxCreatedAt = Utility.NEVER;

                DirectoryInfo di = new DirectoryInfo(threatDBFilePath);
                // Only the top level of the folder is searched.
                FileInfo[] files = di.GetFiles("*.sgn");

                foreach (FileInfo fi in files)
                {
                    string fullFileName = Path.GetFileName(fi.FullName);
                    //cut up the file name and get the version and incremental/full for the PackageIndex
                    string[] filenameArray = fullFileName.Split('-', '.');
                    int version = 0;
                    try
                    {
                        version = int.Parse(filenameArray[2]);
                    }
                    catch
                    {
                        // A name whose third part is missing or not a number is skipped without
                        // being indexed or counted.
                        continue;
                    }
                    if (version > maxThreatDB)
                    {
                        maxThreatDB = version;
                    }
                    if (version < minThreatDB)
                    {
                        minThreatDB = version;
                    }
                    if (fi.CreationTime > maxCreatedAt)
                    {
                        maxCreatedAt = fi.CreationTime;
                    }
                    //full has an "F" suffix in the fileName
                    if (filenameArray[3] == "F" && version > maxFullThreatDB)
                    {
                        maxFullThreatDB = version;
                    }

                    //anything that is not a full is indexed as incremental ("I")
                    string kind = string.Format("{0}{1}-{2}{3}", defsKind, language, filenameArray[2], filenameArray[3] == "F" ? "F" : "I");
                    ChunkedFile cf = new ChunkedFile(kind, int.Parse(filenameArray[2]), fi.FullName, PackageKindEnum.Definitions);
                    // Two files yielding the same key make Add throw. The outer catch logs it,
                    // which ends this folder's scan and skips the row update below.
                    chunkedFiles.Add(cf.PackageIndex, cf);
                }

                // Every language scans the same Beetle-minimal folder, so the rows of all active
                // languages get the same numbers. The full set is indexed under "EN" but leaves
                // the rows unchanged.
                if (DEFINITIONS_KIND_39CORE != defsKind)
                {
                    // only update the agent software row if we're dealing with non-standard defs
                    UpdateAgentSoftwareRowDefsInfo(language, maxThreatDB, maxFullThreatDB, minThreatDB, maxCreatedAt);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error while rechunking files");
            }
            finally
            {
                Logger.Instance.Verbose("Chunking for language code = {0} completed", language);
            }

        }

        /// <summary>
        /// Append and Where only enumerate, so the list itself is not changed. _defsInfoRow is
        /// included only when the language is "EN". Callers hold the write lock.
        /// </summary>
        private static void UpdateAgentSoftwareRowDefsInfo(string language, int maxThreatDB, int maxFullDB, int minThreatDB, DateTime maxCreatedAt)
        {
            // for each software row for the given language, update the definition info
            foreach (var row in _agentSoftwareC.Append(_defsInfoRow).Where(a => a.AgentLanguageCode == language))
            {
                // max and min info
                row.ThreatDefMinimum = minThreatDB;
                row.ThreatDefVersion = maxThreatDB;
                // Agents above major version 7 expect "number-defversion", older agents a plain number
                row.ThreatDefVersionStr = row.MajorAgentVersion > 7 ? $"{maxThreatDB}-{CurrentBeetleDefVersion}" : maxThreatDB.ToString();
                row.ThreatFullVersion = maxFullDB;
                row.LastDefUpdateAt = maxCreatedAt;
            }
        }

        public static byte[] CreateMacInstaller()
        {
            // Needs a SKU 500 row, which AddSoftwareFileChunks creates from a Mac agent zip;
            // without one, agentEn is null.
            var agentEn = AgentSoftwareRows.Where(a => a.AgentSKU == 500).FirstOrDefault();
            // Rebuilds the file name from the row's three-part version. "ZENVIVIO Business Mac
            // Agent_500_2.1.4.zip" round-trips to the same path only when the version in the name
            // had exactly three parts.
            string latestMacClient = Path.Combine(Utility.GetSofwareUpdatesPath(), "ZENVIVIO Business Mac Agent_500_" + agentEn.AgentVersion + ".zip");

            return File.ReadAllBytes(latestMacClient);
        }

        /// <summary>
        /// Adds rows, and for MSI packages also chunked-file entries, for one SKU code. SKU 500 and
        /// SKU 435 each have their own file pattern and yield rows only; every other code uses the
        /// SBVEA MSI pattern.
        /// </summary>
        private static void AddSoftwareFileChunks(ref Dictionary<string, ChunkedFile> chunkedFiles, int skuCode)
        {
            if (!Directory.Exists(Utility.GetSofwareUpdatesPath()))
            {
                Directory.CreateDirectory(Utility.GetSofwareUpdatesPath());
            }

            DirectoryInfo softwareRootDir = new DirectoryInfo(Utility.GetSofwareUpdatesPath());
            FileInfo[] softwareFilesSKU = null;

            // Parse the .zip file name. Format of name  SKU_(Major Agent version)_(package version). For SKU code 435
            // the version is read from the file via Utility.GetAgentVersionFromFile()
            if (skuCode == 500) // MAC
            {
                // The pattern carries the SKU code, so it matches names like "ZENVIVIO Business
                // Mac Agent_500_2.1.4.zip". No chunked-file entry is made for these zips.
                softwareFilesSKU = softwareRootDir.GetFiles("ZENVIVIO Business Mac Agent_" + skuCode + "*.zip");
                foreach (FileInfo fileInfo in softwareFilesSKU)
                {                    
                    // Strips ".zip" and splits on '_', so the third section is the version string,
                    // e.g. "2.1.4".
                    string filename = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
                    string[] fileSections = filename.Split('_');
                    // Used when the third section is missing or is not a valid version string; the
                    // empty catch below keeps this value.
                    Version fileVersion = new Version("2.0.0");
                    try
                    {
                        fileVersion = new Version(fileSections[2]);
                    }
                    catch
                    {
                    }

                    // Definition fields start at zero and are filled in by the
                    // UpdateAgentSoftwareRowDefsInfo call at the end of
                    // RefreshSoftwareChunkedFiles.
                    var newRow = new AgentSoftwareRow
                    {
                        AgentLanguageCode = "EN",
                        AgentSKU = skuCode,
                        AgentVersion = fileVersion.ToString(3),
                        MajorAgentVersion = fileVersion.Major,
                        IsActive = true,
                        IsBeta = false,
                        LastDefUpdateAt = Utility.NEVER,
                        LastSoftwareUpdateAt = fileInfo.CreationTime,
                        ThreatDefMinimum = 0,
                        ThreatDefVersion = 0,
                        ThreatFullVersion = 0,
                        FileName = fileInfo.Name
                    };

                    _agentSoftwareC.Add(newRow);
                }
                // Returns so the Mac files are not also run through the MSI branches below.
                return;
            }

            if (skuCode == 435) // Hyper-V
            {
                // An exact name with no wildcard, so at most one file matches; its version comes
                // from the file itself rather than from its name.
                string patternMSIPreVersion = string.Format("ZENVIVIO Business Hyper-V Agent_{0}_{1}.msi", 435, "EN");
                softwareFilesSKU = softwareRootDir.GetFiles(patternMSIPreVersion);
                if(softwareFilesSKU.Length > 0)
                {
                    Version agentV = Utility.GetAgentVersionFromFile(softwareFilesSKU.First().FullName);

                    var newRow = new AgentSoftwareRow
                    {
                        AgentLanguageCode = "EN",
                        AgentSKU = skuCode,
                        AgentVersion = agentV.ToString(3),
                        MajorAgentVersion = agentV.Major,
                        IsActive = true,
                        IsBeta = false,
                        LastDefUpdateAt = Utility.NEVER,
                        LastSoftwareUpdateAt = softwareFilesSKU.First().CreationTime,
                        ThreatDefMinimum = 0,
                        ThreatDefVersion = 0,
                        ThreatFullVersion = 0,
                        FileName = softwareFilesSKU.First().Name
                    };

                    _agentSoftwareC.Add(newRow);
                }
            }
            else
            {
                var packageCreator = new BusinessAgentPackages();
                // Matches e.g. "SBVEA..._401_EN.msi" for SKU 401; each file's version comes from
                // GenerateManifestPackageData rather than from the name.
                softwareFilesSKU = softwareRootDir.GetFiles(string.Format("SBVEA*_{0}_EN.msi", skuCode));

                foreach (FileInfo fileInfo in softwareFilesSKU)
                {
                    var packageData = packageCreator.GenerateManifestPackageData(fileInfo, "NotNeeded", DateTime.Now);
                    Version packageversion = new Version(packageData.VersionAsString);
                    String IsBeta = "S";
                    // A file counts as beta only when its name contains "Beta" with that exact
                    // casing.
                    if (fileInfo.Name.Contains("Beta"))
                    {
                        IsBeta = "B";
                    }

                    // For SKU 401 and version 10.2.6300, a release file gives "401-EN-6300S". A
                    // beta file gets the "9" prefix on the next line and becomes "9401-EN-6300B",
                    // matching the SKU+9000 keys that GetPackageIndexID builds.
                    string indexName = string.Format("{0}-EN-{1}{2}", skuCode, packageversion.Build, IsBeta);
                    if (IsBeta == "B")
                    {
                        indexName = "9" + indexName;
                    }

                    // PackageVersion is the build number, the same value GetPackageIndexID
                    // compares with the client's version.
                    ChunkedFile cf = new ChunkedFile(indexName, packageversion.Build, fileInfo.FullName, PackageKindEnum.Software);
                    chunkedFiles.Add(cf.PackageIndex, cf);

                    var newRow = new AgentSoftwareRow
                    {
                        AgentLanguageCode = "EN",
                        AgentVersion = packageversion.ToString(3),
                        MajorAgentVersion = packageversion.Major,
                        AgentSKU = skuCode,
                        IsActive = true,
                        IsBeta = IsBeta == "B",
                        LastDefUpdateAt = Utility.NEVER,
                        LastSoftwareUpdateAt = fileInfo.CreationTime,
                        ThreatDefMinimum = 0,
                        ThreatDefVersion = 0,
                        ThreatFullVersion = 0,
                        FileName = fileInfo.Name
                    };

                    Version uptoOSversion = new Version();
                    String intendedFor = String.Empty;
                    // UpToOSVersion and IntendedForOS are set only when the package type data
                    // parses; otherwise they keep whatever AgentSoftwareRow gives them by default.
                    if (SpursPackageType.IsAbleToParsePackageData(packageData.SpursPackageType.PackageTypeData, ref uptoOSversion, ref intendedFor))
                    {
                        newRow.UpToOSVersion = uptoOSversion;
                        newRow.IntendedForOS = intendedFor;
                    }

                    // Beta rows are stored under SKU 9402 when the code is 402, and under 9401 for
                    // any other code.
                    if (newRow.IsBeta)
                    {
                        if (skuCode == 402)
                        {
                            newRow.AgentSKU = 9402;
                        }
                        else
                        {
                            newRow.AgentSKU = 9401;
                        }
                    }

                    _agentSoftwareC.Add(newRow);

                    Logger.Instance.Verbose("Adding package {0} to available files list.", indexName);
                }
            }
        }

        /// <summary>
        /// Returns true only for a positive SKU and build when a matching release row has a higher
        /// build. Beta and inactive rows are ignored.
        /// </summary>
        public static bool IsUpdateAvailable(int agentSKU, int agentBuild, string agentOSVersion, string agentOSName)
        {
            bool result = false;

            if (agentBuild > 0 && agentSKU > 0)
            {
                try
                {
                    ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();

                    Version machineOS = ZENVIVIO.Business.Common.Utilities.OSVersionHelpers.GetWindowsVersion(agentOSVersion, agentOSName);

                    // Orders by OS ceiling and takes the first row whose ceiling is at or above
                    // the machine's OS, i.e. the row with the smallest ceiling that still covers
                    // it.
                    AgentSoftwareRow lastAvailableProductVersion = _agentSoftwareC.Where(a => a.IsActive && !a.IsBeta && a.AgentSKU == agentSKU).
                                                                    OrderBy(ar => ar.UpToOSVersion).
                                                                    Where(s => machineOS <= s.UpToOSVersion).FirstOrDefault();
                    
                    if (lastAvailableProductVersion != null)
                    {
                        Version lastAvailableVersion = new Version(lastAvailableProductVersion.AgentVersion);

                        // Only the build parts are compared: an agent at build 6200 against a row
                        // version 10.2.6300 gives true.
                        result = (agentBuild < lastAvailableVersion.Build);
                    }
                }
                finally
                {
                    ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of a package newer than requestorVersion, or "" when there is nothing
        /// to send. packageType selects the kind: U upgrader, P patch agent, D device control, C
        /// admin action, T threat definitions, S agent software. Agents above 10.0.6264 get an md5
        /// suffix appended when the matched entry has one.
        /// </summary>
        public static string GetPackageIndex(IDBAL dbal, string agentGuid, int productCode, int requestorVersion, char packageType, string languageCode, bool acceptbeta, int architectureCode, string agentOSVersion, string agentVersion)
        {
            string packageIndex = "";
            bool useMD5 = false;
            Version agentVerbuild = null;
            if (!string.IsNullOrEmpty(agentVersion))
            {
                // A malformed agentVersion throws here, before the lock is taken, and the
                // exception reaches the caller. For example "10.0.6300" turns md5 on, while
                // "10.0.6264" itself does not.
                agentVerbuild = new Version(agentVersion);
                Version md5Min = new Version(10, 0, 6264);
                useMD5 = md5Min < agentVerbuild;
            }

            ChunkedFile cf = null;

            // Codes 1 and below fall back to the licensed SKU code.
            if (productCode <= 1)
            {
                productCode = Enterprise.SKU.CodeAsInt;
            }

            // Contains is a substring test on the comma-separated setting, not a match against its
            // separate entries.
            if (languageCode.Length == 0 || !ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.ActiveLanguages.Contains(languageCode))
            {
                languageCode = ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.InstalledLanguage;
            }

            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();

                if (packageType == 'U')
                {
                    //get the whole upgrader program
                    if (_chunkedFiles.TryGetValue("SBEAgentUpgrader.exe", out ChunkedFile file) && file.PackageVersion > requestorVersion)
                    {
                        packageIndex = file.PackageIndex;
                        cf = file;
                    }
                }
                else if (packageType == 'P')
                {
                    //get the whole file
                    ChunkedFile file = _chunkedFiles.Where(kvp => kvp.Key.StartsWith("ZENVIVIO.PMAgent")).Select(kvp => kvp.Value).FirstOrDefault();

                    if (file != null && file.PackageVersion > requestorVersion)
                    {
                        packageIndex = file.PackageIndex;
                        cf = file;
                    }
                }
                else if (packageType == 'D')
                {
                    // Architecture code 1 selects the x64 package; any other value selects x86.
                    string key = architectureCode == 1 ? "DeviceControlX64" : "DeviceControlX86";

                    //get the whole file
                    ChunkedFile file = _chunkedFiles.Where(kvp => kvp.Key.StartsWith(key)).Select(kvp => kvp.Value).FirstOrDefault();

                    if (file != null && file.PackageVersion > requestorVersion)
                    {
                        packageIndex = file.PackageIndex;
                        cf = file;
                    }
                }
                else if (packageType == 'C')
                {
                    //admin action
                    foreach (ChunkedFile file in _chunkedFiles.Values)
                    {
                        // Matches on exact version, not a newer one, and leaves cf null, so
                        // admin-action indexes never get the md5 suffix.
                        if (file.PackageIndex.EndsWith("C") && file.PackageVersion == requestorVersion) //when its admin action, its packageversion is the same as we wnat
                        {
                            packageIndex = file.PackageIndex;
                            break;
                        }
                    }

                }
                else if (packageType == 'T')
                {
                    // if the license is not valid, there are no new defs for you
                    if (!CseLicenseCache.License.LicenseAllowsUpdates)
                    {
                        // we use CSE License here because a trial license is still licensed even though is does not allowe updates.
                        Logger.Instance.Verbose("Skipping GetPackageIndex() because the licence is not valid for updates.");
                    }
                    else
                    {
                        // Agents above major version 7 are sent the Beetle-minimal set. Older
                        // agents, and callers that pass no version, get the full set with no
                        // prefix.
                        string defsKind = (agentVerbuild != null && agentVerbuild.Major > 7) ? DEFINITIONS_KIND_BEETLE_MINIMAL : "";

                        // Rows of the requested language drive the choice. The full-package and
                        // up-to-date cases stop at the first such row.
                        foreach (AgentSoftwareRow av in _agentSoftwareC)
                        {
                            if (av.AgentLanguageCode == languageCode)
                            {
                                // With row minimum 5100, version 5200 and full 5150, requestor 0
                                // or 5300 gets the full "...EN-5150F", 5200 gets nothing, and 5160
                                // goes to the incremental search.
                                if (requestorVersion < av.ThreatDefMinimum || requestorVersion > av.ThreatDefVersion)
                                {
                                    //client has no defs (java client at 0) OR defs are full reset, so choose the last full
                                    //make sure the full exists, if not already generated, then there are no defs avaliable
                                    if (av.ThreatFullVersion > 0)
                                    {
                                        // The description of ThreatDefKindEnum.FULL must equal the
                                        // "F" suffix written by AddThreatDefinitionFileChunks for
                                        // the lookup to find an entry. On a miss, cf stays null
                                        // but the index is still returned.
                                        packageIndex = $"{defsKind}{languageCode}-{av.ThreatFullVersion}{Utility.GetEnumDescription(ThreatDefKindEnum.FULL)}";
                                        _chunkedFiles.TryGetValue(packageIndex, out ChunkedFile file);
                                        cf = file;

                                        break;
                                    }
                                    else
                                    {
                                        Logger.Instance.Verbose("No definitions are available for distribution.");
                                        break;
                                    }
                                }
                                else if (requestorVersion == av.ThreatDefVersion)
                                {
                                    //client is up to date, no new defs
                                    break;
                                }
                                else
                                {
                                    //client has defs but they are older than latest (old from current set or containing a full reset), so send up-to-date incremental
                                    foreach (var file in _chunkedFiles.Values)
                                    {
                                        var fileKey = file.PackageIndex;
                                        if (fileKey.StartsWith(defsKind + languageCode) && fileKey.EndsWith(Utility.GetEnumDescription(ThreatDefKindEnum.INCREMENTAL)) && file.PackageVersion > requestorVersion)
                                        {
                                            packageIndex = fileKey;
                                            cf = file;

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else if (packageType == 'S')
                {
                    //product is a number, 10, 101, etc
                    if (string.IsNullOrEmpty(agentOSVersion) && !string.IsNullOrEmpty(agentGuid))
                    {
                        // A database lookup happens only when the caller gave no OS version but
                        // did give an agent GUID.
                        AgentData agentData = dbal.GetAgentByGuid(agentGuid);

                        if (agentData != null)
                        {
                            agentOSVersion = agentData.AGENTOS;
                        }
                    }
                    Version machineOS = ZENVIVIO.Business.Common.Utilities.OSVersionHelpers.GetWindowsVersion(agentOSVersion, agentOSVersion); // vista/win7 check

                    // Returns "" when no row offers a newer build; the lookup below then leaves cf
                    // null.
                    packageIndex = GetPackageIndexID(productCode, requestorVersion, languageCode, acceptbeta, machineOS);

                    _chunkedFiles.TryGetValue(packageIndex, out ChunkedFile file);
                    cf = file;
                }

                if (useMD5 && cf != null && !String.IsNullOrEmpty(cf.MD5))
                {
                    // The doubled braces produce literal braces, e.g. "401-EN-6300S,md5={<hash>}".
                    packageIndex = $"{packageIndex},md5={{{cf.MD5}}}";
                }
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
            }

            return packageIndex;
        }

        /// <summary>
        /// Builds "SKU-LANGUAGE-BUILD" plus S or B from the rows of one SKU and language, or ""
        /// when none is newer. Callers hold the read lock.
        /// </summary>
        private static string GetPackageIndexID(int productCode, int requestorVersion, string languageCode, bool acceptbeta, Version machineOS)
        {
            string packageIndex = string.Empty;
            string typeS = "S";

            List<AgentSoftwareRow> orderByOSVersions = _agentSoftwareC.Where(s => s.AgentSKU == productCode && s.AgentLanguageCode == languageCode).OrderBy(ar => ar.UpToOSVersion).ToList();

            AgentSoftwareRow agentRow = null;

            if (acceptbeta)
            {
                // Beta keys use the SKU plus 9000, e.g. 401 becomes 9401, matching the "9" prefix
                // added in AddSoftwareFileChunks. The beta pick ignores the OS ceiling.
                productCode += 9000;
                agentRow = orderByOSVersions.Where(s => s.IsBeta).FirstOrDefault();
                typeS = "B";
            }

            if (!acceptbeta || agentRow == null)
            {
                // we didn't find a beta for our SKU, so check for just a release version
                // if product was already 9 digits, subtract the beta number
                if (agentRow == null && productCode > 9000)
                {
                    productCode -= 9000;
                }

                // Same rule as IsUpdateAvailable: the release row with the smallest OS ceiling
                // that still covers the machine.
                agentRow = orderByOSVersions.Where(s => !s.IsBeta && machineOS <= s.UpToOSVersion).FirstOrDefault(); //look for release version only
                typeS = "S";

            }

            if (agentRow != null)
            {
                Version agentVer = new Version(agentRow.AgentVersion);
                int buildNumber = agentVer.Build;

                // Only a strictly higher build is offered. For example, requestor 6200, a row at
                // 10.2.6300 and SKU 401 give "401-EN-6300S".
                if (requestorVersion < buildNumber)
                {
                    //SKU-LANGUAGECODE-BUILD#(-B/S)
                    packageIndex = string.Format("{3}-{0}-{1}{2}", languageCode, buildNumber, typeS, productCode);
                }
            }

            return packageIndex;
        }

        /// <summary>
        /// Returns 0 when a chunk was read and 2 when the chunk is empty. chunkIndex is passed by
        /// ref straight to ChunkedFile.GetChunk.
        /// </summary>
        public static int GetChunk(string packageIndex, ref int chunkIndex, out string chunk)
        {
            chunk = string.Empty;
            int ret = 0;

            ChunkedFile cf = null;

            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();

                // An unknown index throws KeyNotFoundException here; the catch logs it and chunk
                // stays empty, so the result is also 2.
                cf = _chunkedFiles[packageIndex];

                chunk = cf.GetChunk(ref chunkIndex);
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("Invalid ChunkIndex {0} : {1}", chunkIndex, ex.Message);
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
            }

            if (chunk.Length == 0)
            {
                ret = 2; //end of file
            }

            return ret;
        }

        /// <summary>
        /// Returns -1 when the index is not in the dictionary.
        /// </summary>
        public static int GetChunksCount(string PackageIndex)
        {
            int count = -1;
            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();

                count = _chunkedFiles[PackageIndex].NumberOfChunks;
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("Invalid PackageIndex {0} {1}", PackageIndex, e.Message);
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
            }
            return count;
        }

        public static string GetMD5Hash(string PackageIndex)
        {
            string md5 = string.Empty;
            try
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).EnterReadLock();

                // Hashes the file on disk at call time while the read lock is held, so a refresh
                // waits until hashing ends. Returns "" on any failure.
                md5 = ZENVIVIO.Foundation.Helpers.Cryptography.MD5Helper.CalculateHashForFile(_chunkedFiles[PackageIndex].GetFullPath);
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("Failed to calculate hash for PackageIndex {0} {1}", PackageIndex, e.Message);
            }
            finally
            {
                ((ReaderWriterLockSlim)_agentSoftwareCLock).ExitReadLock();
            }
            return md5;
        }
    }
}
