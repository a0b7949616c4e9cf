/*
 * Handles mouse and menu-item events for the agents grid. A right click builds the context menu
 * for the current selection. It works out a few facts: whether the grid is grouped, whether the
 * focused row is a data row, how many rows are selected, and whether the user has write access to
 * the control's policies and to the selected rows' policies. It then walks the bar items and sets
 * each item's visibility, enabled state, caption and click handler by name, and shows the popup at
 * the cursor. A left click on a data cell acts on the info and status columns. The remaining
 * handlers carry out the menu commands: refresh, print, collapse or expand, details, deactivate
 * and edit note.
 */
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Console.UI.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Drawing;

namespace Enterprise.Console.UI.AgentGrid
{
	public partial class AgentsControl
	{
		#region Controls
        /// <summary>
        /// Does nothing unless SALC is connected and at least one policy guid is set. A right click
        /// builds and shows the menu, then reaches the left-button check and returns there, so only
        /// a left click gets to hit-testing.
        /// </summary>
        private void grdAgents_MouseUp(object sender, MouseEventArgs e)
        {
		    if (!SALC.IsConnected || PolicyGuids.Count == 0) { return; }
		    if (e.Button == MouseButtons.Right && gridPopupMenu != null)
			{
				bool isGrouped = false;
				// These flags come from the focused row and the current selection, not from the
				// row under the pointer.
				bool isDataRow = !gvAgents.IsGroupRow(gvAgents.FocusedRowHandle);
				bool singleAgent = gvAgents.SelectedRowsCount == 1;
				bool agentSelected = gvAgents.SelectedRowsCount > 0;
				// isGrouped becomes true if any column has a GroupIndex other than -1. Collapse
				// All and Expand All are enabled only when it is true.
				foreach (var gridcol in gvAgents.Columns)
				{
					if (gridcol.GroupIndex != -1)
					{
						isGrouped = true;
					}
				}

				gridPopupMenu.CloseUp += gridPopupMenu_CloseUp;

				// allEditable is true only when every guid in PolicyGuids has ReadWrite access,
				// and the loop stops at the first guid that does not. For example, with guids A
				// (ReadWrite) and B (Read), the value is true after A, then false after B, and the
				// loop breaks. When PolicyGuids is null, the else branch uses CanWriteAPolicy
				// instead.
				bool allEditable = false;
				if (PolicyGuids != null)
				{
					foreach (var guid in PolicyGuids)
					{
						allEditable = SALC.AccessControlList.GetPolicyAccess(guid) == AccessLevelEnum.ReadWrite;
						if (!allEditable)
						{
							break;
						}
					}
				}
				else
				{
					allEditable = SALC.AccessControlList.CanWriteAPolicy();
				}


				// allWritable applies the same rule to the POLICYGUID of each selected row. Rows
				// with a null guid are skipped and leave the value unchanged. With no selection,
				// or only null guids, it stays false, and that hides most agent commands.
				bool allWritable = false;
				var rows = gvAgents.GetSelectedRows();
				foreach (var rowHandle in rows)
				{
					var policyguid = (string)gvAgents.GetRowCellValue(rowHandle, "POLICYGUID");

					if (policyguid != null)
					{
						allWritable = SALC.AccessControlList.GetPolicyAccess(policyguid) == AccessLevelEnum.ReadWrite;
						if (!allWritable)
						{
							break;
						}
					}
				}

				// The agent guid is read only when exactly one row is selected. The Hyper-V host
				// removal item uses it through IsHyperVHost, and that item also requires
				// singleAgent.
				string hypervHostGuid = string.Empty;
				if (singleAgent)
				{
					hypervHostGuid = (string)gvAgents.GetRowCellValue(gvAgents.GetSelectedRows().FirstOrDefault(), "AGENTGUID");					
				}

				// barAdvanced and barScanning are hidden on Android or iOS grids and need a data
				// row with write access. On a Hyper-V grid, barAdvanced is relabelled as VM
				// commands.
				barAdvanced.Visibility = !IsAndroidOriOSGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;
				if (IsHyperVGrid)
				{
					barAdvanced.Caption = StringResources.AgentsControl_VMCommands;
				}
				barScanning.Visibility = (!IsAndroidOriOSGrid && isDataRow && allWritable) ? BarItemVisibility.Always : BarItemVisibility.Never;

				// Patch management additionally needs a premium or better license and is hidden on
				// Hyper-V and Mac grids.
				barPatchManagement.Visibility = !IsHyperVGrid && !IsAndroidOriOSGrid && !IsMacGrid && isDataRow && allWritable && SALC.IsPremiumOrBetter ? BarItemVisibility.Always : BarItemVisibility.Never;
				barAgentUpdates.Visibility = !IsAndroidOriOSGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;
				barAgentUpdates.Caption = IsHyperVGrid ? StringResources.ProtectedComputers_ContextMenu_HostUpdates : StringResources.ProtectedComputers_ContextMenu_AgentUpdates;
				barAddAgent.Visibility = isDataRow && allEditable ? BarItemVisibility.Always : BarItemVisibility.Never;

				// Only the first link of each bar item is adjusted, and only for items in the five
				// listed categories; items in other categories keep their earlier state. Each case
				// sets Visibility from the grid type, the data-row flag and the access flags. It
				// sets Enabled from the selection count and one of three license checks:
				// NotJunkLicense, NotLockedDown or NotSemiLockedDown.
				foreach (BarItem b in barManager1.Items)
				{
					BarItemLink link = b.Links[0];					
					if (link.Item.Category.Name == "Refresh" || link.Item.Category.Name == "Print" ||
						link.Item.Category.Name == "Agent" || link.Item.Category.Name == "GroupBy" ||
						link.Item.Category.Name == "GridColor")
					{
						link.Visible = true;
						switch (link.Item.Name)
						{
							case "barPrint":
								link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
								link.Item.ItemClick += Print;
								break;
							case "barRefresh":
								link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
								link.Item.ItemClick += RefreshClick;
								break;
							case "barCollapseAll":								
								// Collapsing or expanding only has an effect on a grouped grid, so
								// both items stay disabled when no column is grouped.
								link.Item.Enabled = isGrouped ? SALC.VssLicense.NotJunkLicense : false;
								link.Item.ItemClick += CollapseAll;
								break;
							case "barExpandAll":								
								link.Item.Enabled = isGrouped ? SALC.VssLicense.NotJunkLicense : false;
								link.Item.ItemClick += ExpandAll;
								break;
							case "barAgentDetails":
                                if (IsHyperVGrid)
                                {
                                    link.Caption = StringResources.AgentsControl_VMDetails;
                                }
							    // Details acts on the focused row, so it is enabled only when
							    // exactly one agent is selected.
							    link.Item.Visibility = isDataRow ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = singleAgent && SALC.VssLicense.NotJunkLicense;								
								link.Item.ItemClick += Details;
								break;
							case "barEditNote":
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = singleAgent && SALC.VssLicense.NotJunkLicense;
								link.Item.ItemClick += EditNote;
								break;
							// The Android scan and Android full-update items are always hidden
							// here, even though their enabled state and handlers are still set.
							case "barScanAndroid":
								link.Item.Visibility = BarItemVisibility.Never;								
								link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
								link.Item.ItemClick += DeepScan;
								break;
							case "barForceFullThreatUpdateAndroid":
								link.Item.Visibility = BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += ForceFullThreatUpdate;
								break;
							// Lost Device reuses the Details handler. Details tells the two apart
							// by checking whether the clicked item is barLostDevice.
							case "barLostDevice":								
								link.Item.Visibility = IsAndroidOriOSGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = singleAgent && SALC.VssLicense.NotLockedDown;
								link.Item.ItemClick += Details;
								break;
							case "barDeactivateDevice":								
								link.Item.Visibility = IsAndroidOriOSGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += DeactivateDevice;
								break;
							case "barCheckAgentSoftUpdate":								
								link.Item.Visibility = !IsHyperVGrid && !IsMacGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += CheckForSoftwareUpdates;
								break;
							case "barScheduleAgentUpgrades":								
								link.Item.Visibility = !IsMacGrid && !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += ScheduleAgentUpgrades;
								break;
							case "barCheckAgentThreat":								
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += CheckForThreatUpdates;
								break;
							case "barForceFullThreatUpdate":								
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += ForceFullThreatUpdate;
								break;
							case "barPurgeDeferredWork":								
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += PurgeDeferredWork;
								break;
							case "barSayHello":
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += SayHello;
								break;
							case "barCheckPolicyUpdate":								
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += CheckPolicyUpdate;
								break;
							case "barPingAgent":								
								link.Item.Visibility = !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = singleAgent && SALC.VssLicense.NotSemiLockedDown;								
								link.Item.ItemClick += PingAgent;
								break;
							case "barShutdownAgent":								
								link.Item.Visibility = !IsMacGrid && !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								// Shutdown is enabled by any selection, with no license check.
								link.Item.Enabled = agentSelected;
								link.Item.ItemClick += ShutdownAgent;
								break;
							case "barStartAgent":								
								link.Item.Visibility = !IsMacGrid && !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += StartAgent;
								break;
							case "barIssueRestartCommand":
								link.Item.Visibility = !IsMacGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotLockedDown : false;
								link.Item.ItemClick += IssueRestartCommand;
								break;
							// Apply Agent Upgrade is always hidden and disabled, and no handler is
							// attached to it.
							case "barApplyAgentUpgrade":
								link.Item.Visibility = BarItemVisibility.Never;
								link.Item.Enabled = false;
								break;
							case "barDeepScan":
                                if (IsHyperVGrid)
                                {
                                    link.Item.Caption = StringResources.AgentsControl_FullScan;
                                }								
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += DeepScan;
								break;
							case "barQuickScan":
                                if (IsHyperVGrid)
                                {
                                    link.Item.Caption = StringResources.AgentsControl_IncrementalScan;
                                }
								link.Item.Visibility = !IsMacGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += QuickScan;
								break;
							case "barInstallApprovedPatches":								
								link.Item.Visibility = !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += InstallApprovedPatches;
								break;
							case "barScanForMissingPatches":
                                link.Item.Visibility = !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += ScanForMissingPatches;
								break;
							case "barAbortScan":
								link.Item.Visibility = isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += AbortScan;
								break;
							case "barPauseScan":								
								link.Item.Visibility = !IsMacGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += PauseScan;
								break;
							case "barResumeScan":								
								link.Item.Visibility = !IsMacGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += ResumeScan;
								break;
							case "barReassignAgent":																
								link.Item.Visibility = !IsAndroidOriOSGrid && !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								// Reassign is enabled only when SALC holds more than one policy.
								// For example, with a single policy it stays disabled even when
								// agents are selected.
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown && SALC.Policies.Count > 1 : false;
								link.Item.ItemClick += ReassignAgent;
								break;
							case "barDisposition":
								link.Item.Visibility = !IsAndroidOriOSGrid && !IsHyperVGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += Disposition;
								break;
							case "barAddAgent":
								link.Item.Visibility = isDataRow && allEditable && !IsHyperVGrid ? BarItemVisibility.Always : BarItemVisibility.Never;								
								link.Item.Enabled = SALC.VssLicense.NotLockedDown;
								link.Item.ItemClick += AddAgent;
								break;
							case "barDeploy":
								// With no policy guids, Deploy is hidden and disabled, and the
								// inner break leaves the switch before a handler is attached.
								if (PolicyGuids.Count == 0)
								{
									link.Item.Visibility = BarItemVisibility.Never;
									link.Item.Enabled = false;
									break;
								}
								link.Item.Visibility = !IsMacGrid && !IsAndroidOriOSGrid && !IsHyperVGrid && isDataRow && allWritable ? 
										BarItemVisibility.Always :
										BarItemVisibility.Never;
								link.Item.Enabled = SALC.VssLicense.NotLockedDown;
								link.Item.ItemClick += Deploy;
								break;
							case "barUninstallAgent":
								link.Item.Visibility = !IsAndroidOriOSGrid && isDataRow && allWritable ? BarItemVisibility.Always : BarItemVisibility.Never;
								if (IsHyperVGrid)
								{
									link.Item.Caption = StringResources.AgentsControl_UnprotectVMs;
								}
								// Uninstall, like Shutdown, needs only a selection. On a Hyper-V
								// grid its caption becomes the unprotect-VMs text.
								link.Item.Enabled = agentSelected;
								link.Item.ItemClick += UninstallAgent;
								break;
							case "barAddToDeploymentScope":
								// Adding to the deployment scope and removing from the catalog
								// check allEditable, which is policy-level access, rather than
								// allWritable, which is per-row access.
								link.Item.Visibility = !IsMacGrid && !IsAndroidOriOSGrid && !IsHyperVGrid && isDataRow && allEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotSemiLockedDown : false;
								link.Item.ItemClick += AddToDeploymentScope;
								break;
							case "barRemoveAgentFromCatalog":
								link.Item.Visibility = !IsAndroidOriOSGrid && !IsHyperVGrid && isDataRow && allEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotJunkLicense : false;
								link.Item.ItemClick += RemoveAgentFromCatalog;
								break;
							case "barRemoveHyperVAgentFromCatalog":
								// The host variant shows only outside a Hyper-V grid, for a single
								// selected agent whose VMROLE marks it as a Hyper-V host. The VM
								// variant below shows only inside a Hyper-V grid. Both call the
								// same handler.
								link.Item.Visibility = isDataRow && IsHyperVHost(hypervHostGuid) && !IsMacGrid && !IsAndroidOriOSGrid && !IsHyperVGrid && singleAgent && allEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotJunkLicense : false;
								link.Item.ItemClick += RemoveHyperVAgentFromCatalog;
								break;
							case "barRemoveHyperVAgentFromCatalogForVM":								
								link.Item.Visibility = IsHyperVGrid && !IsMacGrid && !IsAndroidOriOSGrid && isDataRow && singleAgent && allEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
								link.Item.Enabled = agentSelected ? SALC.VssLicense.NotJunkLicense : false;
								link.Item.ItemClick += RemoveHyperVAgentFromCatalog;
								break;
							case "barGridColor":
								link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
								link.Item.ItemClick += ChangeGridColors;
								break;
						}
					}

				}
                
					// The popup opens at the screen position of the mouse, not at the
					// grid-relative point carried by e.
					gridPopupMenu.ShowPopup(Control.MousePosition);                
			}
				
		    if (e.Button != MouseButtons.Left)
				return;

			var hitInfo = gvAgents.CalcHitInfo(new Point(e.X, e.Y));
			// Clicks outside a cell, on the row indicator, or on a group row are ignored.
			if (!hitInfo.InRowCell || hitInfo.HitTest == GridHitTest.RowIndicator || gvAgents.IsGroupRow(hitInfo.RowHandle))
			    return;

			// In the info column, a Hyper-V host row opens the stand-alone installer package
			// dialog. Any other row with a critical or informational alert shows its alerts, and a
			// row with neither does nothing.
			if (hitInfo.Column == colInfo)
			{
				AgentData aVal = gvAgents.GetRow(hitInfo.RowHandle) as AgentData;
                
                // Show the form if it is a HyperV host
                if (aVal.VMROLE == (int)VMRoleEnum.HyperV_Host)
                {
                    HyperVInstallerDialog.CreateStandAloneHyperVMSIPackage(SALC);
                }
                else if (aVal.CRITICAL_ALERT || aVal.INFORMATIONAL_ALERT)
				{
					ShowAlertsForAgent(aVal);
				}
			}
			else if (hitInfo.Column == colAgentStatusDescription)
			{
				// In the status column, only a row whose status is RebootRequired triggers
				// IssueRestart, called with true.
				AgentData aVal = gvAgents.GetRow(hitInfo.RowHandle) as AgentData;
				if (aVal.AGENTSTATUSENUM == AgentStatusEnum.RebootRequired)
				{
					IssueRestart(true);
				}
			}
		}

