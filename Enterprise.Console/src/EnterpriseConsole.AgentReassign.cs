using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI;
using Enterprise.Console.UI.AgentGrid;
using Enterprise;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Foundation;
using Enterprise.Logging;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole : XtraForm
    {
        /// <summary>
        /// Create the dialog to Move the Selected agents to the Selected Policy.
        /// </summary>
        /// <param name="salc">The SALC reference</param>
        /// <param name="choosenPolicy">The Policy to which to move the agents</param>
        /// <param name="agentList">The List of Agents to move</param>
        /// <param name="generateUpdatePolicyDeferredWork">Flag to run deferred wor to replicate policy to local database</param>
        private void ReassignAgentsToPolicy(SiteAccessLayerClient salc, PolicyXmlData choosenPolicy, 
                                            AgentsDragDropList agentList, bool generateUpdatePolicyDeferredWork)
        {
            List<string> agentGuids = agentList.Agents.Select(a => a.AGENTGUID).ToList();

            // An empty drag list does nothing and shows no alert.
            if (agentGuids.Count > 0)
            {
                // Only protected agents are checked for platform fit, so unprotected agents never
                // block the move, yet all selected agents, unprotected included, are still
                // reassigned below.
                bool movingValidAgentTypes = Utility.CheckAgentListForPolicyTypeMismatch(agentList.Agents.Where(a => a.IsProtected).ToList(),
                            choosenPolicy.PolicyType);
                if (movingValidAgentTypes)
                {
                    // The reassignment happens before the mobile push, so the devices are told
                    // about a policy they are already assigned to.
                    salc.ReassignAgentsToPolicy(agentGuids, choosenPolicy.GUID, generateUpdatePolicyDeferredWork);
                    // Only Android and iOS policies push an update, and the push uses device IDs
                    // rather than agent GUIDs.
                    if (choosenPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Android || choosenPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.iOS)
                    {
                        salc.SendPolicyUpdateToMobileAgents(choosenPolicy.GUID, agentList.Agents.Select(a => a.DEVICEID).ToList());
                    }
                }
                else
                {
                    // When the platform check fails, no agent is moved and only a warning is
                    // shown.
                    AlertMismatchedPolicy(choosenPolicy.PolicyType);
                }
            }
        }

        private void AlertMismatchedPolicy(int policyType)
        {
            // A Windows target means the list held non-Windows agents; any other target means it
            // held Windows agents.
            if (policyType == (int)Arsenal.Data.PolicyTypeEnum.Windows)
            {
                XtraMessageBox.Show(this, StringResources.CannotMoveNonWinAgentToWinPolicy, StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                XtraMessageBox.Show(this, StringResources.CannotMoveWinAgentToNonWinPolicy, StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// DragOver event handler.  Used to show the correct DragDropEffect, based on whether the drag
        /// is valid for the drop point
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">Any available event arguments</param>
        private void tlSites_DragOver(object sender, DragEventArgs e)
        {
            // Records whether the drag is a right-button-only drag, so the drop can be handled
            // differently from a left-button drag.
            _isOnlyRightMouseButtonPressed = (Control.MouseButtons == MouseButtons.Right) && !(
                Control.MouseButtons == MouseButtons.Left);

            DragDropEffects effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(typeof (AgentsDragDropList)))
            {
                TreeListHitInfo info = tlSites.CalcHitInfo(tlSites.PointToClient(new Point(e.X, e.Y)));
                // Only a cell on a node tagged with a policy is a drop target; every other point
                // keeps the None effect.
                if (info.HitInfoType == HitInfoType.Cell && info.Node.Tag is PolicyXmlData)
                {
                    PolicyXmlData drop = (PolicyXmlData)info.Node.Tag;
                    // The policy is looked up again by GUID in the current site's policies; a tree
                    // node whose policy is no longer there gets no drop effect.
                    PolicyXmlData choosenPolicy =
                        _currentSALC.Policies.Values.Where(pol => pol.GUID == drop.GUID).FirstOrDefault();
                    if (choosenPolicy != null)
                    {
                        AgentsDragDropList dd =
                            e.Data.GetData(typeof (AgentsDragDropList)) as AgentsDragDropList;

                        // If the below value is not '1' or drag n drop is not to the right policy, 
                        // then return a valid drapdrop.
                        int agentPolicyCount = dd.Agents.Select(p => p.POLICYGUID).Distinct().Count();

                        // A drop is offered only when it would change something: agents from
                        // several policies, an unprotected first agent, or a first agent not
                        // already on the target policy. When every agent shares one policy,
                        // checking the first agent stands for the whole list.
                        if (agentPolicyCount > 1 ||
                            dd.Agents[0].IsUnprotected || 
                            dd.Agents[0].POLICYGUID != drop.GUID)
                        {
                            // Unlike the drop itself, this check counts every dragged agent,
                            // unprotected ones included.
                            bool movingValidAgentTypes = Utility.CheckAgentListForPolicyTypeMismatch(dd.Agents,
                                            drop.PolicyType);
                            if (movingValidAgentTypes)
                            {
                                effect = DragDropEffects.Move;
                            }
                        }
                    }
                }
            }
            e.Effect = effect;
        }

        /// <summary>
        /// Called when the Help menu is popped up.  We make the log collection option visible
        /// only if we can find the log gathering utility on the file system.
        /// </summary>
        /// <param name="sender">The sender of the pop event</param>
        /// <param name="e">The event arguments for the pop event</param>
        private void mnuHelp_Popup(object sender, EventArgs e)
        {
            // The file is checked each time the menu opens, so installing or removing the tool
            // takes effect without restarting the console.
            FileInfo logGathererExe = new FileInfo(LogGathererFullPath);
            barDiagnostics.Visibility = logGathererExe.Exists
                                              ? DevExpress.XtraBars.BarItemVisibility.Always
                                              : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        /// <param name="disposing">Whether or not we are actually disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
