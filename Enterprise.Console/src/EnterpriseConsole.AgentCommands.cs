using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;
using DeferredWorkItemTypeEnum = ZENVIVIO.Business.CommonSDK.Enums.DeferredWorkItemTypeEnum;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Enterprise.Console
{
	public partial class EnterpriseConsole : DevExpress.XtraEditors.XtraForm
	{
		#region PopupMenu Events

		/// <summary>
		/// Schedule upgrade of one or more agents.
		/// </summary>
		private void ScheduleAgentUpgrades()
		{
			// Unprotected agents are never upgraded, and an empty result returns without showing
			// the dialog.
			var agents = GetAgentListForTreeNode().Where(a => a.IsProtected).ToList();
			if (agents.Count > 0)
			{
				// Distinct, sorted product codes are passed so the site can offer only upgrade
				// targets valid for the agent types present.
				var agentTypes = agents.Select(a => (AgentProductCodeEnum)a.AGENTSKU).Distinct().OrderBy(s => s).ToList();
				var availableAgentUpgradeTypes = _currentSALC.GetAgentTypesToUpgrade(agentTypes);
				using (var scheduleAgentUpgradeDialog = new ScheduleAgentUpgradeDialog(availableAgentUpgradeTypes))
				{
					if (DialogResult.OK == scheduleAgentUpgradeDialog.ShowDialog())
					{
						using (new WaitCursorChanger(this))
						{
							// Issue upgrades
							var agentGuids = agents.Select(x => x.AGENTGUID).ToList();
							_currentSALC.ScheduleAgentsUpgradeToSKU(agentGuids, scheduleAgentUpgradeDialog.AgentProductSKU, scheduleAgentUpgradeDialog.DeployAt);
						}
					}
				}
			}
		}

		/// <summary>
		/// Schedule upgrade of one or more agents.
		/// </summary>
		private void popSiteAgentsScheduleAgentUpgrades_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ScheduleAgentUpgrades();
		}

		/// <summary>
		/// Schedule upgrade of one or more agents.
		/// </summary>
		private void barPolicyScheduleAgentUpgrades_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ScheduleAgentUpgrades();
		}

		/// <summary>
		/// Send threat update deferred work to selected sites' agents.
		/// </summary>
		private void popSiteAgentsThreatUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, string.Empty);
		}

		/// <summary>
		/// Send force full scan deferred work to selected sites' agents.
		/// </summary>
		private void popSiteAgentsForceFull_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Force full scan reuses the definitions-upgrade work item, with "ForceFull" as its
			// argument; the plain threat update sends an empty argument.
			QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, "ForceFull");
		}

		/// <summary>
		/// Send say hello deferred work to selected sites' agents.
		/// </summary>
		private void popSiteAgentsSayHello_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.AgentHeartbeat, string.Empty);
		}

		/// <summary>
		/// Send policy update deferred work to selected sites' agents.
		/// </summary>
		private void popSiteAgentsPolicyUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.AgentPolicyUpgrade, string.Empty);
		}

		/// <summary>
		/// Shutdown selected sites' agent services.
		/// </summary>
		private void popSiteAgentsShutdownAgents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StartOrStopAgents(false);
		}

		/// <summary>
		/// Starts or stops services for all agents in selected policy or one specific agent.
		/// </summary>
		/// <param name="startAgent"></param>
		private void StartOrStopAgents(bool startAgent)
		{
			// A policy-group node passes the agent list, a policy node passes its GUID, and any
			// other level passes an empty GUID, leaving the dialog to pick the scope.
			if (tlSites.FocusedNode.Level == (int)NodeLevelEnum.PolicyGroupLevel)
			{
				var agentList = GetAgentListForTreeNode();
				using (var dialog = new SiteAgentServiceControl(startAgent, agentList, _currentSALC))
				{
					dialog.ShowDialog();
				}
			}
			else if (tlSites.FocusedNode.Level == (int)NodeLevelEnum.PolicyLevel)
			{
				var policyGuid = ((PolicyXmlData)tlSites.FocusedNode.Tag).GUID;
				using (var dialog = new SiteAgentServiceControl(startAgent, policyGuid, _currentSALC))
				{
					dialog.ShowDialog();
				}
			}
			else
			{
				using (var dialog = new SiteAgentServiceControl(startAgent, string.Empty, _currentSALC))
				{
					dialog.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Starts selected sites' agent services.
		/// </summary>
		private void popSiteAgentsStartAgents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StartOrStopAgents(true);
		}

		/// <summary>
		/// Refreshes selected site.
		/// </summary>
		private void popSiteRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			_currentSALC.WakeupAndPollSite();
		}

		/// <summary>
		/// Expands selected sits and its child policies.
		/// </summary>
		private void popSiteExpandSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			tlSites.FocusedNode.ExpandAll();
		}

		/// <summary>
		/// Collapses selected sites and its child policies.
		/// </summary>
		private void popSiteCollapseSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			tlSites.FocusedNode.Expanded = false;
		}

		/// <summary>
		/// Force selected sites' agents to reboot.
		/// </summary>
		private void popSiteForceReboot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			IssueRemoteRestart(GetProtectedAgentsListForTreeNode());
		}

		/// <summary>
		/// Force selected sites' agents to reboot.
		/// </summary>
		private void popPolicyIssueRemoteRestart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			IssueRemoteRestart(GetProtectedAgentsListForTreeNode());
		}

		private List<AgentData> GetProtectedAgentsListForTreeNode()
		{
			var selectedAgents = GetAgentListForTreeNode();
			if (selectedAgents != null && selectedAgents.Count > 0)
			{
				//Send a restart command only to protected agents.
				return selectedAgents.Where(a => a.IsProtected).ToList();
			}

			// Null rather than an empty list when nothing is selected; IssueRemoteRestart treats
			// null and empty the same.
			return null;
		}

        /// <summary>
        /// Rebuilds list of agents for selected tree node.
        /// </summary>
		private List<AgentData> GetAgentListForTreeNode()
		{
			List<AgentData> agentDataRows;
			// The policy type is needed only for the policy-group level, where every policy of
			// that type contributes its agents.
			var policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);

			agentDataRows = new List<AgentData>();
			if (tlSites.FocusedNode.Level == (int)NodeLevelEnum.PolicyGroupLevel)
			{
				//Add all agents in all policies of the selected type.
				var policyList = _currentSALC.Policies.Values.Where(x => x.PolicyType == (int)policyType).ToList();
				foreach (var policy in policyList)
				{
					agentDataRows.AddRange(_currentSALC.Agents.Values.Where(x => x.POLICYGUID == policy.GUID).ToList());
				}
			}
			else if (tlSites.FocusedNode.Level == (int)NodeLevelEnum.PolicyLevel)
			{
				//Add all agent in the selected policy.
				agentDataRows = _currentSALC.Agents.Values.Where(x => x.POLICYGUID == ((PolicyXmlData)tlSites.FocusedNode.Tag).GUID).ToList();
			}
			else
			{
				//Add all agents in the current policy.
				agentDataRows = _currentSALC.Agents.Values.Where(a => a.POLICYGUID == _currentPolicy.GUID).ToList();
			}

			return agentDataRows;
		}

		/// <summary>
		/// Send restart deferred work to selected sites' agents.
		/// </summary>
		private void IssueRemoteRestart(List<AgentData> agents)
		{
			if (agents != null && agents.Count > 0)
			{
                //Process agents on hyper-V host separately because we use a different dialog control and queue commands manually.
                if (agents.First().AGENTTYPE == AgentProductCodeEnum.SERVER_HYPERV)
                {
                    // The Hyper-V path queues the restart directly with no confirmation dialog,
                    // and only for protected agents.
                    var agentGuids = agents.Where(a => a.IsProtected).Select(a => a.AGENTGUID).ToList();
                    RebootProtectedVMs(agents.First().POLICYGUID, agentGuids, (NodeLevelEnum)tlSites.FocusedNode.Level);
                }
                else
                {
                    using (var forceRebootDialog = new ForceAgentReboot())
                    {
                        if (DialogResult.OK == forceRebootDialog.ShowDialog())
                        {
                            using (var issueRebootAgentsDialog = new IssueRebootAgentGridDialog(_currentSALC, agents, forceRebootDialog.RebootMessage, forceRebootDialog.RebootInSeconds))
                            {
                                issueRebootAgentsDialog.ShowDialog();
                            }
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Queues remote restart of agents in the policy with specified guid. This was created mostly for reboots of Hyper-V virtual
        /// machines outside of the usual UI pop-up.
        /// </summary>
        /// <param name="policyGUID">The sys guid of the policy with the Hyper-V parent.</param>
        private void RebootProtectedVMs(string policyGUID, List<string> agentGuids, NodeLevelEnum focusedNodeLevel)
        {
            // The restart is queued before any notification is shown; the notification appears
            // only for policy-group and policy nodes, and other node levels get no on-screen
            // message.
            _currentSALC.QueueAgentCommand(DeferredWorkItemTypeEnum.Reinitialize, string.Empty, true, agentGuids);
            if (focusedNodeLevel == NodeLevelEnum.PolicyGroupLevel)
            {
                using (var notification = new NotificationControl(DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight, 2000))
                {
                    notification.Show(this, string.Empty, StringResources.AgentsControl_RebootRequestedOnHyperVPolicyGroup);
                }
            }
            else if (focusedNodeLevel == NodeLevelEnum.PolicyLevel)
            {
                using (var notification = new NotificationControl(DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight, 2000))
                {
                    notification.Show(this, string.Empty,
                        string.Format(StringResources.AgentsControl_RebootRequestedOnHyperVPolicy, _currentSALC.Policies[policyGUID].DisplayName));
                }
            }
            foreach (string agentGuid in agentGuids)
            {
                // This lookup assumes every queued GUID is still in the site's agent dictionary.
                Logger.Instance.Verbose("Machine {0} got request to reboot.", _currentSALC.Agents[agentGuid].AGENTNAME);
            }
        }

		/// <summary>
		/// Apply scheduled agent upgrade.
		/// </summary>
		private void popPolicyApplyAgentUpgrade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			_currentSALC.ApplyAgentUpgrades();
		}

		/// <summary>
		/// Apply scheduled agent upgrade.
		/// </summary>
		private void popSiteApplyAgentUpgrade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			_currentSALC.ApplyAgentUpgrades();
		}

		/// <summary>
		/// Send software update deferred work to selected policy's agents.
		/// </summary>
		private void popPolicySoftwareUpdates_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.UpdateSoftware, string.Empty);
		}

		/// <summary>
		/// Send threat update deferred work to selected policy's agents.
		/// </summary>
		private void popPolicyThreatUpdates_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, string.Empty);
		}

		/// <summary>
		/// Send force full scan deferred work to selected policy's agents.
		/// </summary>
		private void popPolicyForceFull_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.ThreatUpdate, "ForceFull");
		}

		/// <summary>
		/// Purges deferred work items for policy's site
		/// </summary>
		private void popSiteAgentsPurgeDeferredWork_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The wait cursor is on for the whole method, including while the confirmation prompt
			// is open.
			using (new WaitCursorChanger(this))
			{
				if (XtraMessageBox.Show(this, StringResources.SitePurgeDeferredWorkPrompt, StringResources.ConfirmTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					try
					{
						//Purge deferred work for each agent under the selected node.
						if (tlSites.FocusedNode.Level > 0)
						{
							var agentguids = GetAgentListForTreeNode().Select(x => x.AGENTGUID).ToList();
							// A failure part-way stops the loop, so agents earlier in the list are
							// already purged when the error is shown.
							foreach (var agentguid in agentguids)
							{
								_currentSALC.DeferredWorkPurge(agentguid, string.Empty);
							}
						}

						//Purge deferred work for all agents.
						else
						{
							_currentSALC.DeferredWorkPurge(string.Empty, string.Empty);
						}
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show(this,
										string.Format(StringResources.DeferredWorkPurgeFailedMessage, Environment.NewLine, ex.Message),
										StringResources.PurgeFailedTitle,
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						Logger.Instance.Error(ex, "Deferred work could not be purged from the configuration database:");
					}
				}
			}
		}

		/// <summary>
		/// Purges deferred work items for policy
		/// </summary>
		private void popPolicyPurgeDeferredWork_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			{
				if (XtraMessageBox.Show(this, StringResources.PolicyPurgeDeferredWorkPrompt, StringResources.ConfirmTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					try
					{
						_currentSALC.DeferredWorkPurge(string.Empty, _currentPolicy.GUID);
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show(this,
										string.Format(StringResources.DeferredWorkPurgeFailedMessage, Environment.NewLine, ex.Message),
										StringResources.PurgeFailedTitle,
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						Logger.Instance.Error(ex, "Deferred work could not be purged from the configuration database:");
					}
				}
			}
		}

		/// <summary>
		/// Send say hello deferred work to selected policy's agents.
		/// </summary>
		private void popPolicySayHello_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.AgentHeartbeat, string.Empty);
		}

		/// <summary>
		/// Send policy update deferred work to selected policy's agents.
		/// </summary>
		private void popPolicyPolicyUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			QueueDeferredWork(DeferredWorkItemTypeEnum.AgentPolicyUpgrade, string.Empty);
		}

		/// <summary>
		/// Shutdown selected policy's agent services.
		/// </summary>
		private void popPolicyShutdownAgents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (
					var dialog = new SiteAgentServiceControl(
							false,
							_currentPolicy.GUID,
							_currentSALC
					)
			)
			{
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Start selected policy's agent services.
		/// </summary>
		private void popPolicyStartAgents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (
					var dialog = new SiteAgentServiceControl(
							true,
							_currentPolicy.GUID,
							_currentSALC
					)
			)
			{
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Copy selected policy to a user selected site.
		/// </summary>
		private void popPolicyCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			List<SiteAccessLayerClient> salclist = new List<SiteAccessLayerClient>();
			// Only top-level nodes are scanned, and only connected sites with write access can
			// receive a copy.
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode layer0Node in tlSites.Nodes)
			{
				if (layer0Node.Level == (int)NodeLevelEnum.SiteLevel)
				{
					SiteAccessLayerClient salc = (SiteAccessLayerClient)layer0Node.Tag;
					if (salc != null && salc.IsConnected && salc.WriteConfig)
					{
						salclist.Add(salc);
					}
				}
			}

			if (salclist.Count == 0)
			{
				Logger.Instance.Error("No active sites with write access were located. Policy will not be copied.");
				return;
			}

			// This default matches every policy; it is replaced with a name match inside the loop.
			var validator = new Func<PolicyXmlData, bool>(x => true);
			using (CopyPolicy copyPolicyDialog = new CopyPolicy(salclist))
			{
				try
				{
					if (copyPolicyDialog.ShowDialog() == DialogResult.OK)
					{
						foreach (SiteAccessLayerClient salc in copyPolicyDialog.SelectedSites)
						{
							// Each site has its own try block, so a failure on one site is
							// reported and the loop moves on to the next.
							try
							{
								// The name match ignores case, so a target policy named "Servers"
								// counts as a duplicate of "SERVERS"; only the first match is
								// used.
								validator = (p) => p.Name.ToUpper() == copyPolicyDialog.PolicyName.ToUpper();
								var policy = salc.Policies.Values.Where(validator).FirstOrDefault();
								if (policy != null)
								{
									var siteGuid = policy.SiteGUID;
									var policyGuid = policy.GUID;
									// The clone replaces the matched target policy; only its site
									// and policy GUIDs were kept above, for the overwrite case.
									policy = _currentPolicy.Clone(true);
									policy.Name = copyPolicyDialog.PolicyName;
									if (DialogResult.Yes == XtraMessageBox.Show(this,
													string.Format(StringResources.DuplicatePolicyNamePrompt, salc.SiteName, copyPolicyDialog.PolicyName, Environment.NewLine),
													StringResources.CopyPolicyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
									{
										// Answering Yes overwrites: the clone takes the existing
										// policy's GUID and site GUID, so saving replaces that
										// policy instead of adding a second one with the same
										// name.
										policy.GUID = policyGuid;
										policy.SiteGUID = siteGuid;
									}
									else
									{
										using (RenamePolicy renamePolicyDialog = new RenamePolicy(_currentSALC))
										{
											renamePolicyDialog.PromptText = PolicyRenamePromptEnum.Copy;
											// Cancelling the rename skips only this site; the
											// remaining selected sites are still processed.
											if (renamePolicyDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { continue; }
											// When the user renames instead of overwriting, the
											// clone keeps the GUID copied from the source policy
											// and is saved under the target site with the new
											// name.
											policy.Name = renamePolicyDialog.PolicyName;
											policy.SiteGUID = siteGuid;
										}
									}
								}
								else
								{
									// With no name match, the target's default policy supplies
									// only the site GUID for the new copy.
									var salcPolicy = salc.GetDefaultPolicy();
									policy = _currentPolicy.Clone(true);
									policy.Name = copyPolicyDialog.PolicyName;
									// A policy new to the target site starts at revision 1 rather
									// than carrying the source revision.
									policy.Revision = 1;
									policy.SiteGUID = salcPolicy.SiteGUID;
								}
		
								// Firewall templates assigned to the policy are copied before the
								// policy is saved, so the saved policy does not reference
								// templates the target site lacks. Templates already on the target
								// keep their existing version.
								var sourceTemplates = _currentSALC.FirewallTemplates.Values.ToList();
								var targetTemplates = salc.FirewallTemplates;
								foreach (FirewallTemplateDataRow template in sourceTemplates)
								{
									if (_currentPolicy.FirewallSettings.AssignedTemplates.Contains(template.TemplateGuid) && !targetTemplates.ContainsKey(template.TemplateGuid))
									{
										// This adds to the target client's own dictionary, and the
										// whole set, not just the new entries, is saved next.
										targetTemplates.Add(template.TemplateGuid, template);
									}
								}

								salc.SaveFirewallTemplates(targetTemplates.Values.ToList());
								salc.SavePolicy(policy);
							}
							catch (Exception ex)
							{
								XtraMessageBox.Show(this,
										string.Format(StringResources.PolicyCopyFailedMessage, salc.SiteName, Environment.NewLine, ex.Message),
										StringResources.CopyPolicyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								Logger.Instance.Error(ex, "Failed to copy policy to: {0}", salc.SiteName);
							}
						}
					}
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this,
							string.Format(StringResources.PolicyCopyFailedMessage, string.Empty, Environment.NewLine, ex.Message),
							"Copy Policy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Logger.Instance.Error(ex, "Failed to copy policy.");
				}
			}
		}

		#endregion
	}
}
