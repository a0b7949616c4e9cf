/*
 * Keeps the agents grid's navigator wording in step with its visible rows, and chooses how each
 * cell is edited and displayed. Three event handlers (list changes, column filter changes and row
 * count changes) all call one method. That method picks a singular or plural navigator format from
 * the view's row count. The cell-edit handler picks an editor per row from its alert flags, VM
 * role, roaming flag and computer type. The display-text handler turns the same row fields, a host
 * lookup and two enum codes into short text.
 */
namespace Enterprise.Console.UI.AgentGrid {
    using System;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Enterprise.Logging;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.Common;
    using ZENVIVIO.Business.Common.Enums;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Foundation;

    public partial class AgentsControl : XtraUserControl {
        /// <summary>
        /// Exactly one row in the view selects the singular format; zero or several rows select the
        /// plural one. Any exception is logged at debug level and swallowed, so the format set
        /// earlier stays in place.
        /// </summary>
        private void UpdateGridNavigatorTextFormat() {
            try {
                if (gvAgents.RowCount == 1) {
                    grdAgents.EmbeddedNavigator.TextStringFormat = StringResources.AgentsControl_Agent;
                } else {
                    grdAgents.EmbeddedNavigator.TextStringFormat = StringResources.AgentsControl_Agents;
                }
            } catch (Exception ex) {
                Logger.Instance.Debug("Exception occured in AgentsControl.UpdateGridNavigatorTextFormat " + ex.ToString());
            }
        }

        /// <summary>
        /// A data change, a filter change or a row count change can each change how many rows are
        /// shown, so each handler refreshes the navigator text.
        /// </summary>
        private void agentDataBindingSource_ListChanged(object sender, ListChangedEventArgs e) {
            UpdateGridNavigatorTextFormat();
        }

        private void gvAgents_ColumnFilterChanged(object sender, EventArgs e) {
            UpdateGridNavigatorTextFormat();
        }

        private void gvAgents_RowCountChanged(object sender, EventArgs e) {
            UpdateGridNavigatorTextFormat();
        }

        private void gvAgents_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            // Group rows and null cell values are skipped and keep the column's default editor.
            // The checks run in priority order: critical alert, informational alert, Hyper-V role,
            // roaming, then computer type, and the first match wins. For example, a row with both
            // alert flags set gets the critical alert editor.
            if (e.Column == colInfo && !gvAgents.IsGroupRow(e.RowHandle) && e.CellValue != null) {
                AgentData row = (AgentData)gvAgents.GetRow(e.RowHandle);
                if (row.CRITICAL_ALERT) {
                    e.RepositoryItem = repositoryItemAlert;
                } else if (row.INFORMATIONAL_ALERT && (row.CRITICAL_ALERT == false)) {
                    e.RepositoryItem = repositoryItemInformationalAlert;
                } else {
                    VMRoleEnum role = (VMRoleEnum)row.VMROLE;
                    if (role == VMRoleEnum.HyperV_Host) {
                        e.RepositoryItem = repositoryItemHyperLinkEdit1;
                    } else if (role == VMRoleEnum.HyperV_VM) {
                        e.RepositoryItem = repositoryItemTextEdit2;
                    } else {
                        if (row.ISROAMING) {
                            e.RepositoryItem = repositoryItemRoaming;
                        } else {
                            ComputerTypeEnum computerType = (ComputerTypeEnum)row.COMPUTERTYPE;
                            // A computer type other than these three leaves the editor unset.
                            if (computerType == ComputerTypeEnum.WORKSTATION) {
                                e.RepositoryItem = repositoryItemWorkstation;
                            } else if (computerType == ComputerTypeEnum.SERVER) {
                                e.RepositoryItem = repositoryItemServer;
                            } else if (computerType == ComputerTypeEnum.LAPTOP) {
                                e.RepositoryItem = repositoryItemLaptop;
                            }
                        }
                    }
                }
            } else if (e.Column == colAgentStatusDescription && !gvAgents.IsGroupRow(e.RowHandle) && e.CellValue != null) {
                AgentData row = (AgentData)gvAgents.GetRow(e.RowHandle);

                // Only show hyperlink when in deployFailed status.
                if (row.AGENTSTATUSENUM == AgentStatusEnum.DeploymentFailed) {
                    e.RepositoryItem = repositoryItemHyperLinkEdit1;
                }
            }
        }

        private void gvAgents_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column == colInfo) {
                // For a group row or any handle without an AgentData object, the cast yields null,
                // and the display text is left unchanged.
                AgentData row = gvAgents.GetRow(e.RowHandle) as AgentData;
                if (row == null) {
                    return;
                }
                // The Hyper-V role takes precedence over computer type, so a Hyper-V host shows
                // "H" whatever its computer type. An unlisted type shows empty text.
                VMRoleEnum role = (VMRoleEnum)row.VMROLE;
                if (role == VMRoleEnum.HyperV_Host) {
                    e.DisplayText = "H";
                } else if (role == VMRoleEnum.HyperV_VM) {
                    e.DisplayText = "VM";
                } else {
                    ComputerTypeEnum computerType = (ComputerTypeEnum)row.COMPUTERTYPE;
                    if (computerType == ComputerTypeEnum.WORKSTATION) {
                        e.DisplayText = "W";
                    } else if (computerType == ComputerTypeEnum.SERVER) {
                        e.DisplayText = "S";
                    } else if (computerType == ComputerTypeEnum.LAPTOP) {
                        e.DisplayText = "L";
                    } else {
                        e.DisplayText = string.Empty;
                    }
                }
                // This sets alignment on the column's shared appearance, so it applies to every
                // cell in the column and is reapplied on each call.
                e.Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            } else if (e.Column == colHostName) {
                AgentData host = null;
                // The cell value is used as a key into SALC.Agents. A null value or an unmatched
                // key leaves host null, and the cell shows empty text instead of the agent name.
                if (e.Value != null)
                    SALC.Agents.TryGetValue((string)e.Value, out host);
                if (host != null) {
                    e.DisplayText = host.AGENTNAME;
                } else {
                    e.DisplayText = string.Empty;
                }
            } else if (e.Column == colAgentType) {
                // The stored numeric code is cast to its enum so the cell shows the Description()
                // text instead of the number.
                e.DisplayText = ((AgentProductCodeEnum)e.Value).Description();
            } else if (e.Column == colMostSevereLevelFound) {
                e.DisplayText = ((ThreatSeverityEnum)e.Value).Description();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The designer's component container is released only on an explicit dispose. The base
            // dispose runs in every case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
