using DevExpress.XtraEditors.Repository;

namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    partial class PC_CustomScan
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_CustomScan));
            this.lblSchedule = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableScan = new DevExpress.XtraEditors.CheckEdit();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.txtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.txtStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.lblStopTime = new DevExpress.XtraEditors.LabelControl();
            this.lblRepeatHours = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableSun = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableMon = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableTue = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableWed = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableThu = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableFri = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableSat = new DevExpress.XtraEditors.CheckEdit();
            this.lblScanPriority = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboScanPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbScanArchives = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanRootkits = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanRegistry = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanProcesses = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanCookies = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtRepeatHours = new DevExpress.XtraEditors.SpinEdit();
            this.lbScans = new DevExpress.XtraEditors.ListBoxControl();
            this.lblScans = new DevExpress.XtraEditors.LabelControl();
            this.btnAddCustomScan = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblLocations = new DevExpress.XtraEditors.LabelControl();
            this.lbLocations = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddScanLocation = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditScanLocation = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveScanLocation = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveCustomScan = new DevExpress.XtraEditors.SimpleButton();
            this.cbUseRapidScan = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableSun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableTue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableWed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableThu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableFri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableSat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRootkits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRegistry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanProcesses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRapidScan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32.Properties
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle.Appearance
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // lblSchedule
            // 
            this.lblSchedule.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSchedule.Appearance.Font")));
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            this.lblSchedule.Name = "lblSchedule";
            // 
            // cbEnableScan
            // 
            resources.ApplyResources(this.cbEnableScan, "cbEnableScan");
            this.cbEnableScan.Name = "cbEnableScan";
            this.cbEnableScan.Properties.Caption = resources.GetString("cbEnableScan.Properties.Caption");
            this.cbEnableScan.CheckedChanged += new System.EventHandler(this.cbEnableScan_CheckedChanged);
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            // 
            // txtStartTime
            // 
            resources.ApplyResources(this.txtStartTime, "txtStartTime");
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStartTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartTime.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStartTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartTime.Properties.Mask.EditMask = resources.GetString("txtStartTime.Properties.Mask.EditMask");
            this.txtStartTime.Properties.NullValuePrompt = resources.GetString("txtStartTime.Properties.NullValuePrompt");
            // 
            // txtStopTime
            // 
            resources.ApplyResources(this.txtStopTime, "txtStopTime");
            this.txtStopTime.Name = "txtStopTime";
            this.txtStopTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStopTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStopTime.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStopTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStopTime.Properties.Mask.EditMask = resources.GetString("txtStopTime.Properties.Mask.EditMask");
            this.txtStopTime.Properties.NullValuePrompt = resources.GetString("txtStopTime.Properties.NullValuePrompt");
            // 
            // lblStopTime
            // 
            resources.ApplyResources(this.lblStopTime, "lblStopTime");
            this.lblStopTime.Name = "lblStopTime";
            // 
            // lblRepeatHours
            // 
            resources.ApplyResources(this.lblRepeatHours, "lblRepeatHours");
            this.lblRepeatHours.Name = "lblRepeatHours";
            // 
            // cbEnableSun
            // 
            resources.ApplyResources(this.cbEnableSun, "cbEnableSun");
            this.cbEnableSun.Name = "cbEnableSun";
            this.cbEnableSun.Properties.Caption = resources.GetString("cbEnableSun.Properties.Caption");
            this.cbEnableSun.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableMon
            // 
            resources.ApplyResources(this.cbEnableMon, "cbEnableMon");
            this.cbEnableMon.Name = "cbEnableMon";
            this.cbEnableMon.Properties.Caption = resources.GetString("cbEnableMon.Properties.Caption");
            this.cbEnableMon.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableTue
            // 
            resources.ApplyResources(this.cbEnableTue, "cbEnableTue");
            this.cbEnableTue.Name = "cbEnableTue";
            this.cbEnableTue.Properties.Caption = resources.GetString("cbEnableTue.Properties.Caption");
            this.cbEnableTue.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableWed
            // 
            resources.ApplyResources(this.cbEnableWed, "cbEnableWed");
            this.cbEnableWed.Name = "cbEnableWed";
            this.cbEnableWed.Properties.Caption = resources.GetString("cbEnableWed.Properties.Caption");
            this.cbEnableWed.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableThu
            // 
            resources.ApplyResources(this.cbEnableThu, "cbEnableThu");
            this.cbEnableThu.Name = "cbEnableThu";
            this.cbEnableThu.Properties.Caption = resources.GetString("cbEnableThu.Properties.Caption");
            this.cbEnableThu.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableFri
            // 
            resources.ApplyResources(this.cbEnableFri, "cbEnableFri");
            this.cbEnableFri.Name = "cbEnableFri";
            this.cbEnableFri.Properties.Caption = resources.GetString("cbEnableFri.Properties.Caption");
            this.cbEnableFri.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbEnableSat
            // 
            resources.ApplyResources(this.cbEnableSat, "cbEnableSat");
            this.cbEnableSat.Name = "cbEnableSat";
            this.cbEnableSat.Properties.Caption = resources.GetString("cbEnableSat.Properties.Caption");
            this.cbEnableSat.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // lblScanPriority
            // 
            resources.ApplyResources(this.lblScanPriority, "lblScanPriority");
            this.lblScanPriority.Name = "lblScanPriority";
            // 
            // labelControl6.Appearance
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cboScanPriority
            // 
            resources.ApplyResources(this.cboScanPriority, "cboScanPriority");
            this.cboScanPriority.Name = "cboScanPriority";
            this.cboScanPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboScanPriority.Properties.Buttons"))))});
            this.cboScanPriority.Properties.NullValuePrompt = resources.GetString("cboScanPriority.Properties.NullValuePrompt");
            this.cboScanPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboScanPriority.SelectedIndexChanged += new System.EventHandler(this.cboScanPriority_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl10.Appearance
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // cbScanArchives
            // 
            resources.ApplyResources(this.cbScanArchives, "cbScanArchives");
            this.cbScanArchives.Name = "cbScanArchives";
            this.cbScanArchives.Properties.Caption = resources.GetString("cbScanArchives.Properties.Caption");
            this.cbScanArchives.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbScanRootkits
            // 
            resources.ApplyResources(this.cbScanRootkits, "cbScanRootkits");
            this.cbScanRootkits.Name = "cbScanRootkits";
            this.cbScanRootkits.Properties.Caption = resources.GetString("cbScanRootkits.Properties.Caption");
            this.cbScanRootkits.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbScanRegistry
            // 
            resources.ApplyResources(this.cbScanRegistry, "cbScanRegistry");
            this.cbScanRegistry.Name = "cbScanRegistry";
            this.cbScanRegistry.Properties.Caption = resources.GetString("cbScanRegistry.Properties.Caption");
            this.cbScanRegistry.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbScanProcesses
            // 
            resources.ApplyResources(this.cbScanProcesses, "cbScanProcesses");
            this.cbScanProcesses.Name = "cbScanProcesses";
            this.cbScanProcesses.Properties.Caption = resources.GetString("cbScanProcesses.Properties.Caption");
            this.cbScanProcesses.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // cbScanCookies
            // 
            resources.ApplyResources(this.cbScanCookies, "cbScanCookies");
            this.cbScanCookies.Name = "cbScanCookies";
            this.cbScanCookies.Properties.Caption = resources.GetString("cbScanCookies.Properties.Caption");
            this.cbScanCookies.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // labelControl8.Appearance
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // txtRepeatHours
            // 
            resources.ApplyResources(this.txtRepeatHours, "txtRepeatHours");
            this.txtRepeatHours.Name = "txtRepeatHours";
            this.txtRepeatHours.Properties.IsFloatValue = false;
            this.txtRepeatHours.Properties.Mask.EditMask = resources.GetString("txtRepeatHours.Properties.Mask.EditMask");
            this.txtRepeatHours.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRepeatHours.Properties.Mask.MaskType")));
            this.txtRepeatHours.Properties.MaxLength = 2;
            this.txtRepeatHours.Properties.MaxValue = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.txtRepeatHours.Properties.NullValuePrompt = resources.GetString("txtRepeatHours.Properties.NullValuePrompt");
            this.txtRepeatHours.EditValueChanged += new System.EventHandler(this.txtRepeatHours_EditValueChanged);
            // 
            // lbScans
            // 
            this.lbScans.DisplayMember = "ScanName";
            resources.ApplyResources(this.lbScans, "lbScans");
            this.lbScans.Name = "lbScans";
            // 
            // lblScans.Appearance
            // 
            this.lblScans.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblScans.Appearance.Font")));
            resources.ApplyResources(this.lblScans, "lblScans");
            this.lblScans.Name = "lblScans";
            // 
            // btnAddCustomScan
            // 
            resources.ApplyResources(this.btnAddCustomScan, "btnAddCustomScan");
            this.btnAddCustomScan.Name = "btnAddCustomScan";
            this.btnAddCustomScan.Click += new System.EventHandler(this.btnAddCustomScan_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblLocations.Appearance
            // 
            this.lblLocations.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLocations.Appearance.Font")));
            resources.ApplyResources(this.lblLocations, "lblLocations");
            this.lblLocations.Name = "lblLocations";
            // 
            // lbLocations
            // 
            this.lbLocations.DisplayMember = "Location";
            resources.ApplyResources(this.lbLocations, "lbLocations");
            this.lbLocations.Name = "lbLocations";
            // 
            // btnAddScanLocation
            // 
            resources.ApplyResources(this.btnAddScanLocation, "btnAddScanLocation");
            this.btnAddScanLocation.Name = "btnAddScanLocation";
            this.btnAddScanLocation.Click += new System.EventHandler(this.btnAddScanLocation_Click);
            // 
            // btnEditScanLocation
            // 
            resources.ApplyResources(this.btnEditScanLocation, "btnEditScanLocation");
            this.btnEditScanLocation.Name = "btnEditScanLocation";
            this.btnEditScanLocation.Click += new System.EventHandler(this.btnEditScanLocation_Click);
            // 
            // btnRemoveScanLocation
            // 
            resources.ApplyResources(this.btnRemoveScanLocation, "btnRemoveScanLocation");
            this.btnRemoveScanLocation.Name = "btnRemoveScanLocation";
            this.btnRemoveScanLocation.Click += new System.EventHandler(this.btnRemoveScanLocation_Click);
            // 
            // btnRemoveCustomScan
            // 
            resources.ApplyResources(this.btnRemoveCustomScan, "btnRemoveCustomScan");
            this.btnRemoveCustomScan.Name = "btnRemoveCustomScan";
            this.btnRemoveCustomScan.Click += new System.EventHandler(this.btnRemoveCustomScan_Click);
            // 
            // cbUseRapidScan
            // 
            resources.ApplyResources(this.cbUseRapidScan, "cbUseRapidScan");
            this.cbUseRapidScan.Name = "cbUseRapidScan";
            this.cbUseRapidScan.Properties.Caption = resources.GetString("cbUseRapidScan.Properties.Caption");
            this.cbUseRapidScan.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // PC_CustomScan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUseRapidScan);
            this.Controls.Add(this.btnRemoveCustomScan);
            this.Controls.Add(this.btnRemoveScanLocation);
            this.Controls.Add(this.btnEditScanLocation);
            this.Controls.Add(this.btnAddScanLocation);
            this.Controls.Add(this.lblLocations);
            this.Controls.Add(this.lbLocations);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnAddCustomScan);
            this.Controls.Add(this.lblScans);
            this.Controls.Add(this.lbScans);
            this.Controls.Add(this.txtRepeatHours);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.lblStopTime);
            this.Controls.Add(this.txtStopTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.cbEnableScan);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.cbScanArchives);
            this.Controls.Add(this.cbScanRootkits);
            this.Controls.Add(this.cbScanRegistry);
            this.Controls.Add(this.cbScanProcesses);
            this.Controls.Add(this.cbScanCookies);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cboScanPriority);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lblScanPriority);
            this.Controls.Add(this.cbEnableSat);
            this.Controls.Add(this.cbEnableFri);
            this.Controls.Add(this.cbEnableThu);
            this.Controls.Add(this.cbEnableWed);
            this.Controls.Add(this.cbEnableTue);
            this.Controls.Add(this.cbEnableMon);
            this.Controls.Add(this.cbEnableSun);
            this.Controls.Add(this.txtStartTime);
            this.Controls.Add(this.lblRepeatHours);
            this.ImageName = "ScanCustom16";
            this.ImageNameSelected = "ScanCustom16";
            this.Name = "PC_CustomScan";
            this.Load += new System.EventHandler(this.PC_CustomScan_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_CustomScan_VisibleChanged);
            this.Controls.SetChildIndex(this.lblRepeatHours, 0);
            this.Controls.SetChildIndex(this.txtStartTime, 0);
            this.Controls.SetChildIndex(this.cbEnableSun, 0);
            this.Controls.SetChildIndex(this.cbEnableMon, 0);
            this.Controls.SetChildIndex(this.cbEnableTue, 0);
            this.Controls.SetChildIndex(this.cbEnableWed, 0);
            this.Controls.SetChildIndex(this.cbEnableThu, 0);
            this.Controls.SetChildIndex(this.cbEnableFri, 0);
            this.Controls.SetChildIndex(this.cbEnableSat, 0);
            this.Controls.SetChildIndex(this.lblScanPriority, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.cboScanPriority, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.cbScanCookies, 0);
            this.Controls.SetChildIndex(this.cbScanProcesses, 0);
            this.Controls.SetChildIndex(this.cbScanRegistry, 0);
            this.Controls.SetChildIndex(this.cbScanRootkits, 0);
            this.Controls.SetChildIndex(this.cbScanArchives, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.cbEnableScan, 0);
            this.Controls.SetChildIndex(this.lblStartTime, 0);
            this.Controls.SetChildIndex(this.txtStopTime, 0);
            this.Controls.SetChildIndex(this.lblStopTime, 0);
            this.Controls.SetChildIndex(this.lblSchedule, 0);
            this.Controls.SetChildIndex(this.txtRepeatHours, 0);
            this.Controls.SetChildIndex(this.lbScans, 0);
            this.Controls.SetChildIndex(this.lblScans, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnAddCustomScan, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.lbLocations, 0);
            this.Controls.SetChildIndex(this.lblLocations, 0);
            this.Controls.SetChildIndex(this.btnAddScanLocation, 0);
            this.Controls.SetChildIndex(this.btnEditScanLocation, 0);
            this.Controls.SetChildIndex(this.btnRemoveScanLocation, 0);
            this.Controls.SetChildIndex(this.btnRemoveCustomScan, 0);
            this.Controls.SetChildIndex(this.cbUseRapidScan, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableSun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableTue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableWed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableThu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableFri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableSat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRootkits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRegistry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanProcesses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRapidScan.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSchedule;
        private DevExpress.XtraEditors.CheckEdit cbEnableScan;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraEditors.TimeEdit txtStartTime;
        private DevExpress.XtraEditors.TimeEdit txtStopTime;
        private DevExpress.XtraEditors.LabelControl lblStopTime;
        private DevExpress.XtraEditors.LabelControl lblRepeatHours;
        private DevExpress.XtraEditors.CheckEdit cbEnableSun;
        private DevExpress.XtraEditors.CheckEdit cbEnableMon;
        private DevExpress.XtraEditors.CheckEdit cbEnableTue;
        private DevExpress.XtraEditors.CheckEdit cbEnableWed;
        private DevExpress.XtraEditors.CheckEdit cbEnableThu;
        private DevExpress.XtraEditors.CheckEdit cbEnableFri;
        private DevExpress.XtraEditors.CheckEdit cbEnableSat;
        private DevExpress.XtraEditors.LabelControl lblScanPriority;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cboScanPriority;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit cbScanArchives;
        private DevExpress.XtraEditors.CheckEdit cbScanRootkits;
        private DevExpress.XtraEditors.CheckEdit cbScanRegistry;
        private DevExpress.XtraEditors.CheckEdit cbScanProcesses;
        private DevExpress.XtraEditors.CheckEdit cbScanCookies;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit txtRepeatHours;
        private DevExpress.XtraEditors.ListBoxControl lbScans;
        private DevExpress.XtraEditors.LabelControl lblScans;
        private DevExpress.XtraEditors.SimpleButton btnAddCustomScan;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl lblLocations;
        private DevExpress.XtraEditors.ListBoxControl lbLocations;
        private DevExpress.XtraEditors.SimpleButton btnAddScanLocation;
        private DevExpress.XtraEditors.SimpleButton btnEditScanLocation;
        private DevExpress.XtraEditors.SimpleButton btnRemoveScanLocation;
        private DevExpress.XtraEditors.SimpleButton btnRemoveCustomScan;
        private DevExpress.XtraEditors.CheckEdit cbUseRapidScan;
    }
}
