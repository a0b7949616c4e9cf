namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
	partial class PC_ScanSettings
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_ScanSettings));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pnlOnDemandScanning = new DevExpress.XtraEditors.PanelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.cbAllowUsersToRightClickScan = new DevExpress.XtraEditors.CheckEdit();
			this.pnlUSBDevices = new DevExpress.XtraEditors.PanelControl();
			this.rbDoNotInteruptActiveScanForUSBScan = new DevExpress.XtraEditors.CheckEdit();
			this.rbInterruptActiveScanForUSBScan = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.cbScanUSBDrivesUponInsertion = new DevExpress.XtraEditors.CheckEdit();
			this.pnlScanStartUp = new DevExpress.XtraEditors.PanelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.txtMissedScanDelayIntervalMinutes = new DevExpress.XtraEditors.SpinEdit();
			this.txtRandomizeWindow = new DevExpress.XtraEditors.SpinEdit();
			this.cbPromptUserToPerformQuickScan = new DevExpress.XtraEditors.CheckEdit();
			this.cbPerformQuickScanIn5Minutes = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.cbDoNotPerformQuickScan = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.cbRemoveHyperVSnapshot = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOnDemandScanning)).BeginInit();
			this.pnlOnDemandScanning.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToRightClickScan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlUSBDevices)).BeginInit();
			this.pnlUSBDevices.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbDoNotInteruptActiveScanForUSBScan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbInterruptActiveScanForUSBScan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbScanUSBDrivesUponInsertion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlScanStartUp)).BeginInit();
			this.pnlScanStartUp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMissedScanDelayIntervalMinutes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRandomizeWindow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPromptUserToPerformQuickScan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPerformQuickScanIn5Minutes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDoNotPerformQuickScan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRemoveHyperVSnapshot.Properties)).BeginInit();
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
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// pnlOnDemandScanning
			// 
			this.pnlOnDemandScanning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlOnDemandScanning.Controls.Add(this.labelControl8);
			this.pnlOnDemandScanning.Controls.Add(this.cbAllowUsersToRightClickScan);
			resources.ApplyResources(this.pnlOnDemandScanning, "pnlOnDemandScanning");
			this.pnlOnDemandScanning.Name = "pnlOnDemandScanning";
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// cbAllowUsersToRightClickScan
			// 
			resources.ApplyResources(this.cbAllowUsersToRightClickScan, "cbAllowUsersToRightClickScan");
			this.cbAllowUsersToRightClickScan.Name = "cbAllowUsersToRightClickScan";
			this.cbAllowUsersToRightClickScan.Properties.Caption = resources.GetString("cbAllowUsersToRightClickScan.Properties.Caption");
			// 
			// pnlUSBDevices
			// 
			this.pnlUSBDevices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlUSBDevices.Controls.Add(this.rbDoNotInteruptActiveScanForUSBScan);
			this.pnlUSBDevices.Controls.Add(this.rbInterruptActiveScanForUSBScan);
			this.pnlUSBDevices.Controls.Add(this.labelControl7);
			this.pnlUSBDevices.Controls.Add(this.cbScanUSBDrivesUponInsertion);
			resources.ApplyResources(this.pnlUSBDevices, "pnlUSBDevices");
			this.pnlUSBDevices.Name = "pnlUSBDevices";
			// 
			// rbDoNotInteruptActiveScanForUSBScan
			// 
			resources.ApplyResources(this.rbDoNotInteruptActiveScanForUSBScan, "rbDoNotInteruptActiveScanForUSBScan");
			this.rbDoNotInteruptActiveScanForUSBScan.Name = "rbDoNotInteruptActiveScanForUSBScan";
			this.rbDoNotInteruptActiveScanForUSBScan.Properties.Caption = resources.GetString("rbDoNotInteruptActiveScanForUSBScan.Properties.Caption");
			this.rbDoNotInteruptActiveScanForUSBScan.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbDoNotInteruptActiveScanForUSBScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.rbDoNotInteruptActiveScanForUSBScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.rbDoNotInteruptActiveScanForUSBScan.Properties.RadioGroupIndex = 1;
			this.rbDoNotInteruptActiveScanForUSBScan.TabStop = false;
			// 
			// rbInterruptActiveScanForUSBScan
			// 
			resources.ApplyResources(this.rbInterruptActiveScanForUSBScan, "rbInterruptActiveScanForUSBScan");
			this.rbInterruptActiveScanForUSBScan.Name = "rbInterruptActiveScanForUSBScan";
			this.rbInterruptActiveScanForUSBScan.Properties.Caption = resources.GetString("rbInterruptActiveScanForUSBScan.Properties.Caption");
			this.rbInterruptActiveScanForUSBScan.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbInterruptActiveScanForUSBScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.rbInterruptActiveScanForUSBScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.rbInterruptActiveScanForUSBScan.Properties.RadioGroupIndex = 1;
			this.rbInterruptActiveScanForUSBScan.TabStop = false;
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// cbScanUSBDrivesUponInsertion
			// 
			resources.ApplyResources(this.cbScanUSBDrivesUponInsertion, "cbScanUSBDrivesUponInsertion");
			this.cbScanUSBDrivesUponInsertion.Name = "cbScanUSBDrivesUponInsertion";
			this.cbScanUSBDrivesUponInsertion.Properties.Caption = resources.GetString("cbScanUSBDrivesUponInsertion.Properties.Caption");
			this.cbScanUSBDrivesUponInsertion.CheckedChanged += new System.EventHandler(this.cbScanUSBDrivesUponInsertion_CheckedChanged);
			// 
			// pnlScanStartUp
			// 
			this.pnlScanStartUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlScanStartUp.Controls.Add(this.labelControl2);
			this.pnlScanStartUp.Controls.Add(this.txtMissedScanDelayIntervalMinutes);
			this.pnlScanStartUp.Controls.Add(this.txtRandomizeWindow);
			this.pnlScanStartUp.Controls.Add(this.cbPromptUserToPerformQuickScan);
			this.pnlScanStartUp.Controls.Add(this.cbPerformQuickScanIn5Minutes);
			this.pnlScanStartUp.Controls.Add(this.labelControl3);
			this.pnlScanStartUp.Controls.Add(this.cbDoNotPerformQuickScan);
			this.pnlScanStartUp.Controls.Add(this.labelControl5);
			resources.ApplyResources(this.pnlScanStartUp, "pnlScanStartUp");
			this.pnlScanStartUp.Name = "pnlScanStartUp";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// txtMissedScanDelayIntervalMinutes
			// 
			resources.ApplyResources(this.txtMissedScanDelayIntervalMinutes, "txtMissedScanDelayIntervalMinutes");
			this.txtMissedScanDelayIntervalMinutes.Name = "txtMissedScanDelayIntervalMinutes";
			this.txtMissedScanDelayIntervalMinutes.Properties.IsFloatValue = false;
			this.txtMissedScanDelayIntervalMinutes.Properties.Mask.EditMask = resources.GetString("txtMissedScanDelayIntervalMinutes.Properties.Mask.EditMask");
			this.txtMissedScanDelayIntervalMinutes.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMissedScanDelayIntervalMinutes.Properties.Mask.MaskType")));
			this.txtMissedScanDelayIntervalMinutes.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.txtMissedScanDelayIntervalMinutes.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.txtMissedScanDelayIntervalMinutes.Properties.NullValuePrompt = resources.GetString("txtMissedScanDelayIntervalMinutes.Properties.NullValuePrompt");
			// 
			// txtRandomizeWindow
			// 
			resources.ApplyResources(this.txtRandomizeWindow, "txtRandomizeWindow");
			this.txtRandomizeWindow.Name = "txtRandomizeWindow";
			this.txtRandomizeWindow.Properties.IsFloatValue = false;
			this.txtRandomizeWindow.Properties.Mask.EditMask = resources.GetString("txtRandomizeWindow.Properties.Mask.EditMask");
			this.txtRandomizeWindow.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRandomizeWindow.Properties.Mask.MaskType")));
			this.txtRandomizeWindow.Properties.MaxLength = 3;
			this.txtRandomizeWindow.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.txtRandomizeWindow.Properties.NullValuePrompt = resources.GetString("txtRandomizeWindow.Properties.NullValuePrompt");
			// 
			// cbPromptUserToPerformQuickScan
			// 
			resources.ApplyResources(this.cbPromptUserToPerformQuickScan, "cbPromptUserToPerformQuickScan");
			this.cbPromptUserToPerformQuickScan.Name = "cbPromptUserToPerformQuickScan";
			this.cbPromptUserToPerformQuickScan.Properties.Caption = resources.GetString("cbPromptUserToPerformQuickScan.Properties.Caption");
			this.cbPromptUserToPerformQuickScan.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.cbPromptUserToPerformQuickScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.cbPromptUserToPerformQuickScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cbPromptUserToPerformQuickScan.Properties.RadioGroupIndex = 0;
			this.cbPromptUserToPerformQuickScan.TabStop = false;
			// 
			// cbPerformQuickScanIn5Minutes
			// 
			resources.ApplyResources(this.cbPerformQuickScanIn5Minutes, "cbPerformQuickScanIn5Minutes");
			this.cbPerformQuickScanIn5Minutes.Name = "cbPerformQuickScanIn5Minutes";
			this.cbPerformQuickScanIn5Minutes.Properties.Caption = resources.GetString("cbPerformQuickScanIn5Minutes.Properties.Caption");
			this.cbPerformQuickScanIn5Minutes.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.cbPerformQuickScanIn5Minutes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.cbPerformQuickScanIn5Minutes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cbPerformQuickScanIn5Minutes.Properties.RadioGroupIndex = 0;
			this.cbPerformQuickScanIn5Minutes.TabStop = false;
			this.cbPerformQuickScanIn5Minutes.CheckedChanged += new System.EventHandler(this.cbPerformQuickScanIn5Minutes_CheckedChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// cbDoNotPerformQuickScan
			// 
			resources.ApplyResources(this.cbDoNotPerformQuickScan, "cbDoNotPerformQuickScan");
			this.cbDoNotPerformQuickScan.Name = "cbDoNotPerformQuickScan";
			this.cbDoNotPerformQuickScan.Properties.Caption = resources.GetString("cbDoNotPerformQuickScan.Properties.Caption");
			this.cbDoNotPerformQuickScan.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.cbDoNotPerformQuickScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.cbDoNotPerformQuickScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cbDoNotPerformQuickScan.Properties.RadioGroupIndex = 0;
			this.cbDoNotPerformQuickScan.TabStop = false;
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// cbRemoveHyperVSnapshot
			// 
			resources.ApplyResources(this.cbRemoveHyperVSnapshot, "cbRemoveHyperVSnapshot");
			this.cbRemoveHyperVSnapshot.Name = "cbRemoveHyperVSnapshot";
			this.cbRemoveHyperVSnapshot.Properties.Caption = resources.GetString("cbRemoveHyperVSnapshot.Properties.Caption");
			// 
			// PC_ScanSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbRemoveHyperVSnapshot);
			this.Controls.Add(this.pnlScanStartUp);
			this.Controls.Add(this.pnlUSBDevices);
			this.Controls.Add(this.pnlOnDemandScanning);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.ImageName = "ScanSettings16";
			this.ImageNameSelected = "ScanSettings16";
			this.Name = "PC_ScanSettings";
			this.Load += new System.EventHandler(this.PC_ScanSettings_Load);
			this.Controls.SetChildIndex(this.lblUserManagedText, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.pb32x32, 0);
			this.Controls.SetChildIndex(this.lblPageTitle, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.pnlOnDemandScanning, 0);
			this.Controls.SetChildIndex(this.pnlUSBDevices, 0);
			this.Controls.SetChildIndex(this.pnlScanStartUp, 0);
			this.Controls.SetChildIndex(this.cbRemoveHyperVSnapshot, 0);
			((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOnDemandScanning)).EndInit();
			this.pnlOnDemandScanning.ResumeLayout(false);
			this.pnlOnDemandScanning.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToRightClickScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlUSBDevices)).EndInit();
			this.pnlUSBDevices.ResumeLayout(false);
			this.pnlUSBDevices.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbDoNotInteruptActiveScanForUSBScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbInterruptActiveScanForUSBScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbScanUSBDrivesUponInsertion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlScanStartUp)).EndInit();
			this.pnlScanStartUp.ResumeLayout(false);
			this.pnlScanStartUp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMissedScanDelayIntervalMinutes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRandomizeWindow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPromptUserToPerformQuickScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPerformQuickScanIn5Minutes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDoNotPerformQuickScan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRemoveHyperVSnapshot.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private DevExpress.XtraEditors.PanelControl pnlOnDemandScanning;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.CheckEdit cbAllowUsersToRightClickScan;
		private DevExpress.XtraEditors.PanelControl pnlUSBDevices;
		private DevExpress.XtraEditors.CheckEdit rbDoNotInteruptActiveScanForUSBScan;
		private DevExpress.XtraEditors.CheckEdit rbInterruptActiveScanForUSBScan;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.CheckEdit cbScanUSBDrivesUponInsertion;
		private DevExpress.XtraEditors.PanelControl pnlScanStartUp;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SpinEdit txtMissedScanDelayIntervalMinutes;
		private DevExpress.XtraEditors.SpinEdit txtRandomizeWindow;
		private DevExpress.XtraEditors.CheckEdit cbPromptUserToPerformQuickScan;
		private DevExpress.XtraEditors.CheckEdit cbPerformQuickScanIn5Minutes;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CheckEdit cbDoNotPerformQuickScan;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.CheckEdit cbRemoveHyperVSnapshot;
	}
}
