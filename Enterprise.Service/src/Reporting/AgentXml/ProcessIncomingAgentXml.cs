/*
 * Runs a background loop that moves agent event files from an IncomingXml folder under the app
 * data path into the database. StartProcessAgentEventsThread starts site forwarding and launches
 * Process. Process calls LoadAgentXmlData every 15 seconds, or on a wake-up signal, when the
 * database is connected and lookup data has been applied, and starts a separate purge thread once
 * a day. LoadAgentXmlData reads each .xml or .json file, picks a converter by event type, converts
 * the file, forwards the raw text, and then archives, deletes or moves the file to a failed
 * folder. Shutdown signals the loop, waits for it and stops forwarding.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Service.MobileDevices;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class ProcessIncomingAgentXml
    {
        /// <summary>
        /// The only instance, returned by Instance. The private constructor keeps other code from
        /// creating more.
        /// </summary>
        static ProcessIncomingAgentXml singleton = new ProcessIncomingAgentXml();
        /// <summary>
        /// Index 0 is the shutdown request and index 1 the wake-up request, matching the constants
        /// below. WaitAny returns the index of whichever event is set. Process replaces both events
        /// with new ones before its loop starts.
        /// </summary>
        protected ManualResetEvent[] _events = new ManualResetEvent[2] { new ManualResetEvent(false), new ManualResetEvent(false) };
        protected const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        protected const int WAKEUP_REQUEST_EVENT_ID = 1;
        /// <summary>
        /// These folder paths are assigned by Process before its first pass, so they stay null
        /// until the worker thread has run.
        /// </summary>
        string cartResultPath;
        string incomingPath;
        string processedPath;
        string failedPath;
        Thread processIncomingAgentXmlThread;
        /// <summary>
        /// Kept so StartPurgeOldDataThread can tell whether a purge is still running before
        /// starting another.
        /// </summary>
        Thread _purgeOldDataThread;
        private string policyServiceUri;
        public string PolicyServiceUri
        {
            get { return policyServiceUri; }
            set { policyServiceUri = value; }
        }

        public static ProcessIncomingAgentXml Instance
        {
            get { return singleton; }
        }

        private ProcessIncomingAgentXml() { }

        /// <summary>
        /// Forwarding is started before the worker thread, which calls ForwardAgentEvent after each
        /// successful conversion. Both threads created here are background threads, so they do not
        /// keep the process alive.
        /// </summary>
        public virtual void StartProcessAgentEventsThread()
        {
            SiteDataForwarderCache.StartForwarding();
            processIncomingAgentXmlThread = new Thread(Process);
            processIncomingAgentXmlThread.IsBackground = true;
            processIncomingAgentXmlThread.Name = "AGENT EVENT";
            processIncomingAgentXmlThread.SetApartmentState(ApartmentState.STA);
            Logger.Instance.Trace("Thread Start ProcessIncomingAgentXML");
            processIncomingAgentXmlThread.Start();
        }

        private void Process()
        {
            // Replaces both events with new unsignalled ones, so the loop starts with neither
            // shutdown nor wake-up pending.
            for (int i = 0; i < _events.GetLength(0); i++)
            {
                _events[i] = new ManualResetEvent(false);
            }

            // Creates every working folder up front. CreateDirectory leaves a folder that already
            // exists untouched.
            incomingPath = Path.Combine(Arsenal.Utility.GetAppDataPath(), "IncomingXml");
            Directory.CreateDirectory(incomingPath);
            processedPath = Path.Combine(Arsenal.Utility.GetAppDataPath(), "ProcessedXml");
            Directory.CreateDirectory(processedPath);
            failedPath = Path.Combine(Arsenal.Utility.GetAppDataPath(), "FailedProcessingXml");
            Directory.CreateDirectory(failedPath);
            cartResultPath = Path.Combine(Arsenal.Utility.GetAppDataPath(), "CARTResults");
            Directory.CreateDirectory(cartResultPath);
            string emailfailedpath = Path.Combine(failedPath, "EmailXmlData");
            Directory.CreateDirectory(emailfailedpath);

            // result holds the last WaitAny outcome: 0 for shutdown, 1 for wake-up, or
            // WaitTimeout. It starts at 0 only so the first pass skips the reset; the do loop runs
            // that pass regardless.
            int result = 0;
            do
            {
                // The wake-up event is manual-reset, so it must be cleared after it fires.
                // Otherwise WaitAny would return 1 immediately on every later pass.
                if (result == 1) // signals to skip only if we are signalled to manualy wake from processing.
                {
                    _events[WAKEUP_REQUEST_EVENT_ID].Reset();
                }
                try
                {
                    if (DBALCache.IsConnected)
                    {
                        // Until LastLookupVersionApplied is non-zero, files stay in IncomingXml
                        // and are picked up on a later pass.
                        if (VssConfigCache.Config.LastLookupVersionApplied != 0)
                        {
                            ServiceStatusCache.Status.AgentEventProcessing = VssSubSystemStatusEnum.InProgress;
                            LoadAgentXmlData();
                            ServiceStatusCache.Status.AgentEventProcessing = VssSubSystemStatusEnum.Idle;
                            // Starts a purge once the last one is more than a day old. For
                            // example, a purge at 09:00 yesterday is due at 09:01 today.
                            if (VssConfigCache.Config.LastDBPurgeAt.AddDays(1) < DateTime.Now)
                            {
                                StartPurgeOldDataThread();
                            }
                        }
                        else
                        {
                            Logger.Instance.Verbose("Skipping IncomingXML processing because LastLookupVersionApplied is 0");
                        }
                    }
                    else
                    {
                        Logger.Instance.Verbose("Skipping IncomingXML processing because DB is not connected.");
                    }
                }
                catch
                {
                    // Any exception in a pass marks processing Failed but does not end the loop.
                    // The next pass runs after the wait and sets the status again.
                    ServiceStatusCache.Status.AgentEventProcessing = VssSubSystemStatusEnum.Failed;
                }
                // Waits up to 15 seconds. The loop goes on after a timeout or a wake-up, and ends
                // only when the shutdown event at index 0 is signalled.
                result = WaitHandle.WaitAny(_events, TimeSpan.FromSeconds(15), false);
            }
            while (result == WaitHandle.WaitTimeout || result == WAKEUP_REQUEST_EVENT_ID);
        }

        private void StartPurgeOldDataThread()
        {
            // A new purge thread starts only when none exists or the previous one has finished, so
            // two purges run at once only if this is called from more than one thread.
            if (_purgeOldDataThread == null || (_purgeOldDataThread != null && !_purgeOldDataThread.IsAlive))
            {
                _purgeOldDataThread = new Thread(PurgeOldData);
                _purgeOldDataThread.IsBackground = true;
                _purgeOldDataThread.Name = "OLDPURGE";
                _purgeOldDataThread.SetApartmentState(ApartmentState.STA);
                Logger.Instance.Trace("Thread Start PurgeOldData");
                _purgeOldDataThread.Start();
            }
        }

        private void PurgeOldData()
        {
            ServiceStatusCache.Status.DatabasePurge = VssSubSystemStatusEnum.InProgress;

            try
            {
                // The timestamp is set before purging, so a failed or disabled purge still waits a
                // full day before the next attempt. LoadAgentXmlData's loop also reads this value
                // and stops while a purge is due.
                VssConfigCache.Config.LastDBPurgeAt = DateTime.Now;
                if (VssConfigCache.Config.PurgeData)
                {
                    // The cutoff counts back from now. With DaysToPurge set to 30, data older than
                    // 30 days before the current time is purged in chunks of
                    // ChunkSizeToPurgeAgents.
                    DateTime olderThanDate = DateTime.Now.AddDays(-1 * VssConfigCache.Config.DaysToPurge);
                    int chunkSize = VssConfigCache.Config.ChunkSizeToPurgeAgents;
                    Logger.Instance.Verbose("Purging reporting history older than '{0}' using chunk size '{1}'", olderThanDate, chunkSize);
                    DBALCache.DBAL.PurgeDataOlderThan(olderThanDate, chunkSize);
                    Logger.Instance.Verbose("Purge reporting history complete");
                }
                else
                {
                    Logger.Instance.Verbose("Purging of reporting history is disabled. Will check again in 24hours");
                }
                ServiceStatusCache.Status.DatabasePurge = VssSubSystemStatusEnum.Idle;
            }
            catch (Exception ex)
            {
                // An exception while the database is disconnected is not logged, and the status
                // goes back to Idle rather than Error.
                if (DBALCache.IsConnected)
                {
                    Logger.Instance.Error(ex, "Failed to purge reporting history.");
                    ServiceStatusCache.Status.DatabasePurge = VssSubSystemStatusEnum.Error;
                }
                else
                {
                    ServiceStatusCache.Status.DatabasePurge = VssSubSystemStatusEnum.Idle;
                }
            }
        }

        private void LoadAgentXmlData()
        {
            AgentEventXmlData agentEventXmlData;
            DirectoryInfo incomingDirectory = new DirectoryInfo(incomingPath);
            // GetFiles lists files of every extension. Files that are neither .xml nor .json are
            // moved to the failed folder below.
            FileInfo[] incomingFiles = incomingDirectory.GetFiles();

            if (incomingFiles.Length == 0)
            {
                return;
            }

            var agentEventXml = "";

            Logger.Instance.Trace("LoadAgentXmlData() has {0} files to process...", incomingFiles.Length);

            // After each full pass, the folder is listed again. The loop keeps going while files
            // remain, the database is connected, no shutdown is pending and the last purge is
            // under a day old. Once a purge falls due, the method returns so Process can start the
            // purge.
            while (incomingFiles.Length > 0 && (DBALCache.IsConnected && !_events[SHUTDOWN_REQUEST_EVENT_ID].WaitOne(0, false) && VssConfigCache.Config.LastDBPurgeAt.AddDays(1) > DateTime.Now))
            {
                foreach (FileInfo incomingFile in incomingFiles)
                {
                    // WaitOne(0) tests the shutdown event without blocking. Breaking here ends the
                    // pass, and the outer condition then ends the method.
                    if (_events[SHUTDOWN_REQUEST_EVENT_ID].WaitOne(0, false))
                    {
                        break;
                    }
                    Logger.Instance.Trace("Start processing file: {0}", incomingFile.FullName);
                    if (incomingFile.Extension == ".xml" || incomingFile.Extension == ".json")
                    {
                        AgentEventCseAgentXmlConverter converter = null;

                        try
                        {
                            using (StreamReader reader = new StreamReader(incomingFile.FullName))
                            {
                                agentEventXml = reader.ReadToEnd();
                            }
                            if (incomingFile.Extension == ".json")
                            {
                                // JSON files carry mobile device data, which is mapped into the
                                // same event structure that XML files produce.
                                agentEventXmlData = FromJSONString(agentEventXml, incomingFile.Name);
                            }
                            else
                            {
                                agentEventXmlData = AgentEventXmlData.FromXmlString(agentEventXml);
                            }

                            // System info and web filtering events are deleted without conversion.
                            // Because of this, WebFilteringEvent never reaches its case in the
                            // factory.
                            if (agentEventXmlData.EventType == (int)AgentEventTypeEnum.AgentSystemInfoReporting)
                            {
                                File.Delete(incomingFile.FullName);
                                continue;
                            }
                            if (agentEventXmlData.EventType == (int)AgentEventTypeEnum.WebFilteringEvent)
                            {
                                File.Delete(incomingFile.FullName);
                                continue;
                            }
                            converter = AgentXmlProcessorFactory(agentEventXmlData, agentEventXml);
                        }
                        catch (Exception ex)
                        {
                            // A read, parse or factory exception moves the file to the failed
                            // folder, replacing any same-named file there, and processing goes on
                            // with the next file.
                            Logger.Instance.Error(ex, "File Processing Failed. FileName: {0}", incomingFile == null ? "NULL" : incomingFile.Name);
                            string failedPathFileName = Path.Combine(failedPath, incomingFile.Name);
                            if (File.Exists(failedPathFileName))
                            {
                                File.Delete(failedPathFileName);
                            }
                            incomingFile.MoveTo(failedPathFileName);
                            converter = null;
                            continue;
                        }
                        if (converter != null)
                        {
                            try
                            {
                                converter.Convert();
                                // The raw file text is forwarded, and only after Convert has
                                // returned without throwing.
                                SiteDataForwarderCache.ForwardAgentEvent(agentEventXml);
                                string fileResultPathFile;
                                // CART results are named after the agent, so an agent named PC01
                                // always writes CARTResults\PC01.xml and its latest result
                                // replaces the previous one. Other files keep their own names
                                // under ProcessedXml.
                                if (converter.GetType() == typeof(CARTEventXMLConverter))
                                {
                                    var agentName = (DBALCache.DBAL.GetAgentByGuid(agentEventXmlData.AgentIdentity.AgentGuid)).AGENTNAME;
                                    fileResultPathFile = Path.Combine(cartResultPath, agentName + ".xml");
                                }
                                else
                                {
                                    fileResultPathFile = Path.Combine(processedPath, incomingFile.Name);
                                }
                                // The policy's ArchiveAgentEventFiles setting decides whether a
                                // file is kept, except for CART results, which are always moved.
                                if (converter.PolicyXml.SiteServiceSettings.ArchiveAgentEventFiles || converter.GetType() == typeof(CARTEventXMLConverter))
                                {
                                    // MoveTo throws if the target already exists, so an older file
                                    // with the same name is deleted first.
                                    if (File.Exists(fileResultPathFile))
                                    {
                                        File.Delete(fileResultPathFile);
                                    }
                                    incomingFile.MoveTo(fileResultPathFile);
                                }
                                else
                                {
                                    // If the archive setting is disabled and the file was processed we don't need to move it
                                    File.Delete(incomingFile.FullName);
                                }

                                Logger.Instance.Trace("File Processed: " + fileResultPathFile);
                            }
                            catch (Exception ex)
                            {
                                // abort if database is lost
                                if (DBALCache.IsConnected)
                                {
                                    // While the database is still connected, the failure is put
                                    // down to the file, which is moved to the failed folder.
                                    // Otherwise break leaves the file in IncomingXml, and the
                                    // outer condition ends the method.
                                    Logger.Instance.Error(ex, "Failed to process file. FileName: {0}", incomingFile == null ? "NULL" : incomingFile.Name);
                                    string failedPathFileName = Path.Combine(failedPath, incomingFile.Name);
                                    if (File.Exists(failedPathFileName))
                                    {
                                        File.Delete(failedPathFileName);
                                    }
                                    incomingFile.MoveTo(failedPathFileName);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A null converter comes from the factory when Init throws. This
                            // includes event types with no case, because Init is then called on
                            // null.
                            string failedPathFileName = Path.Combine(failedPath, incomingFile.Name);
                            if (File.Exists(failedPathFileName))
                            {
                                File.Delete(failedPathFileName);
                            }
                            incomingFile.MoveTo(failedPathFileName);
                            Logger.Instance.Trace("File Processing Failed - unknown file contents: {0}", failedPathFileName);
                        }
                    }
                    else
                    {
                        string failedPathFileName = Path.Combine(failedPath, incomingFile.Name);
                        if (File.Exists(failedPathFileName))
                        {
                            File.Delete(failedPathFileName);
                        }
                        incomingFile.MoveTo(failedPathFileName);
                        Logger.Instance.Trace("File Processing Failed - unknown extension: {0}", failedPathFileName);
                    }
                }
                // The folder is listed again only while connected. When disconnected, the old
                // array stays non-empty, but the outer condition ends the loop.
                if (DBALCache.IsConnected)
                {
                    Logger.Instance.Trace("LoadAgentXmlData() has processed all the files, looking for more...");
                    incomingFiles = incomingDirectory.GetFiles();
                }
            }
            Logger.Instance.Trace("LoadAgentXmlData() Incoming folder is empty.");
        }

        /// <summary>
        /// Used for processing mobile device agent data.
        /// </summary>
        /// <param name="jSONString"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static AgentEventXmlData FromJSONString(string jSONString, string filename)
        {
            try
            {
                // The name passed on is the part of the file name before the first '~', so
                // 'abc~123.json' gives 'abc'. A name without '~' makes IndexOf return -1, and
                // Substring then throws, which the catch below handles.
                var androidScanDataController = new AndroidScanDataController(jSONString, filename.Substring(0, filename.IndexOf("~")));
                return androidScanDataController.GetMapAgentEventXmlData();
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error processing JSON file");
            }
            // On failure, an empty AgentEventXmlData is returned instead of an exception, so the
            // caller goes on to its event-type checks with it.
            return new AgentEventXmlData();
        }
        
        /// <summary>
        /// Initializes the chosen converter with the shared database layer, the policy list, the
        /// parsed data and the raw text. When Init throws, including the null case for unmatched
        /// types, the error is logged and null is returned.
        /// </summary>
        private AgentEventCseAgentXmlConverter AgentXmlProcessorFactory(AgentEventXmlData agentEventXmlData, string xmlData)
        {
            AgentEventCseAgentXmlConverter converter = null;
            switch ((AgentEventTypeEnum)agentEventXmlData.EventType)
            {
                case AgentEventTypeEnum.ScheduledThreatScan:
                case AgentEventTypeEnum.InitiatedThreatScan:
                case AgentEventTypeEnum.InitiatedSimpleCleanup:
                case AgentEventTypeEnum.ScheduledBehaviorScan:
                case AgentEventTypeEnum.InitiatedBehaviorScan:
                    converter = new ScanCseAgentXmlConverter();
                    break;
                case AgentEventTypeEnum.ThreatIgnored:
                case AgentEventTypeEnum.ThreatDeleted:
                    converter = new UnqAndDfqCseAgentXmlConverter();
                    break;
                case AgentEventTypeEnum.Quarantine:
                    converter = new QuarantinedEventAgentXmlConverter();
                    break;
                case AgentEventTypeEnum.ActiveProtection:
                    converter = new APEventXmlConverter();
                    break;
                case AgentEventTypeEnum.EmailAV:
                    converter = new EmailAVEventXmlConverter();
                    break;
                case AgentEventTypeEnum.FirewallStatistcs:
                    converter = new FirewallStatsEventXmlConverter();
                    break;
                case AgentEventTypeEnum.CARTResultEvent:
                    converter = new CARTEventXMLConverter();
                    break;
                case AgentEventTypeEnum.PatchScan:
                    converter = new PatchScanEventXmlConverter();
                    break;
                case AgentEventTypeEnum.PatchStatusUpdate:
                    converter = new PatchStatusEventXmlConverter();
                    break;
                case AgentEventTypeEnum.InstallationStatus:
                    converter = new InstallationStatusEventXmlConverter();
                    break;
                case AgentEventTypeEnum.DeviceControl:
                    converter = new DeviceControlEventXmlConverter();
                    break;
                case AgentEventTypeEnum.DeviceControlManagedByLumension:
                    converter = new LumensionInstallStatusEventXmlConverter();
                    break;
                case AgentEventTypeEnum.WebFilteringEvent:
                    converter = new WebFilterEventXmlConverter();
                    break;
                default:
                    converter = null;
                    break;
            }
            try
            {
                converter.Init(DBALCache.DBAL, PolicyListCache.Instance, agentEventXmlData, xmlData);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to Initialize XML converter.");
                return null;
            }
            return converter;
        }

        /// <summary>
        /// Signals shutdown, gives the worker 5 seconds to reach a shutdown check and return, then
        /// aborts it. Forwarding is stopped afterwards, and any exception from these steps is
        /// swallowed.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                // The signal and wait are skipped when the thread was never started or has already
                // stopped.
                if (processIncomingAgentXmlThread != null && processIncomingAgentXmlThread.ThreadState != ThreadState.Stopped)
                {
                    Logger.Instance.Trace("Shutting down ProcessIncomingAgentXml Thread");
                    _events[SHUTDOWN_REQUEST_EVENT_ID].Set();
                    if (!processIncomingAgentXmlThread.Join(5000))
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting ProcessIncomingAgentXML");
                            processIncomingAgentXmlThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            // Sometimes thread aborts are only partially successful we need to catch these exceptions
                            Logger.Instance.Error(ex, "Failed to abort ProcessIncomingAgentXML");
                        }
                    }
                    else
                    {
                        Logger.Instance.Trace("Thread Join ProcessIncomingAgentXML");
                    }
                }
                SiteDataForwarderCache.StopForwarding();
            }
            catch { }
        }
    }
}
