namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    partial class PC_Remediation
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_Remediation));
            this.tlThreatCategories = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.grpCategoryRemediationLevel = new DevExpress.XtraEditors.GroupControl();
            this.peDelete = new DevExpress.XtraEditors.PictureEdit();
            this.rbDelete = new DevExpress.XtraEditors.CheckEdit();
            this.peQuarantine = new DevExpress.XtraEditors.PictureEdit();
            this.rbQuarantine = new DevExpress.XtraEditors.CheckEdit();
            this.peReportOnly = new DevExpress.XtraEditors.PictureEdit();
            this.rbReportOnly = new DevExpress.XtraEditors.CheckEdit();
            this.peAllow = new DevExpress.XtraEditors.PictureEdit();
            this.rbAllow = new DevExpress.XtraEditors.CheckEdit();
            this.lblCleanIfPossible = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlThreatCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCategoryRemediationLevel)).BeginInit();
            this.grpCategoryRemediationLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQuarantine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbQuarantine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peReportOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReportOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peAllow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription.Properties)).BeginInit();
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
            // tlThreatCategories
            // 
            this.tlThreatCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlThreatCategories, "tlThreatCategories");
            this.tlThreatCategories.Name = "tlThreatCategories";
            this.tlThreatCategories.OptionsBehavior.Editable = false;
            this.tlThreatCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlThreatCategories.OptionsView.ShowColumns = false;
            this.tlThreatCategories.OptionsView.ShowHorzLines = false;
            this.tlThreatCategories.OptionsView.ShowIndicator = false;
            this.tlThreatCategories.OptionsView.ShowRoot = false;
            this.tlThreatCategories.OptionsView.ShowVertLines = false;
            this.tlThreatCategories.SelectImageList = this.imageList;
            this.tlThreatCategories.Tag = "NoEvents";
            this.tlThreatCategories.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlThreatCategories_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Error16.png");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            // 
            // grpCategoryRemediationLevel
            // 
            this.grpCategoryRemediationLevel.Controls.Add(this.peDelete);
            this.grpCategoryRemediationLevel.Controls.Add(this.peQuarantine);
            this.grpCategoryRemediationLevel.Controls.Add(this.peReportOnly);
            this.grpCategoryRemediationLevel.Controls.Add(this.peAllow);
            this.grpCategoryRemediationLevel.Controls.Add(this.rbDelete);
            this.grpCategoryRemediationLevel.Controls.Add(this.rbQuarantine);
            this.grpCategoryRemediationLevel.Controls.Add(this.rbReportOnly);
            this.grpCategoryRemediationLevel.Controls.Add(this.rbAllow);
            resources.ApplyResources(this.grpCategoryRemediationLevel, "grpCategoryRemediationLevel");
            this.grpCategoryRemediationLevel.Name = "grpCategoryRemediationLevel";
            // 
            // peDelete
            // 
            resources.ApplyResources(this.peDelete, "peDelete");
            this.peDelete.Name = "peDelete";
            this.peDelete.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("peDelete.Properties.Appearance.BackColor")));
            this.peDelete.Properties.Appearance.Options.UseBackColor = true;
            this.peDelete.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peDelete.Properties.ReadOnly = true;
            this.peDelete.Properties.ShowMenu = false;
            this.peDelete.Tag = this.rbDelete;
            this.peDelete.Click += new System.EventHandler(this.pictureEdit_Click);
            // 
            // rbDelete
            // 
            resources.ApplyResources(this.rbDelete, "rbDelete");
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Properties.Caption = resources.GetString("rbDelete.Properties.Caption");
            this.rbDelete.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDelete.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbDelete.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbDelete.Properties.RadioGroupIndex = 1;
            this.rbDelete.TabStop = false;
            this.rbDelete.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // peQuarantine
            // 
            resources.ApplyResources(this.peQuarantine, "peQuarantine");
            this.peQuarantine.Name = "peQuarantine";
            this.peQuarantine.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("peQuarantine.Properties.Appearance.BackColor")));
            this.peQuarantine.Properties.Appearance.Options.UseBackColor = true;
            this.peQuarantine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peQuarantine.Properties.ReadOnly = true;
            this.peQuarantine.Properties.ShowMenu = false;
            this.peQuarantine.Tag = this.rbQuarantine;
            this.peQuarantine.Click += new System.EventHandler(this.pictureEdit_Click);
            // 
            // rbQuarantine
            // 
            resources.ApplyResources(this.rbQuarantine, "rbQuarantine");
            this.rbQuarantine.Name = "rbQuarantine";
            this.rbQuarantine.Properties.Caption = resources.GetString("rbQuarantine.Properties.Caption");
            this.rbQuarantine.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbQuarantine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbQuarantine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbQuarantine.Properties.RadioGroupIndex = 1;
            this.rbQuarantine.TabStop = false;
            this.rbQuarantine.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // peReportOnly
            // 
            resources.ApplyResources(this.peReportOnly, "peReportOnly");
            this.peReportOnly.Name = "peReportOnly";
            this.peReportOnly.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("peReportOnly.Properties.Appearance.BackColor")));
            this.peReportOnly.Properties.Appearance.Options.UseBackColor = true;
            this.peReportOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peReportOnly.Properties.ReadOnly = true;
            this.peReportOnly.Properties.ShowMenu = false;
            this.peReportOnly.Tag = this.rbReportOnly;
            this.peReportOnly.Click += new System.EventHandler(this.pictureEdit_Click);
            // 
            // rbReportOnly
            // 
            resources.ApplyResources(this.rbReportOnly, "rbReportOnly");
            this.rbReportOnly.Name = "rbReportOnly";
            this.rbReportOnly.Properties.Caption = resources.GetString("rbReportOnly.Properties.Caption");
            this.rbReportOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbReportOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbReportOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbReportOnly.Properties.RadioGroupIndex = 1;
            this.rbReportOnly.TabStop = false;
            this.rbReportOnly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // peAllow
            // 
            resources.ApplyResources(this.peAllow, "peAllow");
            this.peAllow.Name = "peAllow";
            this.peAllow.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("peAllow.Properties.Appearance.BackColor")));
            this.peAllow.Properties.Appearance.Options.UseBackColor = true;
            this.peAllow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peAllow.Properties.ReadOnly = true;
            this.peAllow.Properties.ShowMenu = false;
            this.peAllow.Tag = this.rbAllow;
            this.peAllow.Click += new System.EventHandler(this.pictureEdit_Click);
            // 
            // rbAllow
            // 
            resources.ApplyResources(this.rbAllow, "rbAllow");
            this.rbAllow.Name = "rbAllow";
            this.rbAllow.Properties.Caption = resources.GetString("rbAllow.Properties.Caption");
            this.rbAllow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAllow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbAllow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbAllow.Properties.RadioGroupIndex = 1;
            this.rbAllow.TabStop = false;
            this.rbAllow.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblCleanIfPossible
            // 
            this.lblCleanIfPossible.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblCleanIfPossible, "lblCleanIfPossible");
            this.lblCleanIfPossible.Name = "lblCleanIfPossible";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Properties.NullValuePrompt = resources.GetString("lblDescription.Properties.NullValuePrompt");
            this.lblDescription.Properties.ReadOnly = true;
            // 
            // PC_Remediation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCleanIfPossible);
            this.Controls.Add(this.grpCategoryRemediationLevel);
            this.Controls.Add(this.tlThreatCategories);
            this.Controls.Add(this.lblDescription);
            this.ImageName = "ScanRemediation16";
            this.ImageNameSelected = "ScanRemediation16";
            this.Name = "PC_Remediation";
            this.Load += new System.EventHandler(this.Remediation_Load);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.tlThreatCategories, 0);
            this.Controls.SetChildIndex(this.grpCategoryRemediationLevel, 0);
            this.Controls.SetChildIndex(this.lblCleanIfPossible, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlThreatCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCategoryRemediationLevel)).EndInit();
            this.grpCategoryRemediationLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQuarantine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbQuarantine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peReportOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReportOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peAllow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTreeList.TreeList tlThreatCategories;
        private DevExpress.XtraEditors.GroupControl grpCategoryRemediationLevel;
        private DevExpress.XtraEditors.LabelControl lblCleanIfPossible;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.MemoEdit lblDescription;
        private DevExpress.XtraEditors.CheckEdit rbAllow;
        private DevExpress.XtraEditors.CheckEdit rbDelete;
        private DevExpress.XtraEditors.CheckEdit rbQuarantine;
        private DevExpress.XtraEditors.CheckEdit rbReportOnly;
        private DevExpress.XtraEditors.PictureEdit peAllow;
        private DevExpress.XtraEditors.PictureEdit peDelete;
        private DevExpress.XtraEditors.PictureEdit peQuarantine;
        private DevExpress.XtraEditors.PictureEdit peReportOnly;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
    }
}
