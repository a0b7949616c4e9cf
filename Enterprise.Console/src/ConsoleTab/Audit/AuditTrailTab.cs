/*
 * Shows the site's audit history in a read-only grid. LoadControl applies the saved grid layout
 * and then binds the rows from SALC. A right-click opens the shared popup menu with only its Print
 * items visible. Print is wired to that menu while it is open and unwired when it closes. The host
 * must assign SALC before the grid is used, and PopupGrid before the menu can appear.
 */
namespace Enterprise.Console.ConsoleTab.Audit
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Console.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonUI.Help;

    /// <summary>
    /// Read-only audit history grid, newest change first, with print offered from a shared popup
    /// menu.
    /// </summary>
    public class AuditTrailTab : XtraUserControl, IConsoleTabPage
    {
        private IContainer components;
        private GridControl grdAuditTrail;
        private GridView gvAudits;
        private GridColumn clmChangedAt;
        private GridColumn clmChangedBy;
        private GridColumn clmCommand;
        private GridColumn clmTarget;
        private GridColumn clmField;
        private GridColumn clmOldValue;
        private GridColumn clmNewValue;

        public AuditTrailTab()
        {
            this.InitializeComponent();
            // Fill docking makes the tab take up the host's whole client area.
            base.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Supplied by the host. While it is null, a right-click does nothing.
        /// </summary>
        public PopupMenu PopupGrid { get; set; }
        /// <summary>
        /// Read on every mouse-up and every load, so it must be assigned before either happens.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        public HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_CONSOLE_AUDIT_TRAIL;
            }
        }

        private void gvAudits_MouseUp(object sender, MouseEventArgs e)
        {
            // Does nothing while disconnected, so no menu is shown without a live site.
            if (!this.SALC.IsConnected)
            {
                return;
            }
            if ((e.Button == MouseButtons.Right) && (this.PopupGrid != null))
            {
                // The popup is shared with other tabs. Here only Print items are shown, and the
                // Print handler is attached for this opening and removed again in
                // PopupGrid_CloseUp, so it never fires twice or on another tab.
                this.PopupGrid.CloseUp += new EventHandler(this.PopupGrid_CloseUp);
                foreach (BarItemLink link in this.PopupGrid.ItemLinks)
                {
                    // Visibility is decided by the item's category. Every link outside "Print" is
                    // hidden for this opening.
                    if (link.Item.Category.Name == "Print")
                    {
                        link.Visible = true;
                        string name = link.Item.Name;
                        // Only the item named barPrint gets the handler and the license check.
                        // Other Print-category items are shown but are not wired here.
                        if ((name != null) && (name == "barPrint"))
                        {
                            link.Item.ItemClick += new ItemClickEventHandler(this.Print);
                            // Printing is enabled only under a license that passes NotJunkLicense.
                            link.Item.Enabled = this.SALC.VssLicense.NotJunkLicense;
                        }
                    }
                    else
                    {
                        link.Visible = false;
                    }
                }
                this.PopupGrid.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// PolicyGuids is not used; the whole history is loaded. Any failure leaves the grid as it
        /// was.
        /// </summary>
        public void LoadControl(List<string> PolicyGuids)
        {
            try
            {
                // The view and the layout file name are passed before the data is bound.
                DevExpressHelper.InitializeGrid(this.gvAudits, "AuditTrailLayout.xml");
                // Clearing first makes the grid rebind even when the same source object comes
                // back.
                this.grdAuditTrail.DataSource = null;
                this.grdAuditTrail.DataSource = this.SALC.GetAuditHistory();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both branches end in the same preview; only the confirmation differs. For example, 1850
        /// rows preview at once, while 1851 rows ask first, and answering No returns with no
        /// preview.
        /// </summary>
        public void Print(object sender, ItemClickEventArgs e)
        {
            // 0x73a is 1850 rows. Above that, the user must confirm before the preview is built.
            if (this.grdAuditTrail.MainView.RowCount > 0x73a)
            {
                if (XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    this.grdAuditTrail.ShowPrintPreview();
                }
            }
            else
            {
                this.grdAuditTrail.ShowPrintPreview();
            }
        }

        private void PopupGrid_CloseUp(object sender, EventArgs e)
        {
            foreach (BarItemLink link in this.PopupGrid.ItemLinks)
            {
                string name = link.Item.Name;
                // Matches items by name, with the same test used in gvAudits_MouseUp. Removing a
                // delegate that is not attached leaves the event unchanged.
                if ((name != null) && (name == "barPrint"))
                {
                    link.Item.ItemClick -= new ItemClickEventHandler(this.Print);
                }
            }
        }

        /// <summary>
        /// Column FieldNames bind to ChangedAtLocal, UserID, ObjectTypeString, Target,
        /// FieldTypeString, OldValue and NewValue, so each audit record must expose these. The view
        /// turns off editing, the filter editor and the find panel. It sorts by ChangedAt
        /// descending and formats that column with "G".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuditTrailTab));
            this.grdAuditTrail = new GridControl();
            this.gvAudits = new GridView();
            this.clmChangedAt = new GridColumn();
            this.clmChangedBy = new GridColumn();
            this.clmCommand = new GridColumn();
            this.clmTarget = new GridColumn();
            this.clmField = new GridColumn();
            this.clmOldValue = new GridColumn();
            this.clmNewValue = new GridColumn();
            ((ISupportInitialize) this.grdAuditTrail).BeginInit();
            ((ISupportInitialize) this.gvAudits).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.grdAuditTrail, "grdAuditTrail");
            this.grdAuditTrail.MainView = this.gvAudits;
            this.grdAuditTrail.Name = "grdAuditTrail";
            this.grdAuditTrail.ViewCollection.AddRange(new BaseView[] { this.gvAudits });
            this.gvAudits.Columns.AddRange(new GridColumn[] { this.clmChangedAt, this.clmChangedBy, this.clmCommand, this.clmTarget, this.clmField, this.clmOldValue, this.clmNewValue });
            this.gvAudits.GridControl = this.grdAuditTrail;
            this.gvAudits.Name = "gvAudits";
            this.gvAudits.OptionsBehavior.Editable = false;
            this.gvAudits.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAudits.OptionsView.ColumnAutoWidth = false;
            this.gvAudits.OptionsView.ShowIndicator = false;
            this.gvAudits.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.gvAudits.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.clmChangedAt, ColumnSortOrder.Descending) });
            this.gvAudits.MouseUp += new MouseEventHandler(this.gvAudits_MouseUp);
            this.gvAudits.OptionsFilter.AllowFilterEditor = false;
            this.gvAudits.OptionsFind.AllowFindPanel = false;
            this.gvAudits.OptionsMenu.ShowAutoFilterRowItem = false;
            this.clmChangedAt.AppearanceCell.Options.UseTextOptions = true;
            this.clmChangedAt.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmChangedAt, "clmChangedAt");
            this.clmChangedAt.DisplayFormat.FormatString = "G";
            this.clmChangedAt.FieldName = "ChangedAtLocal";
            this.clmChangedAt.Name = "clmChangedAt";
            this.clmChangedAt.OptionsColumn.AllowFocus = false;
            this.clmChangedBy.AppearanceCell.Options.UseTextOptions = true;
            this.clmChangedBy.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmChangedBy, "clmChangedBy");
            this.clmChangedBy.FieldName = "UserID";
            this.clmChangedBy.Name = "clmChangedBy";
            this.clmChangedBy.OptionsColumn.AllowFocus = false;
            this.clmCommand.AppearanceCell.Options.UseTextOptions = true;
            this.clmCommand.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmCommand, "clmCommand");
            this.clmCommand.FieldName = "ObjectTypeString";
            this.clmCommand.Name = "clmCommand";
            this.clmCommand.OptionsColumn.AllowFocus = false;
            this.clmTarget.AppearanceCell.Options.UseTextOptions = true;
            this.clmTarget.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmTarget, "clmTarget");
            this.clmTarget.FieldName = "Target";
            this.clmTarget.Name = "clmTarget";
            this.clmTarget.OptionsColumn.AllowFocus = false;
            this.clmField.AppearanceCell.Options.UseTextOptions = true;
            this.clmField.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmField, "clmField");
            this.clmField.FieldName = "FieldTypeString";
            this.clmField.Name = "clmField";
            this.clmField.OptionsColumn.AllowFocus = false;
            this.clmOldValue.AppearanceCell.Options.UseTextOptions = true;
            this.clmOldValue.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmOldValue, "clmOldValue");
            this.clmOldValue.FieldName = "OldValue";
            this.clmOldValue.Name = "clmOldValue";
            this.clmOldValue.OptionsColumn.AllowFocus = false;
            this.clmNewValue.AppearanceCell.Options.UseTextOptions = true;
            this.clmNewValue.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.clmNewValue, "clmNewValue");
            this.clmNewValue.FieldName = "NewValue";
            this.clmNewValue.Name = "clmNewValue";
            this.clmNewValue.OptionsColumn.AllowFocus = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grdAuditTrail);
            base.Name = "AuditTrailTab";
            ((ISupportInitialize) this.grdAuditTrail).EndInit();
            ((ISupportInitialize) this.gvAudits).EndInit();
            base.ResumeLayout(false);
        }
    }
}
