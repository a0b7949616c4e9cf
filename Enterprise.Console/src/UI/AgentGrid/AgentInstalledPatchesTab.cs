/*
 * Shows the patches installed on one agent in a read-only DevExpress grid bound through a
 * BindingSource of AgentPatchData. The host sets AgentGuid and SALC before calling
 * RefreshControlData, which fetches the agent's patches, rebinds them and restores the focused
 * row. A right click reuses the host's shared popup menu: only Refresh, Print and GroupBy items
 * are shown, and their click handlers are attached while the menu is open and detached when it
 * closes. F5 also refreshes, and a left click on a patch name cell opens that patch's Url.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentInstalledPatchesTab : DevExpress.XtraEditors.XtraUserControl, IAgentTabPage
    {
        /// <summary>
        /// Identifies the agent whose patches are fetched; set it before RefreshControlData runs.
        /// </summary>
        public string AgentGuid { get; set; }

        /// <summary>
        /// Popup menu shared with the host; when null, a right click shows no menu.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu GridPopupMenu { get; set; }

        /// <summary>
        /// Client used both for the patch query and for the license flag that enables menu items,
        /// so it must be set before a refresh or a right click.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        public HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_INSTALLED_PATCHES; } }

        public AgentInstalledPatchesTab()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        public void RefreshControlData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // The handle is saved before rebinding so the same position can be focused
                    // again afterwards; for example, handle 3 is refocused if the new list still
                    // has at least four rows.
                    int gridFocusedRowHandle = gvPatch.FocusedRowHandle;                   
                    // Only patches with status Installed are bound, and every other status is
                    // filtered out here.
                    patchDataBindingSource.DataSource = SALC.GetPatchesForAgent(this.AgentGuid).Where(a => a.PatchStatus == PatchStatusEnum.Installed);
                    gvPatch.FocusedRowHandle = gridFocusedRowHandle;
                }
                catch (Exception ex)
                {
                    // Failures are logged rather than rethrown, so a failed fetch leaves the tab
                    // open.
                    Logger.Instance.Error(ex, "Failed to update agent details installed patches data.");
                }
            }
        }

        private void grdPatches_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (GridPopupMenu != null)
                {
                    // Any column whose GroupIndex is not -1 takes part in grouping, and that is
                    // what enables expand and collapse.
                    bool isGrouped = false;
                    foreach (GridColumn column in gvPatch.Columns)
                    {
                        if (column.GroupIndex != -1)
                            isGrouped = true;
                    }
                    // This is subscribed on every opening. GridPopupMenu_CloseUp removes it again,
                    // along with the item handlers, so handlers do not pile up across openings.
                    GridPopupMenu.CloseUp += GridPopupMenu_CloseUp;

                    foreach (BarItemLink mnu in this.GridPopupMenu.ItemLinks)
                    {
                        // Because the menu is shared, items outside these categories are hidden
                        // for this tab rather than removed.
                        if (mnu.Item.Category.Name == "Refresh"
                            || mnu.Item.Category.Name == "Print"
                            || mnu.Item.Category.Name == "GroupBy"
                            )
                        {
                            mnu.Visible = true;
                            switch (mnu.Item.Name)
                            {
                                case "barPrint":
                                    // Print and Refresh are enabled only while the license flag is
                                    // true.
                                    mnu.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    mnu.Item.ItemClick += Print;
                                    break;
                                case "barRefresh":
                                    mnu.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    mnu.Item.ItemClick += RefreshClick;
                                    break;
                                case "barCollapseAll":
                                    // With no grouping there are no groups to collapse, so the
                                    // item is disabled and gets no handler.
                                    if (isGrouped)
                                    {
                                        mnu.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                        mnu.Item.ItemClick += CollapseAll;
                                    }
                                    else
                                        mnu.Item.Enabled = false;
                                    break;
                                case "barExpandAll":
                                    if (!isGrouped)
                                        mnu.Item.Enabled = false;
                                    else
                                    {
                                        mnu.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                        mnu.Item.ItemClick += ExpandAll;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            mnu.Visible = false;
                        }
                    }
                    GridPopupMenu.ShowPopup(Control.MousePosition);

                }
            }
        }

        private void GridPopupMenu_CloseUp(object sender, EventArgs e)
        {
            // This pairs with the attachments in grdPatches_MouseUp. Removing a handler that was
            // never attached, such as CollapseAll when the grid is ungrouped, has no effect on a
            // .NET event.
            GridPopupMenu.CloseUp -= GridPopupMenu_CloseUp;
            foreach (BarItemLink mnu in this.GridPopupMenu.ItemLinks)
            {
                switch (mnu.Item.Name)
                {
                    case "barPrint":
                        mnu.Item.ItemClick -= Print;
                        break;
                    case "barRefresh":
                        mnu.Item.ItemClick -= RefreshClick;
                        break;
                    case "barCollapseAll":
                        mnu.Item.ItemClick -= CollapseAll;
                        break;
                    case "barExpandAll":
                        mnu.Item.ItemClick -= ExpandAll;
                        break;
                }
            }

        }

        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            RefreshControlData();
        }
        public void Print(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {                
                // Above 1850 rows the user must confirm before the preview is built; answering No
                // cancels printing.
                if (grdPatches.MainView.RowCount > 1850)
                {
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        grdPatches.ShowPrintPreview();
                    }
                }
                else
                {
                    grdPatches.ShowPrintPreview();
                }
            }
        }

        public void CollapseAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                this.gvPatch.CollapseAllGroups();
            }
        }

        public void ExpandAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                this.gvPatch.ExpandAllGroups();
            }
        }

        private void grdPatches_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare F5 refreshes; Shift+F5 does not.
            if (e.KeyData == Keys.F5)
            {
                RefreshControlData();
            }
        }

        private void AgentMissingPatchesTab_Load(object sender, EventArgs e)
        {
            // Applies the layout stored under this file name to the view when the control loads.
            DevExpressHelper.InitializeGrid(gvPatch, "AgentInstalledPatchesLayout.xml");
        }

        private void gvPatch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Hit-testing at the click point shows whether a data cell was clicked rather than
                // a header, a group row or an expand button.
                GridHitInfo hit = gvPatch.CalcHitInfo(new Point(e.X, e.Y));

                // hit.Column is read only after InRowCell is true, so it belongs to the cell that
                // was clicked.
                if (hit.InRowCell && hit.HitTest != GridHitTest.RowGroupButton && !gvPatch.IsGroupRow(hit.RowHandle)
                    && hit.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
                {
                    AgentPatchData row = gvPatch.GetRow(hit.RowHandle) as AgentPatchData;
                    // Only the patch name column opens a link; Process.Start with a URL string
                    // hands it to the shell.
                    if (hit.Column == colPatchName)
                    {
                        // A null or empty Url makes the click do nothing.
                        if (!String.IsNullOrEmpty(row.Url))
                            Process.Start(row.Url);

                    }
                }
            }
        }
    }
}
