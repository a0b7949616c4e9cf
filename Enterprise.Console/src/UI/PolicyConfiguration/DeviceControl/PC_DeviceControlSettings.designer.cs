namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    partial class PC_DeviceControlSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeviceControlSettings));
            this.cbEnableDeviceControl = new DevExpress.XtraEditors.CheckEdit();
            this.cbForceEncryption = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowTemporaryOfflineAccess = new DevExpress.XtraEditors.CheckEdit();
            this.btnApproveTemporaryAccess = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecoverUserPassword = new DevExpress.XtraEditors.SimpleButton();
            this.tlDeviceCategories = new DevExpress.XtraTreeList.TreeList();
            this.tlcDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAccess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDetails = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deviceControlImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.btnResetToDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboAuditingLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDeviceControlToggleWarning2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDeviceControlToggleWarning1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableDeviceControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForceEncryption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowTemporaryOfflineAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDeviceCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuditingLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Size = new System.Drawing.Size(82, 13);
            this.lblPageTitle.Text = "Device Control";
            // 
            // cbEnableDeviceControl
            // 
            this.cbEnableDeviceControl.Location = new System.Drawing.Point(35, 57);
            this.cbEnableDeviceControl.Name = "cbEnableDeviceControl";
            this.cbEnableDeviceControl.Properties.Caption = "Enable Device Control";
            this.cbEnableDeviceControl.Size = new System.Drawing.Size(132, 19);
            this.cbEnableDeviceControl.TabIndex = 2;
            this.cbEnableDeviceControl.CheckedChanged += new System.EventHandler(this.cbEnableDeviceControl_CheckedChanged);
            // 
            // cbForceEncryption
            // 
            this.cbForceEncryption.Location = new System.Drawing.Point(58, 468);
            this.cbForceEncryption.Name = "cbForceEncryption";
            this.cbForceEncryption.Properties.Caption = "Force devices to use password protected encryption";
            this.cbForceEncryption.Size = new System.Drawing.Size(276, 19);
            this.cbForceEncryption.TabIndex = 6;
            this.cbForceEncryption.CheckedChanged += new System.EventHandler(this.cbForceEncryption_CheckedChanged);
            // 
            // cbAllowTemporaryOfflineAccess
            // 
            this.cbAllowTemporaryOfflineAccess.Location = new System.Drawing.Point(58, 497);
            this.cbAllowTemporaryOfflineAccess.Name = "cbAllowTemporaryOfflineAccess";
            this.cbAllowTemporaryOfflineAccess.Properties.Caption = "Allow end users to request temporary access";
            this.cbAllowTemporaryOfflineAccess.Size = new System.Drawing.Size(239, 19);
            this.cbAllowTemporaryOfflineAccess.TabIndex = 8;
            this.cbAllowTemporaryOfflineAccess.CheckedChanged += new System.EventHandler(this.cbAllowTemporaryOfflineAccess_CheckedChanged);
            // 
            // btnApproveTemporaryAccess
            // 
            this.btnApproveTemporaryAccess.Location = new System.Drawing.Point(341, 495);
            this.btnApproveTemporaryAccess.Name = "btnApproveTemporaryAccess";
            this.btnApproveTemporaryAccess.Size = new System.Drawing.Size(158, 23);
            this.btnApproveTemporaryAccess.TabIndex = 9;
            this.btnApproveTemporaryAccess.Text = "Approve &Temporary Access";
            this.btnApproveTemporaryAccess.Click += new System.EventHandler(this.btnApproveTemporaryAccess_Click);
            // 
            // btnRecoverUserPassword
            // 
            this.btnRecoverUserPassword.Location = new System.Drawing.Point(341, 466);
            this.btnRecoverUserPassword.Name = "btnRecoverUserPassword";
            this.btnRecoverUserPassword.Size = new System.Drawing.Size(158, 23);
            this.btnRecoverUserPassword.TabIndex = 7;
            this.btnRecoverUserPassword.Text = "&Recover User Password";
            this.btnRecoverUserPassword.Click += new System.EventHandler(this.btnRecoverUserPassword_Click);
            // 
            // tlDeviceCategories
            // 
            this.tlDeviceCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDevice,
            this.tlcAccess,
            this.tlcDetails});
            this.tlDeviceCategories.Location = new System.Drawing.Point(61, 82);
            this.tlDeviceCategories.Name = "tlDeviceCategories";
            this.tlDeviceCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlDeviceCategories.OptionsView.ShowButtons = false;
            this.tlDeviceCategories.OptionsView.ShowFocusedFrame = false;
            this.tlDeviceCategories.OptionsView.ShowHorzLines = false;
            this.tlDeviceCategories.OptionsView.ShowIndicator = false;
            this.tlDeviceCategories.OptionsView.ShowVertLines = false;
            this.tlDeviceCategories.Size = new System.Drawing.Size(648, 323);
            this.tlDeviceCategories.StateImageList = this.deviceControlImageCollection;
            this.tlDeviceCategories.TabIndex = 4;
            this.tlDeviceCategories.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlDeviceCategories.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // tlcDevice
            // 
            this.tlcDevice.Caption = "Device Classes";
            this.tlcDevice.FieldName = "TypeDescription";
            this.tlcDevice.MinWidth = 33;
            this.tlcDevice.Name = "tlcDevice";
            this.tlcDevice.OptionsColumn.AllowEdit = false;
            this.tlcDevice.OptionsColumn.AllowFocus = false;
            this.tlcDevice.OptionsColumn.AllowMove = false;
            this.tlcDevice.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDevice.OptionsColumn.AllowSort = false;
            this.tlcDevice.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcDevice.Visible = true;
            this.tlcDevice.VisibleIndex = 0;
            this.tlcDevice.Width = 308;
            // 
            // tlcAccess
            // 
            this.tlcAccess.Caption = "Access";
            this.tlcAccess.FieldName = "AccessDescription";
            this.tlcAccess.Name = "tlcAccess";
            this.tlcAccess.OptionsColumn.AllowEdit = false;
            this.tlcAccess.OptionsColumn.AllowFocus = false;
            this.tlcAccess.OptionsColumn.AllowMove = false;
            this.tlcAccess.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAccess.OptionsColumn.AllowSort = false;
            this.tlcAccess.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcAccess.Visible = true;
            this.tlcAccess.VisibleIndex = 1;
            // 
            // tlcDetails
            // 
            this.tlcDetails.Caption = "Details";
            this.tlcDetails.FieldName = "Details";
            this.tlcDetails.Name = "tlcDetails";
            this.tlcDetails.OptionsColumn.AllowEdit = false;
            this.tlcDetails.OptionsColumn.AllowFocus = false;
            this.tlcDetails.OptionsColumn.AllowMove = false;
            this.tlcDetails.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDetails.OptionsColumn.AllowSort = false;
            this.tlcDetails.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcDetails.Visible = true;
            this.tlcDetails.VisibleIndex = 2;
            this.tlcDetails.Width = 200;
            // 
            // deviceControlImageCollection
            // 
            this.deviceControlImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("deviceControlImageCollection.ImageStream")));
            this.deviceControlImageCollection.Images.SetKeyName(0, "SXS_DEV_CAT_CD.png");
            this.deviceControlImageCollection.Images.SetKeyName(1, "SXS_DEV_CAT_FLOPPY.png");
            this.deviceControlImageCollection.Images.SetKeyName(2, "SXS_DEV_CAT_INTERNAL_HDD.png");
            this.deviceControlImageCollection.Images.SetKeyName(3, "SXS_DEV_CAT_TAPE.png");
            this.deviceControlImageCollection.Images.SetKeyName(4, "SXS_DEV_CAT_FIREWIRE.png");
            this.deviceControlImageCollection.Images.SetKeyName(5, "SXS_DEV_CAT_MODEM.png");
            this.deviceControlImageCollection.Images.SetKeyName(6, "SXS_DEV_CAT_MODEM.png");
            this.deviceControlImageCollection.Images.SetKeyName(7, "SXS_DEV_CAT_SCANNER.png");
            this.deviceControlImageCollection.Images.SetKeyName(8, "SXS_DEV_CAT_UEM.png");
            this.deviceControlImageCollection.Images.SetKeyName(9, "SXS_DEV_CAT_BLUETOOTH.png");
            this.deviceControlImageCollection.Images.SetKeyName(10, "SXS_DEV_CAT_WIRELESS.png");
            this.deviceControlImageCollection.Images.SetKeyName(11, "SXS_DEV_CAT_IRDA.png");
            this.deviceControlImageCollection.Images.SetKeyName(12, "SXS_DEV_CAT_BIOMETRIC.png");
            this.deviceControlImageCollection.Images.SetKeyName(13, "SXS_DEV_CAT_INTERNAL.png");
            this.deviceControlImageCollection.Images.SetKeyName(14, "SXS_DEV_CAT_BLUETOOTH_PORT.png");
            this.deviceControlImageCollection.Images.SetKeyName(15, "SXS_DEV_CAT_IRDA_PORT.png");
            this.deviceControlImageCollection.Images.SetKeyName(16, "SXS_DEV_CAT_SCREADER.png");
            this.deviceControlImageCollection.Images.SetKeyName(17, "SXS_DEV_CAT_USB.png");
            this.deviceControlImageCollection.Images.SetKeyName(18, "SXS_DEV_CAT_USBPORT.png");
            this.deviceControlImageCollection.Images.SetKeyName(19, "SXS_DEV_CAT_USER_DEFINED.png");
            this.deviceControlImageCollection.Images.SetKeyName(20, "SXS_DEV_CAT_USB_PRINTER.png");
            this.deviceControlImageCollection.Images.SetKeyName(21, "SXS_DEV_CAT_REMOVABLE.png");
            this.deviceControlImageCollection.Images.SetKeyName(22, "SXS_DEV_CAT_PS2.png");
            this.deviceControlImageCollection.Images.SetKeyName(23, "SXS_DEV_CAT_LPT.png");
            this.deviceControlImageCollection.Images.SetKeyName(24, "SXS_DEV_CAT_COM.png");
            this.deviceControlImageCollection.Images.SetKeyName(25, "SXS_DEV_CAT_SCANNER_PDO.png");
            this.deviceControlImageCollection.Images.SetKeyName(26, "SXS_DEV_CAT_PALM.png");
            this.deviceControlImageCollection.Images.SetKeyName(27, "SXS_DEV_CAT_BLACKBERRY.png");
            this.deviceControlImageCollection.Images.SetKeyName(28, "SXS_DEV_CAT_1394.png");
            this.deviceControlImageCollection.Images.SetKeyName(29, "SXS_DEV_CAT_IPAQ.png");
            this.deviceControlImageCollection.Images.SetKeyName(30, "SXS_DEV_CAT_PCMCIA.png");
            this.deviceControlImageCollection.Images.SetKeyName(31, "SXS_DEV_CAT_NEM.png");
            this.deviceControlImageCollection.Images.SetKeyName(32, "SXS_DEV_CAT_PALM.png");
            this.deviceControlImageCollection.Images.SetKeyName(33, "SXS_DEV_CAT_REMOTEFS.png");
            this.deviceControlImageCollection.Images.SetKeyName(34, "DeviceControlExclusions16.png");
            // 
            // btnResetToDefault
            // 
            this.btnResetToDefault.Location = new System.Drawing.Point(592, 411);
            this.btnResetToDefault.Name = "btnResetToDefault";
            this.btnResetToDefault.Size = new System.Drawing.Size(117, 23);
            this.btnResetToDefault.TabIndex = 10;
            this.btnResetToDefault.Text = "Reset to &Default";
            this.btnResetToDefault.Click += new System.EventHandler(this.btnResetToDefault_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(61, 411);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(61, 443);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "Auditing level:";
            // 
            // cboAuditingLevel
            // 
            this.cboAuditingLevel.Location = new System.Drawing.Point(135, 440);
            this.cboAuditingLevel.Name = "cboAuditingLevel";
            this.cboAuditingLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAuditingLevel.Properties.NullValuePrompt = null;
            this.cboAuditingLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAuditingLevel.Size = new System.Drawing.Size(222, 20);
            this.cboAuditingLevel.TabIndex = 26;
            // 
            // lblDeviceControlToggleWarning2
            // 
            this.lblDeviceControlToggleWarning2.Location = new System.Drawing.Point(228, 59);
            this.lblDeviceControlToggleWarning2.Name = "lblDeviceControlToggleWarning2";
            this.lblDeviceControlToggleWarning2.Size = new System.Drawing.Size(319, 13);
            this.lblDeviceControlToggleWarning2.TabIndex = 28;
            this.lblDeviceControlToggleWarning2.Text = "Changing this option will require a reboot of all agents in this policy";
            this.lblDeviceControlToggleWarning2.Visible = false;
            // 
            // lblDeviceControlToggleWarning1
            // 
            this.lblDeviceControlToggleWarning1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDeviceControlToggleWarning1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblDeviceControlToggleWarning1.Location = new System.Drawing.Point(174, 59);
            this.lblDeviceControlToggleWarning1.Name = "lblDeviceControlToggleWarning1";
            this.lblDeviceControlToggleWarning1.Size = new System.Drawing.Size(50, 13);
            this.lblDeviceControlToggleWarning1.TabIndex = 35;
            this.lblDeviceControlToggleWarning1.Text = "Warning:";
            this.lblDeviceControlToggleWarning1.Visible = false;
            // 
            // PC_DeviceControlSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDeviceControlToggleWarning1);
            this.Controls.Add(this.lblDeviceControlToggleWarning2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cboAuditingLevel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnResetToDefault);
            this.Controls.Add(this.tlDeviceCategories);
            this.Controls.Add(this.btnRecoverUserPassword);
            this.Controls.Add(this.btnApproveTemporaryAccess);
            this.Controls.Add(this.cbAllowTemporaryOfflineAccess);
            this.Controls.Add(this.cbForceEncryption);
            this.Controls.Add(this.cbEnableDeviceControl);
            this.ImageName = "DeviceControl16";
            this.ImageNameSelected = "DeviceControl16";
            this.Name = "PC_DeviceControlSettings";
            this.Load += new System.EventHandler(this.PC_DeviceControlSettings_Load);
            this.Controls.SetChildIndex(this.cbEnableDeviceControl, 0);
            this.Controls.SetChildIndex(this.cbForceEncryption, 0);
            this.Controls.SetChildIndex(this.cbAllowTemporaryOfflineAccess, 0);
            this.Controls.SetChildIndex(this.btnApproveTemporaryAccess, 0);
            this.Controls.SetChildIndex(this.btnRecoverUserPassword, 0);
            this.Controls.SetChildIndex(this.tlDeviceCategories, 0);
            this.Controls.SetChildIndex(this.btnResetToDefault, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.cboAuditingLevel, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblDeviceControlToggleWarning2, 0);
            this.Controls.SetChildIndex(this.lblDeviceControlToggleWarning1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableDeviceControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForceEncryption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowTemporaryOfflineAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDeviceCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuditingLevel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbEnableDeviceControl;
        private DevExpress.XtraEditors.CheckEdit cbForceEncryption;
        private DevExpress.XtraEditors.CheckEdit cbAllowTemporaryOfflineAccess;
        private DevExpress.XtraEditors.SimpleButton btnApproveTemporaryAccess;
        private DevExpress.XtraEditors.SimpleButton btnRecoverUserPassword;
        private DevExpress.XtraTreeList.TreeList tlDeviceCategories;
        private DevExpress.XtraEditors.SimpleButton btnResetToDefault;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDevice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAccess;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDetails;
        private DevExpress.Utils.ImageCollection deviceControlImageCollection;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboAuditingLevel;
        private DevExpress.XtraEditors.LabelControl lblDeviceControlToggleWarning2;
        private DevExpress.XtraEditors.LabelControl lblDeviceControlToggleWarning1;
    }
}