		/// <summary>
		/// Looks the guid up in SALC.Agents. An unknown guid leaves aData null and returns false;
		/// otherwise the result is true only when VMROLE equals HyperV_Host.
		/// </summary>
		private bool IsHyperVHost(string agentGUID)
	    {
		    bool bReturn = false;
		    AgentData aData = null;
		    this.SALC.Agents.TryGetValue(agentGUID, out aData);
		    if (aData != null)
		    {
			    bReturn = (aData.VMROLE == (int)VMRoleEnum.HyperV_Host);
		    }

		    return bReturn;
	    }

		/// <summary>
		/// Only the first policy guid decides whether mobile data is refreshed. If that policy's
		/// type is Android or iOS, RefreshMobileData runs first. WakeupAndPollSite runs in every
		/// case, including when there is no first guid. The Policies indexer expects that guid to
		/// be present in SALC.Policies.
		/// </summary>
		public void RefreshClick(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			{
				if(PolicyGuids.FirstOrDefault() != null)
				{
					if(SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.Android ||
					   SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.iOS)
					{
						SALC.RefreshMobileData();
					}
				}
				SALC.WakeupAndPollSite();
			}
		}

		/// <summary>
		/// Above 1850 rows in the main view, the user must confirm a warning before the print
		/// preview opens, and answering No opens nothing. The wait cursor stays in place while the
		/// message box is shown.
		/// </summary>
		public void Print(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			{
				if (grdAgents.MainView.RowCount > 1850)
				{
					if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo,
													MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						grdAgents.ShowPrintPreview();
					}
				}
				else
				{
					grdAgents.ShowPrintPreview();
				}
			}
		}

