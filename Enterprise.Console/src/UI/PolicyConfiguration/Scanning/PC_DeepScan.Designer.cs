namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    partial class PC_DeepScan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeepScan));
            this.lblSchedule = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableScan = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.txtStopTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableSun = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableMon = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableTue = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableWed = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableThu = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableFri = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableSat = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboScanThreadPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbLocationMostCommon = new DevExpress.XtraEditors.CheckEdit();
            this.cbLocationSystemDriveOnly = new DevExpress.XtraEditors.CheckEdit();
            this.cbLocationInternalDrivesOnly = new DevExpress.XtraEditors.CheckEdit();
            this.cbLocationAllLocalDrives = new DevExpress.XtraEditors.CheckEdit();
            this.cbLocationNone = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbScanArchives = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanRootkits = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanRegistry = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanProcesses = new DevExpress.XtraEditors.CheckEdit();
            this.cbScanCookies = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtRepeatHours = new DevExpress.XtraEditors.SpinEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.cboScanThreadPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationMostCommon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationSystemDriveOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationInternalDrivesOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationAllLocalDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationNone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRootkits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRegistry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanProcesses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRapidScan.Properties)).BeginInit();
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtStartTime
            // 
            resources.ApplyResources(this.txtStartTime, "txtStartTime");
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStartTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTime.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStartTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTime.Properties.Mask.EditMask = resources.GetString("txtStartTime.Properties.Mask.EditMask");
            this.txtStartTime.Properties.NullValuePrompt = resources.GetString("txtStartTime.Properties.NullValuePrompt");
            this.txtStartTime.Properties.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.txtStartTime_Properties_ParseEditValue);
            // 
            // txtStopTime
            // 
            resources.ApplyResources(this.txtStopTime, "txtStopTime");
            this.txtStopTime.Name = "txtStopTime";
            this.txtStopTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStopTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStopTime.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStopTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStopTime.Properties.Mask.EditMask = resources.GetString("txtStopTime.Properties.Mask.EditMask");
            this.txtStopTime.Properties.NullValuePrompt = resources.GetString("txtStopTime.Properties.NullValuePrompt");
            this.txtStopTime.Properties.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.txtStopTime_Properties_ParseEditValue);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cbEnableSun
            // 
            resources.ApplyResources(this.cbEnableSun, "cbEnableSun");
            this.cbEnableSun.Name = "cbEnableSun";
            this.cbEnableSun.Properties.Caption = resources.GetString("cbEnableSun.Properties.Caption");
            this.cbEnableSun.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableMon
            // 
            resources.ApplyResources(this.cbEnableMon, "cbEnableMon");
            this.cbEnableMon.Name = "cbEnableMon";
            this.cbEnableMon.Properties.Caption = resources.GetString("cbEnableMon.Properties.Caption");
            this.cbEnableMon.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableTue
            // 
            resources.ApplyResources(this.cbEnableTue, "cbEnableTue");
            this.cbEnableTue.Name = "cbEnableTue";
            this.cbEnableTue.Properties.Caption = resources.GetString("cbEnableTue.Properties.Caption");
            this.cbEnableTue.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableWed
            // 
            resources.ApplyResources(this.cbEnableWed, "cbEnableWed");
            this.cbEnableWed.Name = "cbEnableWed";
            this.cbEnableWed.Properties.Caption = resources.GetString("cbEnableWed.Properties.Caption");
            this.cbEnableWed.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableThu
            // 
            resources.ApplyResources(this.cbEnableThu, "cbEnableThu");
            this.cbEnableThu.Name = "cbEnableThu";
            this.cbEnableThu.Properties.Caption = resources.GetString("cbEnableThu.Properties.Caption");
            this.cbEnableThu.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableFri
            // 
            resources.ApplyResources(this.cbEnableFri, "cbEnableFri");
            this.cbEnableFri.Name = "cbEnableFri";
            this.cbEnableFri.Properties.Caption = resources.GetString("cbEnableFri.Properties.Caption");
            this.cbEnableFri.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // cbEnableSat
            // 
            resources.ApplyResources(this.cbEnableSat, "cbEnableSat");
            this.cbEnableSat.Name = "cbEnableSat";
            this.cbEnableSat.Properties.Caption = resources.GetString("cbEnableSat.Properties.Caption");
            this.cbEnableSat.CheckedChanged += new System.EventHandler(this.cbCheckedDayChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cboScanThreadPriority
            // 
            resources.ApplyResources(this.cboScanThreadPriority, "cboScanThreadPriority");
            this.cboScanThreadPriority.Name = "cboScanThreadPriority";
            this.cboScanThreadPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboScanThreadPriority.Properties.Buttons"))))});
            this.cboScanThreadPriority.Properties.NullValuePrompt = resources.GetString("cboScanThreadPriority.Properties.NullValuePrompt");
            this.cboScanThreadPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // cbLocationMostCommon
            // 
            resources.ApplyResources(this.cbLocationMostCommon, "cbLocationMostCommon");
            this.cbLocationMostCommon.Name = "cbLocationMostCommon";
            this.cbLocationMostCommon.Properties.Caption = resources.GetString("cbLocationMostCommon.Properties.Caption");
            this.cbLocationMostCommon.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLocationMostCommon.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbLocationMostCommon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbLocationMostCommon.Properties.RadioGroupIndex = 0;
            this.cbLocationMostCommon.TabStop = false;
            // 
            // cbLocationSystemDriveOnly
            // 
            resources.ApplyResources(this.cbLocationSystemDriveOnly, "cbLocationSystemDriveOnly");
            this.cbLocationSystemDriveOnly.Name = "cbLocationSystemDriveOnly";
            this.cbLocationSystemDriveOnly.Properties.Caption = resources.GetString("cbLocationSystemDriveOnly.Properties.Caption");
            this.cbLocationSystemDriveOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLocationSystemDriveOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbLocationSystemDriveOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbLocationSystemDriveOnly.Properties.RadioGroupIndex = 0;
            this.cbLocationSystemDriveOnly.TabStop = false;
            // 
            // cbLocationInternalDrivesOnly
            // 
            resources.ApplyResources(this.cbLocationInternalDrivesOnly, "cbLocationInternalDrivesOnly");
            this.cbLocationInternalDrivesOnly.Name = "cbLocationInternalDrivesOnly";
            this.cbLocationInternalDrivesOnly.Properties.Caption = resources.GetString("cbLocationInternalDrivesOnly.Properties.Caption");
            this.cbLocationInternalDrivesOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLocationInternalDrivesOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbLocationInternalDrivesOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbLocationInternalDrivesOnly.Properties.RadioGroupIndex = 0;
            this.cbLocationInternalDrivesOnly.TabStop = false;
            // 
            // cbLocationAllLocalDrives
            // 
            resources.ApplyResources(this.cbLocationAllLocalDrives, "cbLocationAllLocalDrives");
            this.cbLocationAllLocalDrives.Name = "cbLocationAllLocalDrives";
            this.cbLocationAllLocalDrives.Properties.Caption = resources.GetString("cbLocationAllLocalDrives.Properties.Caption");
            this.cbLocationAllLocalDrives.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLocationAllLocalDrives.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbLocationAllLocalDrives.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbLocationAllLocalDrives.Properties.RadioGroupIndex = 0;
            this.cbLocationAllLocalDrives.TabStop = false;
            // 
            // cbLocationNone
            // 
            resources.ApplyResources(this.cbLocationNone, "cbLocationNone");
            this.cbLocationNone.Name = "cbLocationNone";
            this.cbLocationNone.Properties.Caption = resources.GetString("cbLocationNone.Properties.Caption");
            this.cbLocationNone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLocationNone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbLocationNone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbLocationNone.Properties.RadioGroupIndex = 0;
            this.cbLocationNone.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl10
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
            // 
            // cbScanRootkits
            // 
            resources.ApplyResources(this.cbScanRootkits, "cbScanRootkits");
            this.cbScanRootkits.Name = "cbScanRootkits";
            this.cbScanRootkits.Properties.Caption = resources.GetString("cbScanRootkits.Properties.Caption");
            // 
            // cbScanRegistry
            // 
            resources.ApplyResources(this.cbScanRegistry, "cbScanRegistry");
            this.cbScanRegistry.Name = "cbScanRegistry";
            this.cbScanRegistry.Properties.Caption = resources.GetString("cbScanRegistry.Properties.Caption");
            // 
            // cbScanProcesses
            // 
            resources.ApplyResources(this.cbScanProcesses, "cbScanProcesses");
            this.cbScanProcesses.Name = "cbScanProcesses";
            this.cbScanProcesses.Properties.Caption = resources.GetString("cbScanProcesses.Properties.Caption");
            // 
            // cbScanCookies
            // 
            resources.ApplyResources(this.cbScanCookies, "cbScanCookies");
            this.cbScanCookies.Name = "cbScanCookies";
            this.cbScanCookies.Properties.Caption = resources.GetString("cbScanCookies.Properties.Caption");
            // 
            // labelControl8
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
            // 
            // cbUseRapidScan
            // 
            resources.ApplyResources(this.cbUseRapidScan, "cbUseRapidScan");
            this.cbUseRapidScan.Name = "cbUseRapidScan";
            this.cbUseRapidScan.Properties.Caption = resources.GetString("cbUseRapidScan.Properties.Caption");
            // 
            // PC_DeepScan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUseRapidScan);
            this.Controls.Add(this.txtRepeatHours);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtStopTime);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbEnableScan);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.cbScanArchives);
            this.Controls.Add(this.cbScanRootkits);
            this.Controls.Add(this.cbScanRegistry);
            this.Controls.Add(this.cbScanProcesses);
            this.Controls.Add(this.cbScanCookies);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbLocationNone);
            this.Controls.Add(this.cbLocationAllLocalDrives);
            this.Controls.Add(this.cbLocationInternalDrivesOnly);
            this.Controls.Add(this.cbLocationSystemDriveOnly);
            this.Controls.Add(this.cbLocationMostCommon);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.cboScanThreadPriority);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbEnableSat);
            this.Controls.Add(this.cbEnableFri);
            this.Controls.Add(this.cbEnableThu);
            this.Controls.Add(this.cbEnableWed);
            this.Controls.Add(this.cbEnableTue);
            this.Controls.Add(this.cbEnableMon);
            this.Controls.Add(this.cbEnableSun);
            this.Controls.Add(this.txtStartTime);
            this.Controls.Add(this.labelControl4);
            this.ImageName = "ScanDeep16";
            this.ImageNameSelected = "ScanDeep16";
            this.Name = "PC_DeepScan";
            this.Load += new System.EventHandler(this.DeepScan_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_DeepScan_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtStartTime, 0);
            this.Controls.SetChildIndex(this.cbEnableSun, 0);
            this.Controls.SetChildIndex(this.cbEnableMon, 0);
            this.Controls.SetChildIndex(this.cbEnableTue, 0);
            this.Controls.SetChildIndex(this.cbEnableWed, 0);
            this.Controls.SetChildIndex(this.cbEnableThu, 0);
            this.Controls.SetChildIndex(this.cbEnableFri, 0);
            this.Controls.SetChildIndex(this.cbEnableSat, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.cboScanThreadPriority, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.cbLocationMostCommon, 0);
            this.Controls.SetChildIndex(this.cbLocationSystemDriveOnly, 0);
            this.Controls.SetChildIndex(this.cbLocationInternalDrivesOnly, 0);
            this.Controls.SetChildIndex(this.cbLocationAllLocalDrives, 0);
            this.Controls.SetChildIndex(this.cbLocationNone, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.cbScanCookies, 0);
            this.Controls.SetChildIndex(this.cbScanProcesses, 0);
            this.Controls.SetChildIndex(this.cbScanRegistry, 0);
            this.Controls.SetChildIndex(this.cbScanRootkits, 0);
            this.Controls.SetChildIndex(this.cbScanArchives, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.cbEnableScan, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtStopTime, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.lblSchedule, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.txtRepeatHours, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.cboScanThreadPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationMostCommon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationSystemDriveOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationInternalDrivesOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationAllLocalDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationNone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRootkits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanRegistry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanProcesses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRapidScan.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSchedule;
        private DevExpress.XtraEditors.CheckEdit cbEnableScan;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TimeEdit txtStartTime;
        private DevExpress.XtraEditors.TimeEdit txtStopTime;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit cbEnableSun;
        private DevExpress.XtraEditors.CheckEdit cbEnableMon;
        private DevExpress.XtraEditors.CheckEdit cbEnableTue;
        private DevExpress.XtraEditors.CheckEdit cbEnableWed;
        private DevExpress.XtraEditors.CheckEdit cbEnableThu;
        private DevExpress.XtraEditors.CheckEdit cbEnableFri;
        private DevExpress.XtraEditors.CheckEdit cbEnableSat;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cboScanThreadPriority;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit cbLocationMostCommon;
        private DevExpress.XtraEditors.CheckEdit cbLocationSystemDriveOnly;
        private DevExpress.XtraEditors.CheckEdit cbLocationInternalDrivesOnly;
        private DevExpress.XtraEditors.CheckEdit cbLocationAllLocalDrives;
        private DevExpress.XtraEditors.CheckEdit cbLocationNone;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit cbScanArchives;
        private DevExpress.XtraEditors.CheckEdit cbScanRootkits;
        private DevExpress.XtraEditors.CheckEdit cbScanRegistry;
        private DevExpress.XtraEditors.CheckEdit cbScanProcesses;
        private DevExpress.XtraEditors.CheckEdit cbScanCookies;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit txtRepeatHours;
        private DevExpress.XtraEditors.CheckEdit cbUseRapidScan;
    }
}
