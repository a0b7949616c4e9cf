/*
 * Lists the pending agent deployments for a set of policies and offers print, refresh, reschedule
 * and cancel from a right-click menu. LoadControl stores the policy guids and calls
 * RefreshGridData, which fetches pending statuses per policy through SALC, fills in policy names,
 * converts timestamps to local time and binds the result to the grid. The mouse-up handler wires
 * this control's handlers onto the externally supplied popup menu and shows it, and the close-up
 * handler unwires them again. The cell-draw handler swaps raw status ids, SKU codes and NEVER
 * timestamps for readable text. SALC and the policy list must be assigned before a refresh or a
 * right click.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;
using Logger = Enterprise.Logging.Logger;

#endregion

namespace Enterprise.Console.ConsoleTab.PendingDeployments
{
    public partial class PendingDeploymentsTab : XtraUserControl, IConsoleTabPage
    {
        #region Fields

        /// <summary>
        /// Menu supplied through PopupGrid. Its item click handlers are attached each time it is
        /// shown and detached when it closes.
        /// </summary>
        private PopupMenu _menu;
        /// <summary>
        /// Policies whose pending deployments are listed. LoadControl keeps the caller's list
        /// itself, not a copy, so later changes to that list affect the next refresh.
        /// </summary>
        private List<string> _policyGuids;
        /// <summary>
        /// The list last bound to the grid, kept so it can be emptied once a newer list replaces
        /// it.
        /// </summary>
        private List<AgentDeployStatusDAO> agentDeployStatusDataSource;
        #endregion

        #region Properties

        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_CONSOLE_PENDING_DEPLOYMENTS; }
        }

        #endregion

        #region Constructors

        public PendingDeploymentsTab()
        {
            InitializeComponent();
            // Makes the tab fill whatever container hosts it.
            Dock = DockStyle.Fill;
        }

        #endregion

        /// <summary>
        /// Client behind every data fetch, agent lookup, permission check and license check in this
        /// tab. The mouse-up handler uses it without a null check.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// The popup menu property allows assigning a menu to the grid control.
        /// </summary>
        public PopupMenu PopupGrid
        {
            get { return _menu; }
            set { _menu = value; }
        }

        private void DeploymentHistory_Load(object sender, EventArgs e)
        {
            // Passes the main view and the layout file name to the shared grid helper when the tab
            // loads.
            DevExpressHelper.InitializeGrid(gvDeploymentHistory, "PendingDeploymentsLayout.xml");
        }

        private void _menu_CloseUp(object sender, EventArgs e)
        {
            // Items are matched by the same names the mouse-up handler uses when attaching
            // handlers. A new menu item wired there needs a matching removal here.
            foreach (BarItemLink link in _menu.ItemLinks)
            {
                //This is done to ensure that eventhandlers are unregistered after the popup is closed, otherwise
                //click events will be called multiple times for each time the popup is shown.
                if (link.Item.Name == "barPrint")
                {
                    link.Item.ItemClick -= Print;
                }
                if (link.Item.Name == "barRefresh")
                {
                    link.Item.ItemClick -= RefreshClick;
                }
                if (link.Item.Name == "barReschedule")
                {
                    link.Item.ItemClick -= RescheduleDeploy;
                }
                if (link.Item.Name == "barCancelDeploy")
                {
                    link.Item.ItemClick -= CancelDeploy;
                }
            }
        }

        public void Print(object sender, ItemClickEventArgs e)
        {
            //
            // Do a quick check to see if the # of rows is is a rather large number.
            // A* can handle around 1800 rows. After this, page breaks become awry. 
            // Warn the user if he/she really wants to do this.
            //
            if (grdDeploymentHistory.MainView.RowCount > 1850)
            {
                // Only Yes opens the preview. For example, 1850 rows preview at once, while 1851
                // rows ask first and No does nothing.
                if (XtraMessageBox.Show(this, //Skin: caption
                                        StringResources.PrintAlert,
                                        StringResources.AlertTitle,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning) ==
                    DialogResult.Yes)
                {
                    grdDeploymentHistory.ShowPrintPreview();
                }
            }
            else
            {
                grdDeploymentHistory.ShowPrintPreview();
            }
        }

        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            RefreshGridData();
        }

        /// <summary>
        /// Takes the AGENTGUID of each selected non-group row and looks each one up in SALC.Agents.
        /// Guids not found there are skipped. If none resolve, no dialog appears, but the grid is
        /// still refreshed.
        /// </summary>
        public void RescheduleDeploy(object sender, ItemClickEventArgs e)
        {

            var selectedAgentGuids = new List<string>();
            foreach (int selRow in gvDeploymentHistory.GetSelectedRows())
            {
                if (
                    !gvDeploymentHistory.IsGroupRow(selRow))
                {
                    selectedAgentGuids.Add(
                        (string)gvDeploymentHistory.GetRowCellValue(selRow, "AGENTGUID"));
                }
            }
            AgentData tempAgentData;

            var productCodes = new List<AgentProductCodeEnum>();

            foreach (var agentGuid in selectedAgentGuids)
            {
                if (this.SALC.Agents.TryGetValue(agentGuid, out tempAgentData))
                    productCodes.Add((AgentProductCodeEnum)tempAgentData.AGENTSKU);
            }

            if (productCodes.Count > 0)
            {
                // Duplicate SKUs collapse and the rest are sorted, so selected agents with SKUs 3,
                // 1, 3 give the list 1, 3.
                List<AgentProductCodeEnum> filteredProductSKU = productCodes.Distinct().OrderBy(pc => pc).ToList();
                List<AgentProductCodeEnum> productsSKUToUpgrade = this.SALC.GetAgentTypesToUpgrade(filteredProductSKU);

                using (var selectProductSKU = new ScheduleAgentUpgradeDialog(productsSKUToUpgrade))
                {
                    //Give a valid DateTime value.
                    selectProductSKU.DeployAt = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
                    //When OK is pressed the program will reschedule the deployment
                    if (DialogResult.OK == selectProductSKU.ShowDialog())
                    {
                        using (new WaitCursorChanger(this))
                        {
                            // This dialog receives the grid view itself, not the guid list built
                            // above. The refresh after this block runs whether the user confirmed
                            // or cancelled.
                            using (
                                var rescheduleDeploy = new RescheduleDeploy(gvDeploymentHistory,
                                                                            selectProductSKU.AgentProductSKU,
                                                                            selectProductSKU.DeployAt))
                            {
                                rescheduleDeploy.SALC = this.SALC;
                                rescheduleDeploy.ShowDialog();
                            }
                        }
                    }
                }
            }
            RefreshGridData();
        }

        public void CancelDeploy(object sender, ItemClickEventArgs e)
        {
            // The dialog is handed the view and works from it directly. The grid is refreshed
            // afterwards regardless of the dialog result.
            using (var cancelDeploy = new DeleteDeployHistory(gvDeploymentHistory))
            {
                cancelDeploy.SALC = this.SALC;
                cancelDeploy.ShowDialog();
            }
            RefreshGridData();
        }

        private void gridView1_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu != null)
            {
                // Hides the built-in items at positions 3 and 4 and starts a new group at position
                // 5, but only when the menu has at least nine items. Shorter menus are left
                // unchanged.
                if (e.Menu.Items.Count >= 9)
                {
                    e.Menu.Items[3].Visible = false;
                    e.Menu.Items[4].Visible = false;
                    e.Menu.Items[5].BeginGroup = true;
                }
            }
        }

        public void LoadControl(List<string> PolicyGuids)
        {
            _policyGuids = PolicyGuids;
            RefreshGridData();
        }

        private void RefreshGridData()
        {
            // Any exception, including a null policy list or SALC, lands in the catch below and is
            // only logged. The grid then keeps whatever was bound before.
            try
            {
                // The new rows are gathered in a separate list. The previous list is emptied only
                // after the new one is bound, so anything still holding the old reference sees no rows.
                var newDataSource = new List<AgentDeployStatusDAO>();
                
                // One service call per guid, so a guid listed twice is fetched twice.
                foreach (var guid in _policyGuids)
                {
                    newDataSource.AddRange(this.SALC.GetAgentDeployStatusPending(guid));
                }

                Arsenal.PolicyXmlData policyInformation;
                foreach (var agentDeployStatusDAO in newDataSource)
                {
                    policyInformation = this.SALC.GetPolicyByGuid(agentDeployStatusDAO.POLICYGUID);
                    // When the policy lookup returns null, POLICYNAME keeps the value it came
                    // with.
                    if (policyInformation != null)
                    {
                        agentDeployStatusDAO.POLICYNAME = policyInformation.DisplayName;
                    }

                    // Converts each timestamp for display with DateTime.ToLocalTime, which treats
                    // values of unspecified kind as UTC and leaves local ones untouched.
                    agentDeployStatusDAO.DEPLOYAT = agentDeployStatusDAO.DEPLOYAT.ToLocalTime();
                    agentDeployStatusDAO.CREATEDAT = agentDeployStatusDAO.CREATEDAT.ToLocalTime();
                    agentDeployStatusDAO.UPDATEDAT = agentDeployStatusDAO.UPDATEDAT.ToLocalTime();
                    agentDeployStatusDAO.LASTSTATUSCHECKAT = agentDeployStatusDAO.LASTSTATUSCHECKAT.ToLocalTime();
                    agentDeployStatusDAO.LASTDEPLOYATTEMPTEDAT = agentDeployStatusDAO.LASTDEPLOYATTEMPTEDAT.ToLocalTime();
                }
                grdDeploymentHistory.DataSource = newDataSource;
                // Null only before the first successful refresh.
                if (this.agentDeployStatusDataSource != null)
                {
                    this.agentDeployStatusDataSource.Clear();
                }
                this.agentDeployStatusDataSource = newDataSource;
            }
            catch
            {
                Logger.Instance.Verbose("Quarantine tab could not connect to database.");
            }
        }

        /// <summary>
        /// Handles right clicking in the grids to create the context menu.
        /// </summary>
        private void grdDeploymentHistory_MouseUp(object sender, MouseEventArgs e)
        {
            // With no connection, right clicks show nothing and no handlers are attached.
            if (!SALC.IsConnected)
            {
                return;
            }

            // Only read-write site access counts as admin. Non-admins never see the reschedule and
            // cancel items.
            bool isSiteAdmin = SALC.AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite;

            if (e.Button == MouseButtons.Right && _menu != null)
            {
                // This subscription is made on every right click. The close-up handler removes the
                // item handlers added below, so each item fires once per showing.
                _menu.CloseUp += _menu_CloseUp;
                foreach (BarItemLink link in _menu.ItemLinks)
                {
                    // Items outside the Refresh, Print and PendingDeploy categories are hidden,
                    // because the menu may carry items meant for other tabs.
                    if (link.Item.Category.Name == "Refresh" || link.Item.Category.Name == "Print" ||
                        link.Item.Category.Name == "PendingDeploy")
                    {
                        link.Visible = true;

                        if (link.Item.Name == "barPrint")
                        {
                            link.Item.ItemClick += Print;
                            link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                        }
                        if (link.Item.Name == "barRefresh")
                        {
                            link.Item.ItemClick += RefreshClick;
                            link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                        }
                        if (link.Item.Name == "barReschedule")
                        {
                            link.Item.ItemClick += RescheduleDeploy;
                            // Reschedule and cancel need both the license check and at least one
                            // row in the view.
                            link.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeploymentHistory.RowCount > 0;
                            link.Visible = isSiteAdmin;
                        }
                        if (link.Item.Name == "barCancelDeploy")
                        {
                            link.Item.ItemClick += CancelDeploy;
                            link.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeploymentHistory.RowCount > 0;
                            link.Visible = isSiteAdmin;
                        }
                    }
                    else
                    {
                        link.Visible = false;
                    }
                }

                // Control.MousePosition is in screen coordinates, which is what ShowPopup takes
                // here.
                _menu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Changes only the displayed text. Sorting, including the default descending sort on the
        /// last attempt time, still uses the raw values.
        /// </summary>
        private void gvDeploymentHistory_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var view = (GridView)sender;
            var status = view.GetRow(e.RowHandle) as AgentDeployStatusDAO;

            if (status != null)
            {
                if (e.Column.FieldName == "LASTDEPLOYSTATUSID")
                {
                    e.DisplayText = Arsenal.Utility.GetEnumDescription((LastAgentDeployStatusEnum)status.LASTDEPLOYSTATUSID);
                }

                // A NEVER deploy time is shown as the ASAP text, while NEVER attempt and check
                // times are shown as the N/A text.
                if (e.Column.FieldName == "DEPLOYAT" && status.DEPLOYAT == Arsenal.Utility.NEVER)
                {
                    e.DisplayText = StringResources.ASAP;
                }

                if (e.Column.FieldName == "LASTDEPLOYATTEMPTEDAT" && status.LASTDEPLOYATTEMPTEDAT == Arsenal.Utility.NEVER)
                {
                    e.DisplayText = StringResources.NA;
                }

                if (e.Column.FieldName == "LASTSTATUSCHECKAT" && status.LASTSTATUSCHECKAT == Arsenal.Utility.NEVER)
                {
                    e.DisplayText = StringResources.NA;
                }

                if (e.Column.FieldName == "AGENTSKU")
                {
                    // The stored SKU number is cast to the product code enum and its description
                    // is shown instead.
                    e.DisplayText = ((AgentProductCodeEnum)status.AGENTSKU.Value).Description();
                }
            }
        }

        private void grdDeploymentHistory_Load(object sender, EventArgs e)
        {
            ((GridView)((GridControl)sender).DefaultView).MakeColumnVisible(clmPolicy);
        }
    }
}