		/// <summary>
		/// Both group handlers act on every group in gvAgents, and they show a wait cursor while
		/// the view changes.
		/// </summary>
		public void CollapseAll(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			{
				gvAgents.CollapseAllGroups();
			}
		}

		public void ExpandAll(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			{
				gvAgents.ExpandAllGroups();
			}
		}

		/// <summary>
		/// Opens details for the focused row. The flag is true only when the click came from
		/// barLostDevice, so one method serves both menu items.
		/// </summary>
		public void Details(object sender, ItemClickEventArgs e)
		{
			BarButtonItem item = (BarButtonItem) e.Item;
			AgentData ad = (AgentData) gvAgents.GetFocusedRow();
			AgentDetails(ad, item == barLostDevice);
		}
        #region Disable Handheld Device
		public void DeactivateDevice(object sender, ItemClickEventArgs e)
		{
			// multiple is true when more than one row is selected, and the warning dialog uses it.
			bool multiple = gvAgents.GetSelectedRows().Length > 1;
			using (DeactivateDeviceWarning ddw = new DeactivateDeviceWarning(multiple, (AgentDeviceTypeEnum)gvAgents.GetRowCellValue(0, "DEVICETYPE")))
			{
				if (ddw.ShowDialog() == DialogResult.OK)
				{
					// Devices are deactivated only after the warning is confirmed with OK, and
					// only when at least one selected agent guid was collected.
					List<String> selectedAgentGuids = GetSelectedAgentGuids();
					if (selectedAgentGuids.Count > 0)
					{
						SALC.DeactivateDevices(selectedAgentGuids);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Fills the note dialog from the focused row, showing a missing note as an empty string.
		/// On OK, the new note is written into the grid cell, and then the agent found in
		/// SALC.Agents by the row's guid is saved. Cancelling changes neither the grid nor the
		/// stored agent.
		/// </summary>
		public void EditNote(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursorChanger(this))
			using (EditAgentNote ean = new EditAgentNote())
			{
				string agentGuid = (string)gvAgents.GetFocusedRowCellValue("AGENTGUID");
				ean.AgentName = (string)gvAgents.GetFocusedRowCellValue("AGENTNAME");
				ean.Note = gvAgents.GetFocusedRowCellValue("NOTE") as string ?? String.Empty;
				if (DialogResult.OK == ean.ShowDialog())
				{
					gvAgents.SetFocusedRowCellValue("NOTE", ean.Note);
					SALC.SaveAgent(SALC.Agents[agentGuid]);
				}
			}
		}

		#endregion
	}
}
