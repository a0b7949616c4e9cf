using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using Microsoft.Win32;

namespace Gatherer
{
    /// <summary>
    /// The gathering shared by every product: the product's registry keys, files and folders are
    /// collected into the destination directory, zipped beside it and, unless the customer asked
    /// for local only, uploaded to support. Succeeded tells the controller how it went.
    /// </summary>
    public abstract class ProductModel
    {
        /// <summary>
        /// Support's upload server; the zip is sent under its own file name.
        /// </summary>
        protected const string UploadUrl = "ftp://ftp.support.example/";

        protected IGathererController _controller;
        protected string _landetroBrandingString = @"LANDETRO Software\";
        protected string _installPath = string.Empty;
        protected string _destinationDirectory = string.Empty;
        protected List<string> _productRegistryValues = new List<string>();
        protected List<string> _productFiles = new List<string>();
        protected List<string> _productFolders = new List<string>();

        private readonly bool _gatherInstallDirectory;
        private bool _localMode;
        private bool _succeeded;
        private string _zipFilePath = string.Empty;

        protected ProductModel(IGathererController controller, bool gatherInstallDirectory)
        {
            _controller = controller;
            _gatherInstallDirectory = gatherInstallDirectory;
        }

        protected abstract int _productID { get; }

        public abstract string ProductDisplayName { get; }

        public CustomerInfo Info { get; set; }

        public bool Succeeded
        {
            get { return _succeeded; }
        }

        /// <summary>
        /// The folder the gathered files and their zip are left in.
        /// </summary>
        public string LogPathLocation
        {
            get { return _destinationDirectory; }
        }

        public bool IsInstalled()
        {
            return !string.IsNullOrEmpty(_installPath);
        }

        public void SetLocalMode()
        {
            _localMode = true;
        }

        public override string ToString()
        {
            return ProductDisplayName;
        }

        public virtual void GatherLogs()
        {
            // Reset first, so a run that throws does not report the previous run's success.
            _succeeded = false;
            try
            {
                Directory.CreateDirectory(_destinationDirectory);

                if (Info != null)
                {
                    File.WriteAllText(Path.Combine(_destinationDirectory, "CustomerInfo.txt"), Info.ToString());
                }

                _controller.SetStatusText("gatherRegistry");
                GatherRegistry();
                _controller.UpdateProgressBar();

                _controller.SetStatusText("gatherFiles");
                // Missing files are skipped without a note. A file that fails to copy is logged,
                // and the gather goes on.
                foreach (string file in _productFiles)
                {
                    try
                    {
                        if (File.Exists(file))
                            File.Copy(file, Path.Combine(_destinationDirectory, Path.GetFileName(file)), true);
                    }
                    catch (Exception ex)
                    {
                        LogEvent("Could not copy file {0}. Ex: {1}", file, ex);
                    }
                }
                _controller.UpdateProgressBar();

                _controller.SetStatusText("gatherFolders");
                foreach (string folder in _productFolders)
                {
                    CopyFolder(folder);
                }
                _controller.UpdateProgressBar();

                // Runs only when the subclass asked for it in the constructor and an install path
                // is known.
                if (_gatherInstallDirectory && !string.IsNullOrEmpty(_installPath))
                {
                    _controller.SetStatusText("gatherInstallDirectory");
                    CopyFolder(_installPath);
                    _controller.UpdateProgressBar();
                }

                _controller.SetStatusText("compressingFiles");
                string caseName = (Info == null || string.IsNullOrEmpty(Info.CaseNumber)) ? "Support" : Info.CaseNumber;
                // The "s" format gives yyyy-MM-ddTHH:mm:ss. Its colons become hyphens because
                // Windows file names cannot hold them, e.g. Support_yyyy-MM-ddTHH-mm-ss.zip.
                string zipFileName = string.Format("{0}_{1}.zip", caseName, DateTime.Now.ToString("s").Replace(":", "-"));
                // Built in the temp folder, then moved in beside the gathered files.
                string tempZipPath = Path.Combine(Path.GetTempPath(), zipFileName);
                // CreateFromDirectory throws if the target file already exists.
                if (File.Exists(tempZipPath))
                    File.Delete(tempZipPath);
                // Everything in the destination directory is zipped, including a zip left there by
                // an earlier run unless HandleDestinationDirectory cleared it.
                ZipFile.CreateFromDirectory(_destinationDirectory, tempZipPath);
                _zipFilePath = Path.Combine(_destinationDirectory, zipFileName);
                // File.Move throws if a zip of this name is already in the destination, and the
                // whole gather then counts as failed.
                File.Move(tempZipPath, _zipFilePath);
                _controller.UpdateProgressBar();

                if (!_localMode)
                {
                    _controller.SetStatusText("uploadFiles");
                    using (WebClient webClient = new WebClient())
                    {
                        // In local mode this upload is skipped and the zip stays in
                        // LogPathLocation.
                        webClient.UploadFile(UploadUrl + zipFileName, _zipFilePath);
                    }
                    _controller.UpdateProgressBar();
                }

                // Reached only if every step above completed. Copy failures of single files,
                // folders or keys are logged, not counted.
                _succeeded = true;
            }
            catch (Exception ex)
            {
                // Any other exception ends the gather here, leaving Succeeded false.
                LogEvent("Gathering failed. Ex: {0}", ex);
            }
        }

