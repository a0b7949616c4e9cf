/*
 * Keeps a flat list of patch-management alert email addresses on a policy page. The list cannot be
 * edited in place, so every change goes through the Add, Edit and Remove buttons, and Add and Edit
 * use an email dialog. Loading and resetting both clear the list and then call EnableControls,
 * which ties the Edit and Remove buttons to the current selection. The Add and Remove handlers
 * change tlNotifications and then re-run EnableControls. Each row holds a single value under the
 * EmailAddress field, and the Edit handler reads and writes it by that name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Compression;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using Enterprise.Logging;

using Enterprise.Arsenal;

using ZENVIVIO.Business.CommonUI.Help;


namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Policy page holding patch-management alert addresses, with one EmailAddress column per row
    /// and no severity.
    /// </summary>
    public class PC_PatchManagementAlerts : PC_BasePolicyControl
    {
        #region Constructor
        /// <summary>
        /// Points the help system at the patch-management email alerts topic for this page.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_POLICY_EMAIL_ALERTS_PATCH_MANAGEMENT;
            }
        }

        /// <summary>
        /// InitializeComponent runs first so that the page's controls and resources are in place
        /// before the localized title text is set.
        /// </summary>
        public PC_PatchManagementAlerts()
        {
            InitializeComponent();

            this.lblPageTitle.Text = StringResources.RES_PC_PatchManagementAlerts_PageTitle;

        }

        /// <summary>
        /// The 32-pixel icon is set only at run time. In the designer DesignMode is true, so the
        /// picture box keeps its designer state.
        /// </summary>
        private void PC_PatchManagementAlerts_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AlertsPM32;
            }
        }
        #endregion

        #region Policy Loading

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Loading goes through ResetPolicyValues so that a fresh load and a reset leave the
            // page in the same state.
            ResetPolicyValues();
        }

        /// <summary>
        /// Reset the notifications.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Every row is removed and none are added back. After a load or a reset the list is
            // therefore empty, and EnableControls, when the page is editable, disables Edit and
            // Remove.
            this.tlNotifications.Nodes.Clear();

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
        }

        #endregion

        #region UI

        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                this.btnAdd.Enabled = true;
                // Edit and Remove act on the selection, so they are enabled only when at least one
                // row is selected. In read-only mode the button states are left as the base class
                // sets them.
                this.btnEdit.Enabled = this.btnRemove.Enabled = tlNotifications.Selection.Count > 0;
            }
        }

        public override bool IsDirty()
        {
            if (_currentPolicy == null)
                return false;

            return false;
        }

        #endregion

        #region Event Handlers

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets the patch-management title and email error text. The using block
            // disposes it whether or not the user confirms.
            using (PC_EmailNotificationDialog emailDlg = new PC_EmailNotificationDialog(StringResources.RES_PC_EmailPMEmailNotificationDialog_Title,
                StringResources.RES_PC_EmailPMEmailNotificationDialog_EMailError))
            {
                if (DialogResult.OK == emailDlg.ShowDialog())
                {
                    // Values follow column order. A parent of -1 appends a top-level row, which
                    // matches the flat list shown with ShowRoot off.
                    this.tlNotifications.AppendNode(new object[] { emailDlg.EmailAddress }, -1);
                    // Button state is recomputed because the row count has just changed.
                    EnableControls();
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing, and EnableControls is not called
            // either.
            if (this.tlNotifications.Selection.Count > 0)
            {
                // Selected nodes are copied first because removing nodes while enumerating
                // Selection would change the collection under the loop.
                List<TreeListNode> nodes = new List<TreeListNode>(tlNotifications.Selection.Count);

                foreach (TreeListNode node in tlNotifications.Selection)
                {
                    nodes.Add(node);
                }

                foreach (TreeListNode node in nodes)
                {
                    this.tlNotifications.Nodes.Remove(node);
                }

                // Recomputed after removal so that Edit and Remove follow whatever selection is
                // left.
                EnableControls();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The guard keeps Selection[0] from being read when the selection is empty.
            if (this.tlNotifications.Selection.Count > 0)
            {
                using (PC_EmailNotificationDialog emailDlg = new PC_EmailNotificationDialog(StringResources.RES_PC_EmailPMEmailNotificationDialog_Title,
                StringResources.RES_PC_EmailPMEmailNotificationDialog_EMailError))
                {
                    // Only the first selected row is edited. The cell is looked up by field name,
                    // which must stay equal to treeListColumn1.FieldName.
                    emailDlg.EmailAddress = (string)tlNotifications.Selection[0]["EmailAddress"];

                    // On OK only the address cell is overwritten; cancelling leaves the row as it
                    // was. Button state is not recomputed here because neither the rows nor the
                    // selection change.
                    if (DialogResult.OK == emailDlg.ShowDialog())
                    {
                        this.tlNotifications.Selection[0]["EmailAddress"] = emailDlg.EmailAddress;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PatchManagementAlerts));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tlNotifications = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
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
            this.treeListColumn1});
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
            this.ImageName = "AlertsPM16";
            this.ImageNameSelected = "AlertsPM16";
            this.Name = "PC_PatchManagementAlerts";
            this.Load += new System.EventHandler(this.PC_PatchManagementAlerts_Load);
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
        /// A single-column list bound to the field EmailAddress. In-place editing is turned off in
        /// InitializeComponent, so rows change only through the button handlers and the reset.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlNotifications;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private TreeListColumn treeListColumn1;
    
    }
}
