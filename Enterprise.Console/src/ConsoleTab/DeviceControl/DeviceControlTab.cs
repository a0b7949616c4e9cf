/*
 * Shows device-control audit events in a read-only grid and lets the user turn one event into a
 * user or device exclusion on that event's policy. LoadControl binds the history from SALC and
 * chooses the site or policy view; when the grid loads, it restores the saved layout for that
 * view. Each right-click sets up the shared PopupGrid menu and attaches Print or CreateExclusion
 * to its items, and PopupGrid_CloseUp detaches them again. SALC must be set before LoadControl and
 * before any right-click, and LoadControl swallows any failure.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.PolicyConfiguration.DeviceControl;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.ConsoleTab.DeviceControl
{
    /// <summary>
    /// Rows are never edited in place; an event only changes anything when CreateExclusion saves
    /// the policy that the event came from.
    /// </summary>
    public class DeviceControlTab : XtraUserControl, IConsoleTabPage
    {
        /// <summary>
        /// Set by LoadControl, and read when the grid loads to pick the layout file. If the grid
        /// loads before LoadControl runs, it is still false, so the policy layout is used.
        /// </summary>
        private bool _isSiteLevel;
        /// <summary>
        /// Holds the first GUID from the last policy-level load. A later site-level load does not
        /// reset it.
        /// </summary>
        private string _policyGuid;
        /// <summary>
        /// Cached by LoadControl and read at right-click time to enable the user exclusion item. It
        /// stays false until a load gets past the history call.
        /// </summary>
        private bool isVssOnDomain;
        private IContainer components;
        private GridControl grdDeviceControl;
        private GridView gvDeviceControl;
        private BindingSource deviceControlAuditDataBindingSource;
        private GridColumn colPolicy;
        private GridColumn colTime;
        private GridColumn colEventType;
        private GridColumn colUserName;
        private GridColumn colUserSid;
        private GridColumn colDeviceType;
        private GridColumn colDeviceName;
        private GridColumn colModelID;
        private GridColumn colUniqueID;
        private GridColumn colAgentName;
        /// <summary>
        /// Shared menu whose items come from several categories; this tab changes their visibility
        /// and click handlers on every right-click.
        /// </summary>
        public PopupMenu PopupGrid { get; set; }
        public SiteAccessLayerClient SALC { get; set; }
        public HelpTopicEnum HelpTopic => HelpTopicEnum.HELP_DEVICE_CONTROL_SETTINGS;

        public DeviceControlTab()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// If the history call throws, DataSource stays null, so the grid shows nothing, and
        /// neither colPolicy visibility nor isVssOnDomain is updated.
        /// </summary>
        public void LoadControl(List<string> policyGuids)
        {
            try
            {
                // A null or empty list means the site view: every policy's events, with the Policy
                // column shown. Otherwise only the first GUID is kept in _policyGuid.
                _isSiteLevel = (policyGuids == null || policyGuids.Count == 0);
                // Clearing the source first makes the grid rebind even when the new history object
                // is the same instance.
                grdDeviceControl.DataSource = null;
                // The list is passed on as received, null included, so the site-level case is
                // decided by SALC as well.
                grdDeviceControl.DataSource = SALC.GetDeviceControlHistory(policyGuids);
                isVssOnDomain = SALC.IsVSSOnDomain();
                colPolicy.Visible = _isSiteLevel;
                if (!_isSiteLevel)
                {
                    _policyGuid = policyGuids[0];
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Reads _isSiteLevel as it stands when the grid's Load event fires.
        /// </summary>
        private void grdDeviceControl_Load(object sender, EventArgs e)
        {
            // Site and policy views each keep their own saved layout file, so column changes in
            // one do not affect the other.
            DevExpressHelper.InitializeGrid(
                gvDeviceControl, $"DeviceControlAudit{(_isSiteLevel ? "Site" : "Policy")}Layout.xml");
        }

        /// <summary>
        /// The menu is rebuilt on every right-click from the current selection, focus and license
        /// state, so nothing from the previous opening carries over.
        /// </summary>
        private void gvDeviceControl_MouseUp(object sender, MouseEventArgs e)
        {
            // No menu is shown while disconnected, because exclusions and policy saves need the
            // server.
            if (!SALC.IsConnected)
                return;
            if (e.Button == MouseButtons.Right)
            {
                if (null != PopupGrid)
                {
                    // this update the popup menu 
                    PopupGrid.CloseUp += PopupGrid_CloseUp;

                    bool selSingleRow = gvDeviceControl.SelectedRowsCount == 1;
                    bool gridRow = !gvDeviceControl.IsGroupRow(gvDeviceControl.FocusedRowHandle);
                    // A menu row counts only when exactly one row is selected and the focused
                    // handle is a data row, not a group row.
                    bool rowClicked = selSingleRow && gridRow;

                    foreach (BarItemLink link in PopupGrid.ItemLinks)
                    {
                        if (link.Item.Category.Name == "Print")
                        {
                            link.Visible = true;
                            switch (link.Item.Name)
                            {
                                case "barPrint":
                                    link.Item.ItemClick += Print;
                                    // Print needs a usable license and at least one visible row;
                                    // with zero rows, the item is shown but disabled.
                                    link.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeviceControl.RowCount > 0;
                                    break;
                            }
                        }
                        else if (link.Item.Category.Name == "DeviceControl")
                        {
                            // Exclusion items are forced to Never when no single data row is
                            // chosen, and the per-item checks below can hide them further.
                            link.Item.Visibility = rowClicked ? BarItemVisibility.Always : BarItemVisibility.Never;
                            if (rowClicked)
                            {
                                link.Visible = true;
                                // item is only visible for row items
                                var auditData = (DeviceControlAuditData)gvDeviceControl.GetRow(gvDeviceControl.FocusedRowHandle);
                                switch (link.Item.Name)
                                {
                                    case "barExcludeUser":
                                        // Rows whose DeviceType is 15 never offer a user
                                        // exclusion.
                                        link.Item.Visibility = auditData.DeviceType == 15 ? BarItemVisibility.Never : BarItemVisibility.Always;
                                        link.Item.ItemClick += CreateExclusion;
                                        // The user exclusion needs the VSS-on-domain flag read in
                                        // LoadControl as well as a usable license and rows.
                                        link.Item.Enabled = SALC.VssLicense.NotJunkLicense && isVssOnDomain &&
                                                            gvDeviceControl.RowCount > 0;
                                        break;
                                    case "barExcludeDevice":
                                        // Only events whose EventType is 6 offer a device
                                        // exclusion.
                                        link.Item.Visibility = (auditData.EventType == 6)
                                            ? BarItemVisibility.Always
                                            : BarItemVisibility.Never;
                                        link.Item.ItemClick += CreateExclusion;
                                        link.Item.Enabled = SALC.VssLicense.NotJunkLicense && gvDeviceControl.RowCount > 0;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Links from other categories stay in the shared popup menu but are
                            // hidden on this tab.
                            link.Visible = false;
                        }
                    }

                    // Opens at the cursor's screen position, not at the cell that was clicked.
                    PopupGrid.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Handlers are removed by item name whatever the category. Removing a handler that was
        /// never added does nothing, so items that stayed hidden are harmless here.
        /// </summary>
        private void PopupGrid_CloseUp(object sender, EventArgs e)
        {
            foreach (BarItemLink link in PopupGrid.ItemLinks)
            {
                switch (link.Item.Name)
                {
                    case "barPrint":
                        link.Item.ItemClick -= Print;
                        break;
                    case "barExcludeUser":
                        link.Item.ItemClick -= CreateExclusion;
                        break;
                    case "barExcludeDevice":
                        link.Item.ItemClick -= CreateExclusion;
                        break;
                }
            }
        }

        /// <summary>
        /// Worked example: with 1850 rows, the preview opens at once; with 1851 rows, the user is
        /// asked first.
        /// </summary>
        public void Print(object sender, ItemClickEventArgs e)
        {
            // More than 1850 rows asks the user to confirm before print preview, and "No" cancels
            // the preview.
            if (grdDeviceControl.MainView.RowCount > 1850)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    grdDeviceControl.ShowPrintPreview();
                }
            }
            else
            {
                grdDeviceControl.ShowPrintPreview();
            }
        }

        /// <summary>
        /// Runs only for exactly one selected data row while connected. Any failure, including a
        /// missing policy, is logged and the grid is left as it was.
        /// </summary>
        public void CreateExclusion(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Selection is read again here instead of using the focus seen when the menu
                // opened, because the connection or selection may have changed since then.
                var selectedRows = gvDeviceControl.GetSelectedRows();
                if (selectedRows.Length == 1 && SALC.IsConnected)
                {
                    var rowIndex = selectedRows[0];
                    if (!gvDeviceControl.IsGroupRow(rowIndex))
                    {
                        // Both menu items route here, and e.Item.Name below tells them apart.
                        var audit = (DeviceControlAuditData)gvDeviceControl.GetRow(rowIndex);

                        // The policy is cloned, so changes are made on a copy and only reach the
                        // server through SavePolicy. The category comes from the policy of the
                        // audit row, not from _policyGuid, so a site-level row edits its own
                        // policy.
                        var policy = SALC.GetPolicyByGuid(audit.PolicyGUID).Clone(false);
                        // If several categories share the event's device type, only the first is
                        // edited; if none match, the result is null.
                        var category =
                            policy.DeviceControl.Categories.Where(c => c.Type == audit.DeviceType).FirstOrDefault();
                        var exclusion = new ExclusionXmlData();
                        // e.Item.Name picks the exclusion kind: a user exclusion carries the SID
                        // and name, a device exclusion carries the model and serial IDs. Any other
                        // item name opens the dialog with an empty exclusion.
                        switch (e.Item.Name)
                        {
                            case "barExcludeUser":
                                exclusion.Entities.Add(new ExclusionEntity()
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

                        // With no category of the event's device type in the policy, no dialog is
                        // shown and nothing is saved.
                        if (category != null)
                        {
                            // The dialog works on this second clone, so pressing Cancel leaves the
                            // category in the cloned policy untouched.
                            var newCategory = category.Clone();
                            using (var dlg = new DeviceControlExclusionDialog(SALC, newCategory, exclusion))
                            {
                                if (dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Only the original category is saved: the dialog edited a
                                    // clone, so its exclusions replace those of the category held
                                    // by the cloned policy before that policy is saved. If the
                                    // dialog is cancelled, neither the category nor the policy
                                    // changes.
                                    category.Exclusions.Clear();
                                    category.Exclusions.AddRange(newCategory.Exclusions);
                                    SALC.SavePolicy(policy);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The same save-failed prompt is shown whether the lookup, the clone, the dialog
                // or SavePolicy threw.
                Logger.Instance.Error(ex, "Unable to create exclusion.");
                XtraMessageBox.Show(this, StringResources.RES_PC_PropertyPage_SaveFailedPrompt, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only cells whose value is exactly a DateTime are rewritten; null cells and other types
        /// keep the grid's default text.
        /// </summary>
        private void gvDeviceControl_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && e.CellValue.GetType() == typeof(DateTime))
            {
                // Date cells go through Utility.GetDateOrNever, so a "never" value is displayed as
                // text rather than as a raw date.
                e.DisplayText = Utility.GetDateOrNever((DateTime)e.CellValue);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the binding source, and then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, view and columns. The grid starts bound to a BindingSource typed to
        /// DeviceControlAuditData so that the columns resolve by FieldName, and LoadControl later
        /// replaces that source with the history object. Each FieldName must match a property of
        /// the audit type. The Desc fields are what is displayed, while the raw EventType and
        /// DeviceType values drive the menu. The view is read-only, and rows are sorted by Time in
        /// descending order, so the newest events come first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grdDeviceControl = new GridControl();
            this.deviceControlAuditDataBindingSource = new BindingSource(this.components);
            this.gvDeviceControl = new GridView();
            this.colPolicy = new GridColumn();
            this.colTime = new GridColumn();
            this.colEventType = new GridColumn();
            this.colUserName = new GridColumn();
            this.colUserSid = new GridColumn();
            this.colDeviceType = new GridColumn();
            this.colDeviceName = new GridColumn();
            this.colModelID = new GridColumn();
            this.colUniqueID = new GridColumn();
            this.colAgentName = new GridColumn();
            ((ISupportInitialize)(this.grdDeviceControl)).BeginInit();
            ((ISupportInitialize)(this.deviceControlAuditDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.gvDeviceControl)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDeviceControl
            // 
            this.grdDeviceControl.DataSource = this.deviceControlAuditDataBindingSource;
            this.grdDeviceControl.Dock = DockStyle.Fill;
            this.grdDeviceControl.Location = new Point(0, 0);
            this.grdDeviceControl.MainView = this.gvDeviceControl;
            this.grdDeviceControl.Name = "grdDeviceControl";
            this.grdDeviceControl.Size = new Size(750, 514);
            this.grdDeviceControl.TabIndex = 0;
            this.grdDeviceControl.ViewCollection.AddRange(new BaseView[] { this.gvDeviceControl });
            this.grdDeviceControl.Load += new EventHandler(this.grdDeviceControl_Load);
            // 
            // deviceControlAuditDataBindingSource
            // 
            this.deviceControlAuditDataBindingSource.DataSource = typeof(DeviceControlAuditData);
            // 
            // gvDeviceControl
            // 
            this.gvDeviceControl.Columns.AddRange(new GridColumn[] {
                this.colPolicy,
                this.colTime,
                this.colEventType,
                this.colUserName,
                this.colUserSid,
                this.colDeviceType,
                this.colDeviceName,
                this.colModelID,
                this.colUniqueID,
                this.colAgentName});
            this.gvDeviceControl.GridControl = this.grdDeviceControl;
            this.gvDeviceControl.Name = "gvDeviceControl";
            this.gvDeviceControl.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gvDeviceControl.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.gvDeviceControl.OptionsBehavior.Editable = false;
            this.gvDeviceControl.OptionsBehavior.ReadOnly = true;
            this.gvDeviceControl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeviceControl.OptionsSelection.UseIndicatorForSelection = false;
            this.gvDeviceControl.OptionsView.ColumnAutoWidth = false;
            this.gvDeviceControl.OptionsView.ShowIndicator = false;
            this.gvDeviceControl.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(this.colTime, ColumnSortOrder.Descending)});
            this.gvDeviceControl.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvDeviceControl_CustomDrawCell);
            this.gvDeviceControl.MouseUp += new MouseEventHandler(this.gvDeviceControl_MouseUp);
            // 
            // colPolicy
            // 
            this.colPolicy.FieldName = "Policy";
            this.colPolicy.Name = "colPolicy";
            this.colPolicy.Visible = true;
            this.colPolicy.VisibleIndex = 0;
            // 
            // colTime
            // 
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 1;
            // 
            // colEventType
            // 
            this.colEventType.Caption = "Event Type";
            this.colEventType.FieldName = "EventTypeDesc";
            this.colEventType.Name = "colEventType";
            this.colEventType.Visible = true;
            this.colEventType.VisibleIndex = 2;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 3;
            // 
            // colUserSid
            // 
            this.colUserSid.FieldName = "UserSid";
            this.colUserSid.Name = "colUserSid";
            this.colUserSid.Visible = true;
            this.colUserSid.VisibleIndex = 4;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Caption = "Device Type";
            this.colDeviceType.FieldName = "DeviceTypeDesc";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.Visible = true;
            this.colDeviceType.VisibleIndex = 5;
            // 
            // colDeviceName
            // 
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.Visible = true;
            this.colDeviceName.VisibleIndex = 6;
            // 
            // colModelID
            // 
            this.colModelID.FieldName = "ModelID";
            this.colModelID.Name = "colModelID";
            this.colModelID.Visible = true;
            this.colModelID.VisibleIndex = 7;
            // 
            // colUniqueID
            // 
            this.colUniqueID.Caption = "Hardware Serial Number";
            this.colUniqueID.FieldName = "UniqueID";
            this.colUniqueID.Name = "colUniqueID";
            this.colUniqueID.Visible = true;
            this.colUniqueID.VisibleIndex = 8;
            // 
            // colAgentName
            // 
            this.colAgentName.FieldName = "AgentName";
            this.colAgentName.Name = "colAgentName";
            this.colAgentName.Visible = true;
            this.colAgentName.VisibleIndex = 9;
            // 
            // DeviceControlTab
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grdDeviceControl);
            this.Name = "DeviceControlTab";
            this.Size = new Size(750, 514);
            ((ISupportInitialize)(this.grdDeviceControl)).EndInit();
            ((ISupportInitialize)(this.deviceControlAuditDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.gvDeviceControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
