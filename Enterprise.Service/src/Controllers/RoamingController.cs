/*
 * Runs a polling loop that syncs this site's roaming agents with a remote roaming service over a
 * WCF proxy. Each pass first pulls back deferred work for agents that stopped roaming. When any
 * policy enables roaming, it then fetches agent messages and hands them to the message handler.
 * Next it turns local deferred work into policy pushes and other messages, sends them, and purges
 * the items the service accepted. Init must run before the loop starts. A lock shared with the
 * download event guards the package repository, and a components-updated event can wake the loop
 * early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Enterprise.Arsenal.Agent;
using Enterprise.Service.Agent;
using Enterprise.Service.Agent.Communications;
using Enterprise.Service.Roaming;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary;
using Newtonsoft.Json;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Service;
using ZENVIVIO.Foundation.Entities;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;

namespace Enterprise.Service.Controllers
{
    /// <summary>
    /// Process-wide singleton that owns the roaming poll thread. Its state is set once by Init and
    /// then read by the loop and by event handlers.
    /// </summary>
    public class RoamingController : BaseController, IRoamingController
    {
        #region Constructors

        /// <summary>
        /// Built during type initialization; Instance always returns this one object.
        /// </summary>
        static RoamingController _singleton = new RoamingController();
        private RoamingController()
        {
            // The array order fixes the WaitAny indexes in Process: index 0 ends the loop, index 1
            // only wakes it, and index 2 forces UpdateSoftware work to be regenerated for updated
            // components.
            _events = new[] { ShutdownEvent, new AutoResetEvent(false), ComponentsUpdatedEvent };
            _proxy = new WCFClient.ProxyFactory(ROAMING_SERVICE_ENDPOINT_NAME);
        }

        #endregion

        #region Public Methods

        public override string ThreadName 
        { 
            get { return "ROAMING"; }
        }

        public static RoamingController Instance
        {
            get { return _singleton; }
        }

        /// <summary>
        /// Must be called before the thread runs Process, because the loop reads _policyList,
        /// _identity and _dbal without null checks.
        /// </summary>
        public void Init(string siteGuid, Arsenal.DatabaseAccessLayer.IDBAL dbal,
            ZENVIVIO.Business.ServiceLibrary.Policy.IPolicyList policyList, ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData agentUpgraderPackage, Action<List<ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData>> GetSoftwarePackagesFunc)
        {
            _identity = new Roaming.SiteIdentity()
            {
                SiteGUID = siteGuid,
                SiteName = VssConfigCache.Config.SiteName
            };
            _dbal = dbal;
            // Converts the configured minutes into the WaitAny timeout; for example, 5 minutes
            // gives 5 * 60 * 1000 = 300000 ms.
            _pollTimeoutInMilliseconds = VssConfigCache.Config.RoamingPollingTimeoutInMinutes * 60 * 1000;
            _messageHandler = new RemoteMessageHandler(new AgentRpcMethods(), _dbal);
            _policyList = policyList;
            var softwarePackages = new List<ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData>();
            // The callback fills the list passed to it; the agent upgrader package is appended
            // afterwards, so the repository is seeded with both.
            GetSoftwarePackagesFunc(softwarePackages);
            softwarePackages.Add(agentUpgraderPackage);
            _jsonPackageRepo.Initialize(softwarePackages);
            // Subscribes to the site access layer so that agent changes there also clear the
            // matching deferred work held by the roaming service.
            ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer.SiteAccessLayerServer.PurgeRoamingAgentsDeferredWork
                += PurgeDeferredWork;    
        }
        #endregion 

        #region Events

        /// <summary>
        /// Forwards the changed agent GUIDs to the roaming service. A failed call is logged and
        /// swallowed, so the raising code never sees the error.
        /// </summary>
        void PurgeDeferredWork(object sender, AgentsChangedEventArgs agents)
        {
            try
            {
                Client.Execute(c => c.PurgeDeferredWork(_identity, agents.ChangedAgentGuids));
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Could not purge deferred work for roaming agents.");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Main loop of the controller thread. Each pass runs the work and then blocks until an
        /// event fires or the poll timeout elapses. A timeout returns WaitHandle.WaitTimeout, which
        /// is not 0, so the loop continues.
        /// </summary>
        protected override void Process()
        {
            try
            {
                var forceToRegenerateUpdateSoftwareDeferredWork = false;
                var index = -1;
                Logger.Instance.Debug("Process method of {0}", ThreadName);
                do
                {
                    // Runs on every pass, even when no policy enables roaming, so agents that left
                    // roaming still get their queued work back.
                    ReconciliateDeferredWorkForStoppedToRoamAgents();
                    if (_policyList.IsRoamingEnabledOnAnyPolicy)
                    {
                        if (string.IsNullOrEmpty(_identity.SiteGUID))
                        {
                            Logger.Instance.Debug("Site GUID is empty");
                            // Fills a missing site GUID from the DBAL cache on first use; later
                            // passes keep the value stored in _identity.
                            _identity.SiteGUID = ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.SiteGuid;
                        }
                        if (forceToRegenerateUpdateSoftwareDeferredWork)
                        {
                            try
                            {
                                // Runs at most once per wake-up by the components event. The flag
                                // is recomputed after every wait, so a timeout or index-1 wake
                                // clears it.
                                GenerateUpdateSoftwareDWToUpdateComponents();
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Error(ex, "Could not generate UpdateSoftware deferred work for updated components.");
                            }
                        }
                        ProcessLogic();
                    }
                    index = WaitHandle.WaitAny(_events, _pollTimeoutInMilliseconds);
                    // True only when ComponentsUpdatedEvent was the handle that released the wait.
                    forceToRegenerateUpdateSoftwareDeferredWork = index == 2;
                } while (index != 0);
            }
            catch (Exception e)
            {
                // Exceptions raised while the thread is being aborted are not logged; any other
                // exception is logged at verbose level and ends the loop for good.
                if (_processThread.ThreadState != ThreadState.AbortRequested)
                {
                    Logger.Instance.Verbose("RoamingController process loop thread failed. Exception: " +
                                            e.ToString());
                }
            }
        }

        /// <summary>
        /// Queues an UpdateSoftware item marked with COMPONENTS_UPDATED_DW_DATA for each active
        /// roaming agent whose SKU is VES or VESP and whose version is above 9.5. When these items
        /// are sent, GetDataAttributeValue sees the marker and returns component JSON instead of
        /// full update JSON.
        /// </summary>
        private void GenerateUpdateSoftwareDWToUpdateComponents()
        {
            var v9_5 = new Version("9.5");
            var roamingAgents = _dbal.GetActiveAgents(_identity.SiteGUID).Values.Where(a =>
            {
                if (a.ISROAMING)
                {
                    if (a.AGENTSKU == (int)AgentProductCodeEnum.VES || a.AGENTSKU == (int)AgentProductCodeEnum.VESP)
                    {
                        // Version comparison: "9.6" passes, while "9.5" itself does not. A
                        // malformed AGENTVERSION throws, and the caller in Process catches and
                        // logs it.
                        return new Version(a.AGENTVERSION) > v9_5;
                    }
                }
                return false;
            }).ToList();
            if (roamingAgents.Count > 0)
            {
                Logger.Instance.Verbose("{0} VEP or VES agents are roaming.", roamingAgents.Count);
                foreach (var agent in roamingAgents)
                {
                    _dbal.AddDeferredWork(DeferredWorkItemTypeEnum.UpdateSoftware, agent.AGENTGUID, COMPONENTS_UPDATED_DW_DATA, false);
                }
            }
        }

        /// <summary>
        /// Message retrieval and deferred-work sending are wrapped separately, so a failure in one
        /// does not stop the other in the same pass.
        /// </summary>
        private void ProcessLogic()
        {
            Logger.Instance.Verbose("Calling Roaming Service for site {0}", _identity.SiteGUID);
            try
            {
                try
                {
                    // Messages are pulled and handled before local deferred work is sent.
                    var messages = GetAgentMessages();
                    if (messages != null)
                    {
                        messages.ForEach(message => _messageHandler.Handle(message));
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "Could not get messages from roaming service");
                }

                try
                {
                    var processedDWItemsIDs = SendDeferredWorkForRemoteAgents();

                    // Only IDs returned as accepted by the service are purged locally; anything
                    // else stays queued for the next pass.
                    if (processedDWItemsIDs.Count > 0)
                    {
                        _dbal.PurgeDeferredWork(processedDWItemsIDs);
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "Could not sent deferred work to Roaming service");
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "RoamingController error...");
            }
        }

        /// <summary>
        /// Sends the IDs of messages handled earlier as part of the fetch, then clears that local
        /// record. If the service call throws, the delete is skipped, so the same IDs are sent
        /// again on the next pass.
        /// </summary>
        private List<RoamingMessage> GetAgentMessages()
        {
            var agentMessages = Client.Execute(c => c.GetAgentMessages(_identity, ProcessedRoamingMessagesXmlData.GetProcessedRoamingMessageIDs()));

            ProcessedRoamingMessagesXmlData.DeleteProcessedMessages();
            return agentMessages;
        }

        /// <summary>
        /// For each agent the DBAL reports as no longer roaming, reads its deferred work back from
        /// the service and hands it to ReconcileStoppedToRoamAgents. Agents with no remote work go
        /// in a separate list. Returns the number of items recovered, or 0 on any outer failure.
        /// </summary>
        private int ReconciliateDeferredWorkForStoppedToRoamAgents()
        {
            var reconciledDWCount = 0;
            try
            {
                var stoppedToRoamAgents = _dbal.GetAgentsWhichStoppedToRoam(_identity.SiteGUID);
                if (stoppedToRoamAgents.Count > 0)
                {
                    var agentsWithoutDW = new List<string>();
                    var deferredWorkItemsFromEEPAgents = new List<Arsenal.DeferredWorkQueue.DeferredWork>();
                    foreach (var guid in stoppedToRoamAgents)
                    {
                        try
                        {
                            // A failure for one agent is logged and the loop moves on; that agent
                            // then appears in neither list passed to the DBAL.
                            var read = Client.Execute(c => c.GetAllDeferredWorkForAgent(_identity, guid));
                            Logger.Instance.Verbose("GetAllDeferredWorkForAgent for agent {0} returned {1} records", guid,
                                read.Count);
                            if (read.Count > 0)
                            {
                                foreach (var dw in read)
                                {
                                    // The service payload is the same XML envelope built in
                                    // GetOtherDeferredWorkItems; its Type is parsed back into the
                                    // local work type ID.
                                    var source = SerializableBase<DeferredWorkItemXmlData>.FromXmlString(dw.Payload);
                                    var dwTypeEnum = (DeferredWorkItemTypeEnum)Convert.ToInt32(source.Type);
                                    // UpdatePolicy and UpdateSoftware items are stored with empty
                                    // Data, while other types keep the Data carried in the
                                    // payload.
                                    deferredWorkItemsFromEEPAgents.Add(new Arsenal.DeferredWorkQueue.DeferredWork()
                                    {
                                        AgentGUID = dw.AgentGUID,
                                        Data = dwTypeEnum == DeferredWorkItemTypeEnum.UpdatePolicy || dwTypeEnum == DeferredWorkItemTypeEnum.UpdateSoftware ? string.Empty : source.Data,
                                        DeferredWorkItemTypeID = Convert.ToInt32(source.Type),
                                        Description = source.TypeDesc
                                    });
                                }
                            }
                            else
                            {
                                agentsWithoutDW.Add(guid);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Could not reconciliate DW for agents {0}", guid);
                        }
                    }
                    // The DBAL is called only if at least one agent yielded items or was found to
                    // have none.
                    if (deferredWorkItemsFromEEPAgents.Count > 0 || agentsWithoutDW.Count > 0)
                    {
                        Logger.Instance.Trace("Reconcile stopped to ROAM agents: {0} agents without DW, DW items {1}", agentsWithoutDW.Count, deferredWorkItemsFromEEPAgents.Count);
                        _dbal.ReconcileStoppedToRoamAgents(agentsWithoutDW, deferredWorkItemsFromEEPAgents);
                        reconciledDWCount = deferredWorkItemsFromEEPAgents.Count;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Could not reconciliate DW for stopped to roam agents.");
            }
            return reconciledDWCount;
        }

        /// <summary>
        /// Builds this pass's outgoing work: pre-9.5 upgrade handling, policy pushes grouped by
        /// policy, and all other work plus ignored-installation messages. Returns the IDs of local
        /// items the service accepted so that ProcessLogic can purge them.
        /// </summary>
        private List<int> SendDeferredWorkForRemoteAgents()
        {
            var processedDeferredWorkItems = new List<int>();

            var allDeferredWorkForRoamingAgents = _dbal.GetAllDeferredWorkForRoamingAgents();
            Logger.Instance.Verbose("Read {0} DW for roaming agents", allDeferredWorkForRoamingAgents.Count);
            var originalDWIDs = allDeferredWorkForRoamingAgents.Select(d => d.DeferredWorkItemID).ToList();
            // This call removes the handled pre-9.5 UpdateSoftware items from
            // allDeferredWorkForRoamingAgents in place, and the ID diff below depends on that.
            var pre95DeferredWorkIDs = ProcessAnyUpgradeForPre95Agents(_dbal, _policyList,
                allDeferredWorkForRoamingAgents);

            if (pre95DeferredWorkIDs.Count > 0)
            {
                Logger.Instance.Verbose("Pre9.5 DW - {0} count", pre95DeferredWorkIDs.Count);
                processedDeferredWorkItems.AddRange(pre95DeferredWorkIDs);
                var dwCountBefore = allDeferredWorkForRoamingAgents.Count;
                // Re-reads the queue after saving policies. Saving may have queued new
                // UpdatePolicy items, which this read picks up, while the pre-9.5 IDs taken out
                // for upgrade instructions are filtered out.
                var removedPre95IDs = originalDWIDs.Except(allDeferredWorkForRoamingAgents.Select(d => d.DeferredWorkItemID)).ToList();
                allDeferredWorkForRoamingAgents =
                    _dbal.GetAllDeferredWorkForRoamingAgents().Where(d => !removedPre95IDs.Contains(d.DeferredWorkItemID)).
                        ToList();
                Logger.Instance.Verbose(
                    "Left DW {0}, read additional UpdatePolicy (pre-9.5) ones - total {1}", dwCountBefore,
                    allDeferredWorkForRoamingAgents.Count);
            }
          
            // Read on every pass, so ignored installations are sent even when the deferred-work
            // queue is empty.
            var ignoredInstallationsDeferredWorks = GenerateIgnoredInstallationsDeferredWorks(_dbal);

            var policyForRoaming = new List<PolicyForRoamingService>();
            var otherDeferredWorkItems = new List<Roaming.RoamingMessage>();
            if (allDeferredWorkForRoamingAgents.Count > 0)
            {
                Logger.Instance.Verbose("Got {0} DW items for roaming agents", allDeferredWorkForRoamingAgents.Count);
                // Must run before grouping, so policy groups and messages use the rewritten agent
                // GUIDs.
                UpdateAgentGuidsForCreatedAgentsWithNewGuid(allDeferredWorkForRoamingAgents);

                policyForRoaming =
                    GetAgentGUIDsNeedingPolicyUpdate(
                        allDeferredWorkForRoamingAgents.Where(
                            d => d.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdatePolicy));
                otherDeferredWorkItems =
                    GetOtherDeferredWorkItems(
                        allDeferredWorkForRoamingAgents.Where(
                            d => d.DeferredWorkItemTypeID != (int)DeferredWorkItemTypeEnum.UpdatePolicy));
            }
               
            if (ignoredInstallationsDeferredWorks.Count > 0 || allDeferredWorkForRoamingAgents.Count > 0)
            {
                otherDeferredWorkItems.AddRange(ignoredInstallationsDeferredWorks);
                
                try
                {
                    // Each policy is a separate service call. If one throws, the catch below skips
                    // the rest, but IDs already added for earlier policies are still returned and
                    // purged.
                    if (policyForRoaming.Count > 0)
                    {
                        foreach (var policy in policyForRoaming)
                        {
                            var roamingMessage = new Arsenal.Service.DeferredWorkItemXmlData
                            {
                                Type = ((int)DeferredWorkItemTypeEnum.UpdatePolicy).ToString(),
                                TypeDesc = DeferredWorkItemTypeEnum.UpdatePolicy.ToString(),
                                Data = policy.PolicyXml
                            };
                            var policyPayloadXml = roamingMessage.ToXmlString();
                          
                            Logger.Instance.Verbose("Sending policy update deferred work to Roaming service for {0} policy.", policy.PolicyGUID);

                            Client.Execute(
                                c => c.SendPolicyForAgents(_identity, policy.PolicyGUID, policy.AgentGUIDs, policyPayloadXml));
                            // Marks every UpdatePolicy item for this policy as done, because one
                            // push covers all of its agents.
                            processedDeferredWorkItems.AddRange(
                                allDeferredWorkForRoamingAgents.Where(
                                    d => d.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdatePolicy && d.PolicyGUID == policy.PolicyGUID).Select(
                                        dw => dw.DeferredWorkItemID).ToList());
                        }                    
                    }

                    if (otherDeferredWorkItems.Count > 0)
                    {
                        Logger.Instance.Verbose("Sending {0} non-policy update deferred work to Roaming service.", otherDeferredWorkItems.Count);
                        // More than MAX_DEFERREDWORK_SEND_PER_CALL messages are sent in chunks;
                        // otherwise a single call sends them all.
                        if (otherDeferredWorkItems.Count > MAX_DEFERREDWORK_SEND_PER_CALL)
                        {
                            var nonUpdatePolicyDWs = allDeferredWorkForRoamingAgents.Where(d => d.DeferredWorkItemTypeID != (int)DeferredWorkItemTypeEnum.UpdatePolicy).ToList();
                            processedDeferredWorkItems.AddRange(SendDeferredWorksInChunks(otherDeferredWorkItems, nonUpdatePolicyDWs));
                        }                         
                        else
                        {
                            // Ignored-installation messages travel in the same call, but they have
                            // no local deferred-work IDs, so nothing is purged for them.
                            Client.Execute(c => c.SendDeferredWork(_identity, otherDeferredWorkItems));
                            processedDeferredWorkItems.AddRange(allDeferredWorkForRoamingAgents.Where(d => d.DeferredWorkItemTypeID != (int)DeferredWorkItemTypeEnum.UpdatePolicy).Select(
                                dw => dw.DeferredWorkItemID));
                        }                        
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "Could not send deferred work to Roaming service");
                }
            }
            else
            {
                Logger.Instance.Verbose("No deferred work was read from database for roaming agents.");
            }
            return processedDeferredWorkItems;
        }

        /// <summary>
        /// Sends messages in blocks of MAX_DEFERREDWORK_SEND_PER_CALL and stops at the first failed
        /// block. Accepted IDs are taken from the front of nonUpdatePolicyDWs, which relies on
        /// messages being built in the same order as that list.
        /// </summary>
        private List<int> SendDeferredWorksInChunks(List<RoamingMessage> otherDeferredWorkItems,
            List<Arsenal.DeferredWorkQueue.DeferredWork> nonUpdatePolicyDWs)
        {
            List<int> processedDeferredWorkItems = new List<int>();

            if (otherDeferredWorkItems != null && nonUpdatePolicyDWs != null &&
                otherDeferredWorkItems.Count > MAX_DEFERREDWORK_SEND_PER_CALL)
            {
                // Groups by integer division of the position; 250 messages give blocks of 100, 100
                // and 50.
                var dWInChunks = otherDeferredWorkItems.Select((x, i) => new { Index = i, Value = x }).GroupBy(x => x.Index / MAX_DEFERREDWORK_SEND_PER_CALL)
                    .Select(x => x.Select(v => v.Value).ToList()).ToList();

                var processedSendingCycles = 0;
                foreach (var chunk in dWInChunks)
                {
                    try
                    {
                        Client.Execute(c => c.SendDeferredWork(_identity, chunk));
                        processedSendingCycles++;
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Could not send chunk of  DW to Roaming service");
                        break;
                    }
                }

                // With 250 items and all three blocks sent, 3 * 100 = 300 is more than 250, so
                // every ID is returned. If the second block fails, 100 is returned and the first
                // 100 IDs are taken.
                var processedCount = processedSendingCycles * MAX_DEFERREDWORK_SEND_PER_CALL;
                if(processedCount > nonUpdatePolicyDWs.Count)
                {
                    processedDeferredWorkItems.AddRange(nonUpdatePolicyDWs.Select(dw => dw.DeferredWorkItemID));
                }
                else
                {
                    processedDeferredWorkItems.AddRange(nonUpdatePolicyDWs.Take(processedCount).Select(dw => dw.DeferredWorkItemID));
                }                                     
            }
            return processedDeferredWorkItems;
        }

        /// <summary>
        /// Handles UpdateSoftware work for agents below 9.5 by writing upgrade instructions into
        /// their policies instead of sending software messages. This only happens when pre-9.5
        /// upgrade packages exist; otherwise the items stay in the list and are sent normally.
        /// Returns the IDs of items whose policy was saved.
        /// </summary>
        private List<int> ProcessAnyUpgradeForPre95Agents(Arsenal.DatabaseAccessLayer.IDBAL dbal, ZENVIVIO.Business.ServiceLibrary.Policy.IPolicyList policyList, List<Arsenal.DeferredWorkQueue.DeferredWork> deferredWorkForRoamingAgents)
        {
            var processedDWForPre95 = new List<int>();
            var v95 = new Version("9.5");
            // A malformed AgentVersion throws here, outside any local catch, and ends the whole
            // send step for this pass.
            var deferredWorkForRoamingAgentsForPre95 =
                deferredWorkForRoamingAgents.Where(
                    dw => dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdateSoftware && new Version(dw.AgentVersion) < v95).ToList();
            // Holds the package lock while packages are read and policies are rebuilt, so a
            // concurrent package update cannot change the list partway through.
            lock (_syncRoot)
            {
                var packages = _jsonPackageRepo.GetPre95UpgradePackages();
                if (deferredWorkForRoamingAgentsForPre95.Count > 0 && packages != null && packages.Count > 0)
                {
                    Logger.Instance.Verbose("Read {0} UpdateSoftware DW for pre-9.5 agents.", deferredWorkForRoamingAgentsForPre95.Count);
                    var deferredWorkIDsForPre95 = deferredWorkForRoamingAgentsForPre95.Select(dw => dw.DeferredWorkItemID).ToList();
                    // Removes the items from the caller's list before any policy is saved. Items
                    // whose policy is missing or whose save fails are therefore neither sent nor
                    // returned this pass, and they are read again on the next pass.
                    deferredWorkIDsForPre95.ForEach(processedDW => deferredWorkForRoamingAgents.RemoveAll(dw => processedDW == dw.DeferredWorkItemID));
                    try
                    {
                        var policiesToUpdate =
                            deferredWorkForRoamingAgentsForPre95.Select(dw => dw.PolicyGUID).Distinct().ToList();
                        Logger.Instance.Verbose("Got {0} policies to update for pre-9.5 agents upgrade instructions.", policiesToUpdate.Count);
                        foreach (var policyGUID in policiesToUpdate)
                        {
                            var policy = policyList.GetPolicy(policyGUID);
                            if (policy != null)
                            {
                                var model = new RoamingAgentsUpgradeData();
                                // Looks for existing instructions stored as JSON in the Name of a
                                // patch-management product with the roaming-agents upgrade IDs. An
                                // empty Name counts as not found.
                                var product =
                                    policy.PatchManagement.Products.Where(
                                        m => m.ProductID == (int)PatchManagementProductEnum.UpgradeDeviceProductId && m.ManufacturerID == (int)PatchManagementManufacturerIdEnum.RoamingAgents && m.Name != string.Empty).
                                        FirstOrDefault();
                                if (product != null)
                                {
                                    model = JsonConvert.DeserializeObject<RoamingAgentsUpgradeData>(product.Name);
                                    Logger.Instance.Verbose("Deserialize upgrade instructions from {0} policy.", policyGUID);
                                }
                                // Package data is always replaced with the current repository
                                // list, while existing agent entries are kept.
                                model.Packages.Clear();
                                model.Packages.AddRange(packages);
                                foreach (var dw in deferredWorkForRoamingAgentsForPre95.Where(dw => dw.PolicyGUID == policyGUID))
                                {
                                    var skuCode = GetUpgradeSKU(dw);
                                    // Removing before adding keeps one entry per agent GUID,
                                    // updating its SKU if it changed.
                                    model.Agents.RemoveAll(item => item.Item1 == dw.AgentGUID);
                                    model.Agents.Add(new Pair<string, int>(dw.AgentGUID, skuCode));
                                }
                                if (product == null)
                                {
                                    policy.PatchManagement.Products.Add(new ProductXmlData()
                                    {
                                        IsApproved = false,
                                        ManufacturerID = 1,
                                        ProductID = 0,
                                        Name = JsonConvert.SerializeObject(model)
                                    });
                                }
                                else
                                {
                                    product.Name = JsonConvert.SerializeObject(model);
                                }
                                Logger.Instance.Verbose("Adding upgrade instructions to {0} policy.", policyGUID);
                                // Saving the policy can queue new UpdatePolicy work, which the
                                // caller picks up by re-reading the queue.
                                policyList.SavePolicy(policy, false, "VSS");

                                // IDs are added only after a successful save. An exception in a
                                // later policy leaves earlier policies' IDs in the returned list.
                                processedDWForPre95.AddRange(deferredWorkForRoamingAgentsForPre95.Where(dw => dw.PolicyGUID == policyGUID).Select(dw => dw.DeferredWorkItemID).ToList());
                            }
                            else
                            {
                                Logger.Instance.Error("Failed to read policy {0} .", policyGUID);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to update policy with pre 9.5 roaming agent upgrade information.");
                    }
                }
                else
                {
                    if (deferredWorkForRoamingAgentsForPre95.Count > 0)
                    {
                        Logger.Instance.Verbose("Cannot proceed  with {0} UpdateSoftware DW for pre-9.5 agents.", deferredWorkForRoamingAgentsForPre95.Count);
                    }
                }
            }
            return processedDWForPre95;
        }

        /// <summary>
        /// Creates one IgnoreRemoteInstallation message per row returned by the DBAL. The payload
        /// carries only the type, with no Data.
        /// </summary>
        private List<RoamingMessage> GenerateIgnoredInstallationsDeferredWorks(Arsenal.DatabaseAccessLayer.IDBAL dbal)
        {
            var ignoredRemoteInstallations = dbal.GetIgnoredRemoteInstallations();
            var messages = new List<RoamingMessage>();
            foreach (var ignoredInstallation in ignoredRemoteInstallations)
            {
                messages.Add(new RoamingMessage()
                {
                    AgentGUID = ignoredInstallation.AGENTGUID,
                    SiteGUID = _identity.SiteGUID,
                    PolicyGuid = ignoredInstallation.POLICYGUID,
                    Payload =
                        new Arsenal.Service.DeferredWorkItemXmlData()
                        {
                            Type = ((int)DeferredWorkItemTypeEnum.IgnoreRemoteInstallation).ToString(),
                            TypeDesc = DeferredWorkItemTypeEnum.IgnoreRemoteInstallation.ToString()
                        }.ToXmlString(),
                    MessageType = (int)DeferredWorkItemTypeEnum.IgnoreRemoteInstallation
                });
            }

            return messages;
        }

        /// <summary>
        /// For each CreateAgent item whose config names a different non-empty installer GUID,
        /// rewrites the AgentGUID of every item in the list from the config GUID to the installer
        /// GUID. For example, items for A become items for B. The change is made in memory only.
        /// </summary>
        private void UpdateAgentGuidsForCreatedAgentsWithNewGuid(List<Arsenal.DeferredWorkQueue.DeferredWork> deferredWorkForRoamingAgents)
        {
            var createdAgents = deferredWorkForRoamingAgents.Where(dw => dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.CreateAgent).ToList(); 
            foreach (var agent in createdAgents)
            {
                // Every CreateAgent item's Data is parsed as agent config XML, so a parse failure
                // stops the whole send step.
                var agentConfigXmlData = AgentConfigFileXmlData.FromXmlString(agent.Data);
                if(!string.IsNullOrEmpty(agentConfigXmlData.InstallerAgentGUID) &&
                    agentConfigXmlData.AgentGUID != agentConfigXmlData.InstallerAgentGUID)
                {
                    Logger.Instance.Verbose("Update agent guid in deferred work list from {0} -> {1}.", 
                        agentConfigXmlData.AgentGUID, agentConfigXmlData.InstallerAgentGUID);
                    deferredWorkForRoamingAgents.ForEach(dw =>
                    {
                        if (dw.AgentGUID == agentConfigXmlData.AgentGUID)
                        {
                            dw.AgentGUID = agentConfigXmlData.InstallerAgentGUID;
                        }
                    });
                }
            }
        }
        /// <summary>
        /// One message per work item, in input order; SendDeferredWorksInChunks relies on that
        /// order to map sent blocks back to IDs.
        /// </summary>
        private List<RoamingMessage> GetOtherDeferredWorkItems(
            IEnumerable<Arsenal.DeferredWorkQueue.DeferredWork> deferredWork)
        {
            var ret = new List<RoamingMessage>();
            foreach (var dw in deferredWork)
            {
                ret.Add(new RoamingMessage()
                {
                    AgentGUID = dw.AgentGUID,
                    SiteGUID = _identity.SiteGUID,
                    PolicyGuid = dw.PolicyGUID,
                    Payload =
                        new Arsenal.Service.DeferredWorkItemXmlData()
                        {
                            Data = GetDataAttributeValue(dw),
                            Type = dw.DeferredWorkItemTypeID.ToString(),
                            TypeDesc = dw.Description
                        }.ToXmlString(),
                    MessageType = dw.DeferredWorkItemTypeID
                });
            }

            return ret;
        }

        /// <summary>
        /// The lock guards reads of _jsonPackageRepo against SoftwareUpdateDownloaded, which
        /// updates it on another thread.
        /// </summary>
        public string GetDataAttributeValue(Arsenal.DeferredWorkQueue.DeferredWork item)
        {
            string result = item.Data;
            // Only UpdateSoftware and UpgradeZenvivioHNPAgent data is replaced with package JSON;
            // other types pass Data through unchanged.
            if (item.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdateSoftware ||
                item.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpgradeZenvivioHNPAgent)
            {
                lock (_syncRoot)
                {
                    if (item.DeferredWorkItemTypeID != (int)DeferredWorkItemTypeEnum.UpgradeZenvivioHNPAgent)
                    {
                        var skuCode = GetUpgradeSKU(item);
                        // The marker value set by GenerateUpdateSoftwareDWToUpdateComponents
                        // selects component-only JSON.
                        bool isUpdateComponents = !string.IsNullOrEmpty(item.Data) && item.Data == COMPONENTS_UPDATED_DW_DATA;
                        if (isUpdateComponents)
                        {
                            result = _jsonPackageRepo.GetComponentsForSKU(skuCode, item.AgentVersion);
                        }
                        else
                        {
                            result = _jsonPackageRepo.GetUpdateSoftwareForSKU(skuCode, item.AgentVersion, item.AgentOSCode, item.AgentOS);
                        }
                    }
                    else
                    {
                        result = _jsonPackageRepo.UpgraderPackageJSON;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the agent's own SKU unless Data parses as an integer that names VESP, VEP or VES.
        /// For example, Data "COMPONENTS" fails to parse and keeps AgentSKU, and any other defined
        /// product code also keeps AgentSKU.
        /// </summary>
        private static int GetUpgradeSKU(Arsenal.DeferredWorkQueue.DeferredWork item)
        {
            var skuCode = item.AgentSKU;
            int itemsku;
            if (!string.IsNullOrEmpty(item.Data) && int.TryParse(item.Data, out itemsku))
            {
                if (Enum.IsDefined(typeof(AgentProductCodeEnum), itemsku))
                {
                    var targetSku = (AgentProductCodeEnum)itemsku;
                    if (AgentProductCodeEnum.VESP == targetSku ||
                       AgentProductCodeEnum.VEP == targetSku ||
                       AgentProductCodeEnum.VES == targetSku)
                    {
                        skuCode = itemsku;
                    }
                }
            }
            return skuCode;
        }

        /// <summary>
        /// Groups UpdatePolicy items by PolicyGUID, looking up each policy's XML once. For example,
        /// (P1,A1), (P1,A2), (P2,A3) give two entries: P1 with A1 and A2, and P2 with A3. Duplicate
        /// agent GUIDs within a policy are kept.
        /// </summary>
        private List<PolicyForRoamingService> GetAgentGUIDsNeedingPolicyUpdate(
            IEnumerable<Arsenal.DeferredWorkQueue.DeferredWork> policyUpdates)
        {
            var ret = new List<PolicyForRoamingService>();
            foreach (var pu in policyUpdates)
            {
                var p = ret.Where(x => x.PolicyGUID == pu.PolicyGUID).FirstOrDefault();
                if (p != null)
                {
                    p.AgentGUIDs.Add(pu.AgentGUID);
                }
                else
                {
                    ret.Add(new PolicyForRoamingService()
                    {
                        AgentGUIDs = new List<string>() { pu.AgentGUID },
                        PolicyGUID = pu.PolicyGUID,
                        PolicyXml = _policyList.AgentPolicies[pu.PolicyGUID]
                    });
                }
            }
            return ret;
        }
        #endregion

        #region Eventing

        /// <summary>
        /// Handles package downloads on the raising thread. The repository is updated under the
        /// shared lock, and if the update holds only components, the poll loop is woken through
        /// index 2. Failures are logged and not rethrown.
        /// </summary>
        internal void SoftwareUpdateDownloaded(object sender, UpdateDownloadedEventArgs e)
        {
            try
            {
                if (e != null && e.UpdatedPackages != null && e.UpdatedPackages.Count > 0)
                {
                    lock (_syncRoot)
                    {
                        _jsonPackageRepo.UpdatePackages(e.UpdatedPackages);
                        if (_jsonPackageRepo.IsOnlyComponents(e.UpdatedPackages))
                        {
                            ComponentsUpdatedEvent.Set();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to process SoftwareUpdateDownloaded event.");
            }
        }

        #endregion

        #region Protected Fields

        /// <summary>
        /// Exposes the same array that Process waits on, with the same index order.
        /// </summary>
        protected override AutoResetEvent[] Events
        {
            get { return _events; }
        }

        /// <summary>
        /// Asks the factory for a proxy on every access; each service call in this controller goes
        /// through it.
        /// </summary>
        protected WCFClient.IClientProxy<IRoamingServiceChannel> Client
        {
            get { return _proxy.GetProxy<IRoamingServiceChannel>(); }
        }
        /// <summary>
        /// Matches the position of ComponentsUpdatedEvent in _events.
        /// </summary>
        protected const int COMPONENTS_UPDATED_EVENT_ID = 2; 
        public const string COMPONENTS_UPDATED_DW_DATA = "COMPONENTS";
        #endregion

        #region Private Fields

        private AutoResetEvent[] _events;
        private Roaming.SiteIdentity _identity;
        private Arsenal.DatabaseAccessLayer.IDBAL _dbal;
        private const string ROAMING_SERVICE_ENDPOINT_NAME = "RoamingServiceEndpoint";

        private int _pollTimeoutInMilliseconds;
        /// <summary>
        /// Shared by the poll thread and the download handler around every use of _jsonPackageRepo.
        /// </summary>
        private object _syncRoot = new object();

        private ZENVIVIO.Business.ServiceLibrary.Policy.IPolicyList _policyList;
        private RemoteMessageHandler _messageHandler;
        private WCFClient.IProxyFactory _proxy;     

        private ZENVIVIO.Business.ServiceLibrary.UpdateService.PackageJSONRepository _jsonPackageRepo = new ZENVIVIO.Business.ServiceLibrary.UpdateService.PackageJSONRepository();

        protected AutoResetEvent ComponentsUpdatedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Block size for SendDeferredWork calls and the threshold above which chunking is used.
        /// </summary>
        private int MAX_DEFERREDWORK_SEND_PER_CALL = 100;
        #endregion
    }
}