        /// <summary>
        /// Each key under HKEY_LOCAL_MACHINE is written with its values and subkeys to Registry.txt.
        /// </summary>
        private void GatherRegistry()
        {
            StringBuilder text = new StringBuilder();
            // Names are relative to HKEY_LOCAL_MACHINE. A missing key is written as missing rather
            // than skipped, so its absence shows in the output.
            foreach (string keyName in _productRegistryValues)
            {
                try
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
                    {
                        if (key == null)
                            text.AppendLine(@"HKEY_LOCAL_MACHINE\" + keyName + " is missing");
                        else
                            WriteKey(key, text);
                    }
                }
                catch (Exception ex)
                {
                    LogEvent("Could not read registry key {0}. Ex: {1}", keyName, ex);
                }
            }
            // Written even when the list is empty or every key failed.
            File.WriteAllText(Path.Combine(_destinationDirectory, "Registry.txt"), text.ToString());
        }

        private static void WriteKey(RegistryKey key, StringBuilder text)
        {
            text.AppendLine("[" + key.Name + "]");
            foreach (string valueName in key.GetValueNames())
            {
                // GetValue output is written through ToString, so multi-string and binary values
                // appear as their .NET type name.
                text.AppendLine(string.Format("\"{0}\"={1}", valueName, key.GetValue(valueName)));
            }
            text.AppendLine();

            // Walks the whole subtree. An exception here stops this key only; the caller logs it,
            // keeps what was already appended and moves to the next key.
            foreach (string subKeyName in key.GetSubKeyNames())
            {
                using (RegistryKey subKey = key.OpenSubKey(subKeyName))
                {
                    if (subKey != null)
                        WriteKey(subKey, text);
                }
            }
        }

        private void CopyFolder(string folder)
        {
            try
            {
                DirectoryInfo source = new DirectoryInfo(folder);
                // The target is named by the folder's last part, so two folders with the same name
                // merge into one.
                if (source.Exists)
                    CopyAll(source, new DirectoryInfo(Path.Combine(_destinationDirectory, source.Name)));
            }
            catch (Exception ex)
            {
                LogEvent("Could not copy folder {0}. Ex: {1}", folder, ex);
            }
        }

        /// <summary>
        /// Copies the folder's files and subfolders into target, replacing files already there.
        /// </summary>
        protected static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            Directory.CreateDirectory(target.FullName);

            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(target.FullName, file.Name), true);
            }

            foreach (DirectoryInfo subDirectory in source.GetDirectories())
            {
                CopyAll(subDirectory, target.CreateSubdirectory(subDirectory.Name));
            }
        }

        /// <summary>
        /// Makes sure the destination directory exists and holds nothing from an earlier run.
        /// </summary>
        protected void HandleDestinationDirectory()
        {
            // Deletes recursively. A locked file makes this throw, and there is no catch here.
            if (Directory.Exists(_destinationDirectory))
            {
                Directory.Delete(_destinationDirectory, true);
            }
            Directory.CreateDirectory(_destinationDirectory);
        }

        protected void LogEvent(string msg, params object[] args)
        {
            Program.LogEvent(msg, args);
        }
    }
}
