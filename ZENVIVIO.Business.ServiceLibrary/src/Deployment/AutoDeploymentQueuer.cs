/*
 * Runs a background scheduler that decides, policy by policy, which machines should get an agent
 * and records a deploy status row for each, then asks DeploymentPusher to push the queued
 * installs. A single instance owns one thread that waits on three auto-reset events, with a
 * timeout equal to the time left until the configured daily schedule time. A timeout or a QueueNow
 * request starts a pass, a configuration change only recomputes the wait, and a shutdown request
 * ends the loop. A pass walks the policy list, resolves each enabled policy's scope to machine
 * names or IPs, and checks each machine against the agent catalog, the licensed seats and the ping
 * option. StopNow clears a shared flag that the pass checks between policies and between machines.
 */
using System;
using System.Collections;
using System.Threading;
using System.Net;
using System.Globalization;
using System.Linq;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.Licensing;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Business.ServiceLibrary.Policy;
namespace ZENVIVIO.Business.ServiceLibrary.Deployment
{
    public class AutoDeploymentQueuer
    {
        #region Nested Classes

        /// <summary>
        /// Indices into _events. WaitHandle.WaitAny returns the lowest index among signaled
        /// handles, so a shutdown request at index 0 wins over a queued run or config change
        /// signaled at the same time.
        /// </summary>
        protected const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        protected const int QUEUENOW_EVENT_ID = 1;
        protected const int CONFIG_CHANGED_EVENT_ID = 2;

        #endregion Nested Classes

        #region Event Handles

        /// <summary>
        /// Auto-reset events, so each Set wakes the process loop once and then resets itself; their
        /// order must match the three index constants above.
        /// </summary>
        protected AutoResetEvent[] _events =
            new[] { 
                        new AutoResetEvent(false),
                        new AutoResetEvent(false),
                        new AutoResetEvent(false),
                    };

        #endregion Event Handles

        #region Fields

        /// <summary>
        /// The singleton instance.
        /// </summary>
        private static AutoDeploymentQueuer _instance = new AutoDeploymentQueuer();

        /// <summary>
        /// Guards only the schedule calculation in SleepSeconds.
        /// </summary>
        private object _syncRoot = new object();
        private Thread _processThread;
        /// <summary>
        /// Set true at the start of each pass and false when it ends or when StopNow is called; the
        /// pass polls it to stop early.
        /// </summary>
        private bool _currentlyDeploying;

        #endregion Fields

        #region Construction

