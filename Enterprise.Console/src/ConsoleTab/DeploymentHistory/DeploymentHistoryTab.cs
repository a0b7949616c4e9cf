using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;


namespace Enterprise.Console.ConsoleTab.DeploymentHistory
{
    /// <summary>
    /// Agent installation History console tab page.
    /// Displays the deployment history of agents
    /// </summary>
    public partial class DeploymentHistoryTab : DevExpress.XtraEditors.XtraUserControl,IConsoleTabPage
    {
        #region fields

        /// <summary>
        /// Right-click menu
        /// </summary>
        PopupMenu _menu;

        /// <summary>
        /// Policy guids
        /// </summary>
        List<string> _policyGuids;

        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_CONSOLE_DEPLOYMENT_HISTORY; }
        }

        #endregion


        #region constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public DeploymentHistoryTab()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Right-Click Menu
        /// </summary>
        public PopupMenu PopupGrid
        {
            get { return _menu; }
            set { _menu = value; }
        }

        /// <summary>
        /// Gets or sets SiteAccessLayer client service
        /// </summary>
        public Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }
        #endregion

        #region events
        /// <summary>
        /// This event initializes the grid layout
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        private void DeploymentHistory_Load(object sender, EventArgs e)
        {
            // Restores the saved column layout from the named layout file.
            DevExpressHelper.InitializeGrid(gvDeploymentHistory, "DeploymentHistoryLayout.xml");
        }

        /// <summary>
        /// Remove event handlers
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        private void _menu_CloseUp(object sender, EventArgs e)
        {
            // The popup menu is shared and handed in through PopupGrid. Click handlers are
            // attached on every right click, so they must be detached here. Otherwise one click
            // would run a handler once for each earlier popup.
            foreach (BarItemLink item in _menu.ItemLinks)
            {
                if (item.Item.Name == "barPrint")
                {
                    //Unsubscribe to prevent mem leaks.
                    item.Item.ItemClick -= Print;
                }
                else if (item.Item.Name == "barRefresh")
                {
                    //Unsubscribe to prevent mem leaks.
                    item.Item.ItemClick -= RefreshClick;
                }
                else if (item.Item.Name == "barDeleteDeployHistory")
                {
                    //Unsubscribe to prevent mem leaks.
                    item.Item.ItemClick -= DeleteHistory;
                }
                else if (item.Item.Name == "barViewMsiLog")
                {
                    item.Item.ItemClick -= ViewMsiLog;
                }
            }
        }

        /// <summary>
        /// Print the grid data
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        public void Print(object sender, ItemClickEventArgs e)
        {
            // Above 1850 rows the user must confirm before the print preview opens. At 1850 rows
            // or fewer the preview opens straight away.
            if(grdDeploymentHistory.MainView.RowCount>1850)
            {
                  if (XtraMessageBox.Show(this, StringResources.PrintAlert, 
                      StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                  {
                      grdDeploymentHistory.ShowPrintPreview();
                  }
            }
            else
            {
                grdDeploymentHistory.ShowPrintPreview();
            }
        }

        /// <summary>
        /// Refreshes the grid data
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            RefreshGridData();
        }

        /// <summary>
        /// Deletes the Agents deploy history
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        public void DeleteHistory(object sender, ItemClickEventArgs e)
        {
            // The dialog receives the grid view itself. The grid is reloaded after it closes,
            // whatever the dialog result.
            using (DeleteDeployHistory dlg = new DeleteDeployHistory(this.gvDeploymentHistory) { SALC = SALC })
            {
                dlg.ShowDialog();
            }
            RefreshGridData();
        }

        /// <summary>
        /// Open Msi log viewer
        /// </summary>
        public void ViewMsiLog(object sender, ItemClickEventArgs e)
        {
            // Multi-select is on, but the log opens only when exactly one row is selected.
            if (gvDeploymentHistory.SelectedRowsCount == 1)
            {
                var item = gvDeploymentHistory.GetRow(gvDeploymentHistory.GetSelectedRows()[0]) as AgentDeployStatusDAO;
                // Rows with a null or empty log open no viewer.
                if (!string.IsNullOrEmpty(item.PACKAGEMSILOG))
                {
                    var Msi = new MsiLogViewer { Title = string.Format("MSI Log - {0}", item.AGENTNAMEORIP), Log = item.PACKAGEMSILOG };
                    Msi.Show();
                }
            }
        }

        /// <summary>
        /// Change the options Group and Hide of the printing grid.
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">event parameters</param>
        private void gridView1_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            const int MIN_ITEM_NO = 9;
            // The built-in column menu must have at least 9 items before items 3 and 4 are hidden
            // and item 5 starts a new group. Shorter menus are left unchanged.
            if (e.Menu != null && e.Menu.Items.Count >= MIN_ITEM_NO)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        /// <summary>
        /// Loads the control data.
        /// </summary>
        /// <param name="PolicyGuids">The policy guids.</param>
        public void LoadControl(List<string> PolicyGuids)
        {
            // The caller's list is kept by reference and is read again on each refresh.
            _policyGuids = PolicyGuids;
            RefreshGridData();
        }

        #endregion

        #region Refresh Grid

        /// <summary>
        /// Load the grid with the agent deploy statuses that are not pending
        /// </summary>
        private void RefreshGridData()
        {
            try
            {
                List<AgentDeployStatusDAO> deployStatuses = new List<AgentDeployStatusDAO>();
                // LoadControl must run first to set _policyGuids. Otherwise the loop fails, and
                // the failure is only logged by the catch below.
                foreach (var policyGuid in _policyGuids)
                {
                    deployStatuses.AddRange(SALC.GetAgentDeployStatusNotPending(policyGuid));
                }

                PolicyXmlData data;
                // Each row makes its own GetPolicyByGuid call, so the cost grows with the number
                // of rows.
                foreach (var item in deployStatuses)
                {
                    // Make Policy name user-friendly
                    data = SALC.GetPolicyByGuid(item.POLICYGUID);
                    // When no policy matches, POLICYNAME keeps the value returned with the row.
                    if (data != null)
                    {
                        item.POLICYNAME = data.DisplayName;
                    }
                    // Make date/time user friendly
                    item.DEPLOYAT = item.DEPLOYAT.ToLocalTime();
                    item.CREATEDAT = item.CREATEDAT.ToLocalTime();
                    item.UPDATEDAT = item.UPDATEDAT.ToLocalTime();
                    item.LASTSTATUSCHECKAT = item.LASTSTATUSCHECKAT.ToLocalTime();
                    item.LASTDEPLOYATTEMPTEDAT = item.LASTDEPLOYATTEMPTEDAT.ToLocalTime();

                    // Maintain same userfriendly view of 
                    // Competitive detail as we do in Agent Deploy queue
                    if (item.LASTDEPLOYSTATUSID == (int)LastAgentDeployStatusEnum.AgentIsIncompatible)
                    {
                        item.WIN32LASTDEPLOYSTATUSID = (int)LastAgentDeployReasonEnum.WindowsNotValid;
                    }
                    if (item.WIN32LASTDEPLOYSTATUSID == (int)LastAgentDeployStatusEnum.AgentIsIncompatible &&
                        item.WIN32LASTDEPLOYSTATUSID != null)
                    {
                        item.LASTDEPLOYSTATUSID = (int)(LastAgentDeployStatusEnum.AgentIsIncompatible);
                    }
                }
                // The grid is rebound to a new list on every refresh, which replaces all earlier
                // rows.
                grdDeploymentHistory.DataSource = deployStatuses;
            }
            catch (Exception ex)
            {
                // Any failure leaves the previous grid contents in place and only writes a log
                // entry.
                Logger.Instance.Error(ex, "Population of Agent installation history tab failed to complete.");
            }
        }

        private void grdDeploymentHistory_MouseUp(object sender, MouseEventArgs e)
        {
            // When the client is not connected, no menu is shown at all.
            if(!SALC.IsConnected)
            {
                return;
            }
            bool showDeleteAll = SALC.AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite;
            //popup the menu on right click
            if (e.Button == MouseButtons.Right && _menu != null)
            {
                // The handlers attached below are only released by _menu_CloseUp. Any new menu
                // item wired here needs a matching removal there.
                _menu.CloseUp += _menu_CloseUp;
                var isMsiLog = false;
                // The same single-row, non-empty-log rule as ViewMsiLog decides whether the menu
                // item is enabled.
                if (gvDeploymentHistory.SelectedRowsCount == 1)
                {
                    var item = gvDeploymentHistory.GetRow(gvDeploymentHistory.GetSelectedRows()[0]) as AgentDeployStatusDAO;
                    if (!string.IsNullOrEmpty(item.PACKAGEMSILOG))
                    {
                        isMsiLog = true;
                    }
                }
                foreach (BarItemLink item in _menu.ItemLinks)
                {
                    // Items outside these three categories are hidden, since other tabs may have
                    // left them visible on the shared menu.
                    if ((item.Item.Category.Name == "Refresh")
                        || (item.Item.Category.Name == "Print")
                        || (item.Item.Category.Name == "DeployHistory"))
                    {
                        item.Visible = true;
                        if (item.Item.Name == "barPrint")
                        {
                            item.Item.ItemClick += Print;
                            item.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                        }
                        if (item.Item.Name == "barRefresh")
                        {
                            item.Item.ItemClick += RefreshClick;
                            item.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                        }
                        if (item.Item.Name == "barDeleteDeployHistory")
                        {
                            item.Item.ItemClick += DeleteHistory;
                            item.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeploymentHistory.RowCount > 0;
                            // Clearing the history is shown only to users with full site access.
                            // It is also disabled when the grid has no rows.
                            item.Visible = showDeleteAll;
                        }
                        if (item.Item.Name == "barViewMsiLog")
                        {
                            item.Item.ItemClick += ViewMsiLog;
                            item.Item.Enabled = SALC.VssLicense.NotJunkLicense && isMsiLog;
                        }
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
                _menu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// do custom display text formatting
        /// </summary>
        private void gvDeploymentHistory_CustomColumnDisplayText(object sender,
                        CustomColumnDisplayTextEventArgs e)
        {
            // Null cell values keep the grid's default text. The enum casts below assume a
            // non-null integer value.
            if (e.Value != null)
            {
                // Make Reason User-Friendly.
                if (e.Column == colLastDeployReason)
                {
                    e.DisplayText = Utility.GetEnumDescription((LastAgentDeployReasonEnum)e.Value);
                }

                // Make last status human readable
                if (e.Column == clmLastDeployStatus)
                {
                    e.DisplayText = Utility.GetEnumDescription((LastAgentDeployStatusEnum)e.Value);
                }

                // Make Win32 status human readable
                if (e.Column == colWin32LastDeployStatus)
                {
                    e.DisplayText = Utility.GetEnumDescription((LastAgentDeployReasonEnum)e.Value);
                }

                // Dates before 1 January 2011 are shown as "N/A". "01/01/2011" gives the same day
                // whether the culture reads day or month first.
                if (e.Column == clmLastDeployAttemptAt &&
                    DateTime.Parse("01/01/2011") > DateTime.Parse(e.Value.ToString()))
                {
                    e.DisplayText = "N/A";
                }

                if (e.Column == clmLastStatusCheckAt &&
                    DateTime.Parse("01/01/2011") > DateTime.Parse(e.Value.ToString()))
                {
                    e.DisplayText = "N/A";
                }
            }
        }
        /// <summary>
        /// Makes the policy column visible
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">event parameters</param>
        private void grdDeploymentHistory_Load(object sender, EventArgs e)
        {
            ((DevExpress.XtraGrid.GridControl)sender).DefaultView.MakeColumnVisible(clmPolicy);
        }
        #endregion


    }
}
