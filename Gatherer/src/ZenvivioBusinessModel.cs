/*
 * Collects support data for ZENVIVIO Business. It finds the install and volatile-data folders from
 * the product's registry key and fills the inherited lists with the registry key, the installer
 * log and the data folders. On GatherLogs it first runs InfoServer.exe and copies its output into
 * the destination folder, then calls the base gathering. The branding prefix in
 * _landetroBrandingString is shared state: GetInstallPath clears it when the branded key yields no
 * install path. Every key and path built after that, including BaseRegistryKey, uses the unbranded
 * form, so GetInstallPath must run before any paths are built.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Globalization;

namespace Gatherer
{
    public class ZenvivioBusinessModel : ProductModel, IGathererModel
    {
        protected override int _productID
        {
            get
            {
                // Matches GathererProductChoiceEnum.ZENVIVIO_Business.
                return 2;
            }
        }

        public override string ProductDisplayName
        {
            get { return "ZENVIVIO Business"; }
        }

        private string _baseRegistryKey = @"SOFTWARE\{0}ZENVIVIO Business";

        public string BaseRegistryKey
        {
            // The branding prefix is put in front of the product name, e.g. a prefix "X " gives
            // @"SOFTWARE\X ZENVIVIO Business"; an empty prefix gives the plain key.
            get { return string.Format(_baseRegistryKey, _landetroBrandingString); }
        }

        /// <summary>
        /// Constructor for the product class
        /// </summary>
        /// <param name="controller">Controller that receives the status updates</param>
        public ZenvivioBusinessModel(IGathererController controller) : base(controller, false)
        {
            // Don't break under any circumstances
            try
            {
                // This runs first because GetInstallPath may clear the branding prefix, and the
                // destination folder below must be built with the prefix that remains.
                _installPath = GetInstallPath();
                // Example: a volatile repo of C:\ProgramData and an empty prefix give
                // C:\ProgramData\ZENVIVIO Business\Support.
                _destinationDirectory = Path.Combine(GetVolatileDataRepo(), _landetroBrandingString + @"ZENVIVIO Business\Support");

                // Ensure the destination directory exists and that it is empty
                HandleDestinationDirectory();
            }
            catch (Exception ex)
            {
                // Setup failures are logged rather than thrown so the model can still be
                // constructed, and the second block runs regardless.
                LogEvent("Could not locate install path. Ex: {0}", ex);
            }

            try
            {
                //Required registry values
                _productRegistryValues.Add(BaseRegistryKey);

                // With no install path only the registry key is gathered; the installer log and
                // data folders are skipped.
                if(!String.IsNullOrEmpty(_installPath))
                {
                //Required files
                    _productFiles.Add(Path.Combine(Path.GetTempPath(), "ZENVIVIOBusinessInstaller.log"));

                    string volatileDataRepo = GetVolatileDataRepo();

                    // Unbranded installs keep Packages under the install folder; branded ones keep
                    // it under the volatile repo. For example, prefix "X " gives {repo}\X ZENVIVIO
                    // Business\Packages.
                    if (String.IsNullOrEmpty(_landetroBrandingString))
                    {
                        _productFolders.Add(Path.Combine(_installPath, @"Packages"));
                    }
                    else
                    {
                        _productFolders.Add(Path.Combine(volatileDataRepo, _landetroBrandingString + @"ZENVIVIO Business\Packages"));
                    }

                    //Required folders
                    _productFolders.Add(Path.Combine(volatileDataRepo, _landetroBrandingString + @"ZENVIVIO Business\CARTSDK")); // VBB
                    _productFolders.Add(Path.Combine(volatileDataRepo, _landetroBrandingString + @"ZENVIVIO Business\Polipo\Logs")); // VBB
                }
            }
            catch (Exception ex)
            {
                LogEvent("Failed to initialize. Ex: {0}", ex);
            }
        }

        /// <summary>
        /// Reads the culture code from the console config xml, falling back to the current culture if it cannot be read
        /// </summary>
        /// <returns>string of the 5 letter language code like en-US</returns>
        public string GetCultureInfoFromConfigXML()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                String path = String.Empty;

                // Branded installs read the config from the volatile repo; unbranded ones read it
                // from the current user's roaming application data folder.
                if (!String.IsNullOrEmpty(_landetroBrandingString))
                {
                    // GetVolatileDataRepo returns the path with no trailing separator, so the
                    // parts are joined with Path.Combine.
                    path = Path.Combine(GetVolatileDataRepo(), _landetroBrandingString + @"ZENVIVIO Business\ConfigFiles");
                }
                else
                {
                    path = String.Format(@"{0}\ZENVIVIO Business\ConfigFiles", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                }
                doc.Load(Path.Combine(path, "ConsoleConfig.xml"));

                XmlNodeList nodeList;
                nodeList = doc.GetElementsByTagName("ConsoleConfig");
                // Only the first ConsoleConfig element is read. If none exists, or it lacks
                // CultureCode, a null access throws and the catch below takes over.
                string cultureCode = nodeList[0].Attributes["CultureCode"].Value;

                return cultureCode;
            }
            catch
            {
                // Any load or parse failure, such as a missing ConsoleConfig.xml, returns the
                // current culture name, e.g. en-US.
                return CultureInfo.CurrentCulture.Name;
            }
        }

        /// <summary>
        /// The info server data is collected before the common logs
        /// </summary>
        public override void GatherLogs()
        {
            // InfoServer runs before base.GatherLogs so its output is already in the destination
            // folder; the "finished" status key is sent only after both.
            InvokeInfoServer();
            base.GatherLogs();
            _controller.SetStatusText("finished");
        }

        public string GetInstallPath()
        {
            string installPath = string.Empty;

            try
            {
                // OpenSubKey returns null for an absent key, and that case is handled below rather
                // than thrown.
                using (RegistryKey subkey = Registry.LocalMachine.OpenSubKey(BaseRegistryKey))
                {
                    if (subkey != null)
                    {
                        // InstallDir is preferred, and InstallPath is read only when InstallDir is
                        // absent. A value that is not a string throws InvalidCastException and
                        // ends in the catch below.
                        installPath = (string)subkey.GetValue("InstallDir");
                        if (installPath == null)
                        {
                            installPath = (string)subkey.GetValue("InstallPath");
                        }
                    }
                    // When the branded key is missing or yields no path, the prefix is cleared for
                    // the rest of the object's life and the key is reopened through
                    // BaseRegistryKey. For example, prefix "X " moves the lookup from SOFTWARE\X
                    // ZENVIVIO Business to SOFTWARE\ZENVIVIO Business.
                    if (subkey == null || string.IsNullOrEmpty(installPath))
                    {
                        this._landetroBrandingString = string.Empty;
                        using (RegistryKey betasubkey = Registry.LocalMachine.OpenSubKey(BaseRegistryKey))
                        {
                            if (betasubkey != null)
                            {
                                installPath = (string)betasubkey.GetValue("InstallDir");
                                if (installPath == null)
                                {
                                    installPath = (string)betasubkey.GetValue("InstallPath");
                                }
                            }
                            else
                            {
                                Exception ex = new Exception();
                                LogEvent("ENTERPRISE REGISTRY HIVE IS MISSING!!!", ex);
                            }
                        }
                    }
                    else
                    {
                        Exception ex = new Exception();
                        LogEvent("ENTERPRISE REGISTRY HIVE IS MISSING!!!", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any registry exception the application's base directory is used as the
                // install path.
                LogEvent("INSTALL PATH MISSING FROM REGISTRY!!!!!!!! Using AppDomain.CurrentDomain.BaseDirectory", ex);
                installPath = AppDomain.CurrentDomain.BaseDirectory;
            }

            // This is null or empty when neither key holds InstallDir or InstallPath, which is why
            // callers test it with IsNullOrEmpty.
            return installPath;
        }

        public string GetVolatileDataRepo()
        {
            string volatileDataRepo = string.Empty;
            try
            {
                // BaseRegistryKey reflects any prefix clearing already done by GetInstallPath.
                string subkey = this.BaseRegistryKey;
                using (RegistryKey openSubKey = Registry.LocalMachine.OpenSubKey(subkey))
                {
                    if (openSubKey != null)
                    {
                        // A site whose key holds no such value keeps its data in the machine-wide
                        // folder, as the service does (Utility.GetVolatileDataRepository).
                        volatileDataRepo = (string)openSubKey.GetValue("VolatileDataRepository", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                    }
                    else
                    {
                        // Without the product key, data is taken to live in the machine-wide
                        // CommonApplicationData folder, e.g. C:\ProgramData.
                        return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    }
                }
            }
            catch (Exception ex)
            {
                LogEvent("Exception thrown when gathering volatile data repo", ex);
                // A non-string registry value or an access error also falls back to the
                // machine-wide folder.
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            return volatileDataRepo;
        }


        public void InvokeInfoServer()
        {
            try
            {
                _controller.SetStatusText("gatherVBdata");
                // The install path is looked up again here, and if InfoServer.exe is absent the
                // whole step is skipped without a log entry.
                string infoServerPath = Path.Combine(GetInstallPath(), "InfoServer.exe");
                if (File.Exists(infoServerPath))
                {
                    string volatileDataRepo = GetVolatileDataRepo();
                    string tempFolder = Path.Combine(volatileDataRepo, _landetroBrandingString + @"ZENVIVIO Business\Support\Temp");
                    // Deleting old output first keeps a previous run's files from being copied
                    // along with this run's.
                    if (Directory.Exists(tempFolder))
                    {
                        Directory.Delete(tempFolder, true);
                    }

                    // InfoServer.exe is started with -Gatherer and waited on, so Temp is complete
                    // before it is copied into the destination folder and removed.
                    Process p = new Process();
                    p.StartInfo.FileName = infoServerPath;
                    p.StartInfo.Arguments = "-Gatherer";
                    p.Start();
                    ///wait until its done
                    p.WaitForExit();

                    //Copy the logs to the right directory
                    CopyAll(new DirectoryInfo(tempFolder), new DirectoryInfo(_destinationDirectory));
                    Directory.Delete(tempFolder, true);
                }                
            }
            catch (Exception ex)
            {
                // Any failure, including a Temp folder InfoServer never created, is logged here,
                // and GatherLogs still goes on to the base gathering.
                LogEvent("Could not invoke infoserver", ex);
            }
        }

        /// <summary>
        /// Supplies the model's culture code from ConsoleConfig.xml, or the current culture name
        /// when the file can't be read.
        /// </summary>
        public string GetCultureCode()
        {
            try
            {
                return GetCultureInfoFromConfigXML();
            }
            catch
            {
                return null;
            }
        }
    }
}
