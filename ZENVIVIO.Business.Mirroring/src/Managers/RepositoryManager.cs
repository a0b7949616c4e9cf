/*
 * Maintains local mirrors of definition files in a content-addressed layout, where each file sits
 * under four nested directories named after the first four characters of its MD5, or of its patch
 * MD5 for patches. Dat files are parsed into DefinitionFile lists, which are compared by name and
 * MD5 to find new or updated entries, and those entries are then moved into the bucketed
 * repositories. Cleanup reads the versioned directories under the bd path and keeps the two newest
 * versions per major. It then deletes every repository file not listed in the surviving
 * versions.dat or patches.dat files and prunes emptied bucket directories up to the repository
 * root. Many operations log and swallow errors, while CopyFilesInDir and
 * MoveDefinitionsToRepoDirectory log and rethrow.
 */
namespace ZENVIVIO.Business.Mirroring.Managers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using ZENVIVIO.Business.Mirroring.Interfaces;
    using System.Linq;

    public class RepositoryManager : IRepositoryManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Snapshot of the bd directory built by GetBdRepoStructure and consumed by CleanRepository
        /// and CleanPatchesRepo. Versions are kept in a SortedDictionary, so the first key is
        /// always the oldest version.
        /// </summary>
        private class RepoStructure
        {
            public class RepoVersions
            {
                // version <-> id.dat path
                public SortedDictionary<long, string> versions = new SortedDictionary<long, string>();
            }

            // major <-> structure
            public Dictionary<string, RepoVersions> repositories = new Dictionary<string, RepoVersions>();

            // directories which should not exist in bd repo
            public List<string> dirsToRemove = new List<string>();
        }

        /// <summary>
        /// Directory.CreateDirectory does nothing for an existing directory, so this is safe to
        /// call on every start.
        /// </summary>
        public void InitializeDirectories(IConfiguration config)
        {
            CreateDirectory(config.V1PatchesDirectoryPath);
            CreateDirectory(config.V2RepoDirectoryPath);
            CreateDirectory(config.DirectoryPath);
        }

        /// <summary>
        /// Returns an empty string both when the file is missing and when reading fails, so callers
        /// cannot tell those cases apart from an empty file. The method is virtual, so a subclass
        /// can replace the file source.
        /// </summary>
        public virtual string ReadFile(string filePath)
        {
            string content = string.Empty;
            try
            {
                if (File.Exists(filePath))
                {
                    content = File.ReadAllText(filePath);
                }

            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to read file {0}, message: {1}", filePath, ex);
            }
            return content;
        }

        /// <summary>
        /// Each non-empty line must hold exactly four space-separated fields whose first field is a
        /// substring of "+0*", such as "+" or "0*". Other lines are skipped. A fourth field that
        /// fails to parse yields size 0.
        /// </summary>
        public List<DefinitionFile> GetDefsFromDatFile(string datFilePath)
        {
            List<DefinitionFile> definitions = new List<DefinitionFile>();
            string strFileVersionContent = ReadFile(datFilePath);
            FileInfo fileInfo = new FileInfo(datFilePath);
            // The patch flag comes only from the exact file name "patches.dat", so a patch list
            // saved under any other name is read as ordinary definitions.
            bool isPatch = fileInfo.Name == "patches.dat";

            if (!string.IsNullOrEmpty(strFileVersionContent))
            {
                string[] lines = strFileVersionContent.Split('\n');

                foreach (string line in lines)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] definitionAttributes = line.Split(' ');

                        // string.Contains tests whether the field occurs inside "+0*", not the
                        // reverse. A line starting with "-" is dropped.
                        if (definitionAttributes.Length == 4 && "+0*".Contains(definitionAttributes[0]))
                        {
                            int size = 0;
                            int.TryParse(definitionAttributes[3], out size);
                            definitions.Add(new DefinitionFile(isPatch, definitionAttributes[0], definitionAttributes[1], definitionAttributes[2], size));
                        }
                    }
                }
            }

            return definitions;
        }

        /// <summary>
        /// Returns the new-side entries whose name also appears in oldFiles with a different MD5.
        /// Names that exist on only one side are ignored here. A null oldFiles with non-empty
        /// newFiles throws inside the try block, so the method returns an empty list.
        /// </summary>
        public List<DefinitionFile> GetUpdatedDefinitionsFiles(List<DefinitionFile> oldFiles, List<DefinitionFile> newFiles)
        {
            var result = new List<DefinitionFile>();
            try
            {
                if (newFiles != null && newFiles.Count > 0)
                {
                    foreach (var oldFile in oldFiles)
                    {
                        // When several new entries share a name, only the first one is compared.
                        var newFile = newFiles.Where(nf => nf.Name == oldFile.Name).FirstOrDefault();

                        if (newFile != null)
                        {
                            if (newFile.MD5 != oldFile.MD5)
                                result.Add(newFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to get a list of updated definitions files.", ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the entries of newFiles whose name is absent from oldFiles, matched by name
        /// only.
        /// </summary>
        public List<DefinitionFile> GetNewDefinitionsFiles(List<DefinitionFile> oldFiles, List<DefinitionFile> newFiles)
        {
            var result = new List<DefinitionFile>();
            try
            {
                if (oldFiles == null || oldFiles.Count == 0)
                {
                    // With no old list, the caller receives the newFiles reference itself, which
                    // may be null, rather than a copy.
                    result = newFiles;
                }
                else if (newFiles != null && newFiles.Count > 0)
                {
                    result.AddRange(newFiles.Where(nf => !oldFiles.Exists(of => of.Name == nf.Name)).ToList());
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to get a list of new definitions files.", ex);
            }

            return result;
        }

        /// <summary>
        /// Copies only the top-level files of srcDir, overwriting same-named files in destDir.
        /// Subdirectories are not copied. Failures are logged and rethrown.
        /// </summary>
        public void CopyFilesInDir(string srcDir, string destDir)
        {
            try
            {
                Directory.CreateDirectory(destDir);

                DirectoryInfo srcDirInfo = new DirectoryInfo(srcDir);
                FileInfo[] files = srcDirInfo.GetFiles();

                string destFilePath;
                foreach (FileInfo file in files)
                {
                    destFilePath = Path.Combine(destDir, file.Name);
                    File.Copy(file.FullName, destFilePath, true);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot copy files, message: {0}", ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Each file is looked up by its LocalName in sourceDirPath and placed in its MD5 bucket
        /// under LocalNameWithMD5. Sources that do not exist are silently skipped. Because the
        /// exception is rethrown, files handled before a failure stay moved.
        /// </summary>
        public void MoveDefinitionsToRepoDirectory(string destinationRepoPath, string sourceDirPath, List<DefinitionFile> files)
        {
            try
            {
                foreach (var file in files)
                {
                    string sourcePath = Path.Combine(sourceDirPath, file.LocalName);
                    if (File.Exists(sourcePath))
                    {
                        // Patches are bucketed by PatchMD5 and all other definitions by MD5;
                        // DeleteFilesFromDirectory and AreMissingPatchFiles use the same choice,
                        // so the paths line up.
                        var destinationPath = GetFileDestinationPathBasedOnMD5(destinationRepoPath, file.IsPatch ? file.PatchMD5 : file.MD5);
                        Directory.CreateDirectory(destinationPath);
                        var destinationFile = Path.Combine(destinationPath, file.LocalNameWithMD5);
                        if (!File.Exists(destinationFile))
                        {
                            File.Move(sourcePath, destinationFile);
                        }
                        else
                        {
                            // When the destination already exists the file is copied over it
                            // instead of moved, so the source file stays in sourceDirPath.
                            File.Copy(sourcePath, destinationFile, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to move definitions to {0} directory:\r\n{1}", destinationRepoPath, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Deletes the bucketed copy of each file and then prunes its emptied bucket directories.
        /// The failure of one file is logged and does not stop the others.
        /// </summary>
        public void DeleteFilesFromDirectory(string dirRepoPath, List<DefinitionFile> filesToDelete)
        {
            try
            {
                foreach (var file in filesToDelete)
                {
                    string destinationPath = GetFileDestinationPathBasedOnMD5(dirRepoPath, file.IsPatch ? file.PatchMD5 : file.MD5);
                    string fileToRemovePath = Path.Combine(destinationPath, file.LocalNameWithMD5);
                    try
                    {
                        if (File.Exists(fileToRemovePath))
                        {
                            File.Delete(fileToRemovePath);
                            log.InfoFormat("Deleted file {0}", fileToRemovePath);
                            // Only called after a real deletion, so buckets that were already
                            // empty are left alone here.
                            DeleteEndpointDirectory(destinationPath);
                        }
                        else
                            log.InfoFormat("Cannot delete, file {0} not found!", fileToRemovePath);
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Cannot delete file {0}, message: {1}", fileToRemovePath, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Non-critical error message: {0}", ex);
            }
        }

        /// <summary>
        /// Returns true when the file is gone afterwards, whether it was deleted or never existed.
        /// It returns false only if deletion threw. UnpackNewDefVersion depends on this to decide
        /// whether to unpack.
        /// </summary>
        public bool DeleteFile(string filePath)
        {
            bool result = false;
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                result = true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to delete file {0}, message: {1}", filePath, ex);
            }

            return result;
        }

        /// <summary>
        /// Unlike DeleteFilesFromDirectory, this looks for LocalName directly in a flat directory,
        /// with no MD5 bucket and no pruning.
        /// </summary>
        public void DeleteFiles(string directoryName, List<DefinitionFile> filesToDelete)
        {
            foreach (var file in filesToDelete)
            {
                string fileToRemovePath = Path.Combine(directoryName, file.LocalName);
                try
                {
                    if (File.Exists(fileToRemovePath))
                    {
                        File.Delete(fileToRemovePath);
                        log.InfoFormat("Deleted file {0}", fileToRemovePath);
                    }
                    else
                        log.InfoFormat("Cannot delete, file {0} not found!", fileToRemovePath);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Cannot delete file {0}, message: {1}", fileToRemovePath, ex);
                }
            }
        }

        public void CreateDirectory(string dirPath)
        {
            Directory.CreateDirectory(dirPath);
        }

        /// <summary>
        /// A missing directory is not an error. Failures, such as deleting a non-empty directory
        /// without recursive, are logged and swallowed.
        /// </summary>
        public void DeleteDirectory(string dirPath, bool recursive)
        {
            try
            {
                if (Directory.Exists(dirPath))
                {
                    Directory.Delete(dirPath, recursive);
                    log.InfoFormat(@"Deleted directory {0}\", dirPath);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to delete directory {0}, message: {1}", dirPath, ex);
            }
        }

        /// <summary>
        /// if directory is empty delete catalog
        /// go level up and while dir empty remove folder until the repository root is reached (path 88\723\B50)
        /// </summary>
        public void DeleteEndpointDirectory(string dirPath)
        {
            try
            {
                // The loop also ends at the first non-empty directory. A missing start directory
                // makes GetFileSystemEntries throw, which is logged below. The suffix test is a
                // plain string match, so a path with a trailing separator does not match the root
                // names.
                while (!dirPath.EndsWith(@"v2\repository") && !dirPath.EndsWith(@"v1\patches") && Directory.GetFileSystemEntries(dirPath).Length == 0)
                {
                    // The parent is captured before deletion so that the climb can continue from
                    // it.
                    var parent = Directory.GetParent(dirPath).FullName;
                    Directory.Delete(dirPath);
                    log.InfoFormat(@"Deleted empty directory {0}\", dirPath);

                    dirPath = parent;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot delete directory {0}, message: {1}", dirPath, ex);
            }
        }

        /// <summary>
        /// Runs in a fixed order: remove stray bd directories, retire old versions, delete v2 files
        /// not referenced by a surviving versions.dat, then do the same for v1 patches. Because one
        /// catch wraps everything, an exception in any step skips all later steps, including the
        /// patch cleanup.
        /// </summary>
        public void CleanRepository(IConfiguration config)
        {
            try
            {
                var actual = GetBdRepoStructure(config.BdDirectoryPath);

                if (actual.dirsToRemove.Count > 0)
                {

                    log.InfoFormat("Removing directories which shouldn't exist in repository...");

                    // Directories under the bd path that are neither a plain wanted name nor a
                    // versioned one, such as "temp", are deleted recursively.
                    actual.dirsToRemove.ForEach(d => DeleteDirectory(d, true));
                }

                // decide which versions delete
                foreach (var rep in actual.repositories.Values)
                {
                    // Keeps the two highest versions per major. With av32bit_5, av32bit_7 and
                    // av32bit_9, the loop deletes the _5 directory and stops.
                    while (rep.versions.Count > 2)
                    {
                        var oldestVersion = rep.versions.Keys.First();
                        log.InfoFormat("Retiring old version directory <{0}>.", rep.versions[oldestVersion]);
                        DeleteDirectory(rep.versions[oldestVersion], true);
                        rep.versions.Remove(oldestVersion);
                    }
                }

                // get definition file globs

                var v2files = new List<string>();
                foreach (var rep in actual.repositories.Values)
                {
                    foreach (var dir in rep.versions.Values)
                    {
                        // This runs after retirement, so files referenced only by deleted versions
                        // end up unreferenced and are removed below.
                        v2files.AddRange(GetDefsFromDatFile(Path.Combine(dir, "versions.dat")).Select(x => x.LocalNameWithMD5).ToList());
                    }
                }

                // BinarySearch below needs the list sorted with the same default string comparer,
                // which List.Sort uses.
                v2files.Sort();

                // sloppy, but theoretically faster than slowish IO operations
                var allv2files = new DirectoryInfo(config.V2RepoDirectoryPath).GetFiles("*", SearchOption.AllDirectories);

                foreach (var file in allv2files)
                {
                    // A negative result means the on-disk name, which is LocalNameWithMD5, appears
                    // in no surviving versions.dat.
                    if (v2files.BinarySearch(file.Name) < 0)
                    {
                        log.InfoFormat("Deleting unused file <{0}>.", file.FullName);
                        var dir = file.DirectoryName;
                        DeleteFile(file.FullName);
                        DeleteEndpointDirectory(dir);
                    }
                }

                // Receives the already pruned structure, so patches are kept only for the
                // surviving versions.
                CleanPatchesRepo(config, actual);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed during cleaning up of repository, message: {0}", ex);
            }

        }


        /// <summary>
        /// Mirrors the v2 cleanup for the v1 patches repository, keeping only files named in a
        /// surviving version's patches.dat. It has no catch of its own, so errors go to
        /// CleanRepository's handler.
        /// </summary>
        private void CleanPatchesRepo(IConfiguration config, RepoStructure actual)
        {
            // definition file globs
            var v1patches = new List<string>();
            foreach (var rep in actual.repositories.Values)
            {
                foreach (var dir in rep.versions.Values)
                {
                    v1patches.AddRange(GetDefsFromDatFile(Path.Combine(dir, "patches.dat")).Select(x => x.LocalNameWithMD5).ToList());
                }
            }

            v1patches.Sort();

            // sloppy, but theoretically faster than slow IO operations
            var allv1patches = new DirectoryInfo(config.V1PatchesDirectoryPath).GetFiles("*", SearchOption.AllDirectories);

            foreach (var file in allv1patches)
            {
                // A file missing from every patches.dat is deleted, and its bucket directories are
                // pruned up to the v1\patches root.
                if (v1patches.BinarySearch(file.Name) < 0)
                {
                    log.InfoFormat("Deleting unused patch file <{0}>.", file.FullName);
                    var dir = file.DirectoryName;
                    DeleteFile(file.FullName);
                    DeleteEndpointDirectory(dir);
                }
            }
        }

        /// <summary>
        /// Sorts each subdirectory of bdDirPath into one of three groups: an exact wanted name,
        /// which is left untouched; "&lt;wanted&gt;_&lt;digits&gt;", which is recorded as a version
        /// of that major; or anything else, which is queued for removal.
        /// </summary>
        private RepoStructure GetBdRepoStructure(string bdDirPath)
        {
            var repo = new RepoStructure();
            var wantedDirs = new List<string> { "av32bit", "avc3_exc", "avc3_sig",
                     "av32bit-pending", "avc3_exc-pending", "avc3_sig-pending" };
            foreach (var dir in new DirectoryInfo(bdDirPath).GetDirectories())
            {
                if (!wantedDirs.Contains(dir.Name))
                {
                    // \S+ is greedy, so "avc3_exc_12" splits into major "avc3_exc" and version
                    // "12", and "av32bit-pending_3" gives major "av32bit-pending".
                    var fields = Regex.Match(dir.Name, @"^(\S+)_(\d+)$");
                    if (fields.Success && fields.Groups.Count > 2 && wantedDirs.Contains(fields.Groups[1].Captures[0].Value))
                    {
                        var major = fields.Groups[1].Captures[0].Value;
                        long version = 0;
                        long.TryParse(fields.Groups[2].Captures[0].Value, out version);
                        if (!repo.repositories.ContainsKey(major))
                            repo.repositories.Add(major, new RepoStructure.RepoVersions());
                        // A digit string too long for a long fails TryParse and is recorded as
                        // version 0, which sorts as the oldest.
                        repo.repositories[major].versions[version] = dir.FullName;
                    }
                    else
                    {
                        // Names like "av32bit_x" or "other_4" land here, as do directories whose
                        // prefix is not one of the wanted names.
                        repo.dirsToRemove.Add(dir.FullName);
                    }
                }
            }

            return repo;
        }

        /// <summary>
        /// A file counts as missing when its bucketed copy is absent, or, when checkSignatures is
        /// set, when its decompressed content does not hash to f.MD5. A copy that fails to
        /// decompress also counts. The bucket always comes from MD5, never from PatchMD5.
        /// </summary>
        public List<DefinitionFile> GetMissingDefinitionsFiles(string repoDirPath, List<DefinitionFile> filesToCheck, bool checkSignatures)
        {
            var missingFiles = filesToCheck.FindAll(f =>
            {
                var fullPath = Path.Combine(GetFileDestinationPathBasedOnMD5(repoDirPath, f.MD5), f.LocalNameWithMD5);
                return !File.Exists(fullPath) || (checkSignatures && MD5Helper.IsMD5OfUncompressedFileDifferent(fullPath, f.MD5));
            });
            return missingFiles;
        }

        /// <summary>
        /// Reads versions.dat in the working directory and checks that every entry exists in the v2
        /// repository. A missing or empty versions.dat yields no entries and therefore false.
        /// </summary>
        public bool AreMissingDefinitionsFiles(IConfiguration config)
        {
            var definitionsFiles = GetDefsFromDatFile(Path.Combine(config.DirectoryPath, "versions.dat"));
            var result = definitionsFiles.Any(f => !File.Exists(Path.Combine(GetFileDestinationPathBasedOnMD5(config.V2RepoDirectoryPath, f.MD5), f.LocalNameWithMD5)));

            log.Info(result ? "There is some missing definition files." : "All definition files exist on the repository.");

            return result;
        }

        /// <summary>
        /// Returns false without checking anything when patches.dat is absent. Otherwise it looks
        /// up each entry by its PatchMD5 bucket in the v1 repository.
        /// </summary>
        public bool AreMissingPatchFiles(IConfiguration config)
        {
            bool missingPatches = false;
            string patchesFilePath = Path.Combine(config.DirectoryPath, "patches.dat");
            var fileInfo = new FileInfo(patchesFilePath);
            if (fileInfo.Exists)
            {
                var patchesFiles = GetDefsFromDatFile(patchesFilePath);
                missingPatches = patchesFiles.Any(f => !File.Exists(Path.Combine(GetFileDestinationPathBasedOnMD5(config.V1PatchesDirectoryPath, f.PatchMD5), f.LocalNameWithMD5)));

                log.Info(missingPatches ? "There is some missing patch files." : "All patches files exist in v1 the repository.");
            }

            return missingPatches;
        }

        /// <summary>
        /// Turns the first four MD5 characters into nested upper-case directories: "ab12…" under
        /// "R" gives "R\A\B\1\2". An MD5 shorter than four characters throws
        /// IndexOutOfRangeException. The separator is a hard-coded backslash.
        /// </summary>
        private static string GetFileDestinationPathBasedOnMD5(string directoryPath, string md5)
        {
            return string.Format("{0}\\{1}\\{2}\\{3}\\{4}", directoryPath,
                    md5[0].ToString().ToUpper(),
                    md5[1].ToString().ToUpper(),
                    md5[2].ToString().ToUpper(),
                    md5[3].ToString().ToUpper());
        }

        /// <summary>
        /// Creates the parent directory of destinationDirectory combined with each file's Name, not
        /// LocalName. The HashSet makes each distinct directory get created once.
        /// </summary>
        public void CreateMissingDirectories(string destinationDirectory, List<DefinitionFile> files)
        {
            var dirsToCreate = new HashSet<string>();

            files.ForEach(f =>
            {
                dirsToCreate.Add(Directory.GetParent(Path.Combine(destinationDirectory, f.Name)).FullName);
            });

            foreach (var dir in dirsToCreate)
            {
                Directory.CreateDirectory(dir);
            }
        }
    }
}
