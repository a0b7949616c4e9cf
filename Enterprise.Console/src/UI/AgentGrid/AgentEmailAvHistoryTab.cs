/*
 * Shows one agent's email antivirus scan history in a read-only grid. RefreshControlData asks SALC
 * to fill the designer-created dataset for AgentGuid, then rebinds it to the grid, so both
 * properties must be set before any refresh. The F5 key and the popup menu's Refresh item both
 * call it. A right-click shows the shared GridPopupMenu with only its refresh, print and grouping
 * items and attaches this tab's click handlers. When the menu closes, GridPopupMenu_CloseUp
 * detaches them again, so they don't pile up across openings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;
using DevExpress.XtraBars;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentEmailAvHistoryTab : XtraUserControl, IAgentTabPage
    {
        /// <summary>
        /// Passed to FillEmailAVHistory to choose whose history is loaded.
        /// </summary>
        public string AgentGuid { get; set; }

        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_EMAIL_AV_HISTORY; }
        }

        /// <summary>
        /// May be shared with other tabs, which is why items are re-filtered on every right-click.
        /// While null, right-clicks do nothing.
        /// </summary>
        public PopupMenu GridPopupMenu { get; set; }

        /// <summary>
        /// Supplies both the history data and the license flag that enables the menu items.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        public AgentEmailAvHistoryTab()
        {
            this.InitializeComponent();
            Dock = DockStyle.Fill;
        }

        public void RefreshControlData()
        {
            int focusedRowHandle;

            using (new WaitCursorChanger(this))
            {
                try
                {
                    // Saves the focused row handle so it can be put back after the refill. A
                    // handle is positional, so the same position is restored, not necessarily the
                    // same record.
                    focusedRowHandle = gvEmailAVEvents.FocusedRowHandle;
                    // Passed by ref, so the fill may hand back a different dataset instance. The
                    // next line rebinds to whichever instance results, while DataMember
                    // "EmailAvEvents" stays as set in the designer.
                    SALC.FillEmailAVHistory(AgentGuid, ref agentEmailAvHistory);
                    emailAvEventsBindingSource.DataSource = agentEmailAvHistory;
                    gvEmailAVEvents.FocusedRowHandle = focusedRowHandle;
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the grid keeps whatever it showed before.
                    Logger.Instance.Error(ex, "Failed to refresh agent details email AV history data.");
                }
            }
        }

        private void grdEmailAVEvents_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (GridPopupMenu != null))
            {
                // A column with a GroupIndex other than -1 is grouped, so one such column is
                // enough to offer Collapse All and Expand All.
                var isGrouped = false;
                foreach (GridColumn column in gvEmailAVEvents.Columns)
                {
                    if (column.GroupIndex != -1)
                    {
                        isGrouped = true;
                    }
                }

                // Subscribed on every opening. GridPopupMenu_CloseUp unsubscribes itself and the
                // item handlers, so each item has one handler per opening.
                GridPopupMenu.CloseUp += new EventHandler(GridPopupMenu_CloseUp);
                foreach (BarItemLink link in GridPopupMenu.ItemLinks)
                {
                    // Only items in the Refresh, Print and GroupBy categories are shown; every
                    // other item of the shared menu is hidden below.
                    if ((link.Item.Category.Name == "Refresh") || (link.Item.Category.Name == "Print") ||
                        (link.Item.Category.Name == "GroupBy"))
                    {
                        link.Visible = true;
                        switch (link.Item.Name)
                        {
                            case "barPrint":
                                // Items stay visible but are disabled when NotJunkLicense is
                                // false.
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += new ItemClickEventHandler(Print);
                                break;
                            case "barRefresh":
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += new ItemClickEventHandler(RefreshClick);
                                break;
                            case "barCollapseAll":
                                if (isGrouped)
                                {
                                    link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    link.Item.ItemClick += new ItemClickEventHandler(CollapseAll);
                                }
                                else
                                {
                                    link.Visible = false;
                                    link.Item.Enabled = false;
                                }
                                break;
                            case "barExpandAll":
                                if (isGrouped)
                                {
                                    link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    link.Item.ItemClick += new ItemClickEventHandler(ExpandAll);
                                }
                                else
                                {
                                    link.Visible = false;
                                    link.Item.Enabled = false;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        link.Visible = false;
                    }
                }
                // Control.MousePosition is in screen coordinates, which ShowPopup uses.
                GridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        void GridPopupMenu_CloseUp(object sender, EventArgs e)
        {
            // Delegates compare equal by target and method, so these new instances remove the ones
            // added in grdEmailAVEvents_MouseUp.
            GridPopupMenu.CloseUp -= new EventHandler(GridPopupMenu_CloseUp);
            foreach (BarItemLink link in GridPopupMenu.ItemLinks)
            {
                switch (link.Item.Name)
                {
                    case "barPrint":
                        link.Item.ItemClick -= new ItemClickEventHandler(Print);
                        break;
                    case "barRefresh":
                        link.Item.ItemClick -= new ItemClickEventHandler(RefreshClick);
                        break;
                    case "barCollapseAll":
                        link.Item.ItemClick -= new ItemClickEventHandler(CollapseAll);
                        break;
                    case "barExpandAll":
                        link.Item.ItemClick -= new ItemClickEventHandler(ExpandAll);
                        break;
                    default:
                        break;
                }
            }
        }

        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            this.RefreshControlData();
        }

        public void Print(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Large grids need confirmation before preview. For example, 2000 rows prompts and
                // previews only on Yes, while 1850 rows goes straight to preview.
                if (grdEmailAVEvents.MainView.RowCount > 1850)
                {
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Exclamation) ==
                        DialogResult.Yes)
                    {
                        grdEmailAVEvents.ShowPrintPreview();
                    }
                }
                else
                {
                    grdEmailAVEvents.ShowPrintPreview();
                }
            }
        }

        public void CollapseAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                gvEmailAVEvents.CollapseAllGroups();
            }
        }

        public void ExpandAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                gvEmailAVEvents.ExpandAllGroups();
            }
        }

        private void grdEmailAVEvents_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+F5 or Ctrl+F5 does not refresh.
            if (e.KeyData == Keys.F5)
            {
                RefreshControlData();
            }
        }

        private void AgentEmailAvHistoryTab_Load(object sender, EventArgs e)
        {
            // Hands the view and a layout file name to the shared helper when the control first
            // loads.
            DevExpressHelper.InitializeGrid(gvEmailAVEvents, "EmailAvHistoryLayout.xml");
        }
    }
}
