namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    partial class DeviceControlExclusionDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControlExclusionDialog));
            this.lblExclusionName = new DevExpress.XtraEditors.LabelControl();
            this.txtExclusionName = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.rbBlockAllAccess = new DevExpress.XtraEditors.CheckEdit();
            this.rbOtherPermissions = new DevExpress.XtraEditors.CheckEdit();
            this.grpPermissions = new DevExpress.XtraEditors.GroupControl();
            this.rbFullAccess = new DevExpress.XtraEditors.CheckEdit();
            this.rbReadOnlyAccess = new DevExpress.XtraEditors.CheckEdit();
            this.cbImport = new DevExpress.XtraEditors.CheckEdit();
            this.cbExportToMedia = new DevExpress.XtraEditors.CheckEdit();
            this.cbDecrypt = new DevExpress.XtraEditors.CheckEdit();
            this.cbEncrypt = new DevExpress.XtraEditors.CheckEdit();
            this.cbWrite = new DevExpress.XtraEditors.CheckEdit();
            this.cbRead = new DevExpress.XtraEditors.CheckEdit();
            this.grpConnections = new DevExpress.XtraEditors.GroupControl();
            this.rbPCMCIA = new DevExpress.XtraEditors.CheckEdit();
            this.rbSCSI = new DevExpress.XtraEditors.CheckEdit();
            this.rbATAIDE = new DevExpress.XtraEditors.CheckEdit();
            this.rbFireWire = new DevExpress.XtraEditors.CheckEdit();
            this.rbUSB = new DevExpress.XtraEditors.CheckEdit();
            this.rbAll = new DevExpress.XtraEditors.CheckEdit();
            this.grpDrives = new DevExpress.XtraEditors.GroupControl();
            this.rbNonHardDrivesOnly = new DevExpress.XtraEditors.CheckEdit();
            this.rbHardDrivesOnly = new DevExpress.XtraEditors.CheckEdit();
            this.rbBothDriveTypes = new DevExpress.XtraEditors.CheckEdit();
            this.rbSelfContainedEncryption = new DevExpress.XtraEditors.CheckEdit();
            this.rbBothEncryptionTypes = new DevExpress.XtraEditors.CheckEdit();
            this.rbUnencrypted = new DevExpress.XtraEditors.CheckEdit();
            this.grpEncryption = new DevExpress.XtraEditors.GroupControl();
            this.grpUserGroups = new DevExpress.XtraEditors.GroupControl();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lbUserGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpDevice = new DevExpress.XtraEditors.GroupControl();
            this.txtExclusionFriendlyName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtHardwareSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtHardwareID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBlockAllAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOtherPermissions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPermissions)).BeginInit();
            this.grpPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbFullAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReadOnlyAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportToMedia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnections)).BeginInit();
            this.grpConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbPCMCIA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSCSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbATAIDE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireWire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUSB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDrives)).BeginInit();
            this.grpDrives.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNonHardDrivesOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHardDrivesOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBothDriveTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelfContainedEncryption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBothEncryptionTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUnencrypted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEncryption)).BeginInit();
            this.grpEncryption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUserGroups)).BeginInit();
            this.grpUserGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).BeginInit();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusionFriendlyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExclusionName
            // 
            resources.ApplyResources(this.lblExclusionName, "lblExclusionName");
            this.lblExclusionName.Name = "lblExclusionName";
            // 
            // txtExclusionName
            // 
            resources.ApplyResources(this.txtExclusionName, "txtExclusionName");
            this.txtExclusionName.Name = "txtExclusionName";
            this.txtExclusionName.Properties.MaxLength = 255;
            this.txtExclusionName.TextChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // rbBlockAllAccess
            // 
            resources.ApplyResources(this.rbBlockAllAccess, "rbBlockAllAccess");
            this.rbBlockAllAccess.Name = "rbBlockAllAccess";
            this.rbBlockAllAccess.Properties.AutoWidth = true;
            this.rbBlockAllAccess.Properties.Caption = resources.GetString("rbBlockAllAccess.Properties.Caption");
            this.rbBlockAllAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbBlockAllAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbBlockAllAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbBlockAllAccess.Properties.RadioGroupIndex = 0;
            this.rbBlockAllAccess.TabStop = false;
            this.rbBlockAllAccess.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // rbOtherPermissions
            // 
            resources.ApplyResources(this.rbOtherPermissions, "rbOtherPermissions");
            this.rbOtherPermissions.Name = "rbOtherPermissions";
            this.rbOtherPermissions.Properties.AutoWidth = true;
            this.rbOtherPermissions.Properties.Caption = resources.GetString("rbOtherPermissions.Properties.Caption");
            this.rbOtherPermissions.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbOtherPermissions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbOtherPermissions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbOtherPermissions.Properties.RadioGroupIndex = 0;
            this.rbOtherPermissions.CheckedChanged += new System.EventHandler(this.rbOtherPermissions_CheckedChanged);
            // 
            // grpPermissions
            // 
            this.grpPermissions.Controls.Add(this.rbFullAccess);
            this.grpPermissions.Controls.Add(this.rbReadOnlyAccess);
            this.grpPermissions.Controls.Add(this.cbImport);
            this.grpPermissions.Controls.Add(this.cbExportToMedia);
            this.grpPermissions.Controls.Add(this.cbDecrypt);
            this.grpPermissions.Controls.Add(this.cbEncrypt);
            this.grpPermissions.Controls.Add(this.cbWrite);
            this.grpPermissions.Controls.Add(this.cbRead);
            this.grpPermissions.Controls.Add(this.rbBlockAllAccess);
            this.grpPermissions.Controls.Add(this.rbOtherPermissions);
            resources.ApplyResources(this.grpPermissions, "grpPermissions");
            this.grpPermissions.Name = "grpPermissions";
            // 
            // rbFullAccess
            // 
            resources.ApplyResources(this.rbFullAccess, "rbFullAccess");
            this.rbFullAccess.Name = "rbFullAccess";
            this.rbFullAccess.Properties.AutoWidth = true;
            this.rbFullAccess.Properties.Caption = resources.GetString("rbFullAccess.Properties.Caption");
            this.rbFullAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFullAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbFullAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbFullAccess.Properties.RadioGroupIndex = 0;
            this.rbFullAccess.TabStop = false;
            this.rbFullAccess.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // rbReadOnlyAccess
            // 
            resources.ApplyResources(this.rbReadOnlyAccess, "rbReadOnlyAccess");
            this.rbReadOnlyAccess.Name = "rbReadOnlyAccess";
            this.rbReadOnlyAccess.Properties.AutoWidth = true;
            this.rbReadOnlyAccess.Properties.Caption = resources.GetString("rbReadOnlyAccess.Properties.Caption");
            this.rbReadOnlyAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbReadOnlyAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbReadOnlyAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbReadOnlyAccess.Properties.RadioGroupIndex = 0;
            this.rbReadOnlyAccess.TabStop = false;
            this.rbReadOnlyAccess.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // cbImport
            // 
            resources.ApplyResources(this.cbImport, "cbImport");
            this.cbImport.Name = "cbImport";
            this.cbImport.Properties.AutoWidth = true;
            this.cbImport.Properties.Caption = resources.GetString("cbImport.Properties.Caption");
            this.cbImport.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // cbExportToMedia
            // 
            resources.ApplyResources(this.cbExportToMedia, "cbExportToMedia");
            this.cbExportToMedia.Name = "cbExportToMedia";
            this.cbExportToMedia.Properties.AutoWidth = true;
            this.cbExportToMedia.Properties.Caption = resources.GetString("cbExportToMedia.Properties.Caption");
            this.cbExportToMedia.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // cbDecrypt
            // 
            resources.ApplyResources(this.cbDecrypt, "cbDecrypt");
            this.cbDecrypt.Name = "cbDecrypt";
            this.cbDecrypt.Properties.AutoWidth = true;
            this.cbDecrypt.Properties.Caption = resources.GetString("cbDecrypt.Properties.Caption");
            this.cbDecrypt.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // cbEncrypt
            // 
            resources.ApplyResources(this.cbEncrypt, "cbEncrypt");
            this.cbEncrypt.Name = "cbEncrypt";
            this.cbEncrypt.Properties.AutoWidth = true;
            this.cbEncrypt.Properties.Caption = resources.GetString("cbEncrypt.Properties.Caption");
            this.cbEncrypt.CheckedChanged += new System.EventHandler(this.cbEncrypt_CheckedChanged);
            // 
            // cbWrite
            // 
            resources.ApplyResources(this.cbWrite, "cbWrite");
            this.cbWrite.Name = "cbWrite";
            this.cbWrite.Properties.AutoWidth = true;
            this.cbWrite.Properties.Caption = resources.GetString("cbWrite.Properties.Caption");
            this.cbWrite.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // cbRead
            // 
            resources.ApplyResources(this.cbRead, "cbRead");
            this.cbRead.Name = "cbRead";
            this.cbRead.Properties.AutoWidth = true;
            this.cbRead.Properties.Caption = resources.GetString("cbRead.Properties.Caption");
            this.cbRead.CheckedChanged += new System.EventHandler(this.EnableOKButton);
            // 
            // grpConnections
            // 
            this.grpConnections.Controls.Add(this.rbPCMCIA);
            this.grpConnections.Controls.Add(this.rbSCSI);
            this.grpConnections.Controls.Add(this.rbATAIDE);
            this.grpConnections.Controls.Add(this.rbFireWire);
            this.grpConnections.Controls.Add(this.rbUSB);
            this.grpConnections.Controls.Add(this.rbAll);
            resources.ApplyResources(this.grpConnections, "grpConnections");
            this.grpConnections.Name = "grpConnections";
            // 
            // rbPCMCIA
            // 
            resources.ApplyResources(this.rbPCMCIA, "rbPCMCIA");
            this.rbPCMCIA.Name = "rbPCMCIA";
            this.rbPCMCIA.Properties.AutoWidth = true;
            this.rbPCMCIA.Properties.Caption = resources.GetString("rbPCMCIA.Properties.Caption");
            this.rbPCMCIA.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPCMCIA.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbPCMCIA.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbPCMCIA.Properties.RadioGroupIndex = 0;
            this.rbPCMCIA.TabStop = false;
            // 
            // rbSCSI
            // 
            resources.ApplyResources(this.rbSCSI, "rbSCSI");
            this.rbSCSI.Name = "rbSCSI";
            this.rbSCSI.Properties.AutoWidth = true;
            this.rbSCSI.Properties.Caption = resources.GetString("rbSCSI.Properties.Caption");
            this.rbSCSI.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSCSI.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSCSI.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSCSI.Properties.RadioGroupIndex = 0;
            this.rbSCSI.TabStop = false;
            // 
            // rbATAIDE
            // 
            resources.ApplyResources(this.rbATAIDE, "rbATAIDE");
            this.rbATAIDE.Name = "rbATAIDE";
            this.rbATAIDE.Properties.AutoWidth = true;
            this.rbATAIDE.Properties.Caption = resources.GetString("rbATAIDE.Properties.Caption");
            this.rbATAIDE.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbATAIDE.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbATAIDE.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbATAIDE.Properties.RadioGroupIndex = 0;
            this.rbATAIDE.TabStop = false;
            // 
            // rbFireWire
            // 
            resources.ApplyResources(this.rbFireWire, "rbFireWire");
            this.rbFireWire.Name = "rbFireWire";
            this.rbFireWire.Properties.AutoWidth = true;
            this.rbFireWire.Properties.Caption = resources.GetString("rbFireWire.Properties.Caption");
            this.rbFireWire.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFireWire.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbFireWire.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbFireWire.Properties.RadioGroupIndex = 0;
            this.rbFireWire.TabStop = false;
            // 
            // rbUSB
            // 
            resources.ApplyResources(this.rbUSB, "rbUSB");
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Properties.AutoWidth = true;
            this.rbUSB.Properties.Caption = resources.GetString("rbUSB.Properties.Caption");
            this.rbUSB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUSB.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUSB.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUSB.Properties.RadioGroupIndex = 0;
            this.rbUSB.TabStop = false;
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Name = "rbAll";
            this.rbAll.Properties.AutoWidth = true;
            this.rbAll.Properties.Caption = resources.GetString("rbAll.Properties.Caption");
            this.rbAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAll.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbAll.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbAll.Properties.RadioGroupIndex = 0;
            this.rbAll.TabStop = false;
            // 
            // grpDrives
            // 
            this.grpDrives.Controls.Add(this.rbNonHardDrivesOnly);
            this.grpDrives.Controls.Add(this.rbHardDrivesOnly);
            this.grpDrives.Controls.Add(this.rbBothDriveTypes);
            resources.ApplyResources(this.grpDrives, "grpDrives");
            this.grpDrives.Name = "grpDrives";
            // 
            // rbNonHardDrivesOnly
            // 
            resources.ApplyResources(this.rbNonHardDrivesOnly, "rbNonHardDrivesOnly");
            this.rbNonHardDrivesOnly.Name = "rbNonHardDrivesOnly";
            this.rbNonHardDrivesOnly.Properties.AutoWidth = true;
            this.rbNonHardDrivesOnly.Properties.Caption = resources.GetString("rbNonHardDrivesOnly.Properties.Caption");
            this.rbNonHardDrivesOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNonHardDrivesOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbNonHardDrivesOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbNonHardDrivesOnly.Properties.RadioGroupIndex = 0;
            this.rbNonHardDrivesOnly.TabStop = false;
            // 
            // rbHardDrivesOnly
            // 
            resources.ApplyResources(this.rbHardDrivesOnly, "rbHardDrivesOnly");
            this.rbHardDrivesOnly.Name = "rbHardDrivesOnly";
            this.rbHardDrivesOnly.Properties.AutoWidth = true;
            this.rbHardDrivesOnly.Properties.Caption = resources.GetString("rbHardDrivesOnly.Properties.Caption");
            this.rbHardDrivesOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbHardDrivesOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbHardDrivesOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbHardDrivesOnly.Properties.RadioGroupIndex = 0;
            this.rbHardDrivesOnly.TabStop = false;
            // 
            // rbBothDriveTypes
            // 
            resources.ApplyResources(this.rbBothDriveTypes, "rbBothDriveTypes");
            this.rbBothDriveTypes.Name = "rbBothDriveTypes";
            this.rbBothDriveTypes.Properties.AutoWidth = true;
            this.rbBothDriveTypes.Properties.Caption = resources.GetString("rbBothDriveTypes.Properties.Caption");
            this.rbBothDriveTypes.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbBothDriveTypes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbBothDriveTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbBothDriveTypes.Properties.RadioGroupIndex = 0;
            this.rbBothDriveTypes.TabStop = false;
            // 
            // rbSelfContainedEncryption
            // 
            resources.ApplyResources(this.rbSelfContainedEncryption, "rbSelfContainedEncryption");
            this.rbSelfContainedEncryption.Name = "rbSelfContainedEncryption";
            this.rbSelfContainedEncryption.Properties.AutoWidth = true;
            this.rbSelfContainedEncryption.Properties.Caption = resources.GetString("rbSelfContainedEncryption.Properties.Caption");
            this.rbSelfContainedEncryption.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelfContainedEncryption.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSelfContainedEncryption.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSelfContainedEncryption.Properties.RadioGroupIndex = 0;
            this.rbSelfContainedEncryption.TabStop = false;
            // 
            // rbBothEncryptionTypes
            // 
            resources.ApplyResources(this.rbBothEncryptionTypes, "rbBothEncryptionTypes");
            this.rbBothEncryptionTypes.Name = "rbBothEncryptionTypes";
            this.rbBothEncryptionTypes.Properties.AutoWidth = true;
            this.rbBothEncryptionTypes.Properties.Caption = resources.GetString("rbBothEncryptionTypes.Properties.Caption");
            this.rbBothEncryptionTypes.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbBothEncryptionTypes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbBothEncryptionTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbBothEncryptionTypes.Properties.RadioGroupIndex = 0;
            this.rbBothEncryptionTypes.TabStop = false;
            // 
            // rbUnencrypted
            // 
            resources.ApplyResources(this.rbUnencrypted, "rbUnencrypted");
            this.rbUnencrypted.Name = "rbUnencrypted";
            this.rbUnencrypted.Properties.AutoWidth = true;
            this.rbUnencrypted.Properties.Caption = resources.GetString("rbUnencrypted.Properties.Caption");
            this.rbUnencrypted.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUnencrypted.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUnencrypted.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUnencrypted.Properties.RadioGroupIndex = 0;
            this.rbUnencrypted.TabStop = false;
            // 
            // grpEncryption
            // 
            this.grpEncryption.Controls.Add(this.rbSelfContainedEncryption);
            this.grpEncryption.Controls.Add(this.rbBothEncryptionTypes);
            this.grpEncryption.Controls.Add(this.rbUnencrypted);
            resources.ApplyResources(this.grpEncryption, "grpEncryption");
            this.grpEncryption.Name = "grpEncryption";
            // 
            // grpUserGroups
            // 
            resources.ApplyResources(this.grpUserGroups, "grpUserGroups");
            this.grpUserGroups.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpUserGroups.Controls.Add(this.btnRemove);
            this.grpUserGroups.Controls.Add(this.btnAdd);
            this.grpUserGroups.Controls.Add(this.lbUserGroups);
            this.grpUserGroups.Controls.Add(this.labelControl1);
            this.grpUserGroups.Name = "grpUserGroups";
            this.grpUserGroups.ShowCaption = false;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbUserGroups
            // 
            resources.ApplyResources(this.lbUserGroups, "lbUserGroups");
            this.lbUserGroups.Items.AddRange(new object[] {
            resources.GetString("lbUserGroups.Items")});
            this.lbUserGroups.MultiColumn = true;
            this.lbUserGroups.Name = "lbUserGroups";
            this.lbUserGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbUserGroups.SelectedIndexChanged += new System.EventHandler(this.lbUserGroups_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // grpDevice
            // 
            resources.ApplyResources(this.grpDevice, "grpDevice");
            this.grpDevice.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpDevice.Appearance.BackColor")));
            this.grpDevice.Appearance.Options.UseBackColor = true;
            this.grpDevice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpDevice.Controls.Add(this.txtExclusionFriendlyName);
            this.grpDevice.Controls.Add(this.labelControl5);
            this.grpDevice.Controls.Add(this.txtHardwareSerialNumber);
            this.grpDevice.Controls.Add(this.labelControl3);
            this.grpDevice.Controls.Add(this.txtHardwareID);
            this.grpDevice.Controls.Add(this.labelControl4);
            this.grpDevice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.ShowCaption = false;
            // 
            // txtExclusionFriendlyName
            // 
            resources.ApplyResources(this.txtExclusionFriendlyName, "txtExclusionFriendlyName");
            this.txtExclusionFriendlyName.Name = "txtExclusionFriendlyName";
            this.txtExclusionFriendlyName.Properties.MaxLength = 50;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtHardwareSerialNumber
            // 
            resources.ApplyResources(this.txtHardwareSerialNumber, "txtHardwareSerialNumber");
            this.txtHardwareSerialNumber.Name = "txtHardwareSerialNumber";
            this.txtHardwareSerialNumber.Properties.MaxLength = 255;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtHardwareID
            // 
            resources.ApplyResources(this.txtHardwareID, "txtHardwareID");
            this.txtHardwareID.Name = "txtHardwareID";
            this.txtHardwareID.Properties.MaxLength = 255;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // DeviceControlExclusionDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpUserGroups);
            this.Controls.Add(this.grpDevice);
            this.Controls.Add(this.grpEncryption);
            this.Controls.Add(this.grpDrives);
            this.Controls.Add(this.grpConnections);
            this.Controls.Add(this.grpPermissions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtExclusionName);
            this.Controls.Add(this.lblExclusionName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceControlExclusionDialog";
            this.Load += new System.EventHandler(this.DeviceControlExclusionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBlockAllAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOtherPermissions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPermissions)).EndInit();
            this.grpPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbFullAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReadOnlyAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportToMedia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnections)).EndInit();
            this.grpConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbPCMCIA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSCSI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbATAIDE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireWire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUSB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDrives)).EndInit();
            this.grpDrives.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbNonHardDrivesOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHardDrivesOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBothDriveTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelfContainedEncryption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBothEncryptionTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUnencrypted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEncryption)).EndInit();
            this.grpEncryption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpUserGroups)).EndInit();
            this.grpUserGroups.ResumeLayout(false);
            this.grpUserGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).EndInit();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusionFriendlyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareID.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblExclusionName;
        private DevExpress.XtraEditors.TextEdit txtExclusionName;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit rbBlockAllAccess;
        private DevExpress.XtraEditors.CheckEdit rbOtherPermissions;
        private DevExpress.XtraEditors.GroupControl grpPermissions;
        private DevExpress.XtraEditors.CheckEdit cbWrite;
        private DevExpress.XtraEditors.CheckEdit cbRead;
        private DevExpress.XtraEditors.CheckEdit cbImport;
        private DevExpress.XtraEditors.CheckEdit cbExportToMedia;
        private DevExpress.XtraEditors.CheckEdit cbDecrypt;
        private DevExpress.XtraEditors.CheckEdit cbEncrypt;
        private DevExpress.XtraEditors.GroupControl grpConnections;
        private DevExpress.XtraEditors.CheckEdit rbPCMCIA;
        private DevExpress.XtraEditors.CheckEdit rbSCSI;
        private DevExpress.XtraEditors.CheckEdit rbATAIDE;
        private DevExpress.XtraEditors.CheckEdit rbFireWire;
        private DevExpress.XtraEditors.CheckEdit rbUSB;
        private DevExpress.XtraEditors.CheckEdit rbAll;
        private DevExpress.XtraEditors.GroupControl grpDrives;
        private DevExpress.XtraEditors.CheckEdit rbNonHardDrivesOnly;
        private DevExpress.XtraEditors.CheckEdit rbHardDrivesOnly;
        private DevExpress.XtraEditors.CheckEdit rbBothDriveTypes;
        private DevExpress.XtraEditors.CheckEdit rbFullAccess;
        private DevExpress.XtraEditors.CheckEdit rbReadOnlyAccess;
        private DevExpress.XtraEditors.CheckEdit rbSelfContainedEncryption;
        private DevExpress.XtraEditors.CheckEdit rbBothEncryptionTypes;
        private DevExpress.XtraEditors.CheckEdit rbUnencrypted;
        private DevExpress.XtraEditors.GroupControl grpEncryption;
        private DevExpress.XtraEditors.GroupControl grpUserGroups;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.ListBoxControl lbUserGroups;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl grpDevice;
        private DevExpress.XtraEditors.TextEdit txtExclusionFriendlyName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtHardwareSerialNumber;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtHardwareID;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
