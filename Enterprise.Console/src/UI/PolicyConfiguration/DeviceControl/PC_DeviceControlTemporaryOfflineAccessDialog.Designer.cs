namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    partial class PC_DeviceControlTemporaryOfflineAccessDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeviceControlTemporaryOfflineAccessDialog));
            this.txtRequestCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblSpecificDeviceDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboDays = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboHours = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblExpirationDateTime = new DevExpress.XtraEditors.LabelControl();
            this.btnAuthorize = new DevExpress.XtraEditors.SimpleButton();
            this.lblAuthCode = new DevExpress.XtraEditors.LabelControl();
            this.txtAuthCode = new DevExpress.XtraEditors.TextEdit();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.tlDeviceCategories = new DevExpress.XtraTreeList.TreeList();
            this.tlcDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deviceControlImageCollection = new DevExpress.Utils.ImageCollection();
            this.grpEncryption = new DevExpress.XtraEditors.GroupControl();
            this.rbUnencrypted = new DevExpress.XtraEditors.CheckEdit();
            this.rbSelfEncrypted = new DevExpress.XtraEditors.CheckEdit();
            this.rbEncryptedAndNot = new DevExpress.XtraEditors.CheckEdit();
            this.grpDrives = new DevExpress.XtraEditors.GroupControl();
            this.rbNonHardDrives = new DevExpress.XtraEditors.CheckEdit();
            this.rbHardDrives = new DevExpress.XtraEditors.CheckEdit();
            this.rbBoth = new DevExpress.XtraEditors.CheckEdit();
            this.grpConnections = new DevExpress.XtraEditors.GroupControl();
            this.rbPCMCIA = new DevExpress.XtraEditors.CheckEdit();
            this.rbSCSI = new DevExpress.XtraEditors.CheckEdit();
            this.rbATA = new DevExpress.XtraEditors.CheckEdit();
            this.rbFireware = new DevExpress.XtraEditors.CheckEdit();
            this.rbUSB = new DevExpress.XtraEditors.CheckEdit();
            this.rbAll = new DevExpress.XtraEditors.CheckEdit();
            this.grpPermissions = new DevExpress.XtraEditors.GroupControl();
            this.cbFullAccess = new DevExpress.XtraEditors.CheckEdit();
            this.cbImport = new DevExpress.XtraEditors.CheckEdit();
            this.cbExport = new DevExpress.XtraEditors.CheckEdit();
            this.cbDecrypt = new DevExpress.XtraEditors.CheckEdit();
            this.cbEncrypt = new DevExpress.XtraEditors.CheckEdit();
            this.cbWrite = new DevExpress.XtraEditors.CheckEdit();
            this.cbRead = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequestCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDeviceCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEncryption)).BeginInit();
            this.grpEncryption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbUnencrypted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelfEncrypted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbEncryptedAndNot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDrives)).BeginInit();
            this.grpDrives.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNonHardDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHardDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBoth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnections)).BeginInit();
            this.grpConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbPCMCIA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSCSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbATA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUSB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPermissions)).BeginInit();
            this.grpPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFullAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRead.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtRequestCode
            // 
            this.txtRequestCode.EditValue = "";
            this.txtRequestCode.Location = new System.Drawing.Point(83, 31);
            this.txtRequestCode.Name = "txtRequestCode";
            this.txtRequestCode.Size = new System.Drawing.Size(293, 20);
            this.txtRequestCode.TabIndex = 44;
            this.txtRequestCode.TextChanged += new System.EventHandler(this.request_changed);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 34);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 43;
            this.labelControl5.Text = "Access Code:";
            // 
            // lblSpecificDeviceDescription
            // 
            this.lblSpecificDeviceDescription.Location = new System.Drawing.Point(12, 12);
            this.lblSpecificDeviceDescription.Name = "lblSpecificDeviceDescription";
            this.lblSpecificDeviceDescription.Size = new System.Drawing.Size(331, 13);
            this.lblSpecificDeviceDescription.TabIndex = 42;
            this.lblSpecificDeviceDescription.Text = "If an employee sent you their access code, enter (or paste) it below:";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(12, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(573, 13);
            this.labelControl3.TabIndex = 52;
            this.labelControl3.Text = "Set how long the allowed privileges should last for below (this is based on when the end user made the request):";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 81);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 53;
            this.labelControl4.Text = "Time";
            // 
            // cboDays
            // 
            this.cboDays.Location = new System.Drawing.Point(40, 78);
            this.cboDays.Name = "cboDays";
            this.cboDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDays.Size = new System.Drawing.Size(86, 20);
            this.cboDays.TabIndex = 54;
            this.cboDays.SelectedIndexChanged += new System.EventHandler(this.request_changed);
            // 
            // cboHours
            // 
            this.cboHours.Location = new System.Drawing.Point(132, 78);
            this.cboHours.Name = "cboHours";
            this.cboHours.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboHours.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboHours.Size = new System.Drawing.Size(86, 20);
            this.cboHours.TabIndex = 55;
            this.cboHours.SelectedIndexChanged += new System.EventHandler(this.request_changed);
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl8.Location = new System.Drawing.Point(330, 81);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(120, 13);
            this.labelControl8.TabIndex = 57;
            this.labelControl8.Text = "The privileges will expire:";
            // 
            // lblExpirationDateTime
            // 
            this.lblExpirationDateTime.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblExpirationDateTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblExpirationDateTime.Location = new System.Drawing.Point(456, 81);
            this.lblExpirationDateTime.Name = "lblExpirationDateTime";
            this.lblExpirationDateTime.Size = new System.Drawing.Size(163, 13);
            this.lblExpirationDateTime.TabIndex = 58;
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.Location = new System.Drawing.Point(471, 477);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.Size = new System.Drawing.Size(75, 23);
            this.btnAuthorize.TabIndex = 59;
            this.btnAuthorize.Text = "Authorize";
            this.btnAuthorize.Click += new System.EventHandler(this.btnAuthorize_Click);
            // 
            // lblAuthCode
            // 
            this.lblAuthCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAuthCode.Location = new System.Drawing.Point(244, 390);
            this.lblAuthCode.Name = "lblAuthCode";
            this.lblAuthCode.Size = new System.Drawing.Size(380, 26);
            this.lblAuthCode.TabIndex = 60;
            this.lblAuthCode.Text = "Send this Authorization Code back to the end user. They need to enter it into the window that gave them the Access Code.";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.EditValue = "";
            this.txtAuthCode.Location = new System.Drawing.Point(244, 425);
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.Properties.ReadOnly = true;
            this.txtAuthCode.Size = new System.Drawing.Size(294, 20);
            this.txtAuthCode.TabIndex = 61;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(544, 422);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 62;
            this.btnCopy.Text = "Copy Code";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // tlDeviceCategories
            // 
            this.tlDeviceCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDevice});
            this.tlDeviceCategories.Location = new System.Drawing.Point(12, 108);
            this.tlDeviceCategories.Name = "tlDeviceCategories";
            this.tlDeviceCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlDeviceCategories.OptionsView.ShowButtons = false;
            this.tlDeviceCategories.OptionsView.ShowFocusedFrame = false;
            this.tlDeviceCategories.OptionsView.ShowHorzLines = false;
            this.tlDeviceCategories.OptionsView.ShowIndicator = false;
            this.tlDeviceCategories.OptionsView.ShowRoot = false;
            this.tlDeviceCategories.OptionsView.ShowVertLines = false;
            this.tlDeviceCategories.Size = new System.Drawing.Size(226, 357);
            this.tlDeviceCategories.StateImageList = this.deviceControlImageCollection;
            this.tlDeviceCategories.TabIndex = 63;
            this.tlDeviceCategories.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.tlDeviceCategories.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDeviceCategories_FocusedNodeChanged);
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
            this.tlcDevice.Width = 110;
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
            // 
            // grpEncryption
            // 
            this.grpEncryption.Controls.Add(this.rbUnencrypted);
            this.grpEncryption.Controls.Add(this.rbSelfEncrypted);
            this.grpEncryption.Controls.Add(this.rbEncryptedAndNot);
            this.grpEncryption.Location = new System.Drawing.Point(244, 306);
            this.grpEncryption.Name = "grpEncryption";
            this.grpEncryption.Size = new System.Drawing.Size(380, 54);
            this.grpEncryption.TabIndex = 67;
            this.grpEncryption.Text = "Encryption";
            // 
            // rbUnencrypted
            // 
            this.rbUnencrypted.Location = new System.Drawing.Point(244, 26);
            this.rbUnencrypted.Name = "rbUnencrypted";
            this.rbUnencrypted.Properties.AutoWidth = true;
            this.rbUnencrypted.Properties.Caption = "Unencrypted/Unknown";
            this.rbUnencrypted.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUnencrypted.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUnencrypted.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUnencrypted.Properties.RadioGroupIndex = 0;
            this.rbUnencrypted.Size = new System.Drawing.Size(131, 18);
            this.rbUnencrypted.TabIndex = 29;
            this.rbUnencrypted.TabStop = false;
            // 
            // rbSelfEncrypted
            // 
            this.rbSelfEncrypted.Location = new System.Drawing.Point(84, 26);
            this.rbSelfEncrypted.Name = "rbSelfEncrypted";
            this.rbSelfEncrypted.Properties.AutoWidth = true;
            this.rbSelfEncrypted.Properties.Caption = "Self contained encryption";
            this.rbSelfEncrypted.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelfEncrypted.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSelfEncrypted.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSelfEncrypted.Properties.RadioGroupIndex = 0;
            this.rbSelfEncrypted.Size = new System.Drawing.Size(143, 18);
            this.rbSelfEncrypted.TabIndex = 28;
            this.rbSelfEncrypted.TabStop = false;
            // 
            // rbEncryptedAndNot
            // 
            this.rbEncryptedAndNot.EditValue = true;
            this.rbEncryptedAndNot.Location = new System.Drawing.Point(10, 26);
            this.rbEncryptedAndNot.Name = "rbEncryptedAndNot";
            this.rbEncryptedAndNot.Properties.AutoWidth = true;
            this.rbEncryptedAndNot.Properties.Caption = "Bot&h";
            this.rbEncryptedAndNot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbEncryptedAndNot.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbEncryptedAndNot.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbEncryptedAndNot.Properties.RadioGroupIndex = 0;
            this.rbEncryptedAndNot.Size = new System.Drawing.Size(43, 18);
            this.rbEncryptedAndNot.TabIndex = 27;
            // 
            // grpDrives
            // 
            this.grpDrives.Controls.Add(this.rbNonHardDrives);
            this.grpDrives.Controls.Add(this.rbHardDrives);
            this.grpDrives.Controls.Add(this.rbBoth);
            this.grpDrives.Location = new System.Drawing.Point(244, 246);
            this.grpDrives.Name = "grpDrives";
            this.grpDrives.Size = new System.Drawing.Size(380, 54);
            this.grpDrives.TabIndex = 66;
            this.grpDrives.Text = "Drives";
            // 
            // rbNonHardDrives
            // 
            this.rbNonHardDrives.Location = new System.Drawing.Point(220, 24);
            this.rbNonHardDrives.Name = "rbNonHardDrives";
            this.rbNonHardDrives.Properties.AutoWidth = true;
            this.rbNonHardDrives.Properties.Caption = "Non-hard drives only";
            this.rbNonHardDrives.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNonHardDrives.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbNonHardDrives.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbNonHardDrives.Properties.RadioGroupIndex = 0;
            this.rbNonHardDrives.Size = new System.Drawing.Size(121, 18);
            this.rbNonHardDrives.TabIndex = 26;
            this.rbNonHardDrives.TabStop = false;
            // 
            // rbHardDrives
            // 
            this.rbHardDrives.Location = new System.Drawing.Point(115, 24);
            this.rbHardDrives.Name = "rbHardDrives";
            this.rbHardDrives.Properties.AutoWidth = true;
            this.rbHardDrives.Properties.Caption = "Hard drives only";
            this.rbHardDrives.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbHardDrives.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbHardDrives.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbHardDrives.Properties.RadioGroupIndex = 0;
            this.rbHardDrives.Size = new System.Drawing.Size(99, 18);
            this.rbHardDrives.TabIndex = 24;
            this.rbHardDrives.TabStop = false;
            // 
            // rbBoth
            // 
            this.rbBoth.EditValue = true;
            this.rbBoth.Location = new System.Drawing.Point(9, 24);
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.Properties.AutoWidth = true;
            this.rbBoth.Properties.Caption = "&Both drive types";
            this.rbBoth.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbBoth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbBoth.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbBoth.Properties.RadioGroupIndex = 0;
            this.rbBoth.Size = new System.Drawing.Size(100, 18);
            this.rbBoth.TabIndex = 22;
            // 
            // grpConnections
            // 
            this.grpConnections.Controls.Add(this.rbPCMCIA);
            this.grpConnections.Controls.Add(this.rbSCSI);
            this.grpConnections.Controls.Add(this.rbATA);
            this.grpConnections.Controls.Add(this.rbFireware);
            this.grpConnections.Controls.Add(this.rbUSB);
            this.grpConnections.Controls.Add(this.rbAll);
            this.grpConnections.Location = new System.Drawing.Point(244, 186);
            this.grpConnections.Name = "grpConnections";
            this.grpConnections.Size = new System.Drawing.Size(380, 54);
            this.grpConnections.TabIndex = 65;
            this.grpConnections.Text = "Connections";
            // 
            // rbPCMCIA
            // 
            this.rbPCMCIA.Location = new System.Drawing.Point(302, 24);
            this.rbPCMCIA.Name = "rbPCMCIA";
            this.rbPCMCIA.Properties.AutoWidth = true;
            this.rbPCMCIA.Properties.Caption = "PC&MCIA";
            this.rbPCMCIA.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPCMCIA.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbPCMCIA.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbPCMCIA.Properties.RadioGroupIndex = 0;
            this.rbPCMCIA.Size = new System.Drawing.Size(60, 18);
            this.rbPCMCIA.TabIndex = 27;
            this.rbPCMCIA.TabStop = false;
            // 
            // rbSCSI
            // 
            this.rbSCSI.Location = new System.Drawing.Point(252, 24);
            this.rbSCSI.Name = "rbSCSI";
            this.rbSCSI.Properties.AutoWidth = true;
            this.rbSCSI.Properties.Caption = "SC&SI";
            this.rbSCSI.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSCSI.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSCSI.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSCSI.Properties.RadioGroupIndex = 0;
            this.rbSCSI.Size = new System.Drawing.Size(44, 18);
            this.rbSCSI.TabIndex = 26;
            this.rbSCSI.TabStop = false;
            // 
            // rbATA
            // 
            this.rbATA.Location = new System.Drawing.Point(184, 24);
            this.rbATA.Name = "rbATA";
            this.rbATA.Properties.AutoWidth = true;
            this.rbATA.Properties.Caption = "A&TA/IDE";
            this.rbATA.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbATA.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbATA.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbATA.Properties.RadioGroupIndex = 0;
            this.rbATA.Size = new System.Drawing.Size(62, 18);
            this.rbATA.TabIndex = 25;
            this.rbATA.TabStop = false;
            // 
            // rbFireware
            // 
            this.rbFireware.Location = new System.Drawing.Point(115, 24);
            this.rbFireware.Name = "rbFireware";
            this.rbFireware.Properties.AutoWidth = true;
            this.rbFireware.Properties.Caption = "&Fireware";
            this.rbFireware.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFireware.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbFireware.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbFireware.Properties.RadioGroupIndex = 0;
            this.rbFireware.Size = new System.Drawing.Size(63, 18);
            this.rbFireware.TabIndex = 24;
            this.rbFireware.TabStop = false;
            // 
            // rbUSB
            // 
            this.rbUSB.Location = new System.Drawing.Point(57, 24);
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Properties.AutoWidth = true;
            this.rbUSB.Properties.Caption = "&USB";
            this.rbUSB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUSB.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUSB.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUSB.Properties.RadioGroupIndex = 0;
            this.rbUSB.Size = new System.Drawing.Size(40, 18);
            this.rbUSB.TabIndex = 23;
            this.rbUSB.TabStop = false;
            // 
            // rbAll
            // 
            this.rbAll.EditValue = true;
            this.rbAll.Location = new System.Drawing.Point(10, 24);
            this.rbAll.Name = "rbAll";
            this.rbAll.Properties.AutoWidth = true;
            this.rbAll.Properties.Caption = "A&ll";
            this.rbAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAll.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbAll.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbAll.Properties.RadioGroupIndex = 0;
            this.rbAll.Size = new System.Drawing.Size(32, 18);
            this.rbAll.TabIndex = 22;
            // 
            // grpPermissions
            // 
            this.grpPermissions.Controls.Add(this.cbFullAccess);
            this.grpPermissions.Controls.Add(this.cbImport);
            this.grpPermissions.Controls.Add(this.cbExport);
            this.grpPermissions.Controls.Add(this.cbDecrypt);
            this.grpPermissions.Controls.Add(this.cbEncrypt);
            this.grpPermissions.Controls.Add(this.cbWrite);
            this.grpPermissions.Controls.Add(this.cbRead);
            this.grpPermissions.Location = new System.Drawing.Point(244, 108);
            this.grpPermissions.Name = "grpPermissions";
            this.grpPermissions.Size = new System.Drawing.Size(380, 72);
            this.grpPermissions.TabIndex = 64;
            this.grpPermissions.Text = "Permissions";
            // 
            // cbFullAccess
            // 
            this.cbFullAccess.Location = new System.Drawing.Point(291, 47);
            this.cbFullAccess.Name = "cbFullAccess";
            this.cbFullAccess.Properties.AutoWidth = true;
            this.cbFullAccess.Properties.Caption = "Full &access";
            this.cbFullAccess.Size = new System.Drawing.Size(74, 19);
            this.cbFullAccess.TabIndex = 28;
            this.cbFullAccess.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbImport
            // 
            this.cbImport.Location = new System.Drawing.Point(207, 47);
            this.cbImport.Name = "cbImport";
            this.cbImport.Properties.AutoWidth = true;
            this.cbImport.Properties.Caption = "&Import";
            this.cbImport.Size = new System.Drawing.Size(55, 19);
            this.cbImport.TabIndex = 27;
            this.cbImport.ToolTip = "This allows the user to use an exported encryption\r\nkey file to unlock an encrypted device.";
            this.cbImport.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbExport
            // 
            this.cbExport.Location = new System.Drawing.Point(207, 23);
            this.cbExport.Name = "cbExport";
            this.cbExport.Properties.AutoWidth = true;
            this.cbExport.Properties.Caption = "E&xport to media";
            this.cbExport.Size = new System.Drawing.Size(99, 19);
            this.cbExport.TabIndex = 26;
            this.cbExport.ToolTip = "When encrypting a device or media, this allows\r\nthe user to place the encryption key on\r\nthe device itself. The key is password protected.";
            this.cbExport.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbDecrypt
            // 
            this.cbDecrypt.Location = new System.Drawing.Point(106, 47);
            this.cbDecrypt.Name = "cbDecrypt";
            this.cbDecrypt.Properties.AutoWidth = true;
            this.cbDecrypt.Properties.Caption = "&Decrypt";
            this.cbDecrypt.Size = new System.Drawing.Size(61, 19);
            this.cbDecrypt.TabIndex = 25;
            this.cbDecrypt.ToolTip = "This allows a user to destroy the data on an encrypted device.\r\nThis action has the effect of formatting the device as a new unencrypted \r\nvolume. Data on the device is lost.";
            this.cbDecrypt.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbEncrypt
            // 
            this.cbEncrypt.Location = new System.Drawing.Point(106, 23);
            this.cbEncrypt.Name = "cbEncrypt";
            this.cbEncrypt.Properties.AutoWidth = true;
            this.cbEncrypt.Properties.Caption = "&Encrypt";
            this.cbEncrypt.Size = new System.Drawing.Size(60, 19);
            this.cbEncrypt.TabIndex = 24;
            this.cbEncrypt.ToolTip = "Allows the user to encrypt devices or media.";
            this.cbEncrypt.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbWrite
            // 
            this.cbWrite.Location = new System.Drawing.Point(10, 47);
            this.cbWrite.Name = "cbWrite";
            this.cbWrite.Properties.AutoWidth = true;
            this.cbWrite.Properties.Caption = "&Write";
            this.cbWrite.Size = new System.Drawing.Size(49, 19);
            this.cbWrite.TabIndex = 23;
            this.cbWrite.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbRead
            // 
            this.cbRead.Location = new System.Drawing.Point(10, 23);
            this.cbRead.Name = "cbRead";
            this.cbRead.Properties.AutoWidth = true;
            this.cbRead.Properties.Caption = "&Read";
            this.cbRead.Size = new System.Drawing.Size(48, 19);
            this.cbRead.TabIndex = 22;
            this.cbRead.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 477);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Text = "Cancel";
            // 
            // PC_DeviceControlTemporaryOfflineAccessDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(639, 512);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpEncryption);
            this.Controls.Add(this.grpDrives);
            this.Controls.Add(this.grpConnections);
            this.Controls.Add(this.grpPermissions);
            this.Controls.Add(this.tlDeviceCategories);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtAuthCode);
            this.Controls.Add(this.lblAuthCode);
            this.Controls.Add(this.btnAuthorize);
            this.Controls.Add(this.lblExpirationDateTime);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.cboHours);
            this.Controls.Add(this.cboDays);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtRequestCode);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lblSpecificDeviceDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_DeviceControlTemporaryOfflineAccessDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Approve Temporary Access";
            this.Load += new System.EventHandler(this.PC_DeviceControlTemporaryOfflineAccessDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtRequestCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDeviceCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEncryption)).EndInit();
            this.grpEncryption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbUnencrypted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelfEncrypted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbEncryptedAndNot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDrives)).EndInit();
            this.grpDrives.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbNonHardDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHardDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBoth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnections)).EndInit();
            this.grpConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbPCMCIA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSCSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbATA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUSB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPermissions)).EndInit();
            this.grpPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbFullAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRead.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtRequestCode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblSpecificDeviceDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cboDays;
        private DevExpress.XtraEditors.ComboBoxEdit cboHours;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblExpirationDateTime;
        private DevExpress.XtraEditors.SimpleButton btnAuthorize;
        private DevExpress.XtraEditors.LabelControl lblAuthCode;
        private DevExpress.XtraEditors.TextEdit txtAuthCode;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraTreeList.TreeList tlDeviceCategories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDevice;
        private DevExpress.XtraEditors.GroupControl grpEncryption;
        private DevExpress.XtraEditors.GroupControl grpDrives;
        private DevExpress.XtraEditors.CheckEdit rbNonHardDrives;
        private DevExpress.XtraEditors.CheckEdit rbHardDrives;
        private DevExpress.XtraEditors.CheckEdit rbBoth;
        private DevExpress.XtraEditors.GroupControl grpConnections;
        private DevExpress.XtraEditors.CheckEdit rbPCMCIA;
        private DevExpress.XtraEditors.CheckEdit rbSCSI;
        private DevExpress.XtraEditors.CheckEdit rbATA;
        private DevExpress.XtraEditors.CheckEdit rbFireware;
        private DevExpress.XtraEditors.CheckEdit rbUSB;
        private DevExpress.XtraEditors.CheckEdit rbAll;
        private DevExpress.XtraEditors.GroupControl grpPermissions;
        private DevExpress.XtraEditors.CheckEdit cbImport;
        private DevExpress.XtraEditors.CheckEdit cbExport;
        private DevExpress.XtraEditors.CheckEdit cbDecrypt;
        private DevExpress.XtraEditors.CheckEdit cbEncrypt;
        private DevExpress.XtraEditors.CheckEdit cbWrite;
        private DevExpress.XtraEditors.CheckEdit cbRead;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit cbFullAccess;
        private DevExpress.Utils.ImageCollection deviceControlImageCollection;
        private DevExpress.XtraEditors.CheckEdit rbUnencrypted;
        private DevExpress.XtraEditors.CheckEdit rbSelfEncrypted;
        private DevExpress.XtraEditors.CheckEdit rbEncryptedAndNot;
    }
}
