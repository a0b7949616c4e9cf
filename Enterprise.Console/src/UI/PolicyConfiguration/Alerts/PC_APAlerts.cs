/*
 * Shows a policy's email alert entries, each an address with an allow flag and a block flag, as
 * rows in a tree list, and lets the user add, edit and remove them. LoadPolicyValues and
 * ResetPolicyValues rebuild the rows from _currentPolicy. SavePolicyValues writes the rows into
 * _localPolicy, and IsDirty compares them with _currentPolicy. The Add and Edit buttons go through
 * PC_APEmailNotificationDialog, and every change calls EnableControls to refresh the buttons. The
 * column FieldName strings EmailAddress, SendAllow and SendBlock are the keys used to read and
 * write row cells throughout, so they must stay in step with InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Policy page for email alerts that builds on PC_BasePolicyControl, overriding its load,
    /// reset, save, dirty-check and enable hooks and reusing its title label, image box and policy
    /// fields.
    /// </summary>
    public class PC_APAlerts : PC_BasePolicyControl
    {
        #region Private Fields

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl lblEmailAlerts;
        /// <summary>
        /// Holds one root-level row per notification. OptionsBehavior.Editable is false, so cells
        /// change only through the Add, Edit and Remove handlers.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListNotifications;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        /// <summary>
        /// Shared by the SendAllow and SendBlock columns so both bool cells draw as check boxes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton btnEdit;

        #endregion


        #region Public Properties

        /// <summary>
        /// Fixed help topic for this page, whatever the policy type or product mode.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_POLICY_EMAIL_ALERTS_AP;
            }
        }

        #endregion

        #region Constructor

        public PC_APAlerts()
        {
            this.InitializeComponent();
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Wired to Load in InitializeComponent.
        /// </summary>
        private void PC_APAlerts_Load(object sender, EventArgs e)
        {
            // The image is set only at run time, so the designer keeps what InitializeComponent
            // set.
            if (!this.DesignMode)
            {
                this.pb32x32.Image = Brand.AlertsAP32;
            }
        }

        #endregion


        #region Public Methods
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Loading fills the grid the same way Reset does.
            this.ResetPolicyValues();
        }

        /// <summary>
        /// Rows are cleared before rebuilding, so any grid edits not yet saved are lost. An empty
        /// stored list leaves the grid empty, and EnableControls then disables Edit and Remove.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Show email notifications
            this.treeListNotifications.Nodes.Clear();
            foreach (var apEmailNotificationXml in this._currentPolicy.ActiveProtectionSettings.APEmailNotifications.List)
            {
                // Cell values follow the column order EmailAddress, SendAllow, SendBlock. A parent
                // of -1 adds the row at root level.
                this.treeListNotifications.AppendNode(new object[] { apEmailNotificationXml.EmailAddress, apEmailNotificationXml.SendAllow, apEmailNotificationXml.SendBlock }, -1);
            }

            // Enable controls
            this.EnableControls();
        }

        /// <summary>
        /// The rows are written to _localPolicy, while the reset and the dirty check read
        /// _currentPolicy. The stored list is cleared first, so rows removed in the grid do not
        /// survive the save.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // Save email notifications
            this._localPolicy.ActiveProtectionSettings.APEmailNotifications.List.Clear();
            // The grid's row order becomes the saved order.
            foreach (TreeListNode node in this.treeListNotifications.Nodes)
            {
                // The keys must match the FieldName values set on the columns in
                // InitializeComponent. The casts assume every row holds a string and two bools, as
                // rows added by this class do.
                this._localPolicy.ActiveProtectionSettings.APEmailNotifications.Add((string)node["EmailAddress"], (bool)node["SendAllow"], (bool)node["SendBlock"]);
            }
        }

        /// <summary>
        /// Sets button states from the current selection, then picks the page title and label text
        /// from the product mode and the policy type.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();


            if (!this.IsReadOnly)
            {
                this.btnAdd.Enabled = true;
                // Edit and Remove need a selection. In read-only mode these buttons are left as
                // they are.
                this.btnEdit.Enabled = this.btnRemove.Enabled = this.treeListNotifications.Selection.Count > 0;
            }

            // Compares the stored integer policy type with the enum value cast to int.
            bool isAccessProtection = (_currentPolicy.PolicyType == (int)ZENVIVIO_POLICY_TYPE.ACCESS_PROTECTION_SETTINGS);

            // The AAP title and label are used only for endpoint security when the policy is not
            // an access-protection policy.
            lblPageTitle.Text = SALC.IsEndpointSecurity && !isAccessProtection
                ? StringResources.RES_PCAAPAlerts_PageTitle
                : StringResources.RES_PCAPAlerts_PageTitle;

            lblEmailAlerts.Text = SALC.IsEndpointSecurity && !isAccessProtection
                ? StringResources.RES_APAlerts_EmailAlertLabel_AAP
                : StringResources.RES_APAlerts_EmailAlertLabel_AP;
        }

        /// <summary>
        /// Compares the rows against _currentPolicy by count and then by content. For example,
        /// stored a(true,false), b(false,true) and a grid showing b then a gives equal counts, each
        /// row finds a match, and the result is false. Addresses are compared with string ==, so a
        /// change only in letter case makes the page dirty.
        /// </summary>
        public override bool IsDirty()
        {
            // Without a current policy the page always reports no unsaved changes.
            if (this._currentPolicy != null)
            {
                // Check if emails are different
                if (this._currentPolicy.ActiveProtectionSettings.APEmailNotifications.List.Count != this.treeListNotifications.Nodes.Count)
                {
                    return true;
                }

                // Check if any of the email elements are not same
                foreach (TreeListNode node in this.treeListNotifications.Nodes)
                {
                    // A row counts as unchanged when some stored entry matches all three values,
                    // in any position, so reordering alone never makes the page dirty.
                    if (this._currentPolicy.ActiveProtectionSettings.APEmailNotifications.List.Where(a => a.EmailAddress == (string)node["EmailAddress"] && a.SendAllow == (bool)node["SendAllow"] && a.SendBlock == (bool)node["SendBlock"]).Count() == 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            return false;
        }

        #endregion

        #region Events

        /// <summary>
        /// On OK the new row goes to the end of the grid. Cancel leaves the grid unchanged.
        /// EnableControls runs after the append so Edit and Remove reflect the new state.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dialog = new PC_APEmailNotificationDialog())
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    this.treeListNotifications.AppendNode(new object[] { dialog.APEmailNotificationXml.EmailAddress, dialog.APEmailNotificationXml.SendAllow, dialog.APEmailNotificationXml.SendBlock }, -1);
                    this.EnableControls();
                }
            }
        }

        /// <summary>
        /// Removes every selected row in one step. With nothing selected the handler does nothing.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (treeListNotifications.Selection.Count > 0)
            {
                // Removing nodes changes the Selection collection, so the nodes are copied into a
                // list first and removed from that copy, not while enumerating Selection itself.
                List<TreeListNode> copiedSelection = new List<TreeListNode>(treeListNotifications.Selection.Count);

                foreach (TreeListNode node in treeListNotifications.Selection)
                {
                    copiedSelection.Add(node);
                }

                foreach (TreeListNode node in copiedSelection)
                {
                    treeListNotifications.Nodes.Remove(node);
                }

                this.EnableControls();
            }
        }

        /// <summary>
        /// Fills a new APEmailNotificationXmlData from the row's cells and hands it to the dialog.
        /// On Cancel the row keeps its old values. On OK the three cells are overwritten in place,
        /// so the row keeps its position in the grid.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.treeListNotifications.Selection.Count > 0)
            {
                using (var dialog = new PC_APEmailNotificationDialog())
                {
                    var xml = new APEmailNotificationXmlData();
                    // Only the first selected row is edited, even when several are selected.
                    xml.EmailAddress = (string)this.treeListNotifications.Selection[0]["EmailAddress"];
                    xml.SendAllow = (bool)this.treeListNotifications.Selection[0]["SendAllow"];
                    xml.SendBlock = (bool)this.treeListNotifications.Selection[0]["SendBlock"];

                    dialog.APEmailNotificationXml = xml;
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        // The new values are read back from the instance passed to the dialog, not
                        // from dialog.APEmailNotificationXml.
                        this.treeListNotifications.Selection[0]["EmailAddress"] = xml.EmailAddress;
                        this.treeListNotifications.Selection[0]["SendAllow"] = xml.SendAllow;
                        this.treeListNotifications.Selection[0]["SendBlock"] = xml.SendBlock;
                    }
                }
            }
        }

        #endregion

        #region Control Init and Disposal

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_APAlerts));
            this.lblEmailAlerts = new DevExpress.XtraEditors.LabelControl();
            this.treeListNotifications = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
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
            // lblEmailAlerts
            // 
            this.lblEmailAlerts.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailAlerts.Appearance.Font")));
            resources.ApplyResources(this.lblEmailAlerts, "lblEmailAlerts");
            this.lblEmailAlerts.Name = "lblEmailAlerts";
            //
            // treeListNotifications
            //             
            this.treeListNotifications.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
            resources.ApplyResources(this.treeListNotifications, "treeListNotifications");
            this.treeListNotifications.Name = "treeListNotifications";
            this.treeListNotifications.OptionsBehavior.Editable = false;
            this.treeListNotifications.OptionsMenu.EnableColumnMenu = false;
            this.treeListNotifications.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListNotifications.OptionsView.ShowFocusedFrame = false;
            this.treeListNotifications.OptionsView.ShowIndicator = false;
            this.treeListNotifications.OptionsView.ShowRoot = false;
            this.treeListNotifications.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "EmailAddress";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.ColumnEdit = this.repositoryItemCheckEdit1;
            this.treeListColumn2.FieldName = "SendAllow";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.repositoryItemCheckEdit1;
            this.treeListColumn3.FieldName = "SendBlock";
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
            // PC_APAlerts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEmailAlerts);
            this.Controls.Add(this.treeListNotifications);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.ImageName = "AlertsAP16";
            this.ImageNameSelected = "AlertsAP16";
            this.Name = "PC_APAlerts";
            this.Load += new System.EventHandler(PC_APAlerts_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.treeListNotifications, 0);
            this.Controls.SetChildIndex(this.lblEmailAlerts, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class release its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
