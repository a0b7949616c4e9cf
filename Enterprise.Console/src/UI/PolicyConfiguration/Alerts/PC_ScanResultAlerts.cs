/*
 * Lists scan-result alert recipients on a policy page; each row holds an email address, a severity
 * shown as text, and that severity as a number. ResetPolicyValues, which LoadPolicyValues also
 * calls, rebuilds the rows from _currentPolicy. SavePolicyValues writes the rows into
 * _localPolicy, and IsDirty compares the rows with _currentPolicy without regard to order. Add,
 * Edit and Remove go through PC_NotificationDialog, and Add and Remove then re-run EnableControls.
 * Cells are read by the names EmailAddress, SeverityDesc and Severity, which must match the column
 * FieldNames set in InitializeComponent.
 */
using Enterprise.Arsenal;
using Enterprise.Logging;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.IO.Compression;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;
using System.Drawing;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Policy page holding scan-result alert recipients. Each row carries EmailAddress,
    /// SeverityDesc for display, and the numeric Severity that is saved and compared.
    /// </summary>
    public class PC_ScanResultAlerts : PC_BasePolicyControl
    {
        #region Constructor
        /// <summary>
        /// Points the help system at the scanning email alerts topic for this page.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_POLICY_EMAIL_ALERTS_SCANNING;
            }
        }

        /// <summary>
        /// InitializeComponent runs first so that the controls and resources exist before the
        /// localized title text is assigned.
        /// </summary>
        public PC_ScanResultAlerts()
        {
            InitializeComponent();

            this.lblPageTitle.Text = StringResources.RES_PC_ScanResultAlert_PageTitle;

        }

        /// <summary>
        /// The icon is assigned only at run time. In the designer DesignMode is true and the
        /// picture box keeps its designer state.
        /// </summary>
        private void PC_ScanResultAlerts_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AlertsScanning32;
            }
        }
        #endregion

        #region Policy Loading

        /// <summary>
        /// Loading hands off to ResetPolicyValues after the base load, so a load and a reset
        /// produce the same rows.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            ResetPolicyValues();
        }

        /// <summary>
        /// Reset the notifications from the policy.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Clearing first makes a repeated reset replace the rows instead of appending to them:
            // a policy with 2 entries reset twice gives 2 rows, not 4.
            this.tlNotifications.Nodes.Clear();

            // _currentPolicy must be set before this runs, since there is no null check here. Row
            // values follow column order: EmailAddress, SeverityDesc, Severity.
            foreach (NotificationXmlData notification in _currentPolicy.Notifications.List)
            {
                this.tlNotifications.AppendNode(
                    new object[] 
                    { 
                        notification.EmailAddress, 
                        notification.SeverityDesc ,
                        notification.Severity
                    }, -1);
            };

            // Called after the rows exist so that Edit and Remove reflect the fresh list's
            // selection.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // The local policy list is rebuilt from the rows. Rows become entries in display
            // order, and removed rows leave no entry.
            _localPolicy.Notifications.List.Clear();
            foreach (TreeListNode node in this.tlNotifications.Nodes)
            {
                // The Severity cell is unboxed here as ThreatSeverityEnum and elsewhere as int. It
                // must therefore hold an int or an int-based enum; any other type throws
                // InvalidCastException.
                _localPolicy.Notifications.Add((string)node["EmailAddress"], (ZENVIVIO.Business.CommonSDK.Enums.ThreatSeverityEnum)node["Severity"]);
            }
        }

        #endregion

        #region UI

        public override void EnableControls()
        {
            base.EnableControls();

            // In read-only mode nothing here changes, and the buttons keep the state the base
            // class gave them.
            if (!IsReadOnly)
            {
                this.btnAdd.Enabled = true;
                this.btnEdit.Enabled = this.btnRemove.Enabled = tlNotifications.Selection.Count > 0;
            }
        }

        public override bool IsDirty()
        {
            // With no policy loaded, the page is never reported dirty.
            if (_currentPolicy != null)
            {

                // A count change is enough: 3 policy entries against 2 rows is dirty without
                // comparing any rows.
                if (_currentPolicy.Notifications.List.Count != this.tlNotifications.Nodes.Count)
                    return true;

                foreach (TreeListNode node in tlNotifications.Nodes)
                {
                    // Each row must match some policy entry on address (ordinal, case-sensitive)
                    // and severity; order is ignored. Duplicate rows can each match the same
                    // entry, so policy {a/1, b/2} against rows {a/1, a/1} reads as unchanged.
                    if (_currentPolicy.Notifications.List.Where(n => n.EmailAddress == (string)node["EmailAddress"] && n.Severity == (int)node["Severity"]).Count() == 0)
                    {
                        return true;
                    }
                }
            }

            // Reached when no policy is loaded, or when the counts are equal and every row found a
            // matching entry.
            return false;
        }

        #endregion

        #region Event Handlers

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog. On OK, its NotificationXml supplies all three
            // cell values.
            using (PC_NotificationDialog notificationDlg = new PC_NotificationDialog())
            {
                if (DialogResult.OK == notificationDlg.ShowDialog())
                {
                    // Same column order as ResetPolicyValues; -1 makes a top-level row.
                    this.tlNotifications.AppendNode(new object[] { notificationDlg.NotificationXml.EmailAddress, notificationDlg.NotificationXml.SeverityDesc, notificationDlg.NotificationXml.Severity }, -1);
                    // Recomputes button state after the row count changes.
                    EnableControls();
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // An empty selection makes the click do nothing.
            if (this.tlNotifications.Selection.Count > 0)
            {
                // Copied first so that removal does not alter Selection while it is being
                // enumerated.
                List<TreeListNode> nodes = new List<TreeListNode>(tlNotifications.Selection.Count);
                
                foreach(TreeListNode node in tlNotifications.Selection)
                {
                    nodes.Add(node);
                }

                foreach (TreeListNode node in nodes)
                {
                    this.tlNotifications.Nodes.Remove(node);
                }

                // Recomputed so that Edit and Remove follow the selection that remains.
                EnableControls();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The guard keeps Selection[0] from being read when the selection is empty.
            if (this.tlNotifications.Selection.Count > 0)
            {
                using (PC_NotificationDialog notificationDlg = new PC_NotificationDialog())
                {
                    // Only the first selected row is edited. On OK the row is refreshed from this
                    // same object, not from notificationDlg.NotificationXml.
                    NotificationXmlData notificationXml = new NotificationXmlData();
                    notificationXml.EmailAddress = (string)tlNotifications.Selection[0]["EmailAddress"];
                    // The dialog is primed with the row's address and numeric severity only.
                    // SeverityDesc is not copied in; after OK it is taken from notificationXml as
                    // it stands at that point.
                    notificationXml.Severity = (int)tlNotifications.Selection[0]["Severity"];
                    notificationDlg.NotificationXml = notificationXml;
                    // Cancel leaves the row untouched. On OK all three cells are overwritten, and
                    // button state is not recomputed because the selection does not change.
                    if (DialogResult.OK == notificationDlg.ShowDialog())
                    {
                        this.tlNotifications.Selection[0]["EmailAddress"] = notificationXml.EmailAddress;
                        this.tlNotifications.Selection[0]["SeverityDesc"] = notificationXml.SeverityDesc;
                        this.tlNotifications.Selection[0]["Severity"] = notificationXml.Severity;
                    }
                }
            }

            
        }

        #endregion

        #region auto generated
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer, and the
            // base control then does its own cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_ScanResultAlerts));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tlNotifications = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlNotifications)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tlNotifications
            // 
            this.tlNotifications.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
            resources.ApplyResources(this.tlNotifications, "tlNotifications");
            this.tlNotifications.Name = "tlNotifications";
            this.tlNotifications.OptionsBehavior.Editable = false;
            this.tlNotifications.OptionsMenu.EnableColumnMenu = false;
            this.tlNotifications.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNotifications.OptionsView.ShowFocusedFrame = false;
            this.tlNotifications.OptionsView.ShowIndicator = false;
            this.tlNotifications.OptionsView.ShowRoot = false;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "EmailAddress";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "SeverityDesc";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Severity";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tlNotifications);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.ImageName = "AlertsScanning16";
            this.ImageNameSelected = "AlertsScanning16";
            this.Name = "PC_ScanResultAlerts";
            this.Load += new System.EventHandler(this.PC_ScanResultAlerts_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.tlNotifications, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlNotifications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Three columns bound by FieldName to EmailAddress, SeverityDesc and Severity. In-place
        /// editing is off, so rows change only in the button handlers and in ResetPolicyValues.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlNotifications;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        /// <summary>
        /// Holds the numeric Severity that IsDirty and SavePolicyValues read by field name,
        /// separate from the SeverityDesc text column.
        /// </summary>
        private TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
    }
}
