/*
 * Collects diagnostic data into a Temp folder under the support path. GatherLogs stops the service
 * first. It then recreates Temp and creates the log file that myLogs appends to. Next it loads the
 * configuration and builds the database access layer into the shared static fields. After that it
 * runs the gatherers that need no configuration, then the database and site gatherers if a
 * configuration is loaded. The service is restarted in a finally block. Each gatherer catches and
 * logs its own exceptions, so one failed item does not stop the rest, and each reports progress
 * through the optional uiMethod callback.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using System.Runtime.InteropServices;

using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using System.ServiceProcess;


namespace Enterprise.SupportTools.CustomerTools.InfoServer
{
    /// <summary>
    /// All state here is static, so concurrent gathering runs would share the log path, config,
    /// DBAL and the Utility.IsService flag.
    /// </summary>
    public static class SupportGatherer
    {
        #region P/Invoke calls for token impersonation
        [DllImport("Advapi32.dll")]
        private static extern bool LogonUser(string userName, string domain, string password,
          uint logonType, uint logonProvider, out IntPtr phToken);

        [DllImport("Advapi32.DLL")]
        public static extern bool RevertToSelf();

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);
        #endregion

        /// <summary>
        /// Stays empty until GatherLogs points it at Temp\InfoServer.log, and myLogs writes only
        /// when a file exists at this path, so messages logged before that file is created are
        /// dropped.
        /// </summary>
        private static string _infoServerLogFilePath = String.Empty;
        // Also loaded by the InfoServer window before it runs the gatherers below.
        internal static IDBAL DBAL;
        /// <summary>
        /// GatherLogs assigns this from the configuration file; if reading or parsing throws, the
        /// field keeps whatever value it already had, and any non-null value enables the
        /// config-based gatherers.
        /// </summary>
        internal static VssConfig config;
        private static string _reportViewerVersion = "4.0";

        /// <summary>
        /// Progress callback that receives a status text, usually a StringResources label.
        /// </summary>
        public delegate void UpdateUI(string text);
        /// <summary>
        /// Optional: every caller checks it for null before invoking it, and the delegate runs
        /// synchronously on the gathering thread.
        /// </summary>
        public static UpdateUI uiMethod { get; set; }

        public static void GatherLogs()
        {
            try
            {
                // StopVssService logs and swallows its own failures, so gathering continues even
                // when the service cannot be stopped, and the finally block below tries to start
                // it again either way.
                StopVssService(); // Added for support of core mode and to deal with log file locking
                // Set before any paths are resolved; GatherNonConfigBasedLogData clears it only
                // around the two per-user gatherers and sets it back afterwards.
                Utility.IsService = true;

                string supportDirectory = Utility.GetSupportPath();
                // Set up TEMP directory
                string tempDirectoryPath = Path.Combine(supportDirectory, @"Temp");

                // A Temp left from an earlier run is removed recursively because the later
                // File.Copy calls do not overwrite, so leftover files would make those copies
                // throw.
                if (Directory.Exists(tempDirectoryPath))
                {
                    Directory.Delete(tempDirectoryPath, true);
                }


                // Recreated empty so every gatherer writes into a fresh folder.
                Directory.CreateDirectory(tempDirectoryPath);

                // Create dummy infoserver.log to get the file path.
                _infoServerLogFilePath = Path.Combine(tempDirectoryPath, "InfoServer.log");
                // The file is created and its handle disposed at once, so myLogs can open it for
                // appending; without it existing, myLogs writes nothing.
                using (var tempLog = File.Create(_infoServerLogFilePath))
                {
                }

                // A missing or unreadable configuration file is not fatal; the non-config
                // gatherers still run below.
                try
                {
                    // get the config file
                    config = VssConfig.FromXmlString(File.ReadAllText(Utility.GetVssConfigFilePath()));
                }
                catch { }

                // The database access layer is built only when a configuration is available
                // because it needs the connection data held in config.
                if (config != null)
                {
                    try
                {
                    // Uses the configured connection data together with the local SQLite file
                    // path; if the build throws, the exception is swallowed and DBAL keeps its
                    // earlier value, and the database gatherers then log their own failures.
                    DBAL = DatabaseAccessLayerBuilder.Build(config.DBConnectionData, Utility.GetSQLiteFilePath());
                    }
                    catch
                    {
                    }
                }

                // Runs whether or not a configuration was loaded.
                GatherNonConfigBasedLogData(tempDirectoryPath);

                if (config != null)
                {
                    // Policies, agents and database version are read through DBAL, so these run
                    // only with a configuration.
                    GatherConfigBasedLogData(tempDirectoryPath);
                }

                // Written last so the log shows that the whole sequence ran through.
                myLogs("Gatherer rqeuest complete");
            }
            catch (Exception ex)
            {
                // The inner exception's full text, including stack trace, is preferred when one
                // exists; otherwise only the outer message is logged.
                myLogs("Error Gathering Logs: " + (ex.InnerException?.ToString() ?? ex.Message));
            }
            finally
            {
                // Runs after success or failure so the service is always asked to start again; an
                // error from the start request is logged by StartVssService.
                StartVssService();
            }
        }

        /// <summary>
        /// Runs the gatherers in a fixed order; each catches its own exceptions, so a failure in
        /// one never prevents the next from running.
        /// </summary>
        public static void GatherNonConfigBasedLogData(string tempDirectoryPath)
        {
            // gather product/application data
            gatherProcessInfo(tempDirectoryPath);
            gatherUserInfoTxt(tempDirectoryPath);
            gatherRegistry(tempDirectoryPath);
            gatherServiceLogs(tempDirectoryPath);
            gatherThreatDBDirectoyInfo(tempDirectoryPath);
            gatherAdminActionsDirectoyInfo(tempDirectoryPath);
            gatherSoftwareUpdateDirectoyInfo(tempDirectoryPath);
            // Cleared only for the two gatherers that read from the application data path; both
            // catch every exception, so the reset two lines below is always reached.
            Utility.IsService = false;
            gatherUserLogs(tempDirectoryPath);
            gatherUserSettings(tempDirectoryPath);
            Utility.IsService = true;
            // Writes nothing when config is null.
            gatherVssConfig(tempDirectoryPath);
            gatherSQLiteDB(tempDirectoryPath);
            gatherPackagesFolder(tempDirectoryPath);
        }

        /// <summary>
        /// The first three gatherers go through DBAL and the license cache; the rest copy files or
        /// folders from the application data area.
        /// </summary>
        public static void GatherConfigBasedLogData(string tempDirectoryPath)
        {
            //gather site data
            gatherPolicies(tempDirectoryPath);
            gatherAgents(tempDirectoryPath);
            gatherDatabaseVersion(tempDirectoryPath);
            gatherRegistration(tempDirectoryPath);


            //gathering agent manifest to view sbemiresult's
            gatherAgentManifest(tempDirectoryPath);
            gatherThreatDefManifest(tempDirectoryPath);

            gather31MigrationResumeXml(tempDirectoryPath);
            gatherFailedProcessingXml(tempDirectoryPath);
            gatherIncomingXml(tempDirectoryPath);
            gatherProcessedXml(tempDirectoryPath);
        }

        /// <summary>
        /// Appends one line per message: the local time in the sortable "s" format, a tab, then the
        /// text; any write error is swallowed so logging can never break a gatherer.
        /// </summary>
        private static void myLogs(string logMessage)
        {
            try
            {
                if (File.Exists(_infoServerLogFilePath))
                    File.AppendAllText(_infoServerLogFilePath, $"{DateTime.Now:s}\t{logMessage}{Environment.NewLine}");
            }
            catch
            {
                //couldn't write to log.
            }
        }

        /// <summary>
        /// Recursively copies a directory tree. It creates the target, copies each top-level file
        /// under the same name, then recurses for each subdirectory into a folder of the same name
        /// under the target. For example, a source holding a.log and sub\b.log yields target\a.log
        /// and target\sub\b.log. A missing source is only logged.
        /// </summary>
        private static void copyDirectory(string sourceDirectoryPath, string targetDirectoryPath)
        {
            try
            {
                if (Directory.Exists(sourceDirectoryPath))
                {
                    Directory.CreateDirectory(targetDirectoryPath);

                    foreach (var filePath in Directory.GetFiles(sourceDirectoryPath))
                    {
                        // File.Copy does not overwrite, so an existing target file throws; that
                        // ends this level's loops, but each recursive call has its own catch, so a
                        // failure inside one subdirectory does not stop its siblings.
                        File.Copy(filePath, Path.Combine(targetDirectoryPath, Path.GetFileName(filePath)));
                    }

                    foreach (var directoryPath in Directory.GetDirectories(sourceDirectoryPath))
                    {
                        copyDirectory(directoryPath, Path.Combine(targetDirectoryPath, Path.GetFileName(directoryPath)));
                    }
                }
                else
                {
                    myLogs("copyDirectory() failed. The source directory does not exist: " + sourceDirectoryPath);
                }
            }
            catch(Exception e)
            {
                myLogs(String.Format("Failed to copy directory. Source: {0} Destination: {1} Exception: {2}", sourceDirectoryPath, targetDirectoryPath, e.Message));
            }
        }
        /// <summary>
        /// Copies the product's SQLite folder under CommonApplicationData.
        /// </summary>
        private static void gatherSQLiteDB(string tempDirectoryPath)
        {
            try
            {
                var dataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                var SQLitePath = Path.Combine(dataFolderPath, "ZENVIVIO Business" + @"\SQLite");

                // The target is the Temp root itself, not a subfolder, so these files land beside
                // the other reports; a name collision makes copyDirectory log the failure and skip
                // the rest of that level.
                copyDirectory(SQLitePath, tempDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs(String.Format("Could not copy SQL lite database.", ex));
            }
        }

        /// <summary>
        /// Copies the product's Packages folder under CommonApplicationData.
        /// </summary>
        private static void gatherPackagesFolder(string tempDirectoryPath)
        {
            try
            {
                var dataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                var packagesPath = Path.Combine(dataFolderPath, "ZENVIVIO Business" + @"\Packages");
                // Also copied straight into the Temp root, with the same collision behaviour as
                // the SQLite copy.
                copyDirectory(packagesPath, tempDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs(String.Format("Could not retrieve packages directory", ex));
            }
        }

        /// <summary>
        /// Exports the product's key under HKEY_LOCAL_MACHINE\SOFTWARE with regedit's /e switch
        /// into EnterpriseRegistry.txt in the Temp folder.
        /// </summary>
        public static void gatherRegistry(string tempDirectoryPath)
        {
            if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringRegistryInfoLabel);

            try
            {
                using (Process registryProcess = new Process())
                {
                    registryProcess.StartInfo.CreateNoWindow = true;
                    registryProcess.StartInfo.RedirectStandardOutput = true;
                    registryProcess.StartInfo.RedirectStandardError = true;
                    // UseShellExecute must be false for the redirect and no-window settings above
                    // to apply.
                    registryProcess.StartInfo.UseShellExecute = false;
                    registryProcess.StartInfo.FileName = "regedit.exe";
                    // Both the output path and the key path are quoted because each contains
                    // spaces.
                    registryProcess.StartInfo.Arguments = " /e \"" + Path.Combine(tempDirectoryPath, "EnterpriseRegistry.txt") + "\" \"HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business\" ";
                    registryProcess.EnableRaisingEvents = true;
                    registryProcess.Start();

                    // Give the process 5 seconds to export the registry key before killing it.
                    if (!registryProcess.WaitForExit(5000))
                    {
                        // Checked again because the process can finish between the timed-out wait
                        // and the kill; calling Kill on a process that has already exited would
                        // throw.
                        if (!registryProcess.HasExited)
                        {
                            registryProcess.Kill();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get registry info: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a tab-separated snapshot of all local processes to ProcessReport.xls, a plain
        /// text file despite the extension, with a header, a blank line, then one row per process.
        /// </summary>
        public static void gatherProcessInfo(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringProcessesLabel);

                Process[] localProcesses = Process.GetProcesses();
                string infoFilePath = Path.Combine(tempDirectoryPath, "ProcessReport.xls");

                using (StreamWriter timeReport = File.CreateText(infoFilePath))
                {
                    timeReport.WriteLine("ProcessName\tVirtualMemory\tWorkingSet\tThreads\tPrivateMemory\tPeakVirutalMemory\tPeakWorkingSet");
                    timeReport.WriteLine("");

                    // Reading a counter of a process that has exited or cannot be opened throws;
                    // that ends the report at that row, the rows already written stay in the file,
                    // and the outer catch logs the error.
                    foreach (Process p in localProcesses)
                    {
                        timeReport.WriteLine(p.ProcessName.ToString() + "\t" + p.VirtualMemorySize64.ToString() + "\t" + p.WorkingSet64.ToString() + "\t" + p.Threads.Count.ToString() + "\t" +
                                            p.PrivateMemorySize64.ToString() + "\t" + p.PeakVirtualMemorySize64.ToString() + "\t" + p.PeakWorkingSet64.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to gather process info: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes UserInfo.txt with the file versions of three installed executables and the
        /// product code.
        /// </summary>
        public static void gatherUserInfoTxt(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringUserInfoLabel);

                // Gather version Number.
                string serviceVersionNumber = String.Empty;
                string consoleVersionNumber = String.Empty;
                string reportViewerVersion = String.Empty;

                // Each version lookup has its own try, so a failure leaves only that value empty
                // and the other lookups still run.
                try
                {
                    string serviceFilePath = Path.Combine(Utility.GetInstallPath(), "EnterpriseService.exe");

                    if (File.Exists(serviceFilePath))
                    {
                        serviceVersionNumber = FileVersionInfo.GetVersionInfo(serviceFilePath).FileVersion;
                    }
                    else
                    {
                        // A missing executable is recorded as readable text in the report rather
                        // than as an empty value.
                        serviceVersionNumber = "EnterpriseService.exe not found.";
                    }
                }
                catch (Exception ex)
                {
                    myLogs("Failed to get service version: " + ex.Message);
                }

                try
                {
                    string consoleFilePath = Path.Combine(Utility.GetInstallPath(), "EnterpriseConsole.exe");

                    if (File.Exists(consoleFilePath))
                    {
                        consoleVersionNumber = FileVersionInfo.GetVersionInfo(consoleFilePath).FileVersion;
                    }
                    else
                    {
                        consoleVersionNumber = "EnterpriseConsole.exe not found.";
                    }

                }
                catch (Exception ex)
                {
                    myLogs("Failed to get console version: " + ex.Message);
                }

                try
                {
                    string reportViewerFilePath = Path.Combine(Utility.GetInstallPath(), "EnterpriseReportViewer.exe");

                    if (File.Exists(reportViewerFilePath))
                    {
                        reportViewerVersion = FileVersionInfo.GetVersionInfo(reportViewerFilePath).FileVersion;
                        // Updated only when the executable exists; otherwise the field keeps its
                        // "4.0" default.
                        _reportViewerVersion = reportViewerVersion; //needed to make sure the server box is on dotnet 4.0 or not.
                    }
                    else
                    {
                        reportViewerVersion = "EnterpriseReportViewer.exe not found.";
                    }
                }
                catch (Exception ex)
                {
                    myLogs("Failed to get report viewer version: " + ex.Message);
                }

                // Write to user info file.
                using (TextWriter tw = new StreamWriter(Path.Combine(tempDirectoryPath, "UserInfo.txt")))
                {
                    tw.WriteLine("Service Version number: " + serviceVersionNumber);
                    tw.WriteLine("Console Version number: " + consoleVersionNumber);
                    tw.WriteLine("Report Viewer Version number: " + reportViewerVersion);
                    tw.WriteLine("Product Code: " + SKU.CodeAsIntToString);
                    tw.WriteLine("");
                    // The heading ends the file; nothing is written after it.
                    tw.WriteLine("Additional Information:");

                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get user info: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the service log folder into a ServiceLogs subfolder.
        /// </summary>
        public static void gatherServiceLogs(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringServiceLogsLabel);

                string logDirectoryPath = Utility.GetLogsPath();
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "ServiceLogs");

                copyDirectory(logDirectoryPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get service logs: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the ThreatDB Manifest.xml if it exists, then writes ThreatDBDir.xls, a
        /// tab-separated listing of the top-level files only.
        /// </summary>
        public static void gatherThreatDBDirectoyInfo(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringThreatDBInfoLabel);

                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "ThreatDB");
                string sourceDirectory = Utility.GetThreatDbPath();

                Directory.CreateDirectory(targetDirectoryPath);

                string sourceManifestPath = Path.Combine(sourceDirectory, "Manifest.xml");
                if (File.Exists(sourceManifestPath))
                {
                    File.Copy(sourceManifestPath, Path.Combine(targetDirectoryPath, "Manifest.xml"));
                }
                else
                {
                    myLogs("Manifest files was not found: " + sourceManifestPath);
                }

                // If the source folder is missing, GetFiles throws and the listing is not written;
                // the outer catch logs the error.
                DirectoryInfo dirInfo = new DirectoryInfo(sourceDirectory);
                FileInfo[] info = dirInfo.GetFiles();

                using (StreamWriter sw = new StreamWriter(Path.Combine(targetDirectoryPath, "ThreatDBDir.xls"), false))
                {
                    sw.WriteLine("Name\tSize\tModified\tIsReadOnly");

                    foreach (FileInfo f in info)
                    {
                        // Columns: name, size in bytes, last write time in local time, and the
                        // read-only flag.
                        sw.WriteLine(f.Name + "\t" + f.Length + "\t" +
                                            f.LastWriteTime + "\t" + f.IsReadOnly);
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get ThreatDB folder information: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a listing of the AdminActions folder, then copies AdminActions.txt if it exists.
        /// </summary>
        public static void gatherAdminActionsDirectoyInfo(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringAdminActionsLabel);

                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "AdminActions");
                string sourceDirectory = Utility.GetAdminActionsPath();

                Directory.CreateDirectory(targetDirectoryPath);

                DirectoryInfo dirInfo = new DirectoryInfo(sourceDirectory);
                FileInfo[] info = dirInfo.GetFiles();

                using (StreamWriter sw = new StreamWriter(Path.Combine(targetDirectoryPath, @"AdminActions.xls"), false))
                {
                    sw.WriteLine("Name\tSize\tModified\tIsReadOnly");

                    foreach (FileInfo f in info)
                    {
                        sw.WriteLine(f.Name + "\t" + f.Length + "\t" +
                                            f.LastWriteTime + "\t" + f.IsReadOnly);
                    }
                }

                // The copy comes after the listing, so the listing is kept even if this copy
                // throws.
                string adminActionsFilePath = Path.Combine(sourceDirectory, @"AdminActions.txt");

                if (File.Exists(adminActionsFilePath))
                {
                    File.Copy(adminActionsFilePath, Path.Combine(targetDirectoryPath, @"AdminActions.txt"));
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get AdminActions folder information: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a tab-separated listing of the software updates folder to SoftwareUpdates.xls in
        /// the Temp root; subdirectories are not included.
        /// </summary>
        public static void gatherSoftwareUpdateDirectoyInfo(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringSoftwareUpdateInfoLabel);

                string reportFilePath = Path.Combine(tempDirectoryPath, "SoftwareUpdates.xls");
                string sourceDirectory = Utility.GetSofwareUpdatesPath();

                DirectoryInfo dirInfo = new DirectoryInfo(sourceDirectory);
                FileInfo[] info = dirInfo.GetFiles();

                //gets report of localupdates dir
                using (StreamWriter sw = new StreamWriter(reportFilePath, false))
                {
                    sw.WriteLine("Name\tSize\tModified\tIsReadOnly");

                    foreach (FileInfo f in info)
                    {
                        sw.WriteLine(f.Name + "\t" + f.Length + "\t" +
                                            f.LastWriteTime + "\t" + f.IsReadOnly);
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get SoftwareUpdate information: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the Logs folder under the application data path into UserLogs.
        /// </summary>
        public static void gatherUserLogs(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringCurrentUserLogsLabel);

                string logsPath = Path.Combine(Utility.GetAppDataPath(), "Logs");
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "UserLogs");

                copyDirectory(logsPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get logs for the current user: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the SQLite folder under the application data path into a SQLite subfolder of
        /// Temp.
        /// </summary>
        public static void gatherSQLite(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringSQLiteLabel);

                string sqlitePath = Path.Combine(Utility.GetAppDataPath(), "SQLite");
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "SQLite");

                copyDirectory(sqlitePath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get the SQLite database: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the ConfigFiles folder under the application data path into UserConfig.
        /// </summary>
        public static void gatherUserSettings(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringCurrentUserSettingsLabel);

                string settingsPath = Path.Combine(Utility.GetAppDataPath(), "ConfigFiles");
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "UserConfig");

                copyDirectory(settingsPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get settings for the current user: " + ex.Message);
            }
        }

        /// <summary>
        /// Saves the configuration as it was parsed into memory, serialized again to XML, rather
        /// than a copy of the file on disk.
        /// </summary>
        public static void gatherVssConfig(string tempDirectory)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringConfigurationXMLLabel);

                if (config != null)
                {
                    // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                    File.WriteAllText(Path.Combine(tempDirectory, "VssConfig.xml"),
                                        config.ToXmlString(),
                                        Encoding.Unicode);
                }

            }
            catch (Exception ex)
            {
                myLogs("Failed to get VssConfig.xml: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes each policy of the current site to its own XML file in a Policies subfolder.
        /// </summary>
        public static void gatherPolicies(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringPoliciesLabel);

                string targetDirectoryPath = Path.Combine(tempDirectoryPath, "Policies");
                Directory.CreateDirectory(targetDirectoryPath);

                // The site GUID is read through the DBAL cache, so this throws when DBAL is null,
                // and that error is logged below.
                string siteGuid = DBALCache.GetSiteGUID(DBAL);
                List<PolicyXmlData> policies = DBAL.GetPolicies(siteGuid).Values.ToList();

                foreach (PolicyXmlData policy in policies)
                {
                    // A policy named Default with GUID g is saved as Default_g.xml; because
                    // WriteToFile appends, two policies with the same name and GUID would end up
                    // in one file.
                    string policyFileName = string.Format("{0}_{1}.xml", policy.Name, policy.GUID);

                    // An exception while writing one policy ends the loop; files already written
                    // remain.
                    WriteToFile(Path.Combine(targetDirectoryPath, policyFileName), policy.ToXmlString());
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get policies: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the current site's agents as a tab-separated table to Agents.xls through
        /// WriteToXlsFile.
        /// </summary>
        public static void gatherAgents(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringAgentInfoLabel);

                string siteGuid = DBALCache.GetSiteGUID(DBAL);
                List<Arsenal.Agent.AgentData> agents = DBAL.GetAgents(siteGuid).Values.ToList();
                string agentFilePath = Path.Combine(tempDirectoryPath, "Agents.xls");

                WriteToXlsFile(agentFilePath, agents);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get agents: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the database version's string form to DatabaseVersion.txt.
        /// </summary>
        public static void gatherDatabaseVersion(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringDBInfoLabel);

                string databaseVersionPath = Path.Combine(tempDirectoryPath, "DatabaseVersion.txt");

                WriteToFile(databaseVersionPath, DBAL.GetDatabaseVersion().ToString());
            }
            catch (Exception ex)
            {
                myLogs("Failed to get site version: " + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the cached registration before reading it, so the exported license reflects
        /// its current state.
        /// </summary>
        public static void gatherRegistration(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringRegistrationInfoLabel);
                CseLicenseCache.GetRegistration(); // update our cache.

                // A bypass key is saved under a different file name, so the output shows at a
                // glance which kind of license is present.
                string fileName = CseLicenseCache.License.IsBypassKey ? "SKMS_Bypass.xml" : "EnterpriseLicense.xml";
                WriteToFile(Path.Combine(tempDirectoryPath, fileName), CseLicenseCache.License.ToXmlString());
            }
            catch (Exception ex)
            {
                myLogs("Failed to get registration: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the agent deploy manifest from the application data Packages folder into the Temp
        /// root.
        /// </summary>
        public static void gatherAgentManifest(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringAgentManifestLabel);

                string agentManifestPath = Path.Combine(Utility.GetAppDataPath(), @"Packages\SBEMIDeployManifest.xml");

                if (File.Exists(agentManifestPath))
                {
                    File.Copy(agentManifestPath, Path.Combine(tempDirectoryPath, Path.GetFileName(agentManifestPath)));
                }
                else
                {
                    // A missing manifest is reported only through the UI callback and leaves no
                    // entry in the log file.
                    if (uiMethod != null) uiMethod.Invoke(StringResources.NoAgentManifestXML);
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get agent manifest: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the threat definition manifest from the application data ThreatDB folder into the
        /// Temp root; a missing file is reported only through the UI callback.
        /// </summary>
        public static void gatherThreatDefManifest(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringThreatDefManifestLabel);

                string defManifestPath = Path.Combine(Utility.GetAppDataPath(), @"ThreatDB\ThreatDefManifest.xml");

                if (File.Exists(defManifestPath))
                {
                    File.Copy(defManifestPath, Path.Combine(tempDirectoryPath, Path.GetFileName(defManifestPath)));
                }
                else
                {
                    if (uiMethod != null) uiMethod.Invoke("The threat definitions xml does not exist.");
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get threat definitions xml: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the database migration tool's XML file from the application data path if it
        /// exists; its absence is reported as no migration in progress.
        /// </summary>
        public static void gather31MigrationResumeXml(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringDBMigrationStatusLabel);

                var migrationLog = Path.Combine(Utility.GetAppDataPath(), @"DatabaseMigrationTool.xml");

                if (File.Exists(migrationLog))
                {
                    File.Copy(migrationLog, Path.Combine(tempDirectoryPath, Path.GetFileName(migrationLog)));
                }
                else
                {
                    if (uiMethod != null) uiMethod.Invoke("No database migrations are in progress.");
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get database migration status: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the folder of XML files whose processing failed into FailedProcessingXml.
        /// </summary>
        public static void gatherFailedProcessingXml(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringFailedProcessingFilesLabel);

                string failedProcessingXMLPath = Utility.GetFailedProcessingXml();
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, @"FailedProcessingXml");

                copyDirectory(failedProcessingXMLPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get failed processing xml files: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the incoming XML folder into IncomingXml.
        /// </summary>
        public static void gatherIncomingXml(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringIncommingXMLFilesLabel);

                string incomingXMLPath = Utility.GetIncomingXmlPath();
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, @"IncomingXml");

                copyDirectory(incomingXMLPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get incoming xml files: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the processed XML folder into ProcessedXml.
        /// </summary>
        public static void gatherProcessedXml(string tempDirectoryPath)
        {
            try
            {
                if (uiMethod != null) uiMethod.Invoke(StringResources.GatheringProcessedXMLFilesLabel);

                string processedXmlPath = Utility.GetProcessedXmlPath();
                string targetDirectoryPath = Path.Combine(tempDirectoryPath, @"ProcessedXml");

                copyDirectory(processedXmlPath, targetDirectoryPath);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get processed xml files: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens in append mode, creating the file if needed, and closes it after each call, so
        /// repeated calls add lines without losing earlier ones.
        /// </summary>
        private static void WriteToFile(string filePath, string text)
        {
            using (StreamWriter sw = new StreamWriter(filePath, true))
            {
                sw.WriteLine(text);
            }
        }

        /// <summary>
        /// Builds a tab-separated table by reflection. The header comes from the public properties
        /// of T, and each row from the public properties of the object's runtime type. Properties
        /// of type object, and any named POLICYNAME, are left out. Every cell is followed by a tab,
        /// so a type with Name and Id gives the header "Name\tId\t".
        /// </summary>
        private static void WriteToXlsFile<T>(string filePath, List<T> objects)
        {
            string prop = string.Empty;
            string value = string.Empty;

            //writing xls header row with property names
            foreach (System.Reflection.PropertyInfo info in typeof(T).GetProperties())
            {
                if (info.PropertyType.FullName != "System.Object" && info.Name != "POLICYNAME")
                {
                    prop += info.Name + "\t";
                }
            }

            // Written once before the rows, and through the appending writer, so the file opens
            // with this header only when it did not exist before.
            WriteToFile(filePath, prop);

            foreach (var obj in objects)
            {
                value = string.Empty;

                foreach (System.Reflection.PropertyInfo info in obj.GetType().GetProperties())
                {
                    if (info.PropertyType.FullName != "System.Object" && info.Name != "POLICYNAME")
                    {
                        // Convert.ToString turns a null property value into an empty string, so
                        // the row keeps its column count.
                        value += Convert.ToString(info.GetValue(obj, null)) + "\t";
                    }
                }

                // Each row reopens the file through WriteToFile.
                WriteToFile(filePath, value);
            }
        }

        /// <summary>
        /// Requests a start of the service named here; errors, such as the service already running
        /// or not being installed, are logged rather than thrown.
        /// </summary>
        private static void StartVssService()
        {
            try
            {
                ServiceController sc = new ServiceController("ZENVIVIO Business Service");
                sc.Start();
            }
            catch(Exception e)
            {
                myLogs(Utility.GetExMessage(e));
            }
        }

        /// <summary>
        /// Requests a stop of the same service; errors, such as the service not running, are logged
        /// and gathering goes on.
        /// </summary>
        private static void StopVssService()
        {
            try
            {
                ServiceController sc = new ServiceController("ZENVIVIO Business Service");
                sc.Stop();
            } catch(Exception e)
            {
                myLogs(Utility.GetExMessage(e));
            }
        }
    }

    /// <summary>
    /// The parameterless constructor is private, so code outside this class creates instances only
    /// through the internal constructor taking a CompressedEntry.
    /// </summary>
    public class ZipDirectory
    {
        private ZipDirectory() { }
        internal ZipDirectory(CompressedEntry ze) { }
        internal const int ZipDirectorySignature = 0x02014B50;
    }
}
