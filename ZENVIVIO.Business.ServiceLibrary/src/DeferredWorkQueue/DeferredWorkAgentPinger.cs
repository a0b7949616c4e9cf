/*
 * Runs one background thread that turns queued agent commands into deferred work, pings agents
 * that have pending work, and reacts to downloaded agent software. Other threads feed it through
 * AddPendingAgentCommand, Ping and SoftwareUpdateDownloaded, which add to lock-guarded lists and
 * set one of three auto-reset events. The thread wakes on any of these events and runs PingAgents,
 * and it stops when the shutdown event is the one signalled. Each pass drains pending commands
 * first, then repeatedly fetches agents to ping, contacting ordinary agents directly and SKU 435
 * entries through their parent host over net.tcp. It then purges old deferred work once per day
 * and queues settings updates for roaming agents affected by new packages.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.FiveNine.SecurityEssentials;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.Service.RemotedObjects;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

namespace ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue
{
    /// <summary>
    /// Owns the worker thread; every public member other than Startup and Shutdown only stores data
    /// or sets an event and returns.
    /// </summary>
    public class DeferredWorkAgentPinger : IDeferredWorkAgentPinger
    {
        /// <summary>
        /// Agents reported with this SKU are not greeted directly: PingAgents hands them to
        /// NotifyHyperVHostsOfDeferredWork, which contacts their parent host instead, and
        /// ProcessDeferredWorkForAgents leaves them out of the license recount.
        /// </summary>
        private const int HyperVHostSku = 435;

        private Thread DeferredWorkAgentPingerThread;
        /// <summary>
        /// Filled by AddPendingAgentCommand on caller threads and drained front-first by
        /// PingAgents; both sides take the list's own lock to add or remove.
        /// </summary>
        private List<PendingAgentCommand> _pendingAgentCommands = new List<PendingAgentCommand>();
        private List<PendingAgentCommand> _pendingVMCommands = new List<PendingAgentCommand>();
        /// <summary>
        /// Agent packages collected by SoftwareUpdateDownloaded; consumed and cleared by
        /// ProcessSoftwareUpdateEvents while the list's lock is held.
        /// </summary>
        private List<SpursPackageXmlData> _updatedPackages = new List<SpursPackageXmlData>();
        private AutoResetEvent PingAgentsEvent;
        private AutoResetEvent ShutdownEvent;
        private AutoResetEvent SoftwareUpdatedEvent;
        /// <summary>
        /// Set by Shutdown and polled between agents so that a long ping round ends early; Startup
        /// clears it again.
        /// </summary>
        private bool _isShuttingDown;
        /// <summary>
        /// Order matters: WaitAny returns the index of the signalled event, and Process treats
        /// index 1 (ShutdownEvent) as the stop signal, while 0 and 2 both lead to another
        /// PingAgents pass.
        /// </summary>
        private AutoResetEvent[] _events;
        /// <summary>
        /// Null until the first purge, so the first pass after start always purges.
        /// </summary>
        private DateTime? _lastPurgeItemsAt;

        public DeferredWorkAgentPinger()
        {
            _isShuttingDown = false;
            ShutdownEvent = new AutoResetEvent(false);
            PingAgentsEvent = new AutoResetEvent(false);
            SoftwareUpdatedEvent = new AutoResetEvent(false);
            _events = new AutoResetEvent[] { PingAgentsEvent, ShutdownEvent, SoftwareUpdatedEvent };
        }

        /// <summary>
        /// Called from other threads while the worker thread drains the same list; both lock the
        /// list, and the event wakes the worker.
        /// </summary>
        public void AddPendingAgentCommand(PendingAgentCommand command)
        {
            lock (_pendingAgentCommands)
            {
                _pendingAgentCommands.Add(command);
            }
            // Set after the lock is released; an auto-reset event stays signalled until a WaitAny
            // consumes it, so a command added while the worker is busy still causes one more pass.
            PingAgentsEvent.Set();
        }

        /// <summary>
        /// Thread body: it runs a pass immediately at start, then one pass per wake-up.
        /// </summary>
        private void Process()
        {
            int x = 0;

            Logger.Instance.Verbose("DeferredWorkAgentPinger thread started.");
            do
            {
                PingAgents();
                // When several events are signalled, WaitAny reports the lowest index, so a
                // pending ping is served before a shutdown is seen; the _isShuttingDown checks
                // inside PingAgents cut that pass short.
                x = WaitHandle.WaitAny(_events);
            } while (x != 1);
        }

        /// <summary>
        /// Any exception ends the pass, sets the status to Error and is logged; the thread then
        /// waits for the next event as usual.
        /// </summary>
        private void PingAgents()
        {
            try
            {
                ServiceStatusCache.Status.DeferredWorkAgentPinger = VssSubSystemStatusEnum.InProgress;
                do
                {
                    // Count is read outside the lock, but only this thread removes items, so a
                    // non-zero count means the first element is still there when the lock is
                    // taken.
                    while (_pendingAgentCommands.Count > 0)
                    {
                        PendingAgentCommand pendingAgentCommand;
                        lock (_pendingAgentCommands)
                        {
                            pendingAgentCommand = _pendingAgentCommands[0];
                            _pendingAgentCommands.Remove(pendingAgentCommand);
                        }

                        // Non-negative work types are written as deferred work rows; negative
                        // types are acted on here by ProcessDeferredWorkForAgents.
                        if (pendingAgentCommand.DeferredWorkType >= 0)
                        {
                            QueueDeferredWorkForAgents(pendingAgentCommand);
                        }
                        else
                        {
                            ProcessDeferredWorkForAgents(pendingAgentCommand);
                        }

                    }

                    List<AgentToPing> agentListToCall;
                    // Keeps fetching agents to ping until the query returns none, a new command
                    // arrives, or shutdown starts.
                    do
                    {
                        agentListToCall = DBALCache.DBAL.GetAgentsToPing();
                        // Ordinary agents are greeted one by one here; SKU 435 entries are handled
                        // after this loop.
                        var list = agentListToCall.Where(pa => pa.AgentSKU != HyperVHostSku).ToList();

                        foreach (var agent in list)
                        {
                            bool isAlive = false;
                            if (_isShuttingDown)
                                return;
                            // A newly queued command takes priority: the rest of this round is
                            // skipped, the host step stops at its first check, and the outer loop
                            // drains commands again.
                            if (_pendingAgentCommands.Count > 0)
                                break;

                            // When the agent's policy does not ask for notification, no hello is
                            // sent and the agent is recorded as not alive.
                            if (PolicyListCache.Instance.GetPolicy(agent.PolicyGuid).SiteServiceSettings.NotifyAgentsOfPendingWork)
                            {                            
                                if (_isShuttingDown)
                                    return;
                                isAlive = AgentClientController.Instance.SayHello(agent.AgentGuid, agent.AgentIP, agent.AgentPort);
                            }
                            DBALCache.DBAL.UpdatePingStatus(agent.AgentGuid, isAlive);
                        }

                        var hyperVHosts = agentListToCall.Where(pa => pa.AgentSKU == HyperVHostSku).ToList();
                        // The callback lets the host loop stop early when a command arrives or
                        // shutdown starts.
                        if (hyperVHosts.Count > 0)
                            NotifyHyperVHostsOfDeferredWork(DBALCache.DBAL, hyperVHosts, () => _pendingAgentCommands.Count > 0 || _isShuttingDown);

                    } while (!_isShuttingDown && _pendingAgentCommands.Count == 0 && agentListToCall.Count > 0);

                    if (_isShuttingDown)
                        return;
                    // Compares only the day-of-month field: a last purge on the 5th at 23:50 UTC
                    // and a wake-up on the 6th at 00:05 UTC trigger another purge, while two
                    // wake-ups on the same day do not.
                    if (_lastPurgeItemsAt == null || DateTime.UtcNow.Day != _lastPurgeItemsAt.Value.Day)
                    {
                        Logger.Instance.Verbose("Purge deferred work items over 30 days");
                        _lastPurgeItemsAt = DateTime.UtcNow;
                        DBALCache.DBAL.DeferredWorkPurgeItemsOver30Days();
                    }
                } while (_pendingAgentCommands.Count > 0);

                // Runs on every wake-up, including when the software-update event was the signal;
                // the package list is cleared only inside the call, which holds the list's lock.
                lock (_updatedPackages)
                {
                    // Holding the lock here blocks SoftwareUpdateDownloaded from adding packages
                    // until the whole update step, database calls included, has finished.
                    ProcessSoftwareUpdateEvents(DBALCache.SiteGuid, DBALCache.DBAL, PolicyListCache.Instance, _updatedPackages, () => _isShuttingDown);
                }

                ServiceStatusCache.Status.DeferredWorkAgentPinger = VssSubSystemStatusEnum.InProgress;
            }
            catch (Exception ex)
            {
                // The status setter can itself throw; that failure is only logged, so the original
                // exception is still reported below.
                try
                {
                    ServiceStatusCache.Status.DeferredWorkAgentPinger = VssSubSystemStatusEnum.Error;
                }
                catch
                {
                    Logger.Instance.Verbose("Failed to set UpdateDeferredWork to error.");
                }
                Logger.Instance.Error(ex, "Failed to ping agents.");
            }
        }

        /// <summary>
        /// Collects the distinct SKUs of the updated packages and finds the active roaming agents
        /// with one of those SKUs. For each of their distinct policies that is Windows-type with
        /// roaming access and software update enabled, it adds one uDWI_VTW_AGENT_UPDATE_SETTINGS
        /// item per agent. Example: packages for SKUs 401, 401 and 402 give the SKU list [401,
        /// 402].
        /// </summary>
        private void ProcessSoftwareUpdateEvents(string siteGuid, IDBAL dbal, IPolicyList policyList, List<SpursPackageXmlData> updatedPackages, Func<bool> HaveToBreakFunc)
        {
            if (updatedPackages.Count > 0)
            {
                var updatedAgentsSKU = updatedPackages.Select(p => p.SKU).Distinct().ToList();

                Logger.Instance.Verbose("Received notification that {0} software packages are updated.", updatedPackages.Count);
                updatedAgentsSKU.ForEach(sku =>
                {
                    Logger.Instance.Verbose("Updated agent MSI for SKU {0}", sku);
                });

                var roamingAgents = dbal.GetActiveAgents(siteGuid).Values.Where(a => a.ISROAMING && updatedAgentsSKU.Any(sku => sku == a.AGENTSKU)).ToList();

                if (roamingAgents.Count > 0)
                {
                    Logger.Instance.Verbose("{0} agents are roaming.", roamingAgents.Count);
                    var roamingPolicyGuids = roamingAgents.Select(a => a.POLICYGUID).Distinct().ToList();

                    foreach (var policyGUID in roamingPolicyGuids)
                    {
                        // Checked once per policy, not per agent; a stop still falls through to
                        // the Clear below, so the list is emptied whether or not every policy was
                        // handled.
                        if (HaveToBreakFunc())
                            break;

                        var policy = policyList.GetPolicy(policyGUID);

                        if (policy.PolicyType == (int)PolicyTypeEnum.Windows && policy.AgentSettings.RoamingAccessEnabled && policy.AgentSettings.UpdateSoftware)
                        {
                            var roamingAgentsForPolicy = roamingAgents.Where(a => a.POLICYGUID == policyGUID);
                            Logger.Instance.Verbose("Generate DW for roaming agents to update software for policy {0}", policy.Name);
                            foreach (var roamingAgent in roamingAgentsForPolicy)
                            {
                                dbal.AddDeferredWork(DeferredWorkItemTypeEnum.uDWI_VTW_AGENT_UPDATE_SETTINGS, roamingAgent.AGENTGUID, string.Empty, false);
                            }
                        }
                    }
                }
                updatedPackages.Clear();
            }
        }

        /// <summary>
        /// Contacts each distinct parent host of the given entries once and copies the result to
        /// every entry under that host. Example: three entries with parents H1, H1 and H2 give two
        /// contact attempts, and H1's outcome is written for the first two entries.
        /// </summary>
        private void NotifyHyperVHostsOfDeferredWork(IDBAL dbal, List<AgentToPing> dwqItemsForHyperVAgents, Func<bool> HaveToBreakFunc)
        {
            var parentHostsList = dwqItemsForHyperVAgents.Select(pa => pa.ParentAgentGuid).Distinct().ToList();
            Logger.Instance.Verbose("Need to notify <{0}> Hyper-V Hosts about deferred work for VMs.", parentHostsList.Count);

            foreach (var hostGuid in parentHostsList)
            {
                bool isAlive = false;
                try
                {

                    var agentInfo = dbal.GetAgentByGuid(hostGuid);
                    // Stopping here, or at the later check, also skips the ping status update for
                    // this host's entries and for all remaining hosts.
                    if (HaveToBreakFunc())
                        break;

                    // An unknown host or a policy without notification leaves isAlive false, and
                    // that value is still written to the host's entries below.
                    if (agentInfo != null && PolicyListCache.Instance.GetPolicy(agentInfo.POLICYGUID).SiteServiceSettings.NotifyAgentsOfPendingWork)
                    {
                        // When the reachability check on the IP fails, the service call is skipped
                        // and the entries are marked not alive.
                        if (agentInfo.AGENTIP.Ping())
                        {
                            var url = string.Format("net.tcp://{0}:18087/HyperVHostCommands", agentInfo.AGENTIP);
                            var endpointAddress = new EndpointAddress(url);

                            Logger.Instance.Trace("Sending SayHello command to host ID: {0}, IP: {1}", agentInfo.AGENTGUID, agentInfo.AGENTIP);
                            if (HaveToBreakFunc())
                                break;
                                
                            using (var hostCommands = new HyperVHostCommandsClient(new NetTcpBinding() { Security = { Mode = SecurityMode.None } }, endpointAddress))
                            {
                                try
                                {
                                    // Any reply counts as alive; the returned value is only
                                    // logged.
                                    var result = hostCommands.SayHello();
                                    isAlive = true;
                                    Logger.Instance.Verbose("SayHello responded: {0}", result);
                                    
                                    hostCommands.Close();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Instance.Error(ex, "Failed to ping host {0} for DW for VMs.", agentInfo.AGENTGUID);
                                    // Abort rather than Close after a failure: closing a faulted
                                    // WCF channel throws, while Abort releases it without
                                    // contacting the host.
                                    hostCommands.Abort();
                                }
                            }
                        }
                        else
                        {
                            Logger.Instance.Trace("Failed to ping host: {0}", agentInfo.AGENTIP);
                        }                        
                    }
                }
                catch(Exception e)
                {
                    // Errors from the lookup or the policy fetch are logged, and the host's
                    // entries are still updated with isAlive, which is true only after a
                    // successful SayHello.
                    Logger.Instance.Error(e, "Failed to ping Hyper-V host for DW for host's VMs.");
                }            

                //update ping status for all VMs on this host
                foreach (var vm in dwqItemsForHyperVAgents.Where(pa => pa.ParentAgentGuid == hostGuid))
                {
                    Logger.Instance.Debug("Update ping status VM: <{0}> Status <{1}>", vm.AgentGuid, isAlive);
                    dbal.UpdatePingStatus(vm.AgentGuid, isAlive);
                }
            }
        }

        /// <summary>
        /// Called for commands with a negative work type; only the AgentCommonData command type is
        /// accepted, and each agent GUID in the command is handled in turn.
        /// </summary>
        private void ProcessDeferredWorkForAgents(PendingAgentCommand pac)
        {
            if (pac.CommandType == PendingAgentCommandTypeEnum.AgentCommonData)
            {
                bool reconcileAgentCount = false;

                foreach (var agentGuid in pac.AgentGuids)
                {
                    switch (pac.DeferredWorkType)
                    {
                        case DeferredWorkItemTypeEnum.DispositionAgent:
                            // Clears the disposition flag and saves the agent only when the flag
                            // was set; unknown agents are skipped.
                            var agent = DBALCache.DBAL.GetAgentByGuid(agentGuid);
                            if (agent != null && agent.DISPOSITIONING_NEEDED)
                            {
                                agent.DISPOSITIONING_NEEDED = false;
                                DBALCache.DBAL.SaveAgent(agent);
                            }
                            break;

                        case DeferredWorkItemTypeEnum.uDWI_VIRTUAL_PURGE_AGENT:
                            agent = DBALCache.DBAL.GetAgentByGuid(agentGuid);
                            if (agent == null)
                                break;
                            // Before the purge, assigns the default policy that matches the device
                            // type; any other device type gets the general default.
                            switch ((AgentDeviceTypeEnum)agent.DEVICETYPE)
                            {
                                case AgentDeviceTypeEnum.Mac:
                                    agent.POLICYGUID = PolicyListCache.Instance.DefaultMacPolicyGUID;
                                    break;
                                case AgentDeviceTypeEnum.android:
                                    agent.POLICYGUID = PolicyListCache.Instance.DefaultAndroidPolicyGUID;
                                    break;
                                case AgentDeviceTypeEnum.ios:
                                    agent.POLICYGUID = PolicyListCache.Instance.DefaultiOSPolicyGUID;
                                    break;
                                default:
                                    agent.POLICYGUID = PolicyListCache.Instance.DefaultPolicyGUID;
                                    break;
                            }

                            int chunkSize = VssConfigCache.Config.ChunkSizeToPurgeAgents;
                            DBALCache.DBAL.PurgeAgentDataAndMarkAsDead(agent, chunkSize);
                            // The license recount after the loop happens only for an agent that is
                            // active, as read after the purge call, and does not have SKU 435.
                            if (agent.ISACTIVE && agent.AGENTSKU != HyperVHostSku)
                                reconcileAgentCount = true;

                            var audit = AuditCache.Instance;
                            // Records the purge in the audit log, with the command's CommonData as
                            // the user id.
                            var auditXmlData = new AuditXmlData()
                            {
                                ChangedAt = DateTime.UtcNow,
                                UserID = pac.CommonData,
                                ObjectType = ObjectTypeEnum.OT_COMPUTER,
                                ObjectGuid = agentGuid,
                                FieldType = PropertyNameEnum.PN_MACHINENAME_001,
                                Target = agent != null ? agent.AGENTNAME : agentGuid
                            };

                            audit.AddAudit(auditXmlData);
                            break;

                        default:
                            Logger.Instance.Error("PendingAgentCommand can't be processed because the deferred work type is invalid for this command type. CommandType: {0} DeferredWorkType: {1}", pac.CommandType, pac.DeferredWorkType);
                            break;
                    }
                }

                // Runs once after all agents are processed rather than once per purge.
                if (reconcileAgentCount)
                    CseLicenseCache.ReconcileLicenseExceededAlerts(DBALCache.DBAL, DBALCache.SiteGuid, CseLicenseCache.License.NumberOfLicensedSeats);
            }
            else
            {
                Logger.Instance.Error("PendingAgentCommand can't be processed because the command type is invalid for this deferred work type. CommandType: {0} DeferredWorkType: {1}", pac.CommandType, pac.DeferredWorkType);
            }
        }

        /// <summary>
        /// Writes deferred work rows according to command type. Site and Policy make one scoped
        /// call each, AgentCommonData adds one row per agent with the shared data, and
        /// AgentUniqueData adds one row per agent with that agent's own data. Any other command
        /// type adds nothing, and every call passes the inverse of PingAgents as its last argument.
        /// </summary>
        private void QueueDeferredWorkForAgents(PendingAgentCommand pac)
        {
            switch (pac.CommandType)
            {
                case PendingAgentCommandTypeEnum.Site:
                    DBALCache.DBAL.AddDeferredWorkForSite(pac.DeferredWorkType, pac.CommonData, DBALCache.SiteGuid, !pac.PingAgents);
                    break;
                case PendingAgentCommandTypeEnum.Policy:
                    DBALCache.DBAL.AddDeferredWorkForPolicy(pac.DeferredWorkType, pac.CommonData, pac.PolicyGuid, !pac.PingAgents);
                    break;
                case PendingAgentCommandTypeEnum.AgentCommonData:
                    foreach (var agent in pac.AgentGuids)
                    {
                        DBALCache.DBAL.AddDeferredWork(pac.DeferredWorkType, agent, pac.CommonData, !pac.PingAgents);
                    }
                    break;
                case PendingAgentCommandTypeEnum.AgentUniqueData:
                    foreach (var agentDWDataPair in pac.AgentDWDataPairs)
                    {
                        DBALCache.DBAL.AddDeferredWork(pac.DeferredWorkType, agentDWDataPair.AgentGuid, agentDWDataPair.Data, !pac.PingAgents);
                    }
                    break;
            }
        }

        /// <summary>
        /// Overridable; each call creates a new thread and resets the shutdown flag.
        /// </summary>
        public virtual void Startup()
        {
            _isShuttingDown = false;

            DeferredWorkAgentPingerThread = new Thread(new ThreadStart(Process));
            // A background thread, so it does not keep the process alive if Shutdown is never
            // called.
            DeferredWorkAgentPingerThread.IsBackground = true;
            DeferredWorkAgentPingerThread.Name = "DEFERWRK";

            Logger.Instance.Trace("Thread DeferredWorkAgentPinger starting ...");

            try
            {
                // If the culture cannot be built, the error is logged and the thread still starts
                // with the default culture.
                var culture = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                DeferredWorkAgentPingerThread.CurrentCulture = culture;
                DeferredWorkAgentPingerThread.CurrentUICulture = culture;
            }
            catch (Exception e)
            {
                Logger.Instance.Error("Error setting culture code on DeferredWorkAgentPinger thread: {0}", e.GetExMessage());
            }

            DeferredWorkAgentPingerThread.Start();
        }

        /// <summary>
        /// The event is set first so that a waiting thread wakes, then the flag so that a running
        /// pass stops at its next check; Join blocks until Process returns. Any exception is
        /// swallowed, such as Join on a thread that Startup never created.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                ShutdownEvent.Set();
                _isShuttingDown = true;
                Logger.Instance.Trace("Thread Join DeferredWorkAgentPinger");
                DeferredWorkAgentPingerThread.Join();
            }
            catch
            {
            }
        }

        public void Ping()
        {
            if (PingAgentsEvent != null)
                PingAgentsEvent.Set();
        }

        /// <summary>
        /// Keeps only packages of type "Agent" with SKU 401, 402 or 443, then wakes the worker once
        /// if any were kept; null or empty arguments do nothing.
        /// </summary>
        public void SoftwareUpdateDownloaded(object sender, UpdateDownloadedEventArgs e)
        {
            if (e != null && e.UpdatedPackages != null && e.UpdatedPackages.Count > 0)
            {
                bool notify = false;
                foreach (var item in e.UpdatedPackages)
                {
                    if (item.SpursPackageType.PackageType == "Agent")
                    {
                        if (item.SKU == 401 || item.SKU == 402 || item.SKU == 443)
                        {
                            // Blocks while the worker is inside ProcessSoftwareUpdateEvents.
                            lock (_updatedPackages)
                            {
                                _updatedPackages.Add(item);
                            }
                            notify = true;
                        }
                    }
                }
                if (notify)
                {
                    SoftwareUpdatedEvent.Set();
                }
            }
        }
    }

    /// <summary>
    /// Holds one shared pinger, created when the class is first used.
    /// </summary>
    public static class DeferredWorkAgentPingerCache
    {
        static IDeferredWorkAgentPinger singleton = new DeferredWorkAgentPinger();

        public static IDeferredWorkAgentPinger Instance
        {
            get { return singleton; }
        }
        /// <summary>
        /// Replaces the shared instance; callers that already hold the old one keep using it.
        /// </summary>
        public static void SetPingerForTesting(IDeferredWorkAgentPinger pinger)
        {
            singleton = pinger;
        }
    }
}
