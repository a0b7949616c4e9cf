using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Configuration
{
    #region ConsoleConfig

    /// <summary>
    /// This is the Data Transfer Object (DTO) used to populate the console config xml.
    /// </summary>
    [Serializable()]
    public class ConsoleConfig
    {
        #region Private member variables
        /// <summary>
        /// stores the console log settings
        /// </summary>
        private LoggerConfig _loggerConfig = new LoggerConfig();
        /// <summary>
        /// stores the interval in seconds between refreshes of the data
        /// </summary>
        private int _displayUpdateIntervalSeconds;
        /// <summary>
        /// store the culture code which is used to set the enterprise culture
        /// </summary>
        private string _cultureCode;
        /// <summary>
        /// stores the reboot message
        /// </summary>
        private string _rebootMessage = String.Empty;
        /// <summary>
        /// stores when the reboot should kick in
        /// </summary>
        private int _rebootInSeconds = 60; // default to 60 seconds
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ConsoleConfig()
        {
            // These defaults apply only when a value is not present in the XML, since the
            // serializer calls this constructor before reading elements.
            AddAndInstallAgentsOptions = 1; //1 for manual install, 2 for auto install
            UseAdToFindMachines = true;
            CurrentSiteTabIndex = 0;
            // Tab index 1 starts the Windows policy group view on the anti-virus tab rather than
            // the first tab.
            CurrentWindowsPolicyGroupTabIndex = 1; // Set the windows policy Group Tab to Anti-virus
            CurrentMacPolicyGroupTabIndex = 0;
            CurrentAndroidPolicyGroupTabIndex = 0;
            CurrentHyperVPolicyGroupTabIndex = 0;
            CurrentWindowsPolicyTabIndex = 1; // Set the windows policy Group Tab to Anti-virus
            CurrentMacPolicyTabIndex = 0;
            CurrentAndroidPolicyTabIndex = 0;
            CurrentHyperVPolicyTabIndex = 0;
            ShowGettingStarted = true;
            ShowAddAgentsPrompt = true;
            ShowUnprotectedComputersPrompt = true;
            CARTInstallPrompt = true;
            CARTAutoDeployPrompt = true;
            try
            {
                // Goes through the CultureCode setter, so a two-letter code from the registry is
                // widened, for example "de" becomes "DE-DE".
                CultureCode = Utility.GetCultureCodeFromRegistry();
            }
            catch
            {
                // Any failure reading the registry falls back to "EN", which the setter stores as
                // "EN-US".
                CultureCode = "EN";
            }
            // Both lists are created here so they are never null after construction, even when the
            // XML has no matching elements.
            SiteConnections = new List<VssConnectionData>();
            InstallPackageSavePaths = new List<VSSInstallPackageSavePath>();
        }
        #endregion

        #region Public properties which map directly to XML elements
        /// <summary>
        /// Site connections data 
        /// </summary>
        [XmlElement("SiteConnections", Type = typeof(VssConnectionData))]
        public List<VssConnectionData> SiteConnections { get; set; }

        /// <summary>
        /// Logger configuration 
        /// </summary>
        [XmlElement("LoggerConfig", Type = typeof(LoggerConfig))]
        public LoggerConfig LoggerConfig
        {
            get
            {
                return _loggerConfig;
            }
            set
            {
                _loggerConfig = value;
            }
        }

        /// <summary>
        /// time interval in seconds between refreshes of the data
        /// </summary>
        [XmlElement("DisplayUpdateIntervalSeconds", DataType = "int")]
        public int DisplayUpdateIntervalSeconds
        {
            get
            {
                return _displayUpdateIntervalSeconds;
            }
            set
            {
                _displayUpdateIntervalSeconds = value;
            }
        }

        /// <summary>
        /// stores the reboot message
        /// </summary>
        [XmlElement("RebootMessage", DataType = "string")]
        public string RebootMessage
        {
            get
            {
                return _rebootMessage;
            }
            set
            {
                _rebootMessage = value;
            }
        }

        /// <summary>
        /// stores when the reboot should kick in
        /// </summary>
        [XmlElement("RebootInSeconds", DataType = "int")]
        public int RebootInSeconds
        {
            get
            {
                return _rebootInSeconds;
            }
            set
            {
                // Zero or negative values, including ones read from the XML, are ignored and the
                // previous value, 60 by default, is kept.
                if (value > 0)  // ignore to use default if not valid 
                {
                    _rebootInSeconds = value;
                }
            }
        }
        /// <summary>
        /// stores the setting for using AD to find machines in a org
        /// </summary>
        [XmlElement("UseAdToFindMachines", DataType = "boolean")]
        public bool UseAdToFindMachines { get; set; }

        /// <summary>
        /// stores the path from where site data is imported
        /// </summary>
        [XmlElement("SiteImportPath", DataType = "string")]
        public string SiteImportPath { get; set; }

        /// <summary>
        /// stores the path to where site data is exported
        /// </summary>
        [XmlElement("SiteExportPath", DataType = "string")]
        public string SiteExportPath { get; set; }

        /// <summary>
        /// stores the path from where report db data is imported
        /// </summary>
        [XmlElement("ReportDbImportPath", DataType = "string")]
        public string ReportDbImportPath { get; set; }

        /// <summary>
        /// stores the path to where report db data is exported
        /// </summary>
        [XmlElement("ReportDbExportPath", DataType = "string")]
        public string ReportDbExportPath { get; set; }

        /// <summary>
        /// stores the path from where policy data is imported
        /// </summary>
        [XmlElement("PolicyImportPath", DataType = "string")]
        public string PolicyImportPath { get; set; }

        /// <summary>
        /// stores the path to where policy data is exported
        /// </summary>
        [XmlElement("PolicyExportPath", DataType = "string")]
        public string PolicyExportPath { get; set; }

        /// <summary>
        /// Where to export firewall templates
        /// </summary>
        [XmlElement("FirewallTemplateExportPath", DataType = "string")]
        public string FirewallTemplateExportPath { get; set; }

        /// <summary>
        /// Site tab index
        /// </summary>
        [XmlElement("CurrentSiteTabIndex", DataType = "int")]
        public int CurrentSiteTabIndex { get; set; }

        /// <summary>
        /// Windows policy group tab index
        /// </summary>
        [XmlElement("CurrentWindowsPolicyGroupTabIndex", DataType = "int")]
        public int CurrentWindowsPolicyGroupTabIndex { get; set; }

        /// <summary>
        /// MAC policy group tab index
        /// </summary>
        [XmlElement("CurrentMacPolicyGroupTabIndex", DataType = "int")]
        public int CurrentMacPolicyGroupTabIndex { get; set; }

        /// <summary>
        /// Android policy group tab index
        /// </summary>
        [XmlElement("CurrentAndroidPolicyGroupTabIndex", DataType = "int")]
        public int CurrentAndroidPolicyGroupTabIndex { get; set; }

        /// <summary>
        /// Hyper-V policy group tab index
        /// </summary>
        [XmlElement("CurrentHyperVPolicyGroupTabIndex", DataType = "int")]
        public int CurrentHyperVPolicyGroupTabIndex { get; set; }

        /// <summary>
        /// Windows policy tab index
        /// </summary>
        [XmlElement("CurrentWindowsPolicyTabIndex", DataType = "int")]
        public int CurrentWindowsPolicyTabIndex { get; set; }

        /// <summary>
        /// MAC policy tab index
        /// </summary>
        [XmlElement("CurrentMacPolicyTabIndex", DataType = "int")]
        public int CurrentMacPolicyTabIndex { get; set; }

        /// <summary>
        /// Android policy tab index
        /// </summary>
        [XmlElement("CurrentAndroidPolicyTabIndex", DataType = "int")]
        public int CurrentAndroidPolicyTabIndex { get; set; }

        /// <summary>
        /// Hyper-V policy tab index
        /// </summary>
        [XmlElement("CurrentHyperVPolicyTabIndex", DataType = "int")]
        public int CurrentHyperVPolicyTabIndex { get; set; }

        /// <summary>
        /// Stores the selection for the discovery method to use (Manual Install, Auto Install)
        /// </summary>
        [XmlElement("AddAndInstallAgentsOptions", DataType = "int")]
        public int AddAndInstallAgentsOptions { get; set; }

        /// <summary>
        /// Stores the last selected site host
        /// </summary>
        [XmlElement("LastSelectedSiteHost", DataType = "string")]
        public string LastSelectedSiteHost { get; set; }

        /// <summary>
        /// Stores the paths to save install packages and solution autoruns for each site
        /// </summary>
        [XmlElement("InstallPackageSavePaths", typeof(VSSInstallPackageSavePath))]
        public List<VSSInstallPackageSavePath> InstallPackageSavePaths { get; set; }

        /// <summary>
        /// Whether or not to show the Getting Started View (used to help suppress the promt on start up)
        /// </summary>
        [XmlAttribute("ShowGettingStarted", DataType = "boolean")]
        public bool ShowGettingStarted { get; set; }

        /// <summary>
        /// Whether or not to show the Add Agnets Prompt (used to help suppress the promt on start up)
        /// </summary>
        [XmlAttribute("ShowAddAgentsPrompt", DataType = "boolean")]
        public bool ShowAddAgentsPrompt { get; set; }

        /// <summary>
        /// Whether or not to show the Unprotected Computers Prompt (used to help suppress the prompt on start up)
        /// </summary>
        [XmlAttribute("ShowUnprotectedComputersPrompt", DataType = "boolean")]
        public bool ShowUnprotectedComputersPrompt { get; set; }

        /// <summary>
        /// Whether or not to show the CART Install Prompt (used to help suppress the promt on start up)
        /// </summary>
        [XmlAttribute("CARTInstallPrompt", DataType = "boolean")]
        public bool CARTInstallPrompt { get; set; }

        /// <summary>
        /// Whether or not to show the CART Auto Deploy Prompt (used to help suppress the promt on start up)
        /// </summary>
        [XmlAttribute("CARTAutoDeployPrompt", DataType = "boolean")]
        public bool CARTAutoDeployPrompt { get; set; }

        /// <summary>
        /// setter used to set culture for the enterprise
        /// </summary>
        [XmlAttribute("CultureCode", DataType = "string")]
        public string CultureCode
        {
            get
            {
                return _cultureCode;
            }
            set
            {
                // A null value throws here, because ToUpper is called on it before the switch.
                switch (value.ToUpper())
                {
                    case "EN":
                        _cultureCode = "EN-US";
                        break;
                    case "DE":
                        _cultureCode = "DE-DE";
                        break;
                    case "IT":
                        _cultureCode = "IT-IT";
                        break;
                    default:
                        // Any other code is stored upper-cased as given, for example "fr-fr"
                        // becomes "FR-FR".
                        _cultureCode = value.ToUpper();
                        break;
                }
            }
        }
        #endregion
        #region Non-persistent Config

        /// <summary>
        /// A copy of this configuration object made through its XML representation
        /// </summary>
        public ConsoleConfig Clone()
        {
            // Round-tripping through XML gives a copy that shares no lists or objects with this
            // instance; only serialized members are copied.
            return ConsoleConfig.FromXmlString(this.ToXmlString());
        }

        /// <summary>
        /// Returns the string representation of this ConsoleConfig instance. This is primarily used to return configuration as a string to be loaded to an XML file.
        /// To avoid namespace issues implicit declarations are not generated.
        /// </summary>
        /// <returns>The XML representation</returns>
        public string ToXmlString()
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace keeps the serializer from writing the
            // default xsi and xsd namespace declarations.
            ns.Add("", "");

            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                XmlSerializer s = new XmlSerializer(typeof(ConsoleConfig));
                s.Serialize(sw, this, ns);
                string config = sw.ToString();
                sw.Close();
                return config;
            }
        }

        /// <summary>
        /// Converts the XML config in string form to a valid ConsoleConfig instance.
        /// </summary>
        /// <param name="xmlStr">The XML configuration file that should be applied to the Console.</param>
        /// <returns>A ConsoleConfig that contains configuration read (XML) from the specified string</returns>
        public static ConsoleConfig FromXmlString(string xmlStr)
        {
            using (System.IO.StringReader sr = new System.IO.StringReader(xmlStr))
            {
                XmlSerializer s = new XmlSerializer(typeof(ConsoleConfig));
                ConsoleConfig config = (ConsoleConfig)s.Deserialize(sr);
                sr.Close();
                return config;
            }
        }
        #endregion
    }
    #endregion

    #region VSSInstallPackageSavePath

    /// <summary>
    /// Defines the save path for a site
    /// </summary>
    public class VSSInstallPackageSavePath
    {
        /// <summary>
        /// Holds the GUID of the VSS server
        /// </summary>
        public string VSSSiteGuid { get; set; }

        /// <summary>
        /// Holds the Save Path for the Install Packages
        /// </summary>
        public string InstallPackageSavePath { get; set; }
    }
    #endregion

    #region ConsoleConfigCache

    /// <summary>
    /// This class manages console config cache and helps backup or restore a console config XML file. Use the singleton instance of this class to get the 
    /// loaded console configuration.
    /// </summary>
    public class ConsoleConfigCache
    {
        /// <summary>
        /// console config file name
        /// </summary>
        private const string ConfigFileName = "ConsoleConfig.xml";

        /// <summary>
        /// Private constructor to help control the object creation
        /// </summary>
        private ConsoleConfigCache()
        {
            // Initialization is tracked by the static _initialized field; this constructor only
            // resets it.
            _initialized = false;
        }

        /// <summary>
        /// shows the state of initialization
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return _initialized;
            }
        }

        /// <summary>
        /// Setter and getter for the cached console config
        /// </summary>
        public ConsoleConfig Config
        {
            get
            {
                return _consoleConfig;
            }
            set
            {
                _consoleConfig = value;
            }
        }

        /// <summary>
        /// Singleton instance of the console config cache
        /// </summary>
        public static ConsoleConfigCache Instance
        {
            get
            {
                // Initialize runs on first access and again on any later access while _initialized
                // is still false, such as after it threw.
                if (!_initialized)
                {
                    Initialize();
                }

                return _singleton;
            }
        }

        /// <summary>
        /// Load the configuration XML into the ConfigData data structure and stores the resulting data object in memory
        /// </summary>
        private static void Initialize()
        {
            _initialized = false;
            // The folder is created if missing so the config file and its backup can be written
            // there.
            _appDataFolder = Utility.GetConfigFilesPath();
            if (!System.IO.Directory.Exists(_appDataFolder))
            {
                System.IO.Directory.CreateDirectory(_appDataFolder);
            }

            // Get the source console config file path
            _configFile = System.IO.Path.Combine(_appDataFolder, ConfigFileName);

            // Load the console config file if it exists, otherwise create one with default settings
            if (System.IO.File.Exists(_configFile))
            {
                // commitMutex records whether this process owns the mutex, so the finally block
                // releases it only when it was acquired.
                bool commitMutex = false;
                System.Threading.Mutex m = null;
                try
                {
                    // The named mutex is shared by every process on the machine, so reads and the
                    // file swap in Save never interleave across consoles.
                    m = new System.Threading.Mutex(true, "ConsoleConfigCacheMutex", out commitMutex);
                    if (!commitMutex)
                    {
                        // Waits up to 100 times 600 ms, about one minute, before giving up.
                        for (int i = 0; i < 100; i++)
                        {
                            Enterprise.Logging.Logger.Instance.Trace("ConsoleConfigCache waiting for the mutex 'ConsoleConfigCacheMutex'");
                            // The true argument exits the synchronization context during the wait.
                            // A wait can also succeed with an AbandonedMutexException if another
                            // process died holding the mutex.
                            commitMutex = m.WaitOne(600, true);
                            if (commitMutex)
                            {
                                break;
                            }
                        }
                    }
                    // Reading without the mutex could see a half-swapped file, so failing to get
                    // it throws instead.
                    if (!commitMutex)
                    {
                        Enterprise.Logging.Logger.Instance.Error("ConsoleConfigCache unable to obtain 'ConsoleConfigCacheMutex'");
                        throw new System.Exception("ConsoleConfigCache unable to obtain 'ConsoleConfigCacheMutex'");
                    }

                    // Read the XML file and stores it in the class level variable
                    try
                    {
                        using (System.IO.FileStream fs = System.IO.File.OpenRead(_configFile))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(ConsoleConfig));
                            // _initialized is set only after deserialization succeeds, so a
                            // corrupt file drops through to the backup.
                            _consoleConfig = (ConsoleConfig)s.Deserialize(fs);
                            _initialized = true;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Enterprise.Logging.Logger.Instance.Error(ex, "Failed to load console config XML.");
                        if (System.IO.File.Exists(_configFile + ".old.xml"))
                        {
                            try
                            {
                                using (System.IO.FileStream fs = System.IO.File.OpenRead(_configFile + ".old.xml"))
                                {
                                    XmlSerializer s = new XmlSerializer(typeof(ConsoleConfig));
                                    _consoleConfig = (ConsoleConfig)s.Deserialize(fs);
                                    // A readable backup is copied over the broken file so the next
                                    // start loads it directly.
                                    System.IO.File.Copy(_configFile + ".old.xml", _configFile, true);
                                    _initialized = true;
                                }
                            }
                            catch (System.Exception innerEx)
                            {
                                // When both files are unreadable, _consoleConfig keeps the
                                // defaults from its field initializer, and _initialized must be
                                // true before Save or Save only logs an error.
                                _initialized = true;
                                // Save takes the same named mutex; this thread already owns it, so
                                // the call returns immediately instead of waiting.
                                Save();
                                Enterprise.Logging.Logger.Instance.Error(innerEx,
                                    "Failed to load console config backup. Will create a new config file with default settings.");
                            }
                        }
                        else
                        {
                            _initialized = true;
                            Save();
                        }
                    }
                }
                finally
                {
                    if (m != null)
                    {
                        if (commitMutex)
                        {
                            // Releasing a mutex this thread does not own throws, which is why
                            // release depends on commitMutex.
                            m.ReleaseMutex();
                        }

                        m.Close();
                        Enterprise.Logging.Logger.Instance.Trace("ConsoleConfigCache released 'ConsoleConfigCacheMutex'");
                    }
                }

            }
            else
            {
                // With no config file, the defaults are written out at once so a file exists for
                // later loads.
                _initialized = true;
                Save();
            }
        }

        /// <summary>
        /// Saves the in-memory config to disk
        /// </summary>
        public static void Save()
        {
            // Saving before initialization only logs; this avoids writing defaults over an
            // existing file before it was read.
            if (_initialized)
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                bool commitMutex = false;
                System.Threading.Mutex m = null;
                try
                {
                    m = new System.Threading.Mutex(true, "ConsoleConfigCacheMutex", out commitMutex);
                    if (!commitMutex)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            Enterprise.Logging.Logger.Instance.Trace("ConsoleConfigCache waiting for the mutex 'ConsoleConfigCacheMutex'");
                            commitMutex = m.WaitOne(600, true);
                            if (commitMutex)
                            {
                                break;
                            }
                        }
                    }
                    if (!commitMutex)
                    {
                        Enterprise.Logging.Logger.Instance.Error("ConsoleConfigCache unable to obtain 'ConsoleConfigCacheMutex'");
                        throw new System.Exception("ConsoleConfigCache unable to obtain 'ConsoleConfigCacheMutex'");
                    }
                    // The new content is written to a separate file first, so a failure while
                    // serializing leaves the current config and backup untouched.
                    using (System.IO.FileStream fs = System.IO.File.Create(_configFile + ".new.xml"))
                    {
                        XmlSerializer s = new XmlSerializer(typeof(ConsoleConfig));
                        s.Serialize(fs, _consoleConfig, ns);
                        fs.Close();
                    }
                    try
                    {
                        // A missing or locked old backup must not stop the save; if it remains,
                        // the Move below throws.
                        System.IO.File.Delete(_configFile + ".old.xml");
                    }
                    catch
                    {
                    }
                    if (System.IO.File.Exists(_configFile))
                    {
                        // The current file becomes the backup that Initialize falls back to when
                        // the main file cannot be read.
                        System.IO.File.Move(_configFile, _configFile + ".old.xml");
                    }
                    // The completed new file takes the main name last, so the main file is either
                    // missing or complete, never partially written.
                    System.IO.File.Move(_configFile + ".new.xml", _configFile);
                }
                finally
                {
                    if (m != null)
                    {
                        if (commitMutex)
                        {
                            m.ReleaseMutex();
                        }

                        m.Close();
                        Enterprise.Logging.Logger.Instance.Trace("ConsoleConfigCache released 'ConsoleConfigCacheMutex'");
                    }
                }
            }
            else
            {
                Enterprise.Logging.Logger.Instance.Error("ConsoleConfigCache has not been initialized");
            }
        }
        /// <summary>
        /// Holds the singleton instance of the configuration
        /// </summary>
        private static ConsoleConfigCache _singleton = new ConsoleConfigCache();

        /// <summary>
        /// Internal object that holds the configuration from the XML
        /// </summary>
        private static ConsoleConfig _consoleConfig = new ConsoleConfig();

        /// <summary>
        /// Object used to synchronize console config access.
        /// </summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// Path to the config file on the machine where the library is running
        /// </summary>
        private static string _configFile = String.Empty;

        /// <summary>
        /// data directory where the console configuration file will be stored
        /// </summary>
        private static string _appDataFolder = String.Empty;

        /// <summary>
        /// holds the initialization state of the console config cache
        /// </summary>
        private static Boolean _initialized = false;
    }
    #endregion
}
