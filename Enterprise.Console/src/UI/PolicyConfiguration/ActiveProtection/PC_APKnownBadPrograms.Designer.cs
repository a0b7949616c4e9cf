namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    partial class PC_APKnownBadPrograms
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_APKnownBadPrograms));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUsersToDeactivate = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUsersToConfigure = new DevExpress.XtraEditors.CheckEdit();
            this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tlZenvivioExtensions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlAdminExtensions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbcOnAccess = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblOnAccess1 = new DevExpress.XtraEditors.LabelControl();
            this.lblOnAccess2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cbAVCEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToDeactivate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToConfigure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlZenvivioExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAdminExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcOnAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcOnAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAVCEnabled.Properties)).BeginInit();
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
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbEnabled
            // 
            resources.ApplyResources(this.cbEnabled, "cbEnabled");
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Properties.Caption = resources.GetString("cbEnabled.Properties.Caption");
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // cbAllowUsersToDeactivate
            // 
            resources.ApplyResources(this.cbAllowUsersToDeactivate, "cbAllowUsersToDeactivate");
            this.cbAllowUsersToDeactivate.Name = "cbAllowUsersToDeactivate";
            this.cbAllowUsersToDeactivate.Properties.Caption = resources.GetString("cbAllowUsersToDeactivate.Properties.Caption");
            // 
            // cbAllowUsersToConfigure
            // 
            resources.ApplyResources(this.cbAllowUsersToConfigure, "cbAllowUsersToConfigure");
            this.cbAllowUsersToConfigure.Name = "cbAllowUsersToConfigure";
            this.cbAllowUsersToConfigure.Properties.Caption = resources.GetString("cbAllowUsersToConfigure.Properties.Caption");
            this.cbAllowUsersToConfigure.CheckedChanged += new System.EventHandler(this.cbAllowUsersToConfigure_CheckedChanged);
            // 
            // cbNotifyUserOnBlockOrQuarantineOfKnownRisk
            // 
            resources.ApplyResources(this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk, "cbNotifyUserOnBlockOrQuarantineOfKnownRisk");
            this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Name = "cbNotifyUserOnBlockOrQuarantineOfKnownRisk";
            this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Properties.Caption = resources.GetString("cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Properties.Caption");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tlZenvivioExtensions
            // 
            this.tlZenvivioExtensions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlZenvivioExtensions, "tlZenvivioExtensions");
            this.tlZenvivioExtensions.Name = "tlZenvivioExtensions";
            this.tlZenvivioExtensions.OptionsBehavior.Editable = false;
            this.tlZenvivioExtensions.OptionsMenu.EnableColumnMenu = false;
            this.tlZenvivioExtensions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlZenvivioExtensions.OptionsSelection.MultiSelect = true;
            this.tlZenvivioExtensions.OptionsView.ShowCheckBoxes = true;
            this.tlZenvivioExtensions.OptionsView.ShowFocusedFrame = false;
            this.tlZenvivioExtensions.OptionsView.ShowIndicator = false;
            this.tlZenvivioExtensions.OptionsView.ShowRoot = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Extension";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // tlAdminExtensions
            // 
            this.tlAdminExtensions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.tlAdminExtensions, "tlAdminExtensions");
            this.tlAdminExtensions.Name = "tlAdminExtensions";
            this.tlAdminExtensions.OptionsBehavior.Editable = false;
            this.tlAdminExtensions.OptionsMenu.EnableColumnMenu = false;
            this.tlAdminExtensions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlAdminExtensions.OptionsSelection.MultiSelect = true;
            this.tlAdminExtensions.OptionsView.ShowCheckBoxes = true;
            this.tlAdminExtensions.OptionsView.ShowFocusedFrame = false;
            this.tlAdminExtensions.OptionsView.ShowIndicator = false;
            this.tlAdminExtensions.OptionsView.ShowRoot = false;
            this.tlAdminExtensions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Extension";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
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
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblSettings
            // 
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // tbcOnAccess
            // 
            resources.ApplyResources(this.tbcOnAccess, "tbcOnAccess");
            this.tbcOnAccess.Name = "tbcOnAccess";
            this.tbcOnAccess.Properties.LargeChange = 2;
            this.tbcOnAccess.Properties.Maximum = 2;
            this.tbcOnAccess.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbcOnAccess.EditValueChanged += new System.EventHandler(this.tbcOnAccess_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // lblOnAccess1
            // 
            this.lblOnAccess1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblOnAccess1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblOnAccess1, "lblOnAccess1");
            this.lblOnAccess1.Name = "lblOnAccess1";
            // 
            // lblOnAccess2
            // 
            this.lblOnAccess2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblOnAccess2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblOnAccess2, "lblOnAccess2");
            this.lblOnAccess2.Name = "lblOnAccess2";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // cbAVCEnabled
            // 
            resources.ApplyResources(this.cbAVCEnabled, "cbAVCEnabled");
            this.cbAVCEnabled.Name = "cbAVCEnabled";
            this.cbAVCEnabled.Properties.Caption = resources.GetString("cbAVCEnabled.Properties.Caption");
            this.cbAVCEnabled.CheckedChanged += new System.EventHandler(this.cbAVCEnabled_CheckedChanged);
            // 
            // PC_APKnownBadPrograms
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAVCEnabled);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cbEnabled);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblOnAccess2);
            this.Controls.Add(this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk);
            this.Controls.Add(this.lblOnAccess1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbAllowUsersToDeactivate);
            this.Controls.Add(this.cbAllowUsersToConfigure);
            this.Controls.Add(this.tbcOnAccess);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.tlZenvivioExtensions);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tlAdminExtensions);
            this.ImageName = "PolicyAP16";
            this.ImageNameSelected = "PolicyAP16";
            this.Name = "PC_APKnownBadPrograms";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_APSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_APKnownBadPrograms_VisibleChanged);
            this.Controls.SetChildIndex(this.tlAdminExtensions, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.tlZenvivioExtensions, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.tbcOnAccess, 0);
            this.Controls.SetChildIndex(this.cbAllowUsersToConfigure, 0);
            this.Controls.SetChildIndex(this.cbAllowUsersToDeactivate, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lblOnAccess1, 0);
            this.Controls.SetChildIndex(this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk, 0);
            this.Controls.SetChildIndex(this.lblOnAccess2, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cbEnabled, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbAVCEnabled, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToDeactivate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToConfigure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlZenvivioExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAdminExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcOnAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcOnAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAVCEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbEnabled;
        private DevExpress.XtraEditors.CheckEdit cbAllowUsersToDeactivate;
        private DevExpress.XtraEditors.CheckEdit cbAllowUsersToConfigure;
        private DevExpress.XtraEditors.CheckEdit cbNotifyUserOnBlockOrQuarantineOfKnownRisk;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraTreeList.TreeList tlZenvivioExtensions;
        private DevExpress.XtraTreeList.TreeList tlAdminExtensions;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TrackBarControl tbcOnAccess;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblOnAccess1;
        private DevExpress.XtraEditors.LabelControl lblOnAccess2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckEdit cbAVCEnabled;
    }
}
