/*
 * Shows one agent's device-control audit history in a read-only grid, with a right-click menu for
 * printing it or for turning a single audit row into a device-control policy exclusion. The host
 * sets AgentGuid, SALC and GridPopupMenu and then calls RefreshControlData, which loads the rows
 * and caches whether the site is on a domain. Each right-click sets up the shared popup menu for
 * the current selection and attaches Print or CreateExclusion to its items. PopupGrid_CloseUp
 * detaches those handlers again when the menu closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.AgentGrid;
using Enterprise.Console.UI.PolicyConfiguration.DeviceControl;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentDeviceControlTab : XtraUserControl, IAgentTabPage
    {
        /// <summary>
        /// Caches SALC.IsVSSOnDomain from the last refresh that reached that call. Until then it
        /// stays false, which keeps the exclude-user item disabled.
        /// </summary>
        private bool isVssOnDomain = false;

        public string AgentGuid { get; set; }
        public SiteAccessLayerClient SALC { get; set; }
        public PopupMenu GridPopupMenu { get; set; }
        #region IAgentTabPage Members

        public HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_DEVICE_CONTROL_AUDIT; } }

        #endregion

        public AgentDeviceControlTab()
        {
            InitializeComponent();
            // Makes the tab fill its host instead of keeping the designer size of 861 by 477.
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
                    DevExpressHelper.InitializeGrid(gvDeviceControl, "DeviceControlAuditAgentLayout.xml");
                    // The grid is bound directly to the returned history, replacing the designer's
                    // binding source. It is cleared first so the old list is detached before the
                    // new one is attached.
                    grdDeviceControl.DataSource = null;
                    grdDeviceControl.DataSource = SALC.GetDeviceControlAgentHistory(AgentGuid);

                    // Hidden after the layout call, so the column stays out of view whatever
                    // layout that call applies.
                    colAgentName.Visible = false;
                    isVssOnDomain = SALC.IsVSSOnDomain();
                }
                catch (Exception exception)
                {
                    // Failures are only logged and no message is shown. isVssOnDomain keeps its
                    // previous value, and a failure in the history call leaves the grid unbound
                    // because its source was already cleared.
                    Logger.Instance.Error(exception, "Failed to refresh agent details device control tab data.");
                }
            }
        }

        private void gvDeviceControl_MouseUp(object sender, MouseEventArgs e)
        {
            // While disconnected no menu opens at all, not even for printing.
            if (!SALC.IsConnected)
            {
                return;
            }

            if (e.Button == MouseButtons.Right && GridPopupMenu != null)
            {                
                // The item handlers attached below are removed again in PopupGrid_CloseUp.
                GridPopupMenu.CloseUp += new EventHandler(this.PopupGrid_CloseUp);

                // Exclusion items apply only when exactly one row is selected and the focused row
                // is a data row rather than a group header. With two rows selected or a group row
                // focused, every DeviceControl item gets Never visibility.
                bool singleOnItem = gvDeviceControl.SelectedRowsCount == 1;
                bool isDataRow = !gvDeviceControl.IsGroupRow(gvDeviceControl.FocusedRowHandle);

                bool enableExclusion = singleOnItem && isDataRow;  

                foreach (BarItemLink link in GridPopupMenu.ItemLinks)
                {
                    // Print-category items are always shown. Only barPrint gets a handler, and it
                    // is enabled only when the license reports NotJunkLicense.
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
                    else if (link.Item.Category.Name == "DeviceControl")
                    {
                        link.Item.Visibility = enableExclusion ?
                            BarItemVisibility.Always : BarItemVisibility.Never;

                        if (enableExclusion)
                        {
                            link.Visible = true;
                            // The focused row's audit record decides which of the two exclusion
                            // items appears.
                            DeviceControlAuditData audit = (DeviceControlAuditData)gvDeviceControl.GetRow(gvDeviceControl.FocusedRowHandle);

                            switch (link.Item.Name)
                            {
                                case "barExcludeUser":

                                    // Exclude-user is offered for every device type except WPD. To
                                    // be enabled it also needs the domain flag cached by
                                    // RefreshControlData.
                                    link.Item.Visibility = (audit.DeviceType != (int)DeviceType.WPD) ?
                                        BarItemVisibility.Always : BarItemVisibility.Never;

                                    link.Item.ItemClick += new ItemClickEventHandler(CreateExclusion);
                                    link.Item.Enabled = SALC.VssLicense.NotJunkLicense && isVssOnDomain && gvDeviceControl.RowCount > 0;
                                    break;

                                case "barExcludeDevice":

                                    // Exclude-device is offered only for WPDDevice events and does
                                    // not depend on the domain flag.
                                    link.Item.Visibility = (audit.EventType == (int)DeviceControlAuditType.WPDDevice) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    link.Item.ItemClick += new ItemClickEventHandler(CreateExclusion);
                                    link.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeviceControl.RowCount > 0;
                                    break;

                                default:
                                    break;
                            }                          
                        }
                    }
                    else
                    {
                        // Items of any other category are hidden while this tab's menu is open.
                        link.Visible = false;
                    }
                }
                               
                GridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Detaches handlers by item name, matching the ones attached in gvDeviceControl_MouseUp,
        /// so that a later click on the shared items no longer calls into this tab.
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

                    case "barExcludeUser":
                    case "barExcludeDevice":
                        link.Item.ItemClick -= this.CreateExclusion;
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
            if (grdDeviceControl.MainView.RowCount > 1850)
            {
                DialogResult result = XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    grdDeviceControl.ShowPrintPreview();
                }
            }
            else
            {
                grdDeviceControl.ShowPrintPreview();
            }
        } 

        public void CreateExclusion(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Works from the selected row, not the focused one. It checks again for exactly
                // one selection, a live connection and a non-group row, and otherwise returns
                // without doing anything.
                int[] selectedRows = gvDeviceControl.GetSelectedRows();
                if (selectedRows.Length == 1 && SALC.IsConnected)
                {
                    int selectedRow = selectedRows[0];
                    if (!gvDeviceControl.IsGroupRow(selectedRow))
                    {
                        DeviceControlAuditData audit = (DeviceControlAuditData)gvDeviceControl.GetRow(selectedRow);

                        // Loads the policy assigned to the agent through the agent record's
                        // POLICYGUID. It then takes the first device-control category whose Type
                        // equals the audit's DeviceType.
                        PolicyXmlData policy = SALC.GetPolicyByGuid(SALC.GetAgentByGuid(AgentGuid).POLICYGUID);
                        CategoryXmlData category = policy.DeviceControl.Categories.Where(c => c.Type == audit.DeviceType).FirstOrDefault();

                        ExclusionXmlData exclusion = new ExclusionXmlData();

                        // Prefills the exclusion with either the user's SID and name, or the
                        // device's ModelID as HardwareID and UniqueID as HardwareSerialID. Any
                        // other item name leaves it empty.
                        switch (e.Item.Name)
                        {
                            case "barExcludeUser":
                                  exclusion.Entities.Add(new ExclusionEntity
                                    {
                                        SID = audit.UserSid,
                                        Name = audit.UserName
                                    });
                                break;

                            case "barExcludeDevice":
                                    exclusion.HardwareID = audit.ModelID;
                                    exclusion.HardwareSerialID = audit.UniqueID;
                                break;
                        }                        

                        // When no category matches, no dialog opens, nothing is saved and no
                        // message is shown.
                        if (category != null)
                        {
                            // The dialog edits a clone, so Cancel leaves the loaded policy
                            // untouched.
                            CategoryXmlData categoryData = category.Clone();
                            using (DeviceControlExclusionDialog dialog = new DeviceControlExclusionDialog(SALC, categoryData, exclusion))
                            {
                                // Example: the live category has 3 exclusions and the clone ends
                                // with 5. Skip(3) then appends the last 2. Changes the dialog made
                                // to the first 3 entries are not copied back.
                                if (dialog.ShowDialog(this) == DialogResult.OK)
                                {
                                    // New exclusions from the clone are appended to the live category,
                                    // then the whole policy is saved.
                                    category.Exclusions.AddRange(categoryData.Exclusions.Skip(category.Exclusions.Count).ToList());
                                    // Saves the whole policy object as loaded, including every
                                    // other category.
                                    SALC.SavePolicy(policy);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and shown, so a failed lookup or save tells the user the
                // exclusion was not saved.
                Logger.Instance.Error(exception, "Unable to create exclusion.");
                XtraMessageBox.Show(this, StringResources.RES_PC_PropertyPage_SaveFailedPrompt, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the display text of DateTime cells with Utility.GetDateOrNever. Null cells and
        /// other value types keep their default text.
        /// </summary>
        private void gvDeviceControl_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && e.CellValue.GetType() == typeof(DateTime))
            {
                e.DisplayText = Utility.GetDateOrNever((DateTime)e.CellValue);
            }
        }
    }
}
