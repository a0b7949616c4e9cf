/*
 * Runs a background thread that wakes at quarter-hour marks or on request, takes pending agent
 * deployments one at a time from the database, and handles each one in one of two ways: it queues
 * an UpdateSoftware deferred work item, or it pushes an installer to the target machine over WMI
 * and then Win32, trying each configured credential in turn. While a pass runs, an HttpListener
 * serves the micro-installer MSI and a Windows Firewall rule opens its port. Both are torn down
 * when the pass ends. Each outcome is written to the deploy-status row and mapped onto the agent
 * record. Public builders return MSI, EXE and self-extracting roaming packages as byte arrays and
 * delete the files they write along the way. Start must run before Stop; DeployNow and StopNow
 * only set an event or a flag that the worker thread reads.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Packaging;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Arsenal.Agent;
using Enterprise.Logging;
using NetFwTypeLib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using ZENVIVIO.Business.Common.Utilities;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.AgentInstallation;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Xceed.FileSystem;
using Xceed.Zip;
using Xceed.Zip.Sfx;

namespace ZENVIVIO.Business.ServiceLibrary.Deployment
{
    /// <summary>
    /// Single shared instance that owns one worker thread, one HTTP listener and the firewall rule
    /// for that listener's port.
    /// </summary>
    public class DeploymentPusher
    {
        /// <summary>
        /// Index into events for the shutdown signal. It must stay the lower index: WaitAny reports
        /// the lowest signalled index, so a shutdown wins over a pending deploy-now request.
        /// </summary>
        protected const Int32 SHUTDOWN_REQUEST_EVENT_ID = 0;
        /// <summary>
        /// Index into events for the deploy-now signal set by DeployNow.
        /// </summary>
        protected const Int32 DEPLOYNOW_EVENT_ID = 1;
        protected const String INSTALL_PACKAGE_GUID = "InstallPackage                      ";

        /// <summary>
        /// Name under which the inbound firewall rule is created, found and removed. Lookups match
        /// on this exact string.
        /// </summary>
        private const string ZENVIVIO_BUSINESS_DEPLOYMENT_MSI_HOSTING = "ZENVIVIO Business Deployment MSI Hosting";

        /// <summary>
        /// Ends any impersonation on the calling thread. InstallAgentThroughWin32 calls it in a
        /// finally block after every impersonation attempt.
        /// </summary>
        [DllImport("Advapi32.DLL")] public static extern Boolean RevertToSelf();
        /// <summary>
        /// Used for Logon
        /// </summary>
        [DllImport("Advapi32.dll")] private static extern Boolean LogonUser(String userName, String domain, String password, UInt32 logonType, UInt32 logonProvider, out IntPtr phToken);
        /// <summary>
        /// Releases the logon token obtained during impersonation.
        /// </summary>
        [DllImport("Kernel32.dll")] private static extern Boolean CloseHandle(IntPtr handle);

        /// <summary>
        /// Auto-reset events waited on by DoProcess. A signal is consumed by the wait that observes
        /// it. A set that arrives while Process is running stays pending and triggers the next pass
        /// as soon as the loop waits again.
        /// </summary>
        protected AutoResetEvent[] events = new AutoResetEvent[]{new AutoResetEvent(false),
                                                                 new AutoResetEvent(false)};
        /// <summary>
        /// Worker thread created by Start. It is null until Start runs.
        /// </summary>
        Thread processThread;
        /// <summary>
        /// Created eagerly by the static initializer. The private constructor prevents any other
        /// instance.
        /// </summary>
        private static DeploymentPusher instance = new DeploymentPusher();
        /// <summary>
        /// Lock object for the SleepSeconds and EnableScheduledDeployment getters.
        /// </summary>
        private object syncRoot = new object();
        /// <summary>
        /// Keeps Process fetching agents while true. Process sets it at the start of each pass, and
        /// StopNow clears it to end that pass after the current agent.
        /// </summary>
        private bool _currentlyDeploying = false;

        // Micro Installer MSI Hosting variables
        private HttpListener _listener;
        /// <summary>
        /// Gate that keeps at most one BeginGetContext pending. ServeFile clears it while handling
        /// a request and sets it again after re-arming. StopHostingMsi clears it so a late callback
        /// does nothing.
        /// </summary>
        private Boolean _isListening;

        /// <summary>
        /// Private so that Instance is the only access path.
        /// </summary>
        private DeploymentPusher()
        {

        }

        /// <summary>
        /// Time left until the next quarter-hour boundary, recomputed before every wait. Seconds
        /// are never zeroed, so the wake time keeps the current second. Example: at 10:07:40 the
        /// getter adds 8 minutes, giving 10:15:40 and a wait of 8 minutes. At 10:15:20 it first
        /// moves to 10:16:20, then rounds to 10:30:20, giving about 15 minutes.
        /// </summary>
        private TimeSpan SleepSeconds
        {
            get
            {
                lock (syncRoot)
                {
                    DateTime wakeUpTime = DateTime.Now;

                    //Never wake up exactly on a quarter hour
                    if (wakeUpTime.Minute == 0 || wakeUpTime.Minute == 15 || wakeUpTime.Minute == 30 || wakeUpTime.Minute == 45)
                        wakeUpTime = wakeUpTime.AddMinutes(1);

                    Logger.Instance.Debug("Deployment SleepSpan Time = " + wakeUpTime.ToString("G"));

                    //Round up to the next quarter hour
                    if (wakeUpTime.Minute > 0 && wakeUpTime.Minute < 15)
                        wakeUpTime = wakeUpTime.AddMinutes(15 - wakeUpTime.Minute);
                    else if (wakeUpTime.Minute > 15 && wakeUpTime.Minute < 30)
                        wakeUpTime = wakeUpTime.AddMinutes(30 - wakeUpTime.Minute);
                    else if (wakeUpTime.Minute > 30 && wakeUpTime.Minute < 45)
                        wakeUpTime = wakeUpTime.AddMinutes(45 - wakeUpTime.Minute);
                    else if (wakeUpTime.Minute > 45 && wakeUpTime.Minute < 60)
                        wakeUpTime = wakeUpTime.AddMinutes(60 - wakeUpTime.Minute);

                    // Measured against a fresh DateTime.Now, so the few ticks spent above are
                    // subtracted from the wait.
                    TimeSpan sleepSpan = wakeUpTime - DateTime.Now;

                    Logger.Instance.Debug("Deployment SleepSpan Time = " + wakeUpTime.ToString("G"));
                    Logger.Instance.Debug("Deployment SleepSpan Now  = " + DateTime.Now.ToString("G"));
                    Logger.Instance.Debug("Deployment SleepSpan Timeout = " + sleepSpan.ToString());

                    return sleepSpan;
                }
            }
        }

        private Boolean EnableScheduledDeployment
        {
            get
            {
                lock (syncRoot)
                {
                    // Reads the cached configuration flag under the same lock as SleepSeconds.
                    return VssConfigCache.Config.DeploymentSettings.EnableScheduledDeployment;
                }
            }
        }

        public static DeploymentPusher Instance
        {
            // Returns the eagerly created instance; no lazy construction or locking is involved.
            get { return instance; }
        }

        public void Start()
        {
            // Background thread, so it does not keep the process alive on exit.
            processThread = new Thread(new ThreadStart(DoProcess));

            processThread.IsBackground = true;

            processThread.Name = "DEPLPUSH";

            try
            {
                // The culture code comes from the installed-language setting. If it cannot be
                // resolved, the error is logged and the thread starts with the default culture.
                CultureInfo selectedCulture = new CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                processThread.CurrentCulture = selectedCulture;
                processThread.CurrentUICulture = selectedCulture;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on DeploymentPusher thread: {0}", Utility.GetExMessage(ex));
            }

            processThread.Start();

            Logger.Instance.Trace("Deployment Pusher thread started");
        }

        /// <summary>
        /// Signals shutdown and waits up to 5 seconds for the loop to exit, then aborts the thread.
        /// If Start never ran, processThread is null and the resulting exception is swallowed by
        /// the outer empty catch.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (processThread.ThreadState != ThreadState.Stopped)
                {
                    // Seen by DoProcess only while it waits. A pass already inside Process
                    // continues until the join times out and the abort follows.
                    events[SHUTDOWN_REQUEST_EVENT_ID].Set();

                    Logger.Instance.Trace("Thread Join Deployment Pusher");

                    if (processThread.Join(5000))
                        Logger.Instance.Trace("Deployment Pusher thread stopped");
                    else
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting Deployment Pusher");

                            processThread.Abort();
                        }
                        catch ( Exception  ex)
                        {
                            Logger.Instance.Error(ex, "Failed to abort Deployment Pusher thread.");
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Thread body that waits on both events with a timeout of SleepSeconds. A deploy-now
        /// signal or a timeout runs one Process pass; the shutdown index ends the loop.
        /// </summary>
        private void DoProcess()
        {
            try
            {
                Int32 evt = -1;

                // WaitAny returns the signalled index or WaitHandle.WaitTimeout. SleepSeconds is
                // re-evaluated on every iteration, so each wait runs to the next quarter hour
                // after the previous pass.
                while (((evt = WaitHandle.WaitAny(events, SleepSeconds, false)) != SHUTDOWN_REQUEST_EVENT_ID)) //Exit if stop request event set
                {
                    if (evt == DEPLOYNOW_EVENT_ID || evt == WaitHandle.WaitTimeout)
                    {
                        Logger.Instance.Verbose("Checking for pending deployments");

                        Process();
                    }
                }
            }
            catch (Exception  ex)
            {
                // An abort from Stop surfaces here as an exception. It is logged only when no
                // abort was requested.
                if (processThread.ThreadState != ThreadState.AbortRequested)
                    Logger.Instance.Error(ex, "Deployment Pusher process loop failed.");
            }
        }

        /// <summary>
        /// One deployment pass. It repeatedly takes the next pending deploy-status row until none
        /// is left or StopNow clears the flag. An exception in any agent's handling ends the whole
        /// pass through the outer catch. The outer finally always stops MSI hosting.
        /// </summary>
        private void Process()
        {
            try
            {
                Logger.Instance.Verbose("Starting Deployment Pusher Process Loop");

                ServiceStatusCache.Status.DeploymentPusher = VssSubSystemStatusEnum.InProgress;

                _currentlyDeploying = true;

                while (_currentlyDeploying)
                {
                    // A null row means nothing is pending and ends the pass. This is the normal
                    // exit.
                    AgentDeployStatusDAO status = DBALCache.DBAL.GetAgentDeployStatusNextAgentToDeploy();
                    if (status == null)
                    {
                        Logger.Instance.Verbose("Finished processing Deployment Pusher Process Loop");
                        break;
                    }

                    // Hosting starts lazily, only once at least one row is pending, and restarts
                    // if the listener has stopped.
                    if ((_listener == null) || (!_listener.IsListening)) StartHostingMsi();

                    AgentData agentData = null;

                    agentData = DBALCache.DBAL.GetAgentByGuid(status.AGENTGUID);

                    if (agentData != null)
                    {
                        try
                        {
                            if (agentData.ISACTIVE)
                            {
                                // For an active agent whose last deploy reason id is 0, or which
                                // is roaming, no push is made. An UpdateSoftware work item is
                                // queued, the row is marked WaitingForDeferredWork with the
                                // current UTC time, and the loop moves to the next row.
                                if (status.LASTDEPLOYREASONID == 0 || agentData.ISROAMING)
                                {
                                    Logger.Instance.Verbose("Issued 'UpdateSoftware' Deferred Work for {3} agent {0}, policy {1}, sku {2}", status.AGENTNAMEORIP, status.POLICYNAME, status.AGENTSKU, agentData.ISROAMING ? "ROAMING" : "for Scheduled Deployment");
                                    DBALCache.DBAL.AddDeferredWork(DeferredWorkItemTypeEnum.UpdateSoftware, status.AGENTGUID, status.AGENTSKU.ToString(), false);
                                    status.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.WaitingForDeferredWork;
                                    status.LASTDEPLOYATTEMPTEDAT = DateTime.UtcNow;
                                    DBALCache.DBAL.UpdateAgentDeployStatus(status);
                                    continue;
                                }
                            }
                        }
                        catch ( Exception  ex)
                        {
                            // If queuing fails, control falls through and the agent receives a
                            // normal push deployment instead.
                            Logger.Instance.Error(ex, "Failed to issue 'UpdateSoftware' deferred work item to agent. Will deploy instead");
                        }
                    }

                    // Starts as Deploying, so that any path which never assigns a final result is
                    // treated as a failure by the finally below.
                    LastAgentDeployStatusEnum lastDeployStatus = LastAgentDeployStatusEnum.Deploying;

                    try
                    {
                        if (agentData != null)
                        {
                            agentData.AGENTSTATUS = (int)AgentStatusEnum.DeployingInstaller;
                            DBALCache.DBAL.SaveAgent(agentData);
                            // A fresh attempt clears any earlier installation-failed alert for
                            // this agent.
                            if (agentData.CRITICAL_ALERT)
                                DBALCache.DBAL.RemoveAlert(AlertTypeEnum.APAgentInstallationFailed, agentData.AGENTGUID);
                            
                        }

                        PolicyXmlData policyXmlData = PolicyListCache.Instance.GetPolicy(status.POLICYGUID);

                        if (policyXmlData != null)
                        {
                            status.POLICYNAME = policyXmlData.Name;
                            // With no checked credentials the push cannot log in. Every pending
                            // row is flagged as missing credentials in one call, and this agent is
                            // handled as a login failure.
                            if (VssConfigCache.Config.DeploymentSettings.CheckedCredentials.Count == 0)
                            {
                                DBALCache.DBAL.UpdateAgentDeployStatus_MissingCredentials();

                                ServiceStatusCache.Status.DeploymentPusher = VssSubSystemStatusEnum.InProgress;

                                lastDeployStatus = LastAgentDeployStatusEnum.DeploymentFailed_LoginFailed;
                            }
                            else lastDeployStatus = ProcessEachAgent(status, policyXmlData, agentData);
                        }
                        else
                        {
                            Logger.Instance.Error("Invalid Policy. Name: {0} GUID: {1}", status.POLICYNAME, status.POLICYGUID);

                            // The existing comment marks 3 as an internal code that is not taken
                            // from the Win32 status values.
                            status.LASTDEPLOYSTATUSID = 3; //Internal Error (no relation to Win32 Deploytatus)
                            status.PACKAGERUNTIMELOG = string.Format(5.ToString(), status.POLICYNAME, status.POLICYGUID);

                            DBALCache.DBAL.UpdateAgentDeployStatus(status);
                        }
                    }
                    finally
                    {
                        // Runs even if an exception is heading to the outer catch. Any result
                        // other than Success, including the initial Deploying value, moves the
                        // agent out of the DeployingInstaller state.
                        if (agentData != null)
                        {
                            if (lastDeployStatus != LastAgentDeployStatusEnum.Success)
                            {
                                //reload the agent
                                agentData = DBALCache.DBAL.GetAgentByGuid(agentData.AGENTGUID);
                                if (lastDeployStatus == LastAgentDeployStatusEnum.DeploymentFailed_LoginFailed)
                                {
                                    Logger.Instance.Verbose("DeploymentPusher.Process set agent {0} status as DeploymentFailed_LoginFailed.", agentData.AGENTNAME);
                                    agentData.AGENTSTATUS = (int)AgentStatusEnum.DeploymentFailed_LoginFailed;
                                    // A login failure clears the stored credential id to 0. Later
                                    // attempts then start without a preferred credential, and a
                                    // critical alert is raised.
                                    agentData.NOTFOUNDAT = Utility.NEVER;
                                    agentData.CREDENTIALID = 0;
                                    agentData.CRITICAL_ALERT = true;
                                    DBALCache.DBAL.SaveAlert(AlertTypeEnum.APAgentInstallationFailed, agentData.POLICYGUID, agentData.AGENTGUID, agentData.AGENTNAME, string.Empty);
                                }
                                else if (lastDeployStatus == LastAgentDeployStatusEnum.NotFound)
                                {
                                    Logger.Instance.Verbose("DeploymentPusher.Process set agent {0} status as Not Found.", agentData.AGENTNAME);
                                    agentData.AGENTSTATUS = (int)AgentStatusEnum.ComputerNotFound;
                                    // Only the first not-found time is kept. Repeated not-found
                                    // results leave an existing timestamp alone.
                                    if (agentData.NOTFOUNDAT == Utility.NEVER)
                                        agentData.NOTFOUNDAT = DateTime.UtcNow;
                                }
                                else
                                {
                                    Logger.Instance.Verbose("DeploymentPusher.Process set agent {0} status as DeploymentFailed.", agentData.AGENTNAME);
                                    agentData.AGENTSTATUS = (int)AgentStatusEnum.DeploymentFailed;
                                }
                                DBALCache.DBAL.SaveAgent(agentData);

                            }
                        }
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Failed to process autodeployment");
            }
            finally
            {
                // Runs whether the pass ends normally or through the catch, so the listener and
                // firewall rule are removed after every pass.
                StopHostingMsi();
                ServiceStatusCache.Status.DeploymentPusher = VssSubSystemStatusEnum.InProgress;
            }
        }

        /// <summary>
        /// Tries to listen on the configured port and moves up one port after each
        /// HttpListenerException. The first port that works is saved back to configuration and gets
        /// a firewall rule. Any other exception type ends the search through the outer catch.
        /// </summary>
        private void StartHostingMsi()
        {
            try
            {
                // try to host on configured deploy port. If fails assume port is in use and keep trying next higher port
                Int32 deployPort = VssConfigCache.Config.DeployPackagePort;
                // Stops before 65535, so the last port tried is 65534. If every port fails, no
                // listener is started and nothing is logged.
                while (deployPort < 65535)
                {
                    try
                    {
                        _listener = new HttpListener();
                        string listeningOn = String.Format("http://*:{0}/ZenvivioDeploy/", deployPort);
                        _listener.Prefixes.Add(listeningOn);
                        _listener.Start();
                        // Arms the first asynchronous accept. ServeFile re-arms it after each
                        // request.
                        _listener.BeginGetContext(new AsyncCallback(ServeFile), _listener);
                        _isListening = true;

                        Logger.Instance.Verbose("Started listening for SBEMI.msi requests on: {0}", listeningOn);

                        if (deployPort != VssConfigCache.Config.DeployPackagePort)
                        {
                            Logger.Instance.Verbose("MSI Hosting port change to next higher available port: {0}", deployPort);
                            // Persists the new port, so the next pass starts its search from it
                            // rather than from the original value.
                            VssConfigCache.Config.DeployPackagePort = deployPort;
                        }

                        Logger.Instance.Verbose("Start Micro Installer MSI hosting on {0}.", listeningOn);

                        //
                        // Enable the firewall for the new MSI hosting port
                        EnableFirewallRuleForMSIHosting(deployPort);
                        break;
                    }
                    catch (HttpListenerException)
                    {
                        deployPort++;
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Failed to host Micro Installer MSI.");
            }
        }

        /// <summary>
        /// Scans every rule and returns the last one with the hosting rule name, or null if none
        /// matches.
        /// </summary>
        private static INetFwRule GetDeploymentMSIHostingRule(INetFwPolicy2 firewallPolicy)
        {
            INetFwRule fwRule = null;
            foreach (INetFwRule rule in firewallPolicy.Rules)
            {
                if (rule.Name == ZENVIVIO_BUSINESS_DEPLOYMENT_MSI_HOSTING)
                {
                    fwRule = rule;
                }
            }
            return fwRule;
        }

        /// <summary>
        /// Replaces any existing hosting rule with a new inbound TCP allow rule for deployPort, so
        /// the rule always reflects the port currently in use. If the firewall policy ProgID cannot
        /// be resolved, it does nothing, and COM errors are only logged.
        /// </summary>
        private void EnableFirewallRuleForMSIHosting(Int32 deployPort)
        {
            try
            {
                Type configType = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
                if (configType != null)
                {
                    INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(configType);

                    INetFwRule configFwRule = GetDeploymentMSIHostingRule(firewallPolicy);
                    if (configFwRule != null)
                    {
                        // Delete exising rule by deleting by name
                        firewallPolicy.Rules.Remove(ZENVIVIO_BUSINESS_DEPLOYMENT_MSI_HOSTING);
                        Logger.Instance.Debug("Existing firewall rule for MSI hosting removed");
                        // Clearing the reference makes the creation branch below run in every
                        // case, so a rule is always added after any removal.
                        configFwRule = null;
                    }

                    if (configFwRule == null)
                    {
                        configFwRule =
                            (INetFwRule)
                            Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                        configFwRule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                        configFwRule.ApplicationName = "SYSTEM";
                        configFwRule.Description = "ZENVIVIO Business Deployment MSI Hosting through WMI";
                        configFwRule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                        configFwRule.Enabled = true;
                        configFwRule.Protocol = (int)NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                        configFwRule.LocalPorts = deployPort.ToString();
                        configFwRule.Name = ZENVIVIO_BUSINESS_DEPLOYMENT_MSI_HOSTING;

                        firewallPolicy.Rules.Add(configFwRule);

                        Logger.Instance.Debug("Firewall rule for MSI hosting added");
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error creating firewall exception for Deployment MSI Hosting");
            }
        }

        /// <summary>
        /// Public and static so it can be called without the worker. It removes the hosting rule by
        /// name if one is present, and logs any COM error.
        /// </summary>
        public static void RemoveFirewallRuleForMSIHosting()
        {
            try
            {
                Type configType = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
                if (configType != null)
                {
                    INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(configType);

                    INetFwRule configFwRule = GetDeploymentMSIHostingRule(firewallPolicy);
                    if (configFwRule != null)
                    {
                        // Delete exising rule by deleting by name
                        firewallPolicy.Rules.Remove(ZENVIVIO_BUSINESS_DEPLOYMENT_MSI_HOSTING);
                        Logger.Instance.Debug("Firewall rule for MSI hosting removed");
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error removing firewall rule for Deployment MSI Hosting");
            }
        }

        /// <summary>
        /// Clears the gate first so that a callback completing during shutdown does nothing. The
        /// firewall rule is removed before the listener stops, and only when it is still listening.
        /// The listener object is kept, and Process starts a new one on the next pass because
        /// IsListening is then false.
        /// </summary>
        private void StopHostingMsi()
        {
            try
            {
                _isListening = false;
                if (_listener != null)
                {
                    if (_listener.IsListening)
                    {
                        RemoveFirewallRuleForMSIHosting();
                        _listener.Stop();
                        Logger.Instance.Verbose("Micro Installer MSI hosting stopped.");
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Failed to stop Micro Installer MSI hosting.");
            }
        }

        /// <summary>
        /// Async call to serve Micro Installer MSI requests
        /// </summary>
        /// <param name="result"></param>
        private void ServeFile(IAsyncResult result)
        {
            // Callback for the pending accept. When a request arrives, it serves the MSI for the
            // matching path or closes the response otherwise, then always re-arms the accept and
            // sets the gate again. If the listener has been stopped, re-arming throws and the
            // outer catch logs it.
            try
            {
                if (_isListening)
                {
                    // Cleared during handling so that an overlapping callback cannot re-enter. The
                    // finally below sets it again.
                    _isListening = false;

                    HttpListener listener = (HttpListener)result.AsyncState;
                    // Call EndGetContext to complete the asynchronous operation.
                    if (listener.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = listener.EndGetContext(result);

                            HttpListenerRequest request = context.Request;

                            Console.WriteLine(request.RawUrl);

                            // check url to ensure incoming request is for the sbemi.msi file
                            if (request.RawUrl.ToUpper() == "/VIPREDEPLOY/SBEMI.MSI")
                            {
                                
                                // Obtain a response object.
                                HttpListenerResponse response = context.Response;

                                response.AppendHeader("Connection", "Close");
                                response.ContentType = "application/octet-stream";

                                response.AppendHeader("Cache-Control", "private");
                                response.AppendHeader("Content-Disposition", "attachment; filename=SimpleFormInstaller.msi");
                                    
                                // Construct a response.
                                byte[] buffer = File.ReadAllBytes(Utility.GetSbemiFilePath("EN"));
                                response.ContentLength64 = buffer.Length;
                                response.OutputStream.Write(buffer, 0, buffer.Length);

                                // Close the output stream.
                                response.OutputStream.Close();
                            }
                            else
                            {
                                // else send a message and do not serve the sbemi.msi file
                                Logger.Instance.Trace("Invalid request URL. Will not serve Micro Installer MSI. URL: " + request.RawUrl);
                                context.Response.Close();
                            }
                        }
                        finally
                        {
                            listener.BeginGetContext(new AsyncCallback(ServeFile), listener);
                            _isListening = true;
                        }
                    }
                }
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Failed to serve Micro Installer MSI.");
            }
        }

        /// <summary>
        /// Picks the agent MSI file name. A beta request returns a formatted name directly.
        /// Otherwise it takes the first matching active, non-beta row with a real version, filtered
        /// by OS when one is targeted, and falls back to a formatted name. Example: language "EN",
        /// SKU 402, not beta, no matching row gives "SBVEA_402_EN.msi".
        /// </summary>
        private static String CreateAgentFileName(List<AgentSoftwareRow> agentSoftwareRows, String language, Int32 agentSKU, Boolean isBeta, String targetedOS)
        {
            if (isBeta)
                return String.Format("SBVEA_{1}_{0}_Beta.msi", language, agentSKU.ToString());

            AgentSoftwareRow agentSoftwareRow;

            if (String.IsNullOrEmpty(targetedOS))
            {
                // With no target OS, only rows meant for every OS version (ALL_AND_ABOVE) qualify.
                // FirstOrDefault picks by list order.
                agentSoftwareRow = agentSoftwareRows.Where(row => row.IsActive && !row.IsBeta && row.AgentVersion != "0.0.0.0" && row.AgentSKU == agentSKU
                                                                  && row.UpToOSVersion == OSVersionHelpers.ALL_AND_ABOVE).FirstOrDefault();
            }
            else
            {
                agentSoftwareRow = agentSoftwareRows.Where(row => row.IsActive && !row.IsBeta && row.AgentVersion != "0.0.0.0" && row.AgentSKU == agentSKU
                                                                  && row.IntendedForOS == targetedOS).FirstOrDefault();
            }

            if (agentSoftwareRow != null)
                return agentSoftwareRow.FileName;

            return String.Format("SBVEA_{1}_{0}.msi", language, agentSKU.ToString());
        }

        /// <summary>
        /// Builds the small micro-installer MSI by applying transform parameters to the
        /// language-specific template from GetSbemiFilePath, then returns its bytes. On failure the
        /// deploy-status row is marked as an unhandled error with DEPLOYAT set to NEVER, and an
        /// empty array is returned, so callers must check the length.
        /// </summary>
        public Byte[] CreateMsiInstaller(AgentDeployStatusDAO agentDeployStatusDAO, PolicyXmlData policyXmlData, List<AgentSoftwareRow> agentSoftwareRows)
        {
            String packageOutputFolder = String.Empty;

            try
            {
                // The parameters are built first because the template language below is read back
                // from their AGENTLANGUAGE entry.
                MstParameters mstParameters = GetMicroInstallerMstParameters(policyXmlData, agentDeployStatusDAO);
                var mstUtility = new MstUtility(mstParameters);

                packageOutputFolder = Path.Combine(Utility.GetAppDataPath(), "Installers\\MSI");
                if (!Directory.Exists(packageOutputFolder)) Directory.CreateDirectory(packageOutputFolder);

                // Deploy SKU can be overwritten by property in deployment screen
                var agentType = agentDeployStatusDAO.AGENTSKU > 1 ? agentDeployStatusDAO.AGENTSKU.Value : policyXmlData.AgentSettings.AgentType;

                string agentMsiFile = CreateAgentFileName(agentSoftwareRows,
                                                         agentDeployStatusDAO.AGENTLANGUAGE, agentType,
                                                         agentDeployStatusDAO.ISBETA, agentDeployStatusDAO.TargetOS);

                string sbemiPath = Utility.GetSbemiFilePath(mstParameters["AGENTLANGUAGE"]);

                // Include policy name in msi name
                agentMsiFile = agentMsiFile.Replace(".msi", String.Format("-{0}.msi", policyXmlData.Name));
                agentMsiFile = RemoveJunkFromFileName(agentMsiFile);
                // From here on the variable holds the output file path rather than the folder. The
                // finally block deletes that file once its bytes have been read.
                packageOutputFolder = Path.Combine(packageOutputFolder, agentMsiFile);

                mstUtility.CreateTransformedMsi(sbemiPath, packageOutputFolder);

                Logger.Instance.Trace("Created MSI Package: {0} for {1} on policy {2}.", packageOutputFolder, agentDeployStatusDAO.AGENTNAMEORIP, policyXmlData.DisplayName);

                return File.ReadAllBytes(packageOutputFolder);
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error occurred while creating MSI Installer for {0} on policy {1}", agentDeployStatusDAO.AGENTNAMEORIP, policyXmlData.DisplayName);

                agentDeployStatusDAO.DEPLOYAT = Utility.NEVER.ToUniversalTime();
                agentDeployStatusDAO.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.DeploymentFailed_UnhandledError; //InternalError
                agentDeployStatusDAO.PACKAGERUNTIMELOG = ex.Message;

                DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatusDAO);

                return new byte[0];
            }
            finally
            {
                // If a failure happens before the file name is joined, the variable still names
                // the folder. Any failed delete is swallowed by the empty catch.
                if (!String.IsNullOrEmpty(packageOutputFolder))
                {
                    try
                    {
                        File.Delete(packageOutputFolder);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds a transformed Hyper-V agent MSI for SKU 435 from the software-updates folder.
        /// VSSURL is set to the service address plus port 18090. Unlike the other builders, a
        /// failure only logs and returns an empty array; no status row is updated.
        /// </summary>
        public Byte[] CreateStandAloneHyperVMsiInstaller()
        {
            String packageOutputFolder = String.Empty;
            // Evaluated outside the try, so a culture code shorter than two characters throws to
            // the caller. "en-US" yields "EN".
            var language = Utility.GetCultureCodeFromRegistry().Substring(0, 2).ToUpper();
            

            try
            {
                MstParameters mstParameters = new MstParameters();
                mstParameters["VSSURL"] = String.Format("{0}{1}", VssConfigCache.Config.ServiceIp, ":18090");
                var mstUtility = new MstUtility(mstParameters);

                packageOutputFolder = Path.Combine(Utility.GetAppDataPath(), "Installers\\MSI");
                if (!Directory.Exists(packageOutputFolder)) Directory.CreateDirectory(packageOutputFolder);

                string agentMsiFile = String.Format("{0}_{1}_{2}.msi", "ZENVIVIO Business Hyper-V Agent", 435, language);
                
                var fileToConvert = Path.Combine(Utility.GetSofwareUpdatesPath(), agentMsiFile);

                agentMsiFile = RemoveJunkFromFileName(agentMsiFile);
                packageOutputFolder = Path.Combine(packageOutputFolder, agentMsiFile);

                mstUtility.CreateTransformedMsi(fileToConvert, packageOutputFolder);

                Logger.Instance.Trace("Created HyperV MSI Package: {0} .", packageOutputFolder);

                return File.ReadAllBytes(packageOutputFolder);
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error occurred while creating Hyper-V MSI Installer");

                return new byte[0];
            }
            finally
            {
                if (!String.IsNullOrEmpty(packageOutputFolder))
                {
                    try
                    {
                        File.Delete(packageOutputFolder);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Folder under application data from which Patch Management agent zips are added to
        /// roaming packages.
        /// </summary>
        public static String GetPatchManagementAgentUpdatesPath()
        {
            string patchManagementUpdatesPath = Utility.GetAppDataSubFolderPath("PatchManagementAgent");
            return patchManagementUpdatesPath;
        }

        /// <summary>
        /// Folder under application data with the name used for device-control updates.
        /// </summary>
        public static String GetDeviceControlUpdatesPath()
        {
            string deviceControlUpdatesPath = Utility.GetAppDataSubFolderPath("DeviceControl");
            return deviceControlUpdatesPath;
        }

        /// <summary>
        /// Wraps a standalone agent MSI in a self-extracting archive. The archive holds the
        /// AdminActions files, the MSI and, for SKUs 402 and 443, Patch Management zips; after
        /// extraction it runs msiexec on the MSI. The method records an installer row and returns
        /// the archive bytes. Any error is only logged, and the method returns an empty array.
        /// </summary>
        public Byte[] CreateRoamingPackage(AgentDeployStatusDAO agentDeployStatusDAO, PolicyXmlData policyXmlData, String msiFilename,
                                            List<AgentSoftwareRow> agentSoftwareRows)
        {
            Byte[] topBin = new Byte[0];

            // Built before the try. If it fails it returns an empty array, which is still written
            // out under msiFilename.
            Byte[] bottomMsi = CreateStandAloneMsiInstaller(agentDeployStatusDAO, policyXmlData, agentSoftwareRows);

            try
            {
                // Fixed temp folder name that is reused on each call; it is deleted recursively
                // only on success.
                string workingDir = Path.Combine(Path.GetTempPath(), "ZENVIVIORoamingPackageTmp");
                Directory.CreateDirectory(workingDir);
                
                string tmpMsi = Path.Combine(workingDir, msiFilename);
                File.WriteAllBytes(tmpMsi, bottomMsi);

                Licenser.LicenseKey = "<XCEED-ZIP-LICENSE-KEY>";

                string xcedSfx = Path.Combine(workingDir, "tmpMsi.exe");
                var zip = new ZipArchive(new DiskFile(xcedSfx));

                // add admin actions files
                DiskFolder adminTools = new DiskFolder(Path.Combine(Utility.GetAppDataPath(), "AdminActions"));
                adminTools.CopyFilesTo(zip, true, true);

                // add msi file
                var f = new DiskFile(tmpMsi);
                f.CopyTo(zip, true);

                // Only SKUs 402 and 443 get the Patch Management agent zips that match the name
                // filter.
                if (agentDeployStatusDAO.AGENTSKU == 402 || agentDeployStatusDAO.AGENTSKU == 443)
                {
                    var patchManagementUpdatesPath = GetPatchManagementAgentUpdatesPath();

                    // add Patch Management agent to package
                    DiskFolder patchManagementUpdatesFolder = new DiskFolder(patchManagementUpdatesPath);
                    var filter = new NameFilter("ZENVIVIO.PMAgent_*.zip");
                    patchManagementUpdatesFolder.CopyFilesTo(zip, true, true, filter);
                }

                // modify Sfx to launch msi
                var sfxTemplatePath = Path.Combine(Utility.GetInstallDirPackagesPath(), "xcdsfx32.bin");
                XceedSfxPrefix prefix = new XceedSfxPrefix(new DiskFile(sfxTemplatePath));
                prefix.ExistingFileBehavior = ExistingFileBehavior.Replace;
                prefix.DeleteUnzippedFiles = false;
                prefix.DialogMessages.Clear();
                prefix.ButtonCaptions.Clear();

                // The extraction target uses the archive's ProgramFilesFolder token. The same
                // folder appears in the msiexec command below, so the command finds the extracted
                // MSI.
                prefix.DefaultDestinationFolder = "<ProgramFilesFolder>\\ZENVIVIO Business Agent\\Deployment";

                // The text before "|" is the program to run and the text after it is the argument
                // list, here an /i install of the extracted MSI.
                prefix.ExecuteAfter.Add("msiexec.exe|/i \"<ProgramFilesFolder>\\ZENVIVIO Business Agent\\Deployment\\" + msiFilename + "\"");

                zip.SfxPrefix = prefix;

                // Read only after the prefix is assigned, so the returned bytes are the archive
                // file with the prefix applied.
                topBin = File.ReadAllBytes(xcedSfx);

                var installerDAO = new InstallerDAO()
                                       {
                                           INSTALLERGUID = agentDeployStatusDAO.INSTALLERGUID,
                                           MAX_INSTALLS_ALLOWED = agentDeployStatusDAO.MaxInstallsAllowed,
                                           EXPIRES_AT = agentDeployStatusDAO.SETEXPIRE ? DateTime.UtcNow.AddDays(10) : Utility.NEVER,
                                           CREATED_BY = agentDeployStatusDAO.CreatedBy,
                                           POLICYNAME = agentDeployStatusDAO.POLICYNAME, 
                                           SKU = agentDeployStatusDAO.AGENTSKU.Value,
                                           IGNORED_COUNT = 0, 
                                           INACTIVE = false,
                                           SUCCESSFULL_INSTALLS_COUNT = 0,
                                           VERSION = Utility.GetAgentVersionFromFile(tmpMsi).ToString() 
                                       };

                
                DBALCache.DBAL.SaveInstaller(installerDAO);

                Directory.Delete(workingDir, true);
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error during creation of roaming install package.");
            }
            return topBin;
        }

        /// <summary>
        /// Builds a full agent MSI from the software-updates folder with the agent parameters plus
        /// RUNMI. Roaming requests also carry the roaming URL, the site GUID, the installer GUID, a
        /// creation time and, optionally, an expiry entry. Failure handling matches
        /// CreateMsiInstaller: the status row is marked with an unhandled error and an empty array
        /// is returned.
        /// </summary>
        public Byte[] CreateStandAloneMsiInstaller(AgentDeployStatusDAO agentDeployStatusDAO, PolicyXmlData policyXmlData, List<AgentSoftwareRow> agentSoftwareRows)
        {
            String packageOutputFolder = String.Empty;

            try
            {
                MstParameters mstParameters = GetAgentMstParameters(policyXmlData);
                mstParameters["RUNMI"] = "Yes";
                if (agentDeployStatusDAO.ISROAMING)
                {
                    //ADD Roaming parameters               
                    mstParameters["ROAMINGURL"] = VssConfigCache.Config.RoamingUrl;
                    //ADD site GUID
                    mstParameters["SITEGUID"] = DBALCache.SiteGuid;
                    //installer guid
                    mstParameters[MstParameters.INSTALLERGUID] = agentDeployStatusDAO.INSTALLERGUID;
                    //creation time
                    TimeSpan unixTimeStamp = DateTime.Now.Subtract(new DateTime(1970, 1, 1));
                    mstParameters["F42EFBA9_5391_432E_B98B_4EEEFEA88827"] = ((int)unixTimeStamp.TotalSeconds).ToString();

                    //expiration time
                    if (agentDeployStatusDAO.SETEXPIRE == true)
                    {
                        // Added only when SETEXPIRE is true; otherwise the entry is absent from
                        // the transform.
                        mstParameters["A2FC6CFE_A4F0_4B37_8AA0_6D305C8D4C0C"] = "864000";
                    }
                }

                var mstUtility = new MstUtility(mstParameters);

                packageOutputFolder = Path.Combine(Utility.GetAppDataPath(), "Installers\\MSI");
                if (!Directory.Exists(packageOutputFolder)) Directory.CreateDirectory(packageOutputFolder);

                //Deploy SKU can be overwritten by property in deployment screen
                var agentType = agentDeployStatusDAO.AGENTSKU > 1 ? agentDeployStatusDAO.AGENTSKU.Value : policyXmlData.AgentSettings.AgentType;

                var agentMsiFile = CreateAgentFileName(agentSoftwareRows,
                                                         agentDeployStatusDAO.AGENTLANGUAGE, agentType,
                                                         agentDeployStatusDAO.ISBETA, agentDeployStatusDAO.TargetOS);

                // The source is the unmodified agent file name, taken before the policy name is
                // appended.
                var fileToConvert = Path.Combine(Utility.GetSofwareUpdatesPath(), agentMsiFile);

                agentMsiFile = agentMsiFile.Replace(".msi", "-" + policyXmlData.Name + ".msi");
                agentMsiFile = RemoveJunkFromFileName(agentMsiFile);

                packageOutputFolder = Path.Combine(packageOutputFolder, agentMsiFile);

                mstUtility.CreateTransformedMsi(fileToConvert, packageOutputFolder);

                Logger.Instance.Trace("Created MSI Package: {0} for {1} on policy {2}.", packageOutputFolder, agentDeployStatusDAO.AGENTNAMEORIP, policyXmlData.DisplayName);

                return File.ReadAllBytes(packageOutputFolder);
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error(ex, "Error occurred while creating MSI Installer for {0} on policy {1}", agentDeployStatusDAO.AGENTNAMEORIP, policyXmlData.DisplayName);

                agentDeployStatusDAO.DEPLOYAT = Utility.NEVER.ToUniversalTime();
                agentDeployStatusDAO.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.DeploymentFailed_UnhandledError; //InternalError
                agentDeployStatusDAO.PACKAGERUNTIMELOG = ex.Message;

                DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatusDAO);

                return new byte[0];
            }
            finally
            {
                if (!String.IsNullOrEmpty(packageOutputFolder))
                {
                    try
                    {
                        File.Delete(packageOutputFolder);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Transform parameters for the full agent MSI: magic number, policy GUID, and policy
        /// service name and port. The two ARP properties are added only when the policy hides the
        /// entry and the license status is Valid, FreeMonthly or NoKeyEvaluationExpired.
        /// </summary>
        static MstParameters GetAgentMstParameters(PolicyXmlData policyXmlData)
        {
            MstParameters mstParameters = new MstParameters();
                mstParameters["MAGICNUMBER"] = DefaultMagicNumber.SiteSpecificMagicNumber;
            mstParameters["PGUID"] = policyXmlData.GUID;
            mstParameters["POLICYSVCNAME"] = policyXmlData.Servers.PolicyServiceName;
            mstParameters["POLICYSVCPORT"] = policyXmlData.Servers.PolicyServicePort.ToString();
            // VB-6447 - fix ARP entry (hide it) for all scenarios except when it's not needed or the license is trial (should be hidden until real key entered)
            if (policyXmlData.AgentSettings.HideARP && (CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.Valid ||
                CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.FreeMonthly || CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired))
            {
                // Standard Windows Installer properties. ARPNOREMOVE disables removal and
                // ARPSYSTEMCOMPONENT hides the product from the installed-programs list.
                mstParameters["ARPNOREMOVE"] = "1";
                mstParameters["ARPSYSTEMCOMPONENT"] = "1";
            }
            return mstParameters;
        }

        /// <summary>
        /// Builds the policy EXE package with PackageBuilder, copies it into the EXE installers
        /// folder under a name with the policy name appended and junk characters stripped, deletes
        /// the build output, and returns the copy's bytes. The copy is deleted in finally. On
        /// failure the status row is marked with an unhandled error and an empty array is returned.
        /// </summary>
        public Byte[] CreateExeInstaller(AgentDeployStatusDAO agentDeployStatus, PolicyXmlData policyXmlData)
        {
            String exeInstallerPath = String.Empty;

            try
            {
                var tempExePath = BuildPolicyDeployPackage(policyXmlData, agentDeployStatus);
                
                var exeOutputDir = Path.Combine(Utility.GetAppDataPath(), "Installers\\EXE");
                if (!Directory.Exists(exeOutputDir))
                    Directory.CreateDirectory(exeOutputDir);

                var exeFileName = Path.GetFileName(tempExePath);

                exeFileName = exeFileName.Replace(".exe", "-" + policyXmlData.Name + ".exe");
                exeFileName = RemoveJunkFromFileName(exeFileName);
                exeInstallerPath = Path.Combine(exeOutputDir, exeFileName);
                // Overwrites any earlier copy with the same name, so repeated builds for the same
                // policy do not collide.
                File.Copy(tempExePath, exeInstallerPath, true);
                File.Delete(tempExePath);

                Logger.Instance.Trace("Created EXE installer: {0}", exeInstallerPath);

                return File.ReadAllBytes(exeInstallerPath);
            }
            catch (Exception  ex)
            {
                Logger.Instance.Error("Error occurred while creating EXE Installer: {0}", Utility.GetExMessage(ex));

                agentDeployStatus.DEPLOYAT = Utility.NEVER.ToUniversalTime();
                agentDeployStatus.LASTDEPLOYSTATUSID = (int) LastAgentDeployStatusEnum.DeploymentFailed_UnhandledError;//InternalError
                agentDeployStatus.PACKAGERUNTIMELOG = ex.Message;

                DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatus);

                return new byte[0];
            }
            finally
            {
                if (!String.IsNullOrEmpty(exeInstallerPath))
                {
                    try
                    {
                        File.Delete(exeInstallerPath);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Transform parameters for the micro installer. It adds chunk delay, a 45-second SOAP
        /// timeout, an explicit "true" or "false" ARP flag using the same license test as
        /// GetAgentMstParameters, the beta flag, the effective SKU and the language.
        /// BuildPolicyDeployPackage reuses it for the EXE.
        /// </summary>
        private static MstParameters GetMicroInstallerMstParameters(PolicyXmlData policyXmlData, AgentDeployStatusDAO agentdeploystatus)
        {
            MstParameters mstParameters = new MstParameters();
        
            var agentType = agentdeploystatus.AGENTSKU > 1 ? agentdeploystatus.AGENTSKU.Value : policyXmlData.AgentSettings.AgentType;

            mstParameters["MAGICNUMBER"] = DefaultMagicNumber.SiteSpecificMagicNumber;
            mstParameters["PGUID"] = policyXmlData.GUID;
            mstParameters["POLICYSVCNAME"] = policyXmlData.Servers.PolicyServiceName;
            mstParameters["POLICYSVCPORT"] = policyXmlData.Servers.PolicyServicePort.ToString();
            mstParameters["CHUNKDELAYINTERVAL"] = policyXmlData.AgentSettings.ChunkDelayInterval.ToString();
            mstParameters["SOAPTIMEOUTINSECONDS"] = "45";
            // VB-6447 - fix ARP entry (hide it) for all scenarios except when it's not needed or the license is trial (should be hidden until real key entered)
            if  (policyXmlData.AgentSettings.HideARP 
                && (CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.Valid ||
                CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.FreeMonthly || CseLicenseCache.License.LicenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired))
                mstParameters["HIDEAGENTFROMARP"] = "true";
            else mstParameters["HIDEAGENTFROMARP"] = "false";
            // Formatted with the invariant culture, so the value is always "True" or "False",
            // whatever the thread culture is.
            mstParameters["USEBETAAGENT"] = agentdeploystatus.ISBETA.ToString(CultureInfo.InvariantCulture);
            mstParameters["SKUCODE"] = agentType.ToString();
            mstParameters["AGENTLANGUAGE"] = agentdeploystatus.AGENTLANGUAGE;

            return mstParameters;
        }

        /// <summary>
        /// Strips backslash, slash, space, asterisk, question mark and percent characters; other
        /// characters pass through. Example: "A B/C%.msi" becomes "ABC.msi".
        /// </summary>
        private String RemoveJunkFromFileName( String fileName )
        {
            fileName = fileName.Replace("\\", "");
            fileName = fileName.Replace("/", "");
            fileName = fileName.Replace(" ", "");
            fileName = fileName.Replace("*", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName.Replace("%", "");
            return fileName;
        }


        /// <summary>
        /// For automatic (non-manual) pushes, the method first applies two checks. If the policy
        /// requires it, the target must answer a ping. An existing agent on a different policy must
        /// be unprotected. A failed check records the reason on the row and returns it. Manual
        /// pushes go straight to StartInstallAgent.
        /// </summary>
        private LastAgentDeployStatusEnum ProcessEachAgent(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policy, AgentData agentData)
        {
            if (!agentDeployStatusData.MANUALPUSH)
            {
                if (policy.DeploymentSettings.PingableMachinesOnly && !Utility.Ping(agentDeployStatusData.AGENTNAMEORIP))
                {
                    agentDeployStatusData.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.NotPingable;
                    DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatusData);
                    // Process later maps this, like any result other than Success, LoginFailed or
                    // NotFound, to the agent's DeploymentFailed state.
                    return LastAgentDeployStatusEnum.NotPingable;
                }

                if (agentData != null && agentData.POLICYGUID != policy.GUID)
                {
                    var currentPolicy = PolicyListCache.Instance.GetPolicy(agentData.POLICYGUID);

                    if (!agentData.IsUnprotected)
                    {
                        agentDeployStatusData.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.AlreadyAssignedToAnotherPolicy;
                        DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatusData);
                        return LastAgentDeployStatusEnum.AlreadyAssignedToAnotherPolicy;
                    }
                }

            }

            return StartInstallAgent(agentDeployStatusData, policy, agentData);
        }

        /// <summary>
        /// Tries a Win32 push. For a local target it first pushes without impersonation. If that is
        /// not a success, or the target is remote, it impersonates the credential and pushes again.
        /// RevertToSelf and the token handle close run in finally whether or not the logon worked.
        /// </summary>
        private static LastAgentDeployStatusEnum InstallAgentThroughWin32(AgentDeployStatusDAO agentDeployStatus, PolicyXmlData policy, DeploymentCredential credential, String packageFilePath, ref String win32DeployStatus)
        {
            LastAgentDeployStatusEnum Win32LastDeployStatus = LastAgentDeployStatusEnum.DeploymentFailed;

            Logger.Instance.Trace("Installing Agent {0} through Win32 ", agentDeployStatus.AGENTNAMEORIP);

            // Matches the service IP exactly, or the machine name or "LOCALHOST" ignoring case. A
            // local target gets an extra first attempt under the service's own identity.
            bool localDeployment = agentDeployStatus.AGENTNAMEORIP == VssConfigCache.Config.ServiceIp || agentDeployStatus.AGENTNAMEORIP.ToUpper() == Environment.MachineName.ToUpper() || agentDeployStatus.AGENTNAMEORIP.ToUpper() == "LOCALHOST";

            AgentInstallerWin32 agentInstallerWin32 = new AgentInstallerWin32();

            if (localDeployment)
            {
                Win32LastDeployStatus = agentInstallerWin32.Push(policy.Servers, agentDeployStatus, credential, Utility.GetPackagesPath(), packageFilePath, out win32DeployStatus);

                agentDeployStatus.PACKAGERUNTIMELOG = agentInstallerWin32.RunTimeLog;
            }

            if (Win32LastDeployStatus != LastAgentDeployStatusEnum.Success)
            {
                IntPtr token = IntPtr.Zero;

                try
                {
                    // If the logon fails, no second push is made. The result stays
                    // DeploymentFailed (or the local result), and win32DeployStatus keeps the
                    // caller's text.
                    Boolean bLogin = LoginThroughWin32.ImpersonateUser(credential.Username, credential.Domain, credential.PasswordClearText, ref token);
                    if (bLogin)
                    {
                        Win32LastDeployStatus = agentInstallerWin32.Push(policy.Servers, agentDeployStatus, credential, Utility.GetPackagesPath(), packageFilePath, out win32DeployStatus);

                        agentDeployStatus.PACKAGERUNTIMELOG = agentInstallerWin32.RunTimeLog;
                    }
                }
                catch (Exception  ex)
                {
                    Logger.Instance.Error(ex, "Impersonation of user {0} failed.", credential.Username);
                }
                finally
                {
                    RevertToSelf();
                    if (token != IntPtr.Zero)
                        CloseHandle(token);
                }
            }

            return Win32LastDeployStatus;
        }

        /// <summary>
        /// Tries each credential in turn, with WMI first and Win32 as fallback, and stops at the
        /// first success. It records both results on the status row and returns a summary result.
        /// That summary is Success, LoginFailed when both methods failed, NotFound when both
        /// methods found nothing, or DeploymentFailed otherwise.
        /// </summary>
        private LastAgentDeployStatusEnum StartInstallAgent(AgentDeployStatusDAO agentDeployStatus, PolicyXmlData policy, AgentData agentData)
        {
            LastAgentDeployStatusEnum lastDeployStatus = LastAgentDeployStatusEnum.DeploymentFailed;

            Logger.Instance.Trace("Starting Deployment for agent {0}, policy {1}", agentDeployStatus.AGENTNAMEORIP, policy.Name);

            agentDeployStatus.LASTDEPLOYSTATUSID = (Int32)LastAgentDeployStatusEnum.Deploying;
            DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatus);

            string wmiDeployStatus = string.Empty;
            string win32DeployStatus = string.Empty;

            LastAgentDeployStatusEnum wmiLastDeployStatus = LastAgentDeployStatusEnum.DeploymentFailed;
            // Starts as Win32NotAttempted. If no package is ever built, Win32 never runs and the
            // LoginFailed mapping below cannot apply.
            LastAgentDeployStatusEnum win32LastDeployStatus = LastAgentDeployStatusEnum.Win32NotAttempted;

            String packageFilePath = null;

            // Takes the agent's stored credential id (0 when there is no agent record) and the
            // target domain.
            var credentials = VssConfigCache.Config.DeploymentSettings.GetCredentialsOrderByDomain(agentData != null ? agentData.CREDENTIALID : 0, agentDeployStatus.AGENTDOMAIN);

            foreach (var credential in credentials)
            {
                try
                {
                    Logger.Instance.Debug("Try to deploy agent by using following credentials: user <{0}> domain <{1}>", credential.Username, credential.Domain);
                    //WMI
                    Logger.Instance.Trace("Installing Agent {0} through WMI", agentDeployStatus.AGENTNAMEORIP);

                    wmiLastDeployStatus = AgentInstallerWMI.Push(agentDeployStatus, credential, policy, out wmiDeployStatus);

                    if (wmiLastDeployStatus != LastAgentDeployStatusEnum.Success)
                    {
                        // The package is built at most once per call and reused for every later
                        // credential. If a build fails, the path stays empty, the next credential
                        // that fails WMI retries the build, and Win32 is skipped for this
                        // credential.
                        if (String.IsNullOrEmpty(packageFilePath))
                        {
                            try
                            {
                                // Build policy deployment package ONCE if WMI fails.
                                // This package is need for win32 deployment
                                Logger.Instance.Trace("Win32 Deployment, building deploy package for " + agentDeployStatus.AGENTNAMEORIP);
                                packageFilePath = BuildPolicyDeployPackage(policy, agentDeployStatus);
                            }
                            catch (Exception  ex)
                            {
                                win32DeployStatus = string.Format("Failed to build package. Ex: {0}", (ex.InnerException == null ? ex.Message : ex.InnerException.Message));
                            }
                        }

                        if (!String.IsNullOrEmpty(packageFilePath))
                        {
                            //Win32
                            win32LastDeployStatus = InstallAgentThroughWin32(agentDeployStatus, policy, credential, packageFilePath, ref win32DeployStatus);
                        }
                    }
                    else
                    {
                        win32DeployStatus = "N/A";
                        // Marks Win32 as deliberately skipped because WMI succeeded.
                        win32LastDeployStatus = LastAgentDeployStatusEnum.Win32Ignore;
                    }

                    if (wmiLastDeployStatus == LastAgentDeployStatusEnum.Success || win32LastDeployStatus == LastAgentDeployStatusEnum.Success)
                    {
                        lastDeployStatus = LastAgentDeployStatusEnum.Success;
                        // Stores the credential that worked, so later deployments of this agent
                        // can start with it.
                        if (agentData != null && agentData.CREDENTIALID != credential.ID)
                        {
                            agentData.CREDENTIALID = credential.ID;
                            DBALCache.DBAL.SaveAgent(agentData);
                        }

                        Logger.Instance.Verbose("{0} Deployment success.", wmiLastDeployStatus == LastAgentDeployStatusEnum.Success ? "WMI" : "Win32");

                        break;
                    }
                }
                catch (Exception deploymentException)
                {
                    Logger.Instance.Verbose("Deploy failed to {0}... {1}", agentDeployStatus.AGENTNAMEORIP, deploymentException.Message);
                }
            }

            // The status variables are not reset between credentials, so these checks see the last
            // values set. With no credentials at all, WMI stays DeploymentFailed and Win32 stays
            // Win32NotAttempted, and the result is DeploymentFailed.
            if (lastDeployStatus != LastAgentDeployStatusEnum.Success)
            {
                Logger.Instance.Verbose("WMI Deployment error {0} - {1}{2}"
                            + "WIN32 Deployment error {3} - {4}",
                            Utility.GetEnumDescription(wmiLastDeployStatus), wmiDeployStatus, 
                            Environment.NewLine,
                            Utility.GetEnumDescription(win32LastDeployStatus), win32DeployStatus);

                if (wmiLastDeployStatus == LastAgentDeployStatusEnum.DeploymentFailed && win32LastDeployStatus == LastAgentDeployStatusEnum.DeploymentFailed)
                {
                    lastDeployStatus = LastAgentDeployStatusEnum.DeploymentFailed_LoginFailed;
                }
                else if (wmiLastDeployStatus == LastAgentDeployStatusEnum.NotFound && win32LastDeployStatus == LastAgentDeployStatusEnum.NotFound)
                {
                    lastDeployStatus = LastAgentDeployStatusEnum.NotFound;
                }
            }

            // The WMI result is stored as the main deploy status even when Win32 succeeded; the
            // Win32 result goes in its own column.
            agentDeployStatus.LASTDEPLOYSTATUSID = (Int32)wmiLastDeployStatus;
            agentDeployStatus.WIN32LASTDEPLOYSTATUSID = (Int32)win32LastDeployStatus;
            agentDeployStatus.LASTDEPLOYATTEMPTEDAT = DateTime.UtcNow;

            DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatus);
            return lastDeployStatus;
        }


        /// <summary>
        /// Builds the EXE deployment package with the micro-installer parameters, the effective
        /// SKU, the language and the beta flag, and returns the full path of the built file. Build
        /// errors propagate to the caller.
        /// </summary>
        private String BuildPolicyDeployPackage(PolicyXmlData policy, AgentDeployStatusDAO agentDeployStatusData)
        {
            var packageBuilder = new PackageBuilder();

            packageBuilder.MstParameters = GetMicroInstallerMstParameters(policy, agentDeployStatusData);

            // The same SKU override rule as elsewhere: a deploy-time SKU above 1 wins, otherwise
            // the policy's agent type is used.
            if (agentDeployStatusData.AGENTSKU > 1)
            {
                packageBuilder.AgentSKU = agentDeployStatusData.AGENTSKU.ToString();
            }
            else
            {
                packageBuilder.AgentSKU = policy.AgentSettings.AgentType.ToString();
            }

            packageBuilder.LanguageCode = agentDeployStatusData.AGENTLANGUAGE;

            packageBuilder.IsAgentBeta = agentDeployStatusData.ISBETA;

            packageBuilder.Build();

            return Path.Combine(packageBuilder.PackageOutputFolder, packageBuilder.PackageName);
        }

        /// <summary>
        /// Wakes the worker immediately instead of at the next quarter hour. If a pass is already
        /// running, the event stays set and a new pass starts right after it.
        /// </summary>
        public void DeployNow()
        {
            events[DEPLOYNOW_EVENT_ID].Set();

            Logger.Instance.Verbose("Deployment Pusher started on request");
        }

        /// <summary>
        /// Ends the current pass after the agent in progress. It does not stop the thread, and the
        /// next pass sets the flag to true again.
        /// </summary>
        public void StopNow()
        {
            Logger.Instance.Verbose("Deployment pusher stopped on request");
            _currentlyDeploying = false;
        }
    }
}
