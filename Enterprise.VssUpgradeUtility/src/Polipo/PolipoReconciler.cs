/*
 * Restores and adjusts the proxy's template configuration during an upgrade, and removes leftover
 * proxy folders. MoveBackupPolipoConfigToVolatileFolder copies a backed-up template from a
 * temporary folder into the volatile data folder. AdjustPolipoConfigToEnableWebHosting then edits
 * that same file in place, so the move must run first for a restored template to be patched. Clean
 * deletes the proxy folder from two fixed locations under the common application data folder, and
 * then removes each parent folder if it is left empty. File and folder errors in the move and the
 * delete steps are logged and not rethrown.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Enterprise.Logging;

namespace Enterprise.VssUpgradeUtility.Polipo
{
    public class PolipoReconciler
    {
        public const String POLIPO_TEMPLATE_CONFIG_FILE_NAME = "configtemplate.ini";
        public const String POLIPO_CONFIG_DIR_PATH = @"Polipo\Config";
        public const string POLIPO_DIR_PATH = "Polipo";

        /// <summary>
        /// Does nothing beyond a trace message when there is no backup in the temp folder.
        /// </summary>
        public static void MoveBackupPolipoConfigToVolatileFolder(String tempDirectoryPath, String volatileDataDirPath)
        {
            string polipoTemplateConfigFilePath = Path.Combine(tempDirectoryPath, POLIPO_TEMPLATE_CONFIG_FILE_NAME);
            if (File.Exists(polipoTemplateConfigFilePath))
            {
                try
                {
                    string polipoFolderPath = Path.Combine(volatileDataDirPath, POLIPO_CONFIG_DIR_PATH);
                    // CreateDirectory also creates any missing parent folders and does nothing if
                    // the folder already exists.
                    Directory.CreateDirectory(polipoFolderPath);

                    String newPolipoTemplateConfigFilePath = Path.Combine(polipoFolderPath, POLIPO_TEMPLATE_CONFIG_FILE_NAME);
                    // The file is copied with overwrite enabled and then deleted, rather than
                    // moved. If the copy fails, the delete is skipped and the backup stays in the
                    // temp folder.
                    File.Copy(polipoTemplateConfigFilePath, newPolipoTemplateConfigFilePath, true);
                    Logger.Instance.Verbose("Polipo config template moved from <{0}>  to <{1}>", polipoTemplateConfigFilePath, newPolipoTemplateConfigFilePath);

                    Logger.Instance.Verbose("Removing backup of polipo config template <{0}>.", polipoTemplateConfigFilePath);
                    File.Delete(polipoTemplateConfigFilePath);
                }
                catch (Exception exc)
                {
                    Logger.Instance.Error(exc, "Failed to move polipo config from temp directory");
                }
            }
            else
            {
                Logger.Instance.Trace("Installer does not backup polipo config template <{0}>.", polipoTemplateConfigFilePath);
            }
        }

        public static void AdjustPolipoConfigToEnableWebHosting(String volatileDataDirPath)
        {
            // Builds the same path that the move step writes to.
            string polipoTemplateConfigFilePath = Path.Combine(Path.Combine(volatileDataDirPath, POLIPO_CONFIG_DIR_PATH), POLIPO_TEMPLATE_CONFIG_FILE_NAME);
            if (File.Exists(polipoTemplateConfigFilePath))
            {
                String newPolipoCfgContent;
                String oldPolipoCfgContent = File.ReadAllText(polipoTemplateConfigFilePath);
                // The file is rewritten only when the helper reports a change, so running this
                // again on an already patched file leaves it untouched.
                if (ReplaceOrAddWebHostingPolipoSettings(oldPolipoCfgContent, out newPolipoCfgContent))
                {
                    File.WriteAllText(polipoTemplateConfigFilePath, newPolipoCfgContent);
                }
            }
            else
            {
                Logger.Instance.Trace("Polipo template configuration file <{0}> doesn't exist - will be created on start.", POLIPO_TEMPLATE_CONFIG_FILE_NAME);
            }
        }

        /// <summary>
        /// Returns true only when the content changed. Example: a line `localDocumentRoot = ""` is
        /// replaced by newSetting, the text gets longer, and the method returns true. A line
        /// `localDocumentRoot = "/x/"` passes the existence check but not the replace pattern, so
        /// the text is unchanged and it returns false. If the key is absent, the setting is
        /// appended on its own line, and the result is always true.
        /// </summary>
        private static Boolean ReplaceOrAddWebHostingPolipoSettings(String oldCfgContent, out String newCfgContent)
        {
            // The path holds a literal placeholder token, which is written into the file as is.
            String newSetting = "localDocumentRoot = \"/_ZENVIVIO_PROGRAM_DATA_DIRECTORY_/Polipo/Web/\"";
            if (Regex.IsMatch(oldCfgContent, @"^\s*localDocumentRoot\s*=", RegexOptions.Multiline)) //does the parameter exist?
            {
                Logger.Instance.Trace("Checking/modifying parameter to enable Polipo Web Hosting.");
                newCfgContent = Regex.Replace(oldCfgContent, @"^\s*localDocumentRoot\s*=\s*""""", newSetting, RegexOptions.Multiline);
            }
            else
            {
                Logger.Instance.Trace("Adding parameter to enable Polipo Web Hosting.");
                newCfgContent = oldCfgContent + "\n" + newSetting + "\n";
            }
            return (oldCfgContent.Length != newCfgContent.Length); // was the update needed?
        }

        public static void Clean(String volatileDataDirPath)
        {
            // The legacy locations are cleaned only when the current volatile data folder lies
            // outside the common application data folder. Otherwise the method does nothing.
            if (volatileDataDirPath.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) == false)
            {
                var vbVolatileDataDirPath1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LANDETRO Software\\ZENVIVIO Business");
                var vbVolatileDataDirPath2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZENVIVIO Business");

                DeletePolipoDirectory(vbVolatileDataDirPath1);
                DeletePolipoDirectory(vbVolatileDataDirPath2);
            }
        }

        /// <summary>
        /// Recursively deletes the proxy subfolder under dirPath. For example, if dirPath held only
        /// that subfolder, the check afterwards counts 0 files and 0 folders, and dirPath itself is
        /// deleted too.
        /// </summary>
        private static void DeletePolipoDirectory(string dirPath)
        {
            string polipoDirPath = Path.Combine(dirPath, POLIPO_DIR_PATH);
            if (Directory.Exists(polipoDirPath))
            {
                Logger.Instance.Verbose("Removing old polipo folder {0}", polipoDirPath);
                try
                {
                    DirectoryInfo polipoDirInfo = new DirectoryInfo(polipoDirPath);
                    polipoDirInfo.Delete(true);

                    DirectoryInfo vbVolatileDataDirInfo = new DirectoryInfo(dirPath);
                    FileInfo[] containedFiles = vbVolatileDataDirInfo.GetFiles();
                    DirectoryInfo[] containedDirs = vbVolatileDataDirInfo.GetDirectories();
                    Logger.Instance.Verbose("Checking if {0} is empty. Directories: {1} files: {2}", dirPath, containedDirs.Length, containedFiles.Length);
                    if (containedFiles.Length == 0 && containedDirs.Length == 0)
                    {
                        Logger.Instance.Verbose("Removing empty ZENVIVIO Business folder: {0}", dirPath);
                        vbVolatileDataDirInfo.Delete(true);
                    }
                }
                catch (Exception exc)
                {
                    Logger.Instance.Error(exc, "Failed to remove old polipo folder: {0}", polipoDirPath);
                }
            }
        }
    }
}
