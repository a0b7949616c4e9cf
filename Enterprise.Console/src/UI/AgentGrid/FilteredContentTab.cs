/*
 * Shows one agent's URL content-filtering history in a read-only grid, with a right-click menu
 * limited to printing. The host sets AgentGuid, SALC and GridPopupMenu before RefreshControlData
 * loads the rows. A right-click shows only the shared menu's Print-category items and attaches
 * Print to barPrint, and PopupGrid_CloseUp detaches it when the menu closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.AgentGrid;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class FilteredContentTab : XtraUserControl, IAgentTabPage
    {
        public string AgentGuid { get; set; }
        public SiteAccessLayerClient SALC { get; set; }
        public PopupMenu GridPopupMenu { get; set; }

        public FilteredContentTab()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Refreshes the control's data from the services
        /// </summary>
        public void RefreshControlData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    DevExpressHelper.InitializeGrid(gvFilteredContent, "FilteredContentGridLayout.xml");
                    // Rows go through the designer's binding source, so the grid keeps its
                    // designer binding and column set.
                    filteredContentBindingSource.DataSource = SALC.GetURLContentFilteringAgentHistory(AgentGuid);
                }
                catch (Exception exception)
                {
                    // Failures are only logged. If the history call fails, the grid keeps whatever
                    // it showed before.
                    Logger.Instance.Error(exception, "Failed to refresh agent details device control tab data.");
                }
            }
        }

        private void gvFilteredContent_MouseUp(object sender, MouseEventArgs e)
        {
            // While disconnected no menu opens, not even for printing.
            if (!SALC.IsConnected)
            {
                return;
            }

            if (e.Button == MouseButtons.Right && GridPopupMenu != null)
            {
                // The Print handler attached below is removed again in PopupGrid_CloseUp.
                GridPopupMenu.CloseUp += new EventHandler(this.PopupGrid_CloseUp);

                foreach (BarItemLink link in GridPopupMenu.ItemLinks)
                {
                    // barPrint is enabled only when the license reports NotJunkLicense.
                    if (link.Item.Category.Name == "Print")
                    {
                        link.Visible = true;

                        switch (link.Item.Name)
                        {
                            case "barPrint":
                                link.Item.ItemClick += new ItemClickEventHandler(Print);
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Every item outside the Print category is hidden, whatever its category.
                        link.Visible = false;
                    }
                }

                GridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Only barPrint has a handler from this tab, so only that one is detached.
        /// </summary>
        private void PopupGrid_CloseUp(object sender, EventArgs e)
        {
            foreach (BarItemLink link in GridPopupMenu.ItemLinks)
            {
                switch (link.Item.Name)
                {
                    case "barPrint":
                        link.Item.ItemClick -= this.Print;
                        break;

                    default:
                        break;
                }
            }
        }

        public void Print(object sender, ItemClickEventArgs e)
        {
            // Above 1850 rows the user is asked Yes/No first, and No cancels the preview. With
            // 1850 rows or fewer the preview opens directly.
            if (grdFilteredContent.MainView.RowCount > 1850)
            {
                DialogResult result = XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    grdFilteredContent.ShowPrintPreview();
                }
            }
            else
            {
                grdFilteredContent.ShowPrintPreview();
            }
        }

        private void gvFilteredContent_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // DateTime cells show Utility.GetDateOrNever text, for example in the Blocked At
            // column. Null cells keep their default text.
            if (e.CellValue != null && e.CellValue.GetType() == typeof(DateTime))
            {
                e.DisplayText = Utility.GetDateOrNever((DateTime)e.CellValue);
            }
        }

        #region IAgentTabPage Members

        public HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_FILTERED_CONTENT_HISTORY; } }

        #endregion
    }
}
