using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentGrid {
    /// <summary>
    /// User control for the Agent Details page
    /// Allows the user view patch details about the agent displayed.
    /// </summary>
    public partial class AgentMissingPatchesTab : XtraUserControl, IAgentTabPage {

        public string AgentGuid { get; set; }

        public PopupMenu GridPopupMenu { get; set; }

        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Help topic for the agent missing patches page.
        /// </summary>
        public ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic {
            get {
                return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_MISSING_PATCHES;
            }
        }

        public AgentMissingPatchesTab() {
            InitializeComponent();

            // The tab fills whichever container hosts it.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the Missing Patches grid and adds it to the data source.
        /// </summary>
        public void RefreshControlData() {
            int selectedAgentPatch;

            using(new WaitCursorChanger(this)) {
                try {
                    selectedAgentPatch = gvPatch.FocusedRowHandle;
                    // Where runs lazily, so the filter is applied each time the binding source
                    // enumerates the list. Patches already installed are left out, so the grid
                    // lists only what the agent still lacks.
                    patchDataBindingSource.DataSource = SALC.GetPatchesForAgent(AgentGuid).Where(a => a.PatchStatus != PatchStatusEnum.Installed);
                    // Focus is restored by row handle, not by patch. If the refreshed list has
                    // changed, focus lands on whatever row now holds that position.
                    gvPatch.FocusedRowHandle = selectedAgentPatch;

                    // An agent missing from SALC.Agents, or a policy lookup that fails, throws
                    // here. The catch below logs it, and the label keeps its previous text.
                    if(SALC.GetPolicyByGuid(SALC.Agents[AgentGuid].POLICYGUID).PatchManagement.PatchInstallationSchedule.Enabled){
                        // Set the Text for the label of the Date the next Patch Installation will occur.
                        lblNextInstallation.Text = string.Format(StringResources.AgentMissingPatchesTab_NextInstallation, Utility.GetDateOrNever(SALC.GetPolicyByGuid(SALC.Agents[AgentGuid].POLICYGUID).PatchManagement.PatchInstallationSchedule.NextRunAt));
                    }
                    else {
                        lblNextInstallation.Text = StringResources.Scheduled_Patch_Installation_Disabled;
                    }

                    // Set Location of the install now button to the right of the label instead of on top of it.
                    btnInstallNow.Location = new System.Drawing.Point(lblNextInstallation.Location.X + lblNextInstallation.Width + btnInstallNow.Margin.Left, btnInstallNow.Location.Y);
                }
                catch(Exception ex) {
                    Logger.Instance.Error(ex, "Failed to update agent details missing patches data.");
                }
            }
        }

        /// <summary>
        /// Get the mouse position if the right button is pushed
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        private void grdPatches_MouseUp(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Right && GridPopupMenu != null) {
                bool groups = false;
                foreach(GridColumn column in gvPatch.Columns) {
                    if(column.GroupIndex != -1) {
                        groups = true;
                    }
                }
                //For a control hosted in a forms app, it is the GridPopupMenu that loses focus back to the grid. Hook the 'CloseUp' event. This occurs after PopUp so it's safe to remove event hooks here.
                GridPopupMenu.CloseUp += new EventHandler(GridPopupMenu_CloseUp);
                foreach(BarItemLink barItemLink  in GridPopupMenu.ItemLinks) {
                    // Only the Refresh, Print and GroupBy categories belong to this tab. Every
                    // other link in the shared menu is hidden for this popup.
                    if(barItemLink.Item.Category.Name == "Refresh" || barItemLink.Item.Category.Name == "Print" || barItemLink.Item.Category.Name == "GroupBy") {
                        barItemLink.Visible = true;
                        switch(barItemLink.Item.Name) {
                            case "barPrint":
                                // Menu actions are enabled only when the license reports
                                // NotJunkLicense.
                                barItemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                barItemLink.Item.ItemClick += new ItemClickEventHandler(Print);
                                break;

                            case "barRefresh":
                                barItemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                barItemLink.Item.ItemClick += new ItemClickEventHandler(RefreshClick);
                                break;

                            case "barCollapseAll":
                                // Collapse and Expand need at least one grouped column. Without
                                // grouping they are disabled and get no handler, so the CloseUp
                                // removal for them finds nothing to remove.
                                if(groups == true) {
                                    barItemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    barItemLink.Item.ItemClick += new ItemClickEventHandler(CollapseAll);
                                }
                                else {
                                    barItemLink.Item.Enabled = false;
                                }
                                break;

                            case "barExpandAll":
                                if(groups == true) {
                                    barItemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    barItemLink.Item.ItemClick += new ItemClickEventHandler(ExpandAll);
                                }
                                else {
                                    barItemLink.Item.Enabled = false;
                                }
                                break;
                        }
                    }
                    else {
                        barItemLink.Visible = false;
                    }
                }
                GridPopupMenu.ShowPopup(MousePosition);
            }
        }

        private void GridPopupMenu_CloseUp(object sender, System.EventArgs e) {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            GridPopupMenu.CloseUp -= new EventHandler(GridPopupMenu_CloseUp);
            //remove item events
            foreach(BarItemLink barItemLink in GridPopupMenu.ItemLinks) {
                // Each handler is removed by item name. This mirrors the switch in
                // grdPatches_MouseUp.
                switch(barItemLink.Item.Name) {
                    case "barPrint":
                        barItemLink.Item.ItemClick -= new ItemClickEventHandler(Print);
                        break;

                    case "barRefresh":
                        barItemLink.Item.ItemClick -= new ItemClickEventHandler(RefreshClick);
                        break;

                    case "barCollapseAll":
                        barItemLink.Item.ItemClick -= new ItemClickEventHandler(CollapseAll);
                        break;

                    case "barExpandAll":
                        barItemLink.Item.ItemClick -= new ItemClickEventHandler(ExpandAll);
                        break;
                }
            }
        }

        #region Popup Menu Functions

        /// <summary>
        /// The Popup Menu Refresh button click event
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        public void RefreshClick(object sender, ItemClickEventArgs e) {
            RefreshControlData();
        }

        /// <summary>
        /// The Popup Menu Print button click event
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        public void Print(object sender, ItemClickEventArgs e) {
            using(new WaitCursorChanger(this)) {
                // Above 1850 rows the user must confirm before the preview is built. RowCount
                // counts the view's visible rows, which can include group rows.
                if(grdPatches.MainView.RowCount > 1850) {
                    DialogResult result = XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if(result == DialogResult.Yes) {
                        grdPatches.ShowPrintPreview();
                    }
                }
                else {
                    grdPatches.ShowPrintPreview();
                }
            }
        }

        /// <summary>
        /// The Popup Menu Collapsed All button click event
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        public void CollapseAll(object sender, ItemClickEventArgs e) {
            using(new WaitCursorChanger(this)) {
                gvPatch.CollapseAllGroups();
            }
        }

        /// <summary>
        /// The Popup Menu Expanded All button click event
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        public void ExpandAll(object sender, ItemClickEventArgs e) {
            using(new WaitCursorChanger(this)) {
                gvPatch.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Function for user to press F5 to refresh the grid data
        /// </summary>
        /// <param name="sender">OBJECT</param>
        /// <param name="e">EventArgs</param>
        private void grdPatches_KeyUp(object sender, KeyEventArgs e) {
            if(e.KeyData == Keys.F5) {
                RefreshControlData();
            }
        }

        #endregion

        private void AgentMissingPatchesTab_Load(object sender, EventArgs e) {
            // This runs on Load rather than in the constructor, so the saved grid layout is
            // applied once the control is being shown.
            DevExpressHelper.InitializeGrid(gvPatch, "AgentMissingPatchesLayout.xml");
        }

        private void gvPatch_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                GridHitInfo hit = gvPatch.CalcHitInfo(new Point(e.X, e.Y));

                // Clicks on group rows and their expand buttons are ignored. This keeps grouping
                // working normally and avoids GetRow on a group handle.
                if(hit.InRowCell && hit.HitTest != GridHitTest.RowGroupButton && !gvPatch.IsGroupRow(hit.RowHandle) && hit.Column.ColumnEdit is RepositoryItemHyperLinkEdit) {

                    AgentPatchData patch = gvPatch.GetRow(hit.RowHandle) as AgentPatchData;

                    // A patch with no URL does nothing. Otherwise the URL is handed to the shell
                    // and opens in the default handler.
                    if(hit.Column == colPatchName && !String.IsNullOrEmpty(patch.Url)) {
                        System.Diagnostics.Process.Start(patch.Url);
                    }
                }
            }
        }

        private void btnInstallNow_Click(object sender, EventArgs e) {
            try {
                // The PatchDeploy command is queued for this one agent only; the install itself
                // happens later. On failure the error is logged and no confirmation message is
                // shown.
                SALC.QueueAgentCommand(ZENVIVIO.Business.CommonSDK.Enums.DeferredWorkItemTypeEnum.PatchInstallation, string.Empty, true, new List<string>() { AgentGuid });
                DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.PatchInstallButtonFeedback, StringResources.RES_PC_PatchManagement_PageTitle);
            }
            catch(Exception ex) {
                Logger.Instance.Error(ex, "Failed to queue command to install patches.");
            }
        }
    }
}
