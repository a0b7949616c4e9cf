/*
 * Collects diagnostic data about this machine and the installed service into a Temp folder under
 * the support path, packs it into one zip and can upload that zip by FTP. btnSend_Click drives the
 * whole run on the UI thread: it stops the service, checks tbTicket, recreates Temp and its log
 * file, loads configuration and database access for SupportGatherer, calls the gather steps of
 * SupportGatherer and of this form, then zips and deletes Temp, and restarts the service in its
 * finally block. The local gather steps report through reDraw, which feeds both rtbProgress and
 * myLogs, and catch their own exceptions so one failing source does not stop the others. Because
 * reDraw and the msinfo32 waits pump messages with DoEvents, the form stays responsive during a
 * run, and _isRunning lets FormClosing ask before closing mid-run. Starting and stopping the
 * service retry under credentials typed in by the user when access is denied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using System.Diagnostics;
using System.Security.Principal;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Help;
using System.Globalization;
using ZENVIVIO.Business.ServiceLibrary;

namespace Enterprise.SupportTools.CustomerTools.InfoServer
{
    public partial class InfoServer : Form
    {
        #region Fields

        /// <summary>
        /// True from the start of btnSend_Click until its finally block; createZip only zips while
        /// it is set, the msinfo32 waits loop on it, and InfoServer_FormClosing asks for
        /// confirmation while it is set.
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Empty until btnSend_Click creates the log file in Temp; myLogs writes nothing while this
        /// path does not name an existing file.
        /// </summary>
        private string _infoServerLogFilePath = string.Empty;
        /// <summary>
        /// Used as the last dash-separated part of the zip file name built in createZip.
        /// </summary>
        private string _reportViewerVersion = "4.0";

        #endregion Fields
        /// <summary>
        /// Ends the impersonation begun by WindowsIdentity.Impersonate; StartVssService and
        /// StopVssService each call it once after their retry loop, and only if they impersonated.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Advapi32.DLL")]
        public static extern bool RevertToSelf();
        /// <summary>
        /// Produces a logon token in phToken for the credentials entered in EnterCredentialsDialog,
        /// returning false when the logon fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Advapi32.dll")]
        static extern bool LogonUser(String userName, String domain, String password, uint logonType, uint logonProvider, out IntPtr phToken);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private extern static bool CloseHandle(IntPtr handle);

        #region Constructors

        /// <summary>
        /// The thread culture is set before InitializeComponent because
        /// ComponentResourceManager.ApplyResources reads control text and layout for the current UI
        /// culture; setting it afterwards would leave the form in the previous culture.
        /// </summary>
        public InfoServer()
        {
            try
            {
                CultureInfo culture = new CultureInfo(Arsenal.Utility.GetCultureCodeFromRegistry());
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            catch (Exception ex)
            {
                // A bad or missing registry value is only logged; the thread keeps its existing
                // culture and the form still loads.
                Logging.Logger.Instance.Error("Error setting culture code on InfoServer thread: {0}",Arsenal.Utility.GetExMessage(ex));
            }

            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        #region Form Events

        private void InfoServer_Load(object sender, EventArgs e)
        {
            // Resource designer will fail if there is a problem with the
            // designer environment eg. a system call to retrieve icon data fails
            if (!DesignMode)
            {
                Icon = Brand.BrandedIcon;
                Text = Brand.ProductName;
            }
        }

        #endregion Form Events

        #region UI Events

        /// <summary>
        /// Runs one collection end to end. The finally block re-enables btnSend, clears _isRunning
        /// and restarts the service on every exit path, including the early returns for bad
        /// tbTicket text, so the service is down only while this method runs.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The stop happens before the input checks, so even a rejected tbTicket value
                // causes one stop and restart of the service.
                StopVssService();
                btnSend.Enabled = false;
                _isRunning = true;
                rtbProgress.Clear();

                // tbTicket becomes the first part of the zip file name in createZip, so an empty
                // value is refused.
                if (tbTicket.Text == string.Empty)
                {
                    XtraMessageBox.Show(this, StringResources.EnterTicketNumberPrompt,
                    StringResources.InvalidTicketNumberTitle);
                    return;
                }

                // Characters Windows forbids in file names are rejected because the text goes
                // straight into the zip file name; the prompt shows the first forbidden character
                // found in GetInvalidFileNameChars order. For example "12/34" is rejected at '/'.
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    if (tbTicket.Text.Contains(c))
                    {
                        XtraMessageBox.Show(this, string.Format(StringResources.InvalidTicketNumberPrompt, c),
                        StringResources.InvalidTicketNumberTitle);
                        return;
                    }
                }


                // IsService stays true for every gather step except gatherUserLogs and
                // gatherUserSettings, which run with it set to false.
                Utility.IsService = true;
                var supportPath = Utility.GetSupportPath();

                var tempDirectory = Path.Combine(supportPath, @"Temp");

                // Temp is deleted with all its contents and recreated so files left from an
                // earlier run never reach the new zip.
                if (Directory.Exists(tempDirectory))
                {
                    Directory.Delete(tempDirectory, true);
                }

                Directory.CreateDirectory(tempDirectory);

                // Log all delete and create attempts
                _infoServerLogFilePath = Path.Combine(tempDirectory, "InfoServer.log");
                // An empty log file is created and closed at once; myLogs only appends to a file
                // that already exists, so messages from before this point are not written.
                using (File.Create(_infoServerLogFilePath))
                { }

                // Load these, gracefully fail
                try
                {
                    // A missing or unreadable config file leaves SupportGatherer.config as it was;
                    // when it is null, the check below skips the database setup and the later
                    // config-dependent gathers.
                    SupportGatherer.config = VssConfig.FromXmlString(File.ReadAllText(Utility.GetVssConfigFilePath()));
                }
                catch { }
                if (SupportGatherer.config != null)
                {
                    try
                    {
                        // DBAL is built only from a loaded config, together with the SQLite file
                        // path; a failure here is ignored as well.
                        SupportGatherer.DBAL = DatabaseAccessLayerBuilder.Build(SupportGatherer.config.DBConnectionData, Utility.GetSQLiteFilePath());
                    }
                    catch { }
                }
                
                // Gather steps run in a fixed order, each writing its own files into Temp.
                SupportGatherer.gatherProcessInfo(tempDirectory);
                SupportGatherer.gatherUserInfoTxt(tempDirectory);
                SupportGatherer.gatherRegistry(tempDirectory);
                SupportGatherer.gatherServiceLogs(tempDirectory);
                gatherApplicationEventLog(tempDirectory);
                gatherSystemEventLog(tempDirectory);
                gatherIpConfig(tempDirectory);
                gatherMSInfoNfo(tempDirectory);
                gatherMSInfoTxt(tempDirectory);
                SupportGatherer.gatherThreatDBDirectoyInfo(tempDirectory);
                SupportGatherer.gatherAdminActionsDirectoyInfo(tempDirectory);
                gatherSoftwareUpdateDirectoyInfo(tempDirectory);
                // This check reads VssConfigCache.Config rather than SupportGatherer.config; the
                // SQLite file is gathered only when that database type is SQLite.
                if (VssConfigCache.Config.DBConnectionData.DBTypeID == (int)Arsenal.Data.DatabaseTypeEnum.SQLite)
                    SupportGatherer.gatherSQLite(tempDirectory);

                // Have to revert to user as the BL config path is user environment var based. Better done via BL interface
                Utility.IsService = false;
                SupportGatherer.gatherUserLogs(tempDirectory);
                SupportGatherer.gatherUserSettings(tempDirectory);

                // Go back now
                Utility.IsService = true;
                // gatherVssConfig sits outside the null check below, so it runs even when the
                // config failed to load.
                SupportGatherer.gatherVssConfig(tempDirectory);

                if(SupportGatherer.config != null) // This would fail in the middle of migration
                {
                    SupportGatherer.gatherPolicies(tempDirectory);
                    SupportGatherer.gatherAgents(tempDirectory);
                    SupportGatherer.gatherDatabaseVersion(tempDirectory);
                    SupportGatherer.gatherRegistration(tempDirectory);
                    SupportGatherer.gatherAgentManifest(tempDirectory);
                    SupportGatherer.gatherThreatDefManifest(tempDirectory);
                    SupportGatherer.gather31MigrationResumeXml(tempDirectory);
                    SupportGatherer.gatherFailedProcessingXml(tempDirectory);
                    SupportGatherer.gatherIncomingXml(tempDirectory);
                    SupportGatherer.gatherProcessedXml(tempDirectory);
                }
                
                // createZip must run before removeTempFile because the zip is built from Temp; the
                // zip itself is written to supportPath, outside Temp, so the delete leaves it in
                // place.
                createZip(supportPath, tempDirectory);
                removeTempFile(tempDirectory);

                myLogs("btnSend_click:  Complete");
            }
            catch (Exception ex)
            {
                // Errors escaping the steps are logged, not shown, and the finally block still
                // runs.
                myLogs("Error in btnSend_Click:  " + ex.Message);
            }
            finally
            {
                btnSend.Enabled = true;
                _isRunning = false;
                StartVssService();
            }
        }

        /// <summary>
        /// Writes each entry of the Application log, read through elApplicationLogs, as one
        /// tab-separated line: time in sortable "s" format, entry type padded to 15 characters,
        /// source padded to 20, category, machine name and message. Carriage returns and line feeds
        /// become spaces so a multi-line message stays on one line; for example a message "A\r\nB"
        /// is written as "A  B".
        /// </summary>
        private void gatherApplicationEventLog(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringApplicationLogLabel);

                string applicationLogPath = Path.Combine(tempDirectoryPath, "ApplicationEventLog.txt");
                using (TextWriter tw = new StreamWriter(applicationLogPath))
                {
                    foreach (EventLogEntry eventLogEntry in elApplicationLogs.Entries)
                    {
                        var line = eventLogEntry.TimeGenerated.ToString("s") + "\t" +
                                 eventLogEntry.EntryType.ToString().PadRight(15) + "\t" +
                                 eventLogEntry.Source.PadRight(20) + "\t" +
                                 eventLogEntry.Category + "\t" +
                                 eventLogEntry.MachineName + "\t" +
                                 eventLogEntry.Message;
                        tw.WriteLine(line.Replace('\n', ' ').Replace('\r', ' '));
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get application event log: " + ex.Message);
            }
        }

        /// <summary>
        /// Same line format as gatherApplicationEventLog, read from the System log through
        /// elSystemLogs into SystemEventLog.txt.
        /// </summary>
        private void gatherSystemEventLog(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringSystemLogLabel);

                string systemLogPath = Path.Combine(tempDirectoryPath, "SystemEventLog.txt");
                using (TextWriter tw = new StreamWriter(systemLogPath))
                {
                    foreach (EventLogEntry eventLogEntry in elSystemLogs.Entries)
                    {
                        var line = eventLogEntry.TimeGenerated.ToString("s") + "\t" +
                                 eventLogEntry.EntryType.ToString().PadRight(15) + "\t" +
                                 eventLogEntry.Source.PadRight(20) + "\t" +
                                 eventLogEntry.Category + "\t" +
                                 eventLogEntry.MachineName + "\t" +
                                 eventLogEntry.Message;

                        tw.WriteLine(line.Replace('\n', ' ').Replace('\r', ' '));
                    }
                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get system event log: " + ex.Message);
            }
        }

        private void gatherIpConfig(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringIPConfigInfoLabel);

                // The redirection is done by cmd, so ipconfig runs inside a hidden shell; the
                // output path is quoted because the support path may contain spaces.
                string argument = "/c ipconfig /all > \"" + Path.Combine(tempDirectoryPath, "ipconfig.txt") + "\"";

                Process ipconfigProcess = new Process();
                ipconfigProcess.StartInfo.FileName = "cmd";
                ipconfigProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ipconfigProcess.StartInfo.Arguments = argument;
                ipconfigProcess.Start();
            }
            catch (Exception ex)
            {
                myLogs("Failed to get IP configuration: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs msinfo32 hidden and polls once a second, calling DoEvents so the form keeps
        /// repainting. HasExited alone does not end the wait: the msinfo32 process count must also
        /// be back at or below its count before launch. For example, with one msinfo32 already open
        /// the count before launch is 1, and the loop ends once msinfoProcess has exited and at most 1
        /// remains.
        /// </summary>
        private void gatherMSInfoNfo(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringSystemConfigInfoLabel);
                reDraw(StringResources.PleaseWaitLabel);

                string arguments = "/nfo \"" + Path.Combine(tempDirectoryPath, "msinfo32.nfo") + "\" /categories +all";

                Process msinfoProcess = new Process();
                msinfoProcess.StartInfo.FileName = "MSINFO32.exe";
                msinfoProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                msinfoProcess.StartInfo.Arguments = arguments;

                var preExecutingCount = Process.GetProcessesByName("msinfo32").Count();

                msinfoProcess.Start();

                do
                {
                    this.Invalidate();
                    this.Update();
                    Application.DoEvents();
                    // Waiting on the UI thread is split into one-second sleeps with DoEvents
                    // between them, so the form repaints and handles input about once a second
                    // while msinfo32 runs.
                    Thread.Sleep(TimeSpan.FromSeconds(1));

                    if (msinfoProcess.HasExited)
                    {
                        var postExecutingCount = Process.GetProcessesByName("msinfo32").Count();

                        if (postExecutingCount <= preExecutingCount)
                        {
                            break;
                        }
                    }
                }
                while (_isRunning);
            }
            catch (Exception ex)
            {
                myLogs("Failed to get MSInfo nfo: " + ex.Message);
            }
        }

        /// <summary>
        /// Same launch and wait as gatherMSInfoNfo, but /report writes a plain-text report to
        /// msinfo32.txt instead of an nfo file.
        /// </summary>
        private void gatherMSInfoTxt(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringSystemInfoLabel);
                reDraw(StringResources.PleaseWaitLabel);


                string arguments = "/report \"" + Path.Combine(tempDirectoryPath, "msinfo32.txt") + "\" /categories +all";

                Process msinfoProcess = new Process();
                msinfoProcess.StartInfo.FileName = "MSINFO32.exe";
                msinfoProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                msinfoProcess.StartInfo.Arguments = arguments;

                var preExecutingCount = Process.GetProcessesByName("msinfo32").Count();
                msinfoProcess.Start();
                do
                {
                    this.Invalidate();
                    this.Update();
                    Application.DoEvents();
                    Thread.Sleep(TimeSpan.FromSeconds(1));

                    if (msinfoProcess.HasExited)
                    {
                        var postExecutingCount = Process.GetProcessesByName("msinfo32").Count();

                        if (postExecutingCount <= preExecutingCount)
                        {
                            break;
                        }
                    }
                } while (_isRunning);

            }
            catch (Exception ex)
            {
                myLogs("Failed to get MSInfo txt: " + ex.Message);
            }
        }

        /// <summary>
        /// Lists only the files directly in the software updates folder, not subfolders, as
        /// tab-separated rows under a header line; the content is plain text despite the .xls name.
        /// LastWriteTime is written in the current thread culture, which the constructor may have
        /// changed.
        /// </summary>
        private void gatherSoftwareUpdateDirectoyInfo(string tempDirectoryPath)
        {
            try
            {
                reDraw(StringResources.GatheringSoftwareUpdateInfoLabel);

                string softwareUpdateInfoPath = Path.Combine(tempDirectoryPath, "SoftwareUpdates.xls");
                string softwareUpdatePath = Utility.GetSofwareUpdatesPath();
                DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(softwareUpdatePath);
                FileInfo[] fileInfos = directoryInfo.GetFiles();
                // false overwrites any existing file rather than appending to it.
                using (StreamWriter tw = new StreamWriter(softwareUpdateInfoPath, false))
                {
                    tw.WriteLine("Name\tSize\tModified\tIsReadOnly");
                    foreach (FileInfo fileInfo in fileInfos)
                    {
                        tw.WriteLine(fileInfo.Name + "\t" + fileInfo.Length + "\t" + fileInfo.LastWriteTime + "\t" + fileInfo.IsReadOnly);
                    }

                }
            }
            catch (Exception ex)
            {
                myLogs("Failed to get SoftwareUpdate information: " + ex.Message);
            }
        }



        /// <summary>
        /// Zips only while a run is active. The name joins tbTicket, the local time in sortable
        /// form with colons turned into hyphens (colons are not allowed in Windows file names),
        /// SKU.CodeAsIntToString and _reportViewerVersion; for tbTicket "A1" it is "A1_", then the
        /// time, "-", the SKU code and "-4.0.zip". A failure to zip skips the upload.
        /// </summary>
        private void createZip(string supportPath, string tempDirectoryPath)
        {
            if (_isRunning)
            {
                try
                {
                    reDraw(StringResources.CompressingFilesLabel);

                    var zipFilename = string.Format(@"{0}_{1}-{2}-{3}.zip", tbTicket.Text, DateTime.Now.ToString("s").Replace(":", "-"), SKU.CodeAsIntToString, _reportViewerVersion);
                    var zipPath = Path.Combine(supportPath, zipFilename);


                    string[] zipArgs = { zipPath, tempDirectoryPath };
                    var z = new CreateZip { ShortFilename = tempDirectoryPath };
                    z.Create(zipArgs);

                    reDraw(@"Compressing files complete.");

                    // rbFtpYes starts checked; choosing rbNo keeps the zip only in supportPath.
                    if (rbFtpYes.Checked)
                    {
                        sendtoFtp_Support(zipPath);
                    }
                }
                catch (Exception ex)
                {
                    myLogs("Failed to create zip: " + ex.Message);
                }
            }
        }

        // used internally to upload to our ftp
        private void sendtoFtp_Support(string zipFilePath)
        {
            try
            {
                reDraw(StringResources.SendingFilesLabel);

                // The remote file takes the local zip's file name.
                string ftpFileName = "ftp://ftp.support.example/" + Path.GetFileName(zipFilePath);

                WebClient webClient = new WebClient();
                // A null Proxy makes WebClient connect directly instead of through the system
                // proxy.
                webClient.Proxy = null;
                webClient.Credentials = new NetworkCredential("FTP_USER_PLACEHOLDER", "FTP_PASSWORD_PLACEHOLDER");
                // UploadFile blocks the UI thread until the transfer ends; a failure is only
                // logged, and the local zip stays in supportPath either way.
                webClient.UploadFile(ftpFileName, zipFilePath);

                reDraw(StringResources.UploadCompleteLabel);
            }
            catch (Exception ex)
            {
                myLogs("SendingFTP:  " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes Temp recursively; a failure is shown in a message box with the folder path and
        /// error text rather than written to the log.
        /// </summary>
        private void removeTempFile(string tempDirectoryPath)
        {
            try
            {
                Directory.Delete(tempDirectoryPath, true);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(StringResources.TempFileDeleteFailedMessagePartI + tempDirectoryPath + StringResources.TempFileDeleteFailedMessagePartII + Environment.NewLine + StringResources.TempFileDeleteFailedMessagePartIII + ex.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close goes through InfoServer_FormClosing, so the mid-run prompt applies to this
            // button too.
            Close();
        }

        #endregion UI Events

        #region Utilities

        /// <summary>
        /// Copies a folder tree depth first, creating each target folder before its files.
        /// File.Copy does not overwrite, so an existing target file throws; the catch logs it and
        /// ends that call's remaining files and subfolders, while the calling level goes on with
        /// its next subfolder.
        /// </summary>
        private void copyDirectory(string sourceDirectoryPath, string targetDirectoryPath)
        {
            try
            {
                if (Directory.Exists(sourceDirectoryPath))
                {
                    Directory.CreateDirectory(targetDirectoryPath);

                    foreach (var file in Directory.GetFiles(sourceDirectoryPath))
                        File.Copy(file, Path.Combine(targetDirectoryPath, Path.GetFileName(file)));

                    foreach (var directory in Directory.GetDirectories(sourceDirectoryPath))
                        copyDirectory(directory, Path.Combine(targetDirectoryPath, Path.GetFileName(directory)));
                }
                else
                {
                    // A missing source is logged, not thrown.
                    myLogs("copyDirectory() failed. The source directory does not exist: " + sourceDirectoryPath);
                }
            }
            catch (Exception ex)
            {
                myLogs(String.Format("Failed to copy directory. Source: {0} Destination: {1} Exception: {2}", sourceDirectoryPath, targetDirectoryPath, ex.Message));
            }
        }

        /// <summary>
        /// Opens in append mode and closes on each call, so every call adds one line and creates
        /// the file when it does not exist.
        /// </summary>
        private void WriteToFile(string filePath, string text)
        {
            using (StreamWriter writer = new StreamWriter(filePath, true))
            {
                writer.WriteLine(text);
            }
        }

        /// <summary>
        /// Writes a tab-separated table: a header row of the public property names of T, then one
        /// row per object, each cell followed by a tab. Properties typed as object and any property
        /// named POLICYNAME are left out of both header and rows; for example properties Id,
        /// POLICYNAME and Name give the header "Id\tName\t". Because WriteToFile appends, using an
        /// existing file adds a new header and rows below its old content.
        /// </summary>
        private void WriteToXlsFile<T>(string filePath, List<T> objects)
        {
            string header = string.Empty;
            string value = string.Empty;

            foreach (PropertyInfo i in typeof(T).GetProperties())
            {
                if (i.PropertyType.FullName != "System.Object" && i.Name != "POLICYNAME")
                {
                    header += i.Name + "\t";
                }
            }
            WriteToFile(filePath, header);

            foreach (T propertyClass in objects)
            {
                value = string.Empty;
                foreach (PropertyInfo i in propertyClass.GetType().GetProperties())
                {
                    if (i.PropertyType.FullName != "System.Object" && i.Name != "POLICYNAME")
                    {
                        value += i.GetValue(propertyClass, null).ToString() + "\t";
                    }
                }
                WriteToFile(filePath, value);
            }
        }

        /// <summary>
        /// Each progress message goes to the log first, then onto its own line in rtbProgress,
        /// scrolled into view; DoEvents then lets the form repaint while the run holds the UI
        /// thread. Errors are swallowed so a display problem does not stop the calling gather step.
        /// </summary>
        private void reDraw(string message)
        {
            try
            {
                // Log Writing Located Here as it touches every message type chosen below
                myLogs(message);
                rtbProgress.AppendText(message);
                rtbProgress.AppendText(Environment.NewLine);
                rtbProgress.ScrollToCaret();
                Application.DoEvents();
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Appends one line: local time in sortable form, a tab, then the message. Nothing is
        /// written while _infoServerLogFilePath names no existing file, which is the case before
        /// btnSend_Click creates it and again after removeTempFile deletes Temp. Write errors are
        /// swallowed.
        /// </summary>
        private void myLogs(string logMessage)
        {
            try
            {
                if (File.Exists(_infoServerLogFilePath))
                {
                    File.AppendAllText(_infoServerLogFilePath, String.Format("{0}\t{1}{2}", DateTime.Now.ToString("s"), logMessage, Environment.NewLine));
                }
            }
            catch
            {
                // do nothing
            }
        }

        private void InfoServer_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 and btHelp_Click open the same help topic.
            if (e.KeyData == Keys.F1)
                HelpManager.ShowHelp(this, HelpTopicEnum.HELP_DIAGNOSTIC_TOOL);
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            HelpManager.ShowHelp(this, HelpTopicEnum.HELP_DIAGNOSTIC_TOOL);
        }

        /// <summary>
        /// Because DoEvents runs during a collection, a close request can arrive mid-run; answering
        /// No cancels it, Yes lets the close go ahead.
        /// </summary>
        private void InfoServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isRunning && DialogResult.No == XtraMessageBox.Show(this, StringResources.CancelPrompt, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Starts the service, retrying under other credentials only after access is denied. The
        /// first pass runs as the current user; when an InvalidOperationException has the inner
        /// message "Access is denied", the next pass asks for credentials, logs on with LogonUser
        /// and impersonates that token before trying again. "An instance of the service is already
        /// running" counts as done.
        /// </summary>
        private void StartVssService()
        {
            bool _retry = false, _didImpersonate = false;
            IntPtr _token = IntPtr.Zero;

            do
            {
                if (_retry)
                {
                    using (EnterCredentialsDialog enterCredentialsDialog = new EnterCredentialsDialog())
                    {
                        enterCredentialsDialog.Title = StringResources.CredentialsErrorTitle;
                        enterCredentialsDialog.PutTextHere = StringResources.InvalidStartCredentialsPrompt;

                        if (enterCredentialsDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Impersonate that user
                            myLogs(string.Format("Impersonating user: {0}\\{1} ", enterCredentialsDialog.Domain, enterCredentialsDialog.Username));
                            bool _LogonUserStatus = InfoServer.LogonUser(enterCredentialsDialog.Username, enterCredentialsDialog.Domain, enterCredentialsDialog.Password, 2, 0, out _token);

                            if (!_LogonUserStatus)
                            {
                                myLogs(string.Format("Failed to impersonate deployment thread. User: {0} Win32 Error Code: {1}", enterCredentialsDialog.Username, Marshal.GetLastWin32Error().ToString()));
                                // continue jumps to the loop test with _retry still true, so a
                                // failed logon shows the dialog again.
                                continue;
                            }
                            else
                            {
                                WindowsIdentity.Impersonate(_token);
                                _didImpersonate = true;
                            }
                        }
                        else
                        {
                            _retry = false;
                            // _retry is cleared first, so continue ends the loop and no start is
                            // attempted.
                            continue;
                        }
                    }
                }

                try
                {
                    ServiceController sc = new ServiceController(@"ZENVIVIO Business Service");
                    sc.Start();
                    _retry = false;
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    // A Win32Exception shows an error box and ends the loop; no retry with
                    // credentials follows.
                    XtraMessageBox.Show(this, StringResources.VSSStartErrorPrompt, StringResources.VSSStartErrorTitle);
                    myLogs(ex.Message);
                    if (ex.InnerException != null)
                        myLogs(ex.InnerException.Message);
                    _retry = false;
                }
                catch (InvalidOperationException ex)
                {
                    // Retrying depends on an exact match of the inner message text.
                    if (ex.InnerException.Message == "Access is denied")
                    {
                        _retry = true;
                    }
                    else if (ex.InnerException.Message == "An instance of the service is already running")
                    {
                        // A service that is already running is treated as started.
                        _retry = false;
                    }
                    else
                    {
                        Utility.GetExMessage(ex);
                        _retry = false;
                    }
                }
                catch (Exception ex)
                {
                    myLogs(ex.Message);
                    _retry = false;
                }

            } while (_retry);

            // RevertToSelf is called once after the loop, only if a logon succeeded during it.
            if (_didImpersonate)
            {
                RevertToSelf();
            }
        }
        /// <summary>
        /// Mirrors StartVssService with ServiceController.Stop and the stop-error texts. There is
        /// no already-running case here, so every InvalidOperationException other than access
        /// denied ends the loop; btnSend_Click calls this before collecting and StartVssService
        /// afterwards.
        /// </summary>
        private void StopVssService()
        {
            bool _retry = false, _didImpersonate = false;
            IntPtr _token = IntPtr.Zero;

            do
            {
                if (_retry)
                {
                    using (EnterCredentialsDialog enterCredentialsDialog = new EnterCredentialsDialog())
                    {
                        enterCredentialsDialog.Title = StringResources.CredentialsErrorTitle;
                        enterCredentialsDialog.PutTextHere = StringResources.InvalidStopCredentialsPrompt;

                        if (enterCredentialsDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Impersonate that user
                            myLogs(string.Format("Impersonating user: {0}\\{1} ", enterCredentialsDialog.Domain, enterCredentialsDialog.Username));
                            bool _LogonUserStatus = InfoServer.LogonUser(enterCredentialsDialog.Username, enterCredentialsDialog.Domain, enterCredentialsDialog.Password, 2, 0, out _token);

                            if (!_LogonUserStatus)
                            {
                                myLogs(string.Format("Failed to impersonate deployment thread. User: {0} Win32 Error Code: {1}", enterCredentialsDialog.Username, Marshal.GetLastWin32Error().ToString()));
                                continue;
                            }
                            else
                            {
                                WindowsIdentity.Impersonate(_token);
                                _didImpersonate = true;
                            }
                        }
                        else
                        {
                            _retry = false;
                            continue;
                        }
                    }
                }

                try
                {
                    ServiceController sc = new ServiceController(@"ZENVIVIO Business Service");
                    sc.Stop();
                    _retry = false;
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    XtraMessageBox.Show(this, StringResources.VSSStopErrorPrompt, StringResources.VSSStopErrorTitle);
                    myLogs(ex.Message);
                    if (ex.InnerException != null)
                        myLogs(ex.InnerException.Message);
                    _retry = false;
                }
                catch (InvalidOperationException ex)
                {
                    if (ex.InnerException.Message == "Access is denied")
                    {
                        _retry = true;
                    }
                    else
                    {
                        Utility.GetExMessage(ex);
                        _retry = false;
                    }
                }
                catch (Exception ex)
                {
                    myLogs(ex.Message);
                    _retry = false;
                }

            } while (_retry);

            if (_didImpersonate)
            {
                RevertToSelf();
            }
        }

        #endregion Utilities

        #endregion Methods
    }
}
