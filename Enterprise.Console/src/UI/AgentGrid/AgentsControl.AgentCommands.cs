/*
 * Menu handlers for the agent grid that turn the current row selection into commands for agents.
 * Most handlers pass a work type and an argument string to QueueDeferredWork. The others call the
 * SALC client directly to queue commands, schedule upgrades, purge deferred work, reassign
 * policies and save audits, or they open dialogs that do the work. Selection is read through
 * gvAgents.GetSelectedRows with group rows skipped, and agents are keyed by the AGENTGUID cell.
 * Apart from that selection, the handlers share only SALC, PolicyGuids and the _notify control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Utilities;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentsControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Queues a software update, adding the VES product code as the argument only when the user
        /// accepts the legacy-endpoint prompt. For example, a selection of one VFN agent and one
        /// VES agent gives two distinct SKUs, so the VES shortcut is skipped and the prompt may be
        /// shown.
        /// </summary>
        public void CheckForSoftwareUpdates(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Group rows add no SKU, so a selection made only of group rows gives an empty list
            // and nothing is queued.
            var selectedAgents = GetSelectedAgentSkus();
            if (selectedAgents.Count <= 0) return;

            // Removing duplicates means Count is the number of different SKUs, so three selected
            // VES agents collapse to a single entry.
            var distinctSelectedAgents = selectedAgents.Distinct()
                                                       .OrderBy(pc => pc)
                                                       .ToList();
            // A selection made only of VES agents queues the update straight away, with an empty
            // argument and no prompt.
            if (distinctSelectedAgents.Count == 1 && distinctSelectedAgents.First() == AgentProductCodeEnum.VES)
            {
                QueueDeferredWork(DeferredWorkItemTypeEnum.UpdateSoftware, string.Empty);
                return;
            }

            // Starts as No so that the argument stays empty whenever the prompt is not shown.
            var retrieveLegacyEndpointOption = DialogResult.No;
            // The prompt is only offered on Endpoint Security sites and only when every selected
            // non-VES agent passes the OS check.
            if (SALC.IsEndpointSecurity && AreAllAgentsCompatibleWithVES())
            {
                // A selection with one SKU gets a message naming that SKU through Description(),
                // and a mixed selection gets the generic text; Yes is the default button.
                retrieveLegacyEndpointOption = XtraMessageBox.Show(
                    ParentForm,
                    distinctSelectedAgents.Count == 1
                        ? string.Format(StringResources.AgentsControl_CheckForSoftwareUpdate_NotVESAgent, distinctSelectedAgents.First().Description())
                        : StringResources.AgentsControl_CheckForSoftwareUpdate_DifferentSkuAgents,
                    Brand.ProductName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1
                );
            }

            // On Yes the argument is the numeric value of VES written as a decimal string;
            // otherwise it is an empty string.
            QueueDeferredWork(DeferredWorkItemTypeEnum.UpdateSoftware, retrieveLegacyEndpointOption == DialogResult.Yes ? ((int)AgentProductCodeEnum.VES).ToString() : string.Empty);
        }

        /// <summary>
        /// Returns true when every selected non-group row either has AGENTTYPE VES or reports a
        /// Windows version strictly above MINIMUM_FOR_AVC. An empty selection also returns true.
        /// </summary>
        private bool AreAllAgentsCompatibleWithVES()
        {
            // The flag is only ever and-ed, so once one agent fails the check the result stays
            // false for the rest of the loop.
            var isCompatibleWithVES = true;
            foreach (var rowIndex in gvAgents.GetSelectedRows())
            {
                // Group rows have no AgentData behind them, so they are skipped before the cast.
                if (gvAgents.IsGroupRow(rowIndex)) continue;

                var agentData = gvAgents.GetRow(rowIndex) as AgentData;
                // VES agents are skipped, so they never make the result false.
                if (agentData.AGENTTYPE == AgentProductCodeEnum.VES) continue;

                //the follow sets isCompatbileWithVES to false if one of the agents is not VES compatible
                var osVersion = OSVersionHelpers.GetWindowsVersion(agentData.AGENTOSCODE, agentData.AGENTOS);
                // The comparison is strict, so an agent whose Windows version equals
                // MINIMUM_FOR_AVC counts as not compatible.
                isCompatibleWithVES &= OSVersionHelpers.MINIMUM_FOR_AVC < osVersion;
            }

            return isCompatibleWithVES;
        }

        /// <summary>
        /// Casts the AGENTSKU cell of each selected non-group row to the enum. Duplicates are kept
        /// in selection order, and callers remove them with Distinct.
        /// </summary>
        private List<AgentProductCodeEnum> GetSelectedAgentSkus()
        {
            var agentProductCodes = new List<AgentProductCodeEnum>();
            foreach (var rowIndex in gvAgents.GetSelectedRows())
                if (!gvAgents.IsGroupRow(rowIndex))
                    agentProductCodes.Add((AgentProductCodeEnum) gvAgents.GetRowCellValue(rowIndex, "AGENTSKU"));
            return agentProductCodes;
        }

        /// <summary>
        /// Asks SALC which SKUs the distinct selected SKUs can be upgraded to and lets the user
        /// pick one SKU and a deploy time. It then schedules that upgrade for every selected agent
        /// GUID.
        /// </summary>
        public void ScheduleAgentUpgrades(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedAgents = GetSelectedAgentSkus();
            if (selectedAgents.Count <= 0) return;

            var distinctSelectedAgents = selectedAgents.Distinct()
                                                       .OrderBy(pc => pc)
                                                       .ToList();

            // Only the SKUs returned here are offered in the dialog.
            List<AgentProductCodeEnum> selectableSKUs = SALC.GetAgentTypesToUpgrade(distinctSelectedAgents);

            using (var dialog = new ScheduleAgentUpgradeDialog(selectableSKUs))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // The GUIDs are read after the dialog closes, so they reflect the grid
                    // selection at that moment.
                    List<string> selectedAgentsGuids = GetSelectedAgentGuids();

                    // The wait cursor covers only the scheduling call, not the time the dialog is
                    // open.
                    using (new WaitCursorChanger(this))
                        SALC.ScheduleAgentsUpgradeToSKU(selectedAgentsGuids, dialog.AgentProductSKU, dialog.DeployAt);
                }
            }
        }

        /// <summary>
        /// An empty argument asks for an ordinary threat update; ForceFullThreatUpdate sends the
        /// same work type with a different argument.
        /// </summary>
        public void CheckForThreatUpdates(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, string.Empty);
        }

        private void ForceFullThreatUpdate(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The "ForceFull" argument is the only thing that sets this apart from
            // CheckForThreatUpdates.
            QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, "ForceFull");
        }

        /// <summary>
        /// Asks for one confirmation, then purges deferred work for each selected agent, passing
        /// the first entry of PolicyGuids with every call.
        /// </summary>
        private void PurgeDeferredWork(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var cc = new WaitCursorChanger(this))
            {
                int[] selectedRows = gvAgents.GetSelectedRows();
                // With nothing selected, no confirmation is shown; choosing Cancel leaves every
                // agent untouched.
                if (selectedRows.Length > 0 && DialogResult.OK == XtraMessageBox.Show(this, StringResources.RES_AgentsControl_PurgeDeferred, StringResources.RES_Confirm, MessageBoxButtons.OKCancel))
                {
                    foreach (int r in selectedRows)
                    {
                        if (gvAgents.IsGroupRow(r)) continue;
                        string agentGuid = (string)gvAgents.GetRowCellValue(r, "AGENTGUID");
                        // An error for one agent is logged and the loop goes on, so the remaining
                        // agents are still purged.
                        try
                        {
                            SALC.DeferredWorkPurge(agentGuid, PolicyGuids.FirstOrDefault());
                        }
                        catch (System.Exception x)
                        {
                            Logger.Instance.Error(x, "Failed to purge deferred work for agent: {0}", agentGuid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like the scan and patch handlers below, this passes only a work type and an empty
        /// argument to QueueDeferredWork.
        /// </summary>
        private void SayHello(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.Hello, string.Empty);
        }

        private void CheckPolicyUpdate(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.CheckPolicy, string.Empty);
        }

        /// <summary>
        /// Pings the focused row's machine name and then its IP address as two separate checks,
        /// then picks one of four outcomes. It reads FocusedRowHandle rather than the selection, so
        /// only one agent is tested.
        /// </summary>
        private void PingAgent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                int rowHandle = gvAgents.FocusedRowHandle;
                bool failedToPingName = false;
                string agentName = (string)gvAgents.GetRowCellValue(rowHandle, "AGENTNAME");
                string resultName = string.Empty;
                // Each ping records a result line and a failure flag; the flags decide which
                // message is shown below.
                if (Utility.Ping(agentName))
                {
                    resultName = StringResources.RES_AgentsControl_SuccessMachinePing + " " + agentName;
                }
                else
                {
                    resultName = StringResources.RES_AgentsControl_UnsuccessMachinePing + " " + agentName;
                    failedToPingName = true;
                }

                bool failedToPingIP = false;
                string agentIp = (string)gvAgents.GetRowCellValue(rowHandle, "AGENTIP");
                string resultIp = string.Empty;
                if (Utility.Ping(agentIp))
                {
                    resultIp = StringResources.RES_AgentsControl_SuccessIPPing + " " + agentIp;
                }
                else
                {
                    resultIp = StringResources.RES_AgentsControl_UnsuccessIPPing + " " + agentIp;
                    failedToPingIP = true;
                }

                // Both pings failed, so an error box lists both the name and the IP that were
                // tried.
                if (failedToPingName && failedToPingIP != false)
                {
                    XtraMessageBox.Show(this, string.Format(StringResources.RES_AgentsControl_PingFailed + 
                        ": " + agentName + Environment.NewLine + 
                        Environment.NewLine + StringResources.RES_AgentsControl_TriedBoth + 
                        Environment.NewLine + StringResources.RES_AgentsControl_MachineNameis + 
                        " " + agentName + Environment.NewLine + 
                        StringResources.RES_AgentsControl_IPlabel + agentIp), 
                        StringResources.RES_AgentsControl_PingFailed_Title, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (failedToPingName)
                {
                    // The name ping failed but the IP ping succeeded, so a warning shows both
                    // result lines.
                    XtraMessageBox.Show(this, string.Format(StringResources.RES_AgentsControl_PartialPingSuccess +
                    ": " + agentName + Environment.NewLine + 
                    Environment.NewLine + resultName + Environment.NewLine + resultIp),
                    StringResources.RES_AgentsControl_PartialPingSuccess, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (failedToPingIP)
                {
                    // The IP ping failed but the name ping succeeded, and this gets the same
                    // warning layout.
                    XtraMessageBox.Show(this, string.Format(StringResources.RES_AgentsControl_PartialPingSuccess + 
                    ": " + agentName + Environment.NewLine + 
                    Environment.NewLine + resultName + Environment.NewLine + resultIp), 
                    StringResources.RES_AgentsControl_PartialPingSuccess, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Both pings succeeded, so the result is shown through the shared _notify
                    // control rather than a message box.
                    _notify.NotifyImage = SystemIcons.Information.ToBitmap();
                    _notify.Show(this, StringResources.RES_AgentsControl_PingSuccessful,
                        StringResources.RES_AgentsControl_PingSuccessful + 
                        ": " + agentName + Environment.NewLine + 
                        Environment.NewLine + resultName + Environment.NewLine + resultIp, false);
                }
            }
        }

        /// <summary>
        /// Looks up the AgentData of each selected non-group row in SALC.Agents by GUID and queues
        /// a single AgentShutdown command for all of them. It then shows a brief notification and
        /// writes one audit record per agent.
        /// </summary>
        private void ShutdownAgent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedAgents = new List<AgentData>();
            var selectedRows = gvAgents.GetSelectedRows();
            foreach (var r in selectedRows)
            {
                if (gvAgents.IsGroupRow(r)) continue;
                var agentguid = (string)gvAgents.GetRowCellValue(r, "AGENTGUID");
                selectedAgents.Add(SALC.Agents[agentguid]);
            }

            if (selectedAgents.Count() <= 0) return;

            var audits = new List<AuditXmlData>();
            var guidList = selectedAgents.Select(a => a.AGENTGUID).ToList();
            // One call carries the full list of GUIDs rather than one call per agent.
            SALC.QueueAgentCommand(DeferredWorkItemTypeEnum.AgentShutdown, string.Empty, true, guidList);

            // This notification is created and disposed for each call, unlike the shared _notify
            // used by PingAgent.
            using (var notify = new NotificationControl(DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight, 2000))
                notify.Show(this, string.Empty, StringResources.RES_AgentServiceControl_SentShutdownToAgent);

            foreach (var machine in selectedAgents)
            {
                Logger.Instance.Verbose("Machine {0} got request to Shut down agent.", machine.AGENTNAME);
                // Each record has empty old and new values; the event is identified by the
                // AgentShutdownRequested field type, and it stores the current Windows user and a
                // UTC timestamp.
                audits.Add(new AuditXmlData
                {
                    Target = machine.AGENTNAME,
                    UserID = WindowsIdentity.GetCurrent().Name,
                    ChangedAt = DateTime.UtcNow,
                    OldValue = string.Empty,
                    NewValue = string.Empty,
                    ObjectGuid = machine.AGENTGUID,
                    ObjectTypeID = (int)ObjectTypeEnum.Agent,
                    FieldType = PropertyNameEnum.AgentShutdownRequested
                });
            }

            // The audits are saved in one batch after the command is queued, so an exception from
            // QueueAgentCommand means no audits are saved.
            SALC.SaveAudits(audits);
        }

        private void StartAgent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog receives the AgentData of each selected agent, looked up by the GUIDs
            // from GetSelectedAgentGuids.
            using (var serviceForm = new SiteAgentServiceControl(true, GetSelectedAgentGuids().Select(g => SALC.Agents[g]).ToList(), SALC))
            {
                serviceForm.ShowDialog();
            }
        }

        private void IssueRestartCommand(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing false lets the restart apply to any number of selected agents.
            IssueRestart(false);
        }

        /// <summary>
        /// Collects the selected agents the same way as ShutdownAgent. With perOneRowOnly set to
        /// true, it returns unless exactly one agent is selected.
        /// </summary>
        private void IssueRestart(bool perOneRowOnly)
        {
            var selectedAgents = new List<AgentData>();
            var selectedRows = gvAgents.GetSelectedRows();
            foreach (var r in selectedRows)
            {
                if (gvAgents.IsGroupRow(r)) continue;
                var agentguid = (string)gvAgents.GetRowCellValue(r, "AGENTGUID");
                selectedAgents.Add(SALC.Agents[agentguid]);
            }

            if (selectedAgents.Count <= 0)
                return;

            // For example, two selected rows with perOneRowOnly true return here, and no dialog is
            // shown and no command is sent.
            if (perOneRowOnly == true && selectedAgents.Count != 1)
                return;

            // Only the first selected agent's SKU picks the path. A mixed selection whose first
            // agent is VFN sends every agent the queued reboot, and any other first SKU sends
            // every agent through the forced reboot dialogs.
            if (selectedAgents.First().AGENTSKU == (int)AgentProductCodeEnum.VFN)
            {
                var guidList = selectedAgents.Select(a => a.AGENTGUID).ToList();
                // A single agent gets a message naming that agent; several agents share one
                // generic message.
                string message = guidList.Count == 1
                    ? string.Format(StringResources.AgentsControl_RebootRequested, selectedAgents.First().AGENTNAME)
                    : StringResources.AgentsControl_RebootRequestedMultipleComputers;

                // On this path the reboot is queued at once, with no confirmation or delay dialog.
                SALC.QueueAgentCommand(DeferredWorkItemTypeEnum.RebootAgentComputer, string.Empty, true, guidList);
                using (var notify = new NotificationControl(DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight, 2000))
                    notify.Show(this, string.Empty, message);

                foreach (var machine in selectedAgents)
                {
                    Logger.Instance.Verbose("Machine {0} got request to reboot.", machine.AGENTNAME);
                }
            }
            else
            {
                // ForceAgentReboot collects a message and a delay in seconds. Only on OK is the
                // full agent list passed, with those values, to IssueRebootAgentGridDialog; Cancel
                // does nothing.
                using (var forceReboot = new ForceAgentReboot())
                {
                    if (DialogResult.OK == forceReboot.ShowDialog())
                    {
                        using (var iarForm = new IssueRebootAgentGridDialog(SALC,
                                                                            selectedAgents,
                                                                            forceReboot.RebootMessage,
                                                                            forceReboot.RebootInSeconds))
                        {
                            iarForm.ShowDialog();
                        }
                    }
                }
            }
        }

        private void ApplyAgentUpgrade(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// The deep and quick scans, the patch install and patch scan, and the cancel, pause and
        /// resume of scans differ only in work type, and all of them pass an empty argument.
        /// </summary>
        private void DeepScan(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.DeepScan, string.Empty);
        }

        private void QuickScan(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.QuickScan, string.Empty);
        }

        private void InstallApprovedPatches(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.PatchInstallation, string.Empty);
        }

        private void ScanForMissingPatches(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.PatchScanNow, string.Empty);
        }

        private void AbortScan(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.CancelScan, string.Empty);
        }

        private void PauseScan(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.PauseScan, string.Empty);
        }

        private void ResumeScan(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QueueDeferredWork(DeferredWorkItemTypeEnum.ResumeScan, string.Empty);
        }

        /// <summary>
        /// Opens a policy selector preset to the first policy in PolicyGuids and that policy's
        /// type. On OK it reassigns the selected agents to the chosen policy and then wakes the
        /// site to poll.
        /// </summary>
        private void ReassignAgent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both using blocks wrap the whole dialog, so the wait cursor stays on while the
            // selector is open.
            using (new WaitCursorChanger(this))
            using (var policySelector = new PolicySelector())
            {
                policySelector.DialogCaption = StringResources.RES_AgentsControl_PolicyAssignCaption;
                policySelector.LabelText = StringResources.RES_AgentsControl_PolicyAssign_Label;
                policySelector.SiteAccessLayerClient = SALC;
                policySelector.PolicyGuid = PolicyGuids.FirstOrDefault();
                policySelector.PolicyType = SALC.GetPolicyByGuid(PolicyGuids.FirstOrDefault()).PolicyType;

                if (DialogResult.OK == policySelector.ShowDialog(this))
                {
                    var selectedAgentsGuids = GetSelectedAgentGuids();
                    // The GUIDs are read only after OK and are sent together in one reassignment
                    // call.
                    SALC.ReassignAgentsToPolicy(selectedAgentsGuids, policySelector.SelectedPolicy.GUID, true);
                    SALC.WakeupAndPollSite();
                }
            }
        }

        private void Disposition(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The disposition work is queued before WakeupAndPollSite is called.
            QueueDeferredWork(DeferredWorkItemTypeEnum.DispositionAgent, string.Empty);
            SALC.WakeupAndPollSite();
        }

        private void AddAgent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Raises the install event with this control as sender and empty EventArgs; the
            // install itself is left to whatever handles the event.
            AgentsControl_RightClickedToInstallWindowsAgent.Invoke(this, new EventArgs());
        }
    }
}
