using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentGrid
{
    /// <summary>
    /// This user control is used for displaying the Agent Ap History data in a table.
    /// </summary>
    public partial class AgentApHistoryTab : DevExpress.XtraEditors.XtraUserControl, IAgentTabPage
    {
        /// <summary>
        /// String of the selected Agent's GUID.
        /// </summary>
        public string AgentGuid { get; set; }

        /// <summary>
        /// Popup menu for when an item in the grid is right-clicked.
        /// </summary>
        public PopupMenu GridPopupMenu { get; set; }

        /// <summary>
        /// Site Access Layer client.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// AgentApHistory class contains the collection of the Agent's Ap History functions as a DataTables.
        /// </summary>
        private AgentApHistory agentApHistory;

        /// <summary>
        /// Gets the help topic ID.
        /// </summary>
        /// <value>
        /// The help topic ID.
        /// </value>
        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_AP_HISTORY; }
        }

        /// <summary>
        /// Constructor for Agent Ap History Tab.
        /// </summary>
        public AgentApHistoryTab()
        {
            InitializeComponent();

            // Set the Dock property.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Data refresh function for the Ap History data.
        /// </summary>
        public void RefreshControlData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // Save the current focused row handle.
                    int rowHandle = gvApEvents.FocusedRowHandle;

                    // Get the unfiltered agent details AP History.
                    SALC.FillAgentAPHistory(AgentGuid, ref agentApHistory);

                    // Set the data to bind to the DataTable.
                    apEventsBindingSource.DataSource = agentApHistory;

                    // Restore the focused row handle.
                    gvApEvents.FocusedRowHandle = rowHandle;
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the grid keeps showing the last data it loaded.
                    Logger.Instance.Error(ex, "Failed to update agent details AP histroy data.");
                }
            }
        }

        /// <summary>
        /// The Ap History Grid rows have a PopUpMenu with items corresponding to the selected row. These
        /// items give the option to Print the grid, Refresh the grid, Collapse or Expand grouped rows,
        /// or show the details of the selected AP event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdApHistory_MouseUp(object sender, MouseEventArgs e)
        {
            // Open the popup menu only if the right button was pressed and there is a popup menu on this page.
            if (e.Button == MouseButtons.Right && GridPopupMenu != null)
            {
                // Loop to see if we have grouped columns.
                bool groupExists = false;
                // Any column with a GroupIndex other than -1 is grouped. The result only decides
                // whether collapse and expand can be enabled.
                foreach (GridColumn col in gvApEvents.Columns)
                {
                    // See if column is grouped by.
                    if (col.GroupIndex != -1) groupExists = true;
                }

                // Set our handler for CloseUp event to clean up our event handlers
                GridPopupMenu.CloseUp += GridPopupMenu_CloseUp;

                // Loop thru items on our popup menu and enable only appropriate items.
                foreach (BarItemLink itemLink in GridPopupMenu.ItemLinks)
                {
                    // Filter items by category. First we need to hide all items which don't
                    // concern us. We don't want to show toolbar actions on grid context menu.
                    if (itemLink.Item.Category.Name == "Refresh" ||
                        itemLink.Item.Category.Name == "Print" ||
                        itemLink.Item.Category.Name == "ApHistory" ||
                        itemLink.Item.Category.Name == "GroupBy"
                        )
                    {
                        itemLink.Visible = true;

                        // Enable items only appropriate to current context.
                        switch (itemLink.Item.Name)
                        {
                            case "barPrint":
                                // Only if license allows it...
                                itemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                itemLink.Item.ItemClick += Print;
                                break;
                            case "barRefresh":
                                // Only if license allows it...
                                itemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                itemLink.Item.ItemClick += RefreshClick;
                                break;
                            case "barCollapseAll":
                                // Only if we have grouped items...
                                if (groupExists)
                                {
                                    // Only if license allows it...
                                    itemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    itemLink.Item.ItemClick += CollapseAll;
                                }
                                else
                                {
                                    itemLink.Item.Enabled = false;
                                }
                                // Collapse and expand are enabled or disabled above but always
                                // left hidden, so neither shows on this menu.
                                itemLink.Visible = false;
                                break;
                            case "barExpandAll":
                                // Only if we have grouped items...
                                if (groupExists)
                                {
                                    // Only if license allows it...
                                    itemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                    itemLink.Item.ItemClick += ExpandAll;
                                }
                                else
                                {
                                    itemLink.Item.Enabled = false;
                                }
                                // Left hidden for the same reason as collapse all, whatever its
                                // enabled state.
                                itemLink.Visible = false;
                                break;
                            case "barApEventDetails":
                                // A group row has no APEventID cell, so details are only offered
                                // for a data row, and only under a licence that allows it.
                                itemLink.Item.Enabled = (!gvApEvents.IsGroupRow(gvApEvents.FocusedRowHandle) &&
                                                              SALC.VssLicense.NotJunkLicense);
                                itemLink.Item.ItemClick += Details;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        itemLink.Visible = false;
                    }
                }

                // Now take all of this and fire it over to our grid popup menu show event...
                GridPopupMenu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Cleanup event if we have an event handled inside this class on popup menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridPopupMenu_CloseUp(object sender, EventArgs e)
        {
            // Unsubscribe from our CloseUp event...
            GridPopupMenu.CloseUp -= GridPopupMenu_CloseUp;

            // Loop thru items on our popup menu and remove our handlers.
            foreach (BarItemLink itemLink in GridPopupMenu.ItemLinks)
            {
                // Every case here must mirror a subscription in the MouseUp handler, or a handler
                // stays attached after the menu closes.
                switch (itemLink.Item.Name)
                {
                    case "barPrint":
                        itemLink.Item.ItemClick -= Print;
                        break;
                    case "barRefresh":
                        itemLink.Item.ItemClick -= RefreshClick;
                        break;
                    case "barCollapseAll":
                        itemLink.Item.ItemClick -= CollapseAll;
                        break;
                    case "barExpandAll":
                        itemLink.Item.ItemClick -= ExpandAll;
                        break;
                    case "barApEventDetails":
                        itemLink.Item.ItemClick -= Details;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Call data refresh function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            // Refresh Control Data.
            RefreshControlData();
        }

        /// <summary>
        /// Print preview of the AP History grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Print(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Above 1850 rows the user must confirm before the preview is built; answering No
                // shows nothing.
                if (grdApHistory.MainView.RowCount > 1850) // MS Print Control Limit
                {
                    if (XtraMessageBox.Show(this,
                            StringResources.RES_LotsaData,
                            StringResources.RES_Alert,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        grdApHistory.ShowPrintPreview();
                    }
                }
                else
                {
                    grdApHistory.ShowPrintPreview();
                }
            }
        }

        /// <summary>
        /// Collapse all grouped rows in the AP History grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CollapseAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                gvApEvents.CollapseAllGroups();
            }
        }

        /// <summary>
        /// Expand all grouped rows in the AP History grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExpandAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                gvApEvents.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Launch the AP event details.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Details(object sender, ItemClickEventArgs e)
        {
            ShowEventDetails();
        }

        /// <summary>
        /// Launch the AP event details.
        /// </summary>
        private void ShowEventDetails()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // Every detail view writes to this one file, so each call overwrites the
                    // previous event's XML.
                    string xmlPathAndName = Path.Combine(Utility.GetAppDataPath(), "APEventDetails.xml");

                    // Get the Ap Event ID from the selected row.
                    int apEventId = Convert.ToInt32(gvApEvents.GetFocusedRowCellValue("APEventID"));

                    // Get the AP Event XML.
                    string xmlData = SALC.GetApEventXml(apEventId);
                    // The two-letter culture prefix picks the stylesheet suffix, e.g. a culture
                    // code "de-DE" gives "_de.xslt". A code shorter than two characters throws
                    // here and the catch below only logs, so no dialog opens.
                    var xmlExt = "_" +
                                 Utility.GetCultureCodeFromVSSConfig(SALC.VssConfig.InstalledLanguage).Substring(0,
                                     2) + ".xslt";
                    // Payloads whose root is AgentEvent get the EnterpriseAPDetails stylesheet;
                    // every other payload gets APDetails. Both get an XML declaration and a
                    // stylesheet instruction prepended, with the install path used directly as the
                    // href prefix.
                    if (xmlData.StartsWith("<AgentEvent"))
                    {
                        xmlData =
                            string.Format(
                                "<?xml version=\"1.0\" encoding=\"UTF-16\" ?> <?xml-stylesheet type='text/xsl' href='{0}EnterpriseAPDetails{2}' version='1.0'?>{1}",
                                Utility.GetInstallPath(), xmlData, xmlExt);
                    }
                    else
                    {
                        xmlData =
                            string.Format(
                                "<?xml version=\"1.0\" encoding=\"UTF-16\" ?> <?xml-stylesheet type='text/xsl' href='{0}APDetails{2}' version='1.0'?>{1}",
                                Utility.GetInstallPath(), xmlData, xmlExt);
                    }

                    // Encoding.Unicode writes UTF-16, which must match the encoding named in the
                    // prepended declaration or the detail view cannot parse the file.
                    File.WriteAllText(xmlPathAndName, xmlData, Encoding.Unicode);

                    // Display the event details.
                    using (var dlg = new ApEventDetails())
                    {
                        // The dialog reads the file written above, so the write has to finish
                        // before the dialog is shown.
                        dlg.FileName = xmlPathAndName;
                        dlg.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to display AP Event details:");
                }
            }
        }

        /// <summary>
        /// Refreshes the event log when the F5 key is pressed within this form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void grdApHistory_KeyUp(object sender, KeyEventArgs e)
        {
            // Only a bare F5 refreshes; KeyData includes modifiers, so Ctrl+F5 or Shift+F5 does
            // nothing.
            if (e.KeyData == Keys.F5)
            {
                RefreshControlData();
            }
        }

        /// <summary>
        /// Performs actions after the control is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AgentApHistoryTab_Load(object sender, EventArgs e)
        {
            // Setup the AP History grid.
            DevExpressHelper.InitializeGrid(gvApEvents, "AgentAPHistoryLayout.xml");
        }

        /// <summary>
        /// DoubleClick event handler to show the event details when a row is double-clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void gvApEvents_DoubleClick(object sender, EventArgs e)
        {
            // Check if the mouse is over a row.
            GridHitInfo info = gvApEvents.CalcHitInfo(((MouseEventArgs)e).Location);
            if (info != null && info.InRow)
            {
                ShowEventDetails();
            }
        }
    }
}