        private AutoDeploymentQueuer()
        {
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Seconds from now until the next occurrence of the daily schedule time. ParseExact with
        /// only a time gives that time on today's date, and a time already passed moves to
        /// tomorrow: with schedule "02:00" at 14:30, alarm becomes tomorrow 02:00 and the result is
        /// 41400. A schedule not in HH:mm form makes ParseExact throw.
        /// </summary>
        private double SleepSeconds
        {
            get
            {
                lock (_syncRoot)
                {
                    var alarm = DateTime.ParseExact(VssConfigCache.Config.DeploymentSettings.DailySchedule, "HH:mm", DateTimeFormatInfo.InvariantInfo);
                    var now = DateTime.Now;
                    if (DateTime.Compare(alarm, now) < 0)
                        alarm = alarm.AddHours(24.0);

                    var ts = alarm - now;
                    return ts.TotalSeconds;
                }
            }
        }

        /// <summary>
        /// Gets the single instance of this class.
        /// </summary>
        public static AutoDeploymentQueuer Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Start the auto-deployment queuer thread.
        /// </summary>
        public void Start()
        {
            // A background thread, so it does not keep the process alive at exit.
            _processThread = new Thread(DoProcess);
            _processThread.IsBackground = true;
            _processThread.Name = "AUTODEPL";
            _processThread.Start();
            Logger.Instance.Trace("Auto-Deployment Queuer thread started");
        }

        /// <summary>
        /// Stop the auto-deployment queuer thread.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Signals shutdown, waits up to 5 s for the loop to exit, and aborts the thread
                // only if the join times out. Any exception here, including one from a thread that
                // was never started, is swallowed.
                if (_processThread.ThreadState != ThreadState.Stopped)
                {
                    _events[SHUTDOWN_REQUEST_EVENT_ID].Set();
                    Logger.Instance.Trace("Thread Join Auto-Deployment Queuer");
                    if (_processThread.Join(5000))
                    {
                        Logger.Instance.Trace("Auto-Deployment Queuer thread stopped");
                    }
                    else
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting Auto-Deploment Queuer");
                            _processThread.Abort();
                        }
                        catch (Exception exAbort)
                        {
                            Logger.Instance.Error(exAbort, "Failed to abort Auto-Deploment Queuer");
                        }
                    }
                }
            }
            catch
            {
                // nothing can be done
            }
        }

        private void DoProcess()
        {
            try
            {
                var signaledEventId = CONFIG_CHANGED_EVENT_ID;

                _currentlyDeploying = false;
                // The timeout is recomputed from SleepSeconds on every iteration, so a config
                // change, which only wakes the loop, picks up a new schedule time. The loop ends
                // when the shutdown event is the one signaled.
                while ((signaledEventId = WaitHandle.WaitAny(_events, TimeSpan.FromSeconds(SleepSeconds))) != SHUTDOWN_REQUEST_EVENT_ID)
                {
                    // A schedule timeout or QueueNow starts a pass; the config-changed index falls
                    // through and simply waits again.
                    if (signaledEventId == WaitHandle.WaitTimeout || signaledEventId == QUEUENOW_EVENT_ID)
                    {
                        ServiceStatusCache.Status.AutoDeploymentQueuer = VssSubSystemStatusEnum.InProgress;

                        // With no checked credential, no pass runs and the status stays Failed
                        // until the next wake.
                        if (VssConfigCache.Config.DeploymentSettings.Credentials.Where(c => c.Checked).Count() <= 0)
                        {
                            Logger.Instance.Error("No credentials are enabled for Auto-Agent Installation.");
                            ServiceStatusCache.Status.AutoDeploymentQueuer = VssSubSystemStatusEnum.Failed;
                            continue;
                        }

                        // Scheduled wakes are skipped when scheduled deployment is off, but an
                        // explicit QueueNow still runs.
                        if (signaledEventId != QUEUENOW_EVENT_ID && !VssConfigCache.Config.DeploymentSettings.EnableScheduledDeployment)
                        {
                            Logger.Instance.Trace("Scheduled Auto-Deployment set but not enabled, going back to sleep.");
                            ServiceStatusCache.Status.AutoDeploymentQueuer = VssSubSystemStatusEnum.Stopped;
                            continue;
                        }

                        // Process returns Stopped whether the pass finished or was stopped early,
                        // and Failed if it threw.
                        ServiceStatusCache.Status.AutoDeploymentQueuer = 
                            Process(
                                DBALCache.SiteGuid,
                                DBALCache.DBAL,
                                CseLicenseCache.License,
                                PolicyListCache.Instance);
                    }
                }
            }
            catch (Exception exLoop)
            {
                // There should not be any exceptions even then
                if (_processThread.ThreadState != ThreadState.AbortRequested)
                {
                    // An exception here ends the loop and the thread. It is logged unless it came
                    // from the Abort in Stop.
                    Logger.Instance.Error(exLoop, "AutoDeploymentQueuer process loop failed.");
                }
            }
        }

        /// <summary>
        /// Runs one deployment pass with the caches that DoProcess passes in. Before each policy
        /// and each machine it checks _currentlyDeploying; if StopNow cleared it, it calls
        /// UpdateAgentDeployStatus_LastDeployStatus_Stop and returns Stopped. The finally resets
        /// the flag, so a later StopNow has nothing to cancel until the next pass sets it again.
        /// </summary>
        private VssSubSystemStatusEnum Process(
                    string siteGuid,
                    IDBAL dbal,
                    ICseLicense license,
                    IPolicyList policyList)
        {
            var ret = VssSubSystemStatusEnum.InProgress;
            try
            {
                _currentlyDeploying = true;
                Logger.Instance.Verbose("Autodeploystatus: {0}", AutoDeploymentQueuerStatus.Deploying.GetEnumDescription());
                foreach (var policyId in policyList.GUIDs)
                {
                    if (!_currentlyDeploying)
                    {
                        dbal.UpdateAgentDeployStatus_LastDeployStatus_Stop();
                        return VssSubSystemStatusEnum.Stopped;
                    }

                    // A listed GUID for which GetPolicy returns null is logged in the else branch,
                    // and the pass moves on.
                    var policy = policyList.GetPolicy(policyId);
                    if (policy != null)
                    {
                        if(!policy.DeploymentSettings.Enabled)
                        {
                            Logger.Instance.Trace("Automatic Agent Installation skipped policy {0} because automatic installation is off on that policy.", policy.Name);
                        }
                        else
                        {
                            var machinesToCheck = new Hashtable();
                            // Scopes.Resolve returns a Hashtable whose keys are the machine names
                            // or IPs in the policy's scope; only the keys are used.
                            machinesToCheck = Scopes.Resolve(policy);
                            if (machinesToCheck.Count > 0)
                            {
                                Logger.Instance.Trace("Queueing agents for deployment for policy {0}.",
                                    policy.Name);
                                foreach (string machine in machinesToCheck.Keys)
                                {
                                    if (!_currentlyDeploying)
                                    {
                                        dbal.UpdateAgentDeployStatus_LastDeployStatus_Stop();
                                        return VssSubSystemStatusEnum.Stopped;
                                    }
                                    ProcessEachAgent(siteGuid, dbal, license, machine, policy);
                                }

                                Logger.Instance.Trace("Started Automatic Agent Installation installer process");
                                // Pushing starts once for each policy that resolved at least one
                                // machine, after all of that policy's status rows are written.
                                DeploymentPusher.Instance.DeployNow();
                            }
                        }
                        Logger.Instance.Trace(string.Format("Agent installation process finished with policy {0}.", policy.Name));
                    }
                    else
                    {
                        Logger.Instance.Error("Invalid Policy Id: {0}", policyId);
                    }
                }
                Logger.Instance.Trace("Automatic Agent Installation complete.");
                ret = VssSubSystemStatusEnum.Stopped;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Automatic Agent Installation failed.");
                ret = VssSubSystemStatusEnum.Failed;
            }
            finally
            {
                _currentlyDeploying = false;
            }
            return ret;
        }

        /// <summary>
        /// Looks up a catalog agent. A string that parses as an IP address is matched by IP;
        /// anything else is matched by name with an empty second argument, taking the first of
        /// possibly several matches. Returns null when nothing matches.
        /// </summary>
        private Enterprise.Arsenal.Agent.AgentData GetAgentFromCatalog(IDBAL dbal, string ComputerNameOrIP)
        {
            Enterprise.Arsenal.Agent.AgentData agent = null;
            IPAddress ipAddr = null;

            var isParsable = IPAddress.TryParse(ComputerNameOrIP, out ipAddr);
            if (isParsable)
            {
                agent = dbal.GetAgentByIP(ComputerNameOrIP);
            }
            else
            {
                var agentsWithPassedInName = dbal.GetAgentsByName(ComputerNameOrIP, String.Empty);
                if (agentsWithPassedInName.Count > 0)
                {
                    agent = agentsWithPassedInName[0];
                }
            }

            return agent;
        }

        /// <summary>
        /// Writes at most one deploy status row per machine. A catalog agent that is active or not
        /// ready for installation is left alone, and no row is written. Otherwise the row is marked
        /// NoMoreLicenseSeats, PingOptionIsOn or ReadyForInstallation, checked in that order.
        /// </summary>
        private void ProcessEachAgent(
                    string siteGuid,
                    IDBAL dbal,
                    ICseLicense license,
                    string machine,
                    PolicyXmlData policy)
        {
            var agent = GetAgentFromCatalog(dbal, machine);
            // Defaults come from the policy and the scope entry; for a catalog agent, the name,
            // domain and GUID are replaced below.
            var deployStatusObj = new AgentDeployStatusDAO
            {
                POLICYNAME = policy.Name,
                AGENTNAMEORIP = machine,
                MANUALPUSH = false,
                LASTDEPLOYREASONID = (int)LastAgentDeployReasonEnum.AutoDeployment,
                POLICYGUID = policy.GUID,
                AGENTSKU = policy.AgentSettings.AgentType,
                AGENTLANGUAGE = policy.AgentSettings.LanguageCode,
                ISBETA = policy.AgentSettings.UseBetaAgentsWhenAvailable
            };

            // If we find the agent
            if (agent != null)
            {
                // Agent seems to be running, don't push install
                if (agent.ISACTIVE || !agent.IsReadyForInstallation)
                {
                    Logger.Instance.Trace("Machine {0}, IP {1} already has an agent in {2} state.", 
                        agent.AGENTNAME, agent.AGENTIP, agent.AGENTSTATUSENUM);
                    return;
                }

                // There is an agent but it is inactive, so we will try to deploy (reinstall)
                deployStatusObj.AGENTNAMEORIP = agent.AGENTNAME;
                // Domain and GUID come from the catalog record, alongside the catalog name set
                // just above, so a scope entry given as an IP is recorded under the agent's name.
                deployStatusObj.AGENTDOMAIN = agent.AGENTDOMAIN;
                deployStatusObj.AGENTGUID = agent.AGENTGUID;

                // If we are at the limit of our licensed agents
                if (license.LicenseStatus == LicenseStatusEnum.Valid ||
                    license.LicenseStatus == LicenseStatusEnum.Invalid)
                {
                    // Seats are checked only when the license status is Valid or Invalid. For a
                    // catalog agent the limit trips only when active agents exceed the seats,
                    // while for a new machine it trips once they reach it: with 10 seats and 10
                    // active agents, a catalog agent goes on to the ping check but a new machine
                    // gets NoMoreLicenseSeats.
                    if (dbal.GetActiveAgentsCount(siteGuid) > license.NumberOfLicensedSeats)
                    {
                        deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.NoMoreLicenseSeats;
                        dbal.UpdateAgentDeployStatus(deployStatusObj);
                        return;
                    }
                }

                // If our policy says ping the machine...
                if (policy.DeploymentSettings.PingableMachinesOnly &&
                    !Utility.Ping(machine))
                {
                    // The ping targets the scope entry, not the catalog name.
                    deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.PingOptionIsOn;
                    dbal.UpdateAgentDeployStatus(deployStatusObj);
                    return;
                }

                // The agent isn't under the same policy as the site so ...
                if (agent.POLICYGUID != policy.GUID)
                {
                    // An inactive agent assigned to another policy is moved to this policy and
                    // saved before its status is queued.
                    agent.POLICYGUID = policy.GUID;
                    dbal.SaveAgent(agent);
                }

                deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.ReadyForInstallation;
                dbal.UpdateAgentDeployStatus(deployStatusObj);
                return;
            }

            // For a machine with no catalog agent, the seat, ping and ready outcomes are chosen in
            // one chain and written by the single update at the end.
            if ((license.LicenseStatus == LicenseStatusEnum.Valid ||
                 license.LicenseStatus == LicenseStatusEnum.Invalid) &&
                dbal.GetActiveAgentsCount(siteGuid) >= license.NumberOfLicensedSeats)
            {
                deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.NoMoreLicenseSeats;
            }
            // If our policy says ping the machine...
            else if (policy.DeploymentSettings.PingableMachinesOnly &&
                !Utility.Ping(machine))
            {
                deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.PingOptionIsOn;
            }
            else
            {
                deployStatusObj.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.ReadyForInstallation;
            }

            dbal.UpdateAgentDeployStatus(deployStatusObj);
        }

        public void QueueNow()
        {
            Logger.Instance.Verbose("Deployment started on request");
            // Wakes the loop to run a pass at once, even when scheduled deployment is disabled.
            // The next scheduled run is unaffected, because the wait timeout is recomputed
            // afterwards.
            _events[QUEUENOW_EVENT_ID].Set();
        }

        public void StopNow()
        {
            Logger.Instance.Verbose("Deployment stopped on request");
            // Only clears the flag. A running pass notices at its next policy or machine check;
            // with no pass running this has no effect, because the next pass sets the flag again.
            _currentlyDeploying = false;
        }

        public void ConfigurationChanged()
        {
            Logger.Instance.Debug("Updating AutoDeployment Schedule");
            // Wakes the loop without running a pass, so the wait restarts with a timeout for the
            // current schedule time.
            _events[CONFIG_CHANGED_EVENT_ID].Set();
        }

        #endregion Public Methods
    }
}
