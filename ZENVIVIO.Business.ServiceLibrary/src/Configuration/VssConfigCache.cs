/*
 * Keeps one process-wide VSS configuration object, loads it lazily from an XML file and writes
 * every applied change back to disk. The first read of Config runs Initialize, which tries the
 * main file, then its .old.xml backup, then defaults, and attaches VssConfig_PropertyChanged to
 * the result. A single property edit is audited and applied at once. SaveConfig(value, UserID)
 * instead sets isBulkChange, so the handler only audits and flags, and one ApplyConfigChange
 * follows the copy. ApplyConfigChange persists through the rotating .new/.old file write, raises
 * VssConfigChanged on a new thread and forwards changed deployment credentials, while
 * GetVssConfigForCARL hands out a masked clone.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using System.Diagnostics;
using Enterprise.Arsenal;

namespace ZENVIVIO.Business.ServiceLibrary.Configuration
{
    /// <summary>
    /// Used to store the VSS configration in a "global" context.
    /// </summary>
    /// <remarks>
    /// Threading Model: Thread-safe
    /// </remarks>
    public static class VssConfigCache
    {
        #region Constants

        private const string newXml = ".new.xml";
        private const string oldXml = ".old.xml";
        /// <summary>
        /// Initialize replaces a loaded CARLUrl equal to this value with CarlUrlUpdated.
        /// </summary>
        private const string CarlUrl = "http://licensing.legacy-vendor.example/Licensing.asmx";
        private const string CarlUrlUpdated = "https://licensing.vendor.example/carl/Licensing.asmx";

        #endregion

        #region Members

        /// <summary>
        /// _syncObject serializes loading and bulk saves; _syncWrite serializes only the file
        /// rotation in SaveConfig(IVssConfig).
        /// </summary>
        private static object _syncObject = new object();
        private static object _syncWrite = new object();

        /// <summary>
        /// isBulkChange and configChanged let a bulk save merge many property events into one save
        /// and notification; if CopyChanges raises no event, configChanged stays false and nothing
        /// is applied.
        /// </summary>
        private static bool isBulkChange = false;
        private static bool configChanged = false;
        /// <summary>
        /// Credential diff captured at the start of a bulk save; ApplyConfigChange clears it after
        /// pushing it.
        /// </summary>
        private static bool _anyCredentialsChanged = false;
        private static List<DeploymentCredential> _changedCredentials = null;
        private static object configChangedSyncObject = new object();
        private static IVssConfig _config = null;    //Current VSS Configuration
        /// <summary>
        /// Caller name from the last bulk save, written into audits raised while isBulkChange is
        /// true.
        /// </summary>
        private static string userID;

        #endregion

        #region Events

        /// <summary>
        /// Raised on a background thread after each applied change, one invocation at a time.
        /// </summary>
        public static event ConfigChangedEventHandler VssConfigChanged;

        #endregion

        #region Properties
        
        /// <summary>
        /// Indicates whether the process is a Windows Service or application
        /// </summary>
        public static bool IsService { get; set; }

        /// <summary>
        /// Config
        /// </summary>
        public static IVssConfig Config
        {
            // Double-checked lazy load: the unlocked null test avoids locking once loaded, and the
            // second test under _syncObject stops two threads from both running Initialize.
            get
            {
                if (_config == null)
                {
                    lock (_syncObject)
                    {
                        if (_config == null)
                        {
                            Initialize();
                        }
                    }
                }
                
                return _config;
            }

            set
            {
                // Assignment is a bulk save whose audits are recorded under the name "VSS".
                SaveConfig(value, "VSS");
            }
        }

        /// <summary>
        /// Copies only differing values from value into the loaded config under _syncObject.
        /// Loads the config first through the Config property if it has not been read yet.
        /// </summary>
        public static void SaveConfig(IVssConfig value, string UserID)
        {
            lock (_syncObject)
            {
                try
                {
                    userID = UserID;
                    // Set before any value is copied so VssConfig_PropertyChanged only audits and
                    // flags each change instead of saving after every property.
                    isBulkChange = true;
                    configChanged = false;
                    _changedCredentials = null;

                    // The credential diff must run before CopyChanges overwrites _config. Reading
                    // Config here also loads the config if needed, and re-entering _syncObject
                    // works because C# locks are reentrant.
                    _anyCredentialsChanged = DeploymentSettingsXmlData.IsAnyCredentialChanged(Config.DeploymentSettings, value.DeploymentSettings, out _changedCredentials);

                    Utility.CopyChanges(value, _config);
                    // Only if at least one property event fired during the copy is the result
                    // saved, broadcast and its credentials pushed, once for the whole batch.
                    if (configChanged)
                    {
                        ApplyConfigChange();
                    }
                }
                finally
                {
                    // Reset even when an exception escapes, so later single edits are again saved
                    // immediately.
                    isBulkChange = false;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize config from XML file, or create new xml file w/ default settings if xml file doesn't exist.
        /// </summary>
        private static void Initialize()
        {
            try
            {
                string vssConfigFilePath = Utility.GetVssConfigFilePath();
                if (File.Exists(vssConfigFilePath))
                {
                    lock (_syncObject)
                    {
                        Logger.Instance.Verbose("Loading VssConfig from {0}", vssConfigFilePath);

                        try
                        {
                            using (FileStream fs = System.IO.File.OpenRead(vssConfigFilePath))
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(VssConfig));

                                // A deserialization failure falls through to the backup file, then
                                // to defaults.
                                _config = (VssConfig)serializer.Deserialize(fs);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Failed to load VSS configuration XML.");

                            if (File.Exists(vssConfigFilePath + oldXml))
                            {
                                try
                                {
                                    using (FileStream fs = System.IO.File.OpenRead(vssConfigFilePath + oldXml))
                                    {
                                        XmlSerializer serializer = new XmlSerializer(typeof(VssConfig));

                                        _config = (VssConfig)serializer.Deserialize(fs);

                                        // A readable backup is copied over the unreadable main
                                        // file so the next load reads it directly.
                                        File.Copy(vssConfigFilePath + oldXml, vssConfigFilePath, true);
                                    }
                                }
                                catch (Exception innerEx)
                                {
                                    Logger.Instance.Error(innerEx, "Failed to load console config backup. Will create a new config file with default settings.");

                                    _config = new VssConfig();
                                }
                            }
                            else
                            {
                                Logger.Instance.Verbose("Backup VssConfig not found.  Will create a new config file with default settings.");

                                _config = new VssConfig();
                            }
                        }
                    }
                }
                else
                {
                    Logger.Instance.Verbose("Attempting to read backup VssConfig because {0} does not exist.", vssConfigFilePath);

                    if (File.Exists(vssConfigFilePath + oldXml))
                    {
                        try
                        {
                            using (FileStream fs = System.IO.File.OpenRead(vssConfigFilePath + oldXml))
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(VssConfig));

                                _config = (VssConfig)serializer.Deserialize(fs);

                                File.Copy(vssConfigFilePath + oldXml, vssConfigFilePath, true);
                            }
                        }

                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Failed to load console config backup. Will create a new config file with default settings.");

                            _config = new VssConfig();
                        }
                    }
                    else
                    {
                        Logger.Instance.Verbose("Backup VssConfig not found.  Will create a new config file with default settings.");

                        _config = new VssConfig();
                    }
                }

                // Assigned before the handler is attached, so this assignment does not reach
                // VssConfig_PropertyChanged through this class.
                _config.InstalledLanguage = Utility.CultureInfoString();
                _config.PropertyChanged += new PropertyChangedEventHandler(VssConfig_PropertyChanged);

                // Runs after the handler is attached, so this replacement is handled like any
                // other property change.
                if (_config.CARLUrl == CarlUrl)
                {
                    _config.CARLUrl = CarlUrlUpdated;
                }
            }
            catch (Exception ex)
            {
                // Only logged; if the failure happened before _config was assigned, it stays null
                // and the next Config read runs Initialize again.
                Logger.Instance.Error(ex, "Failed to read VssConfig.xml from disk.");
            }
        }

        /// <summary>
        /// Updates DB and notifies client of change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void VssConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_config != null)
            {
                // Prefixes the change target with the site name before it is audited.
                e.PrependTarget(_config.SiteName);

                // Outside a bulk save each change is audited under "VSS" and saved at once; during
                // one it is audited under the bulk caller's userID and only flagged, leaving the
                // single save to SaveConfig.
                if (!isBulkChange)
                {
                    AuditCache.Instance.AddAudit(
                        e.AddToAuditCache(string.Empty, ObjectTypeEnum.Configuration, "VSS")
                        );

                    ApplyConfigChange();
                }
                else
                {
                    AuditCache.Instance.AddAudit(
                         e.AddToAuditCache(string.Empty, ObjectTypeEnum.Configuration, userID)
                         );

                    // Set the flag to reflect there were changes made.
                    configChanged = true;
                }
            }
        }

        private static void ApplyConfigChange()
        {
            // Writes the in-memory config to disk before anyone is notified.
            SaveConfig(Config);
            
            // Subscribers run on a separate thread so a slow handler does not hold up this caller.
            Thread threadRunClients = new Thread(new ThreadStart(ConfigChanged));

            threadRunClients.Start();

            AutoDeploymentQueuer.Instance.ConfigurationChanged();

            // Set only by a bulk save whose credentials differed; clearing both fields stops a
            // later single property change from pushing them again.
            if(_anyCredentialsChanged)
            {
                ComputerInquirerController.Instance.UpdateCredentials(DBALCache.DBAL, _changedCredentials);

                _anyCredentialsChanged = false;
                _changedCredentials = null;
            }
        }

        private static void ConfigChanged()
        {
            // The null test is outside the lock; the lock makes handlers from overlapping changes
            // run one after another.
            if (VssConfigChanged != null)
            {
                lock (configChangedSyncObject)
                {
                    VssConfigChanged();
                }
            }
        }

        /// <summary>
        /// Rotates files: the XML is written to .new.xml, the old backup is deleted, the current
        /// file becomes .old.xml, and .new.xml is renamed into place. If only the last rename
        /// fails, the main file is gone but .old.xml holds the previous settings, which Initialize
        /// falls back to on the next load.
        /// </summary>
        public static void SaveConfig(IVssConfig configToSave)
        {
            string vssConfigDir = Utility.GetVssConfigPath();
            string vssConfigFilePath = Utility.GetVssConfigFilePath();
            string vssConfigOldPath = vssConfigFilePath + ".old.xml";

            try
            {
                // A failure here is only logged; File.Create below would then throw to the caller.
                if (!Directory.Exists(vssConfigDir))
                {
                    Logger.Instance.Verbose("Creating VssConfig folder: {0}", vssConfigDir);
                    Directory.CreateDirectory(vssConfigDir);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to create VssConfig folder.");
            }
            

            Logger.Instance.Debug("Saving VssConfig to {0}", vssConfigFilePath);
            
            // An empty prefix-to-namespace mapping keeps the serializer from writing the default
            // xsi and xsd namespace declarations on the root element.
            XmlSerializerNamespaces blank = new XmlSerializerNamespaces();
            blank.Add("", "");

            // Exceptions from creating or serializing .new.xml are not caught here, so they reach
            // the caller before any existing file is touched.
            lock (_syncWrite)
            {
                using (FileStream fs = File.Create(Utility.GetVssConfigFilePath() + ".new.xml"))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VssConfig));
                    serializer.Serialize(fs, configToSave, blank);
                    fs.Close();
                }

                try
                {
                    if (File.Exists(vssConfigOldPath))
                    {
                        File.Delete(vssConfigOldPath);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to delete VssConfig backup file");
                }

                if (File.Exists(Utility.GetVssConfigFilePath()))
                {
                    try
                    {
                        File.Move(Utility.GetVssConfigFilePath(), vssConfigOldPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to back up old VssConfig.xml file");
                    }
                }

                try
                {
                    File.Move(Utility.GetVssConfigFilePath() + ".new.xml", Utility.GetVssConfigFilePath());
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to rename new VssConfig.xml file");
                }
            }
        }

        /// <summary>
        /// Builds a copy for sending out in which identifying or secret values are replaced:
        /// non-empty names become "Configured", empty ones stay empty and secrets are blanked, so
        /// only whether a field is set survives. For example, a credential with Username "admin"
        /// and Domain "" comes back with Username "Configured", Domain "" and an empty Password.
        /// </summary>
        public static VssConfig GetVssConfigForCARL()
        {
            string CONFIGURED = "Configured";
            VssConfig ret = Config.Clone();

            foreach (DeploymentCredential dc in ret.DeploymentSettings.Credentials)
            {
                dc.Domain = dc.Domain.Length > 0 ? CONFIGURED : string.Empty;
                dc.Username = dc.Username.Length > 0 ? CONFIGURED : string.Empty;
                dc.Password = String.Empty;
            }

            ret.ConsoleUsers.Clear();

            ret.ServiceFQN = string.Empty;
            ret.ServiceIp = string.Empty;

            ret.ProxyParameters.Address = ret.ProxyParameters.Address.Length > 0 ? CONFIGURED : string.Empty;
            ret.ProxyParameters.Domain = string.Empty;
            ret.ProxyParameters.Port = 0;
            ret.ProxyParameters.PasswordClearText = string.Empty;
            ret.ProxyParameters.Username = string.Empty;

            ret.EmailServerParameters.Domain = string.Empty;
            ret.EmailServerParameters.EmailServerName = ret.EmailServerParameters.EmailServerName.Length > 0 ? CONFIGURED : string.Empty;
            ret.EmailServerParameters.FromAddress = ret.EmailServerParameters.FromAddress.Length > 0 ? CONFIGURED : string.Empty;
            ret.EmailServerParameters.Password = string.Empty;
            ret.EmailServerParameters.PasswordClearText = string.Empty;
            ret.EmailServerParameters.UserName = string.Empty;
            ret.EmailServerParameters.VssAlertsRecipientAddress = ret.EmailServerParameters.VssAlertsRecipientAddress.Length > 0 ? CONFIGURED : string.Empty;

            ret.DBConnectionData.InitialCatalog = string.Empty;
            ret.DBConnectionData.DataSource = string.Empty;
            ret.DBConnectionData.Password = string.Empty;
            ret.DBConnectionData.PasswordClearText = string.Empty;
            ret.DBConnectionData.UserID = string.Empty;

            return ret;
        }

        /// <summary>
        /// Sets the Config property for unit testing
        /// </summary>
        /// <param name="config"></param>
        public static void SetConfigForTesting(VssConfig config)
        {
            // Bypasses the lock and Initialize and attaches no change handler, so edits to this
            // object are neither audited nor saved.
            _config = config;
        }

        #endregion
    }
}
