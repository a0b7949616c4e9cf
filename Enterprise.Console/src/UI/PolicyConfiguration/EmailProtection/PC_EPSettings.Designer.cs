namespace Enterprise.Console.UI.PolicyConfiguration.EmailProtection
{
    public partial class PC_EPSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (PC_EPSettings));
            this.cbEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUserToManage = new DevExpress.XtraEditors.CheckEdit();
            this.cbUseOutlook = new DevExpress.XtraEditors.CheckEdit();
            this.lblEmailClientsNote = new DevExpress.XtraEditors.LabelControl();
            this.cbUseOtherEmailClient = new DevExpress.XtraEditors.CheckEdit();
            this.gbBottom = new System.Windows.Forms.GroupBox();
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.lblUserControl = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailClients = new DevExpress.XtraEditors.LabelControl();
            this.gbMiddle = new System.Windows.Forms.GroupBox();
            this.lblEmailClientPorts = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailClientPortsText = new DevExpress.XtraEditors.LabelControl();
            this.lblInbound = new DevExpress.XtraEditors.LabelControl();
            this.lblOutbound = new DevExpress.XtraEditors.LabelControl();
            this.txtInboundPOP3Port = new DevExpress.XtraEditors.SpinEdit();
            this.txtOutboundSMPTPort = new DevExpress.XtraEditors.SpinEdit();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableAntiPhishing = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.cbOutboundFooter = new DevExpress.XtraEditors.CheckEdit();
            this.cbInboundFooter = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOutlook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOtherEmailClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInboundPOP3Port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutboundSMPTPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAntiPhishing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutboundFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInboundFooter.Properties)).BeginInit();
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
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // cbEnabled
            // 
            resources.ApplyResources(this.cbEnabled, "cbEnabled");
            this.cbEnabled.Name = "cbEnabled";
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.cbEnabled.Properties)).AutoHeight = ((bool)(resources.GetObject("cbEnabled.Properties.AutoHeight")));
            this.cbEnabled.Properties.Caption = resources.GetString("cbEnabled.Properties.Caption");
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // cbAllowUserToManage
            // 
            resources.ApplyResources(this.cbAllowUserToManage, "cbAllowUserToManage");
            this.cbAllowUserToManage.Name = "cbAllowUserToManage";
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.cbAllowUserToManage.Properties)).AutoHeight = ((bool)(resources.GetObject("cbAllowUserToManage.Properties.AutoHeight")));
            this.cbAllowUserToManage.Properties.Caption = resources.GetString("cbAllowUserToManage.Properties.Caption");
            this.cbAllowUserToManage.CheckedChanged += new System.EventHandler(this.cbAllowUserToManage_CheckedChanged);
            // 
            // cbUseOutlook
            // 
            resources.ApplyResources(this.cbUseOutlook, "cbUseOutlook");
            this.cbUseOutlook.Name = "cbUseOutlook";
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.cbUseOutlook.Properties)).AutoHeight = ((bool)(resources.GetObject("cbUseOutlook.Properties.AutoHeight")));
            this.cbUseOutlook.Properties.Caption = resources.GetString("cbUseOutlook.Properties.Caption");
            // 
            // lblEmailClientsNote.Appearance
            // 
            this.lblEmailClientsNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblEmailClientsNote, "lblEmailClientsNote");
            this.lblEmailClientsNote.Name = "lblEmailClientsNote";
            // 
            // cbUseOtherEmailClient
            // 
            resources.ApplyResources(this.cbUseOtherEmailClient, "cbUseOtherEmailClient");
            this.cbUseOtherEmailClient.Name = "cbUseOtherEmailClient";
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.cbUseOtherEmailClient.Properties)).AutoHeight = ((bool)(resources.GetObject("cbUseOtherEmailClient.Properties.AutoHeight")));
            this.cbUseOtherEmailClient.Properties.Caption = resources.GetString("cbUseOtherEmailClient.Properties.Caption");
            this.cbUseOtherEmailClient.CheckedChanged += new System.EventHandler(this.cbUseOtherEmailClient_CheckedChanged);
            // 
            // gbBottom
            // 
            resources.ApplyResources(this.gbBottom, "gbBottom");
            this.gbBottom.Name = "gbBottom";
            this.gbBottom.TabStop = false;
            // 
            // gbTop
            // 
            resources.ApplyResources(this.gbTop, "gbTop");
            this.gbTop.Name = "gbTop";
            this.gbTop.TabStop = false;
            // 
            // lblUserControl.Appearance
            // 
            this.lblUserControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblUserControl.Appearance.Font")));
            resources.ApplyResources(this.lblUserControl, "lblUserControl");
            this.lblUserControl.Name = "lblUserControl";
            // 
            // lblEmailClients.Appearance
            // 
            this.lblEmailClients.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailClients.Appearance.Font")));
            resources.ApplyResources(this.lblEmailClients, "lblEmailClients");
            this.lblEmailClients.Name = "lblEmailClients";
            // 
            // gbMiddle
            // 
            resources.ApplyResources(this.gbMiddle, "gbMiddle");
            this.gbMiddle.Name = "gbMiddle";
            this.gbMiddle.TabStop = false;
            // 
            // lblEmailClientPorts.Appearance
            // 
            this.lblEmailClientPorts.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailClientPorts.Appearance.Font")));
            resources.ApplyResources(this.lblEmailClientPorts, "lblEmailClientPorts");
            this.lblEmailClientPorts.Name = "lblEmailClientPorts";
            // 
            // lblEmailClientPortsText.Appearance
            // 
            this.lblEmailClientPortsText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblEmailClientPortsText, "lblEmailClientPortsText");
            this.lblEmailClientPortsText.Name = "lblEmailClientPortsText";
            // 
            // lblInbound
            // 
            resources.ApplyResources(this.lblInbound, "lblInbound");
            this.lblInbound.Name = "lblInbound";
            // 
            // lblOutbound
            // 
            resources.ApplyResources(this.lblOutbound, "lblOutbound");
            this.lblOutbound.Name = "lblOutbound";
            // 
            // txtInboundPOP3Port
            // 
            resources.ApplyResources(this.txtInboundPOP3Port, "txtInboundPOP3Port");
            this.txtInboundPOP3Port.Name = "txtInboundPOP3Port";
            ((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)(this.txtInboundPOP3Port.Properties)).AutoHeight = ((bool)(resources.GetObject("txtInboundPOP3Port.Properties.AutoHeight")));
            this.txtInboundPOP3Port.Properties.IsFloatValue = false;
            this.txtInboundPOP3Port.Properties.Mask.EditMask = resources.GetString("txtInboundPOP3Port.Properties.Mask.EditMask");
            this.txtInboundPOP3Port.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtInboundPOP3Port.Properties.Mask.IgnoreMaskBlank")));
            this.txtInboundPOP3Port.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInboundPOP3Port.Properties.Mask.MaskType")));
            this.txtInboundPOP3Port.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtInboundPOP3Port.Properties.Mask.SaveLiteral")));
            this.txtInboundPOP3Port.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtInboundPOP3Port.Properties.Mask.ShowPlaceHolders")));
            this.txtInboundPOP3Port.Properties.MaxLength = 5;
            this.txtInboundPOP3Port.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtInboundPOP3Port.Properties.NullValuePrompt = resources.GetString("txtInboundPOP3Port.Properties.NullValuePrompt");
            this.txtInboundPOP3Port.EditValueChanged += new System.EventHandler(this.txtInboundPOP3Port_EditValueChanged);
            // 
            // txtOutboundSMPTPort
            // 
            resources.ApplyResources(this.txtOutboundSMPTPort, "txtOutboundSMPTPort");
            this.txtOutboundSMPTPort.Name = "txtOutboundSMPTPort";
            ((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)(this.txtOutboundSMPTPort.Properties)).AutoHeight = ((bool)(resources.GetObject("txtOutboundSMPTPort.Properties.AutoHeight")));
            this.txtOutboundSMPTPort.Properties.IsFloatValue = false;
            this.txtOutboundSMPTPort.Properties.Mask.EditMask = resources.GetString("txtOutboundSMPTPort.Properties.Mask.EditMask");
            this.txtOutboundSMPTPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtOutboundSMPTPort.Properties.Mask.IgnoreMaskBlank")));
            this.txtOutboundSMPTPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtOutboundSMPTPort.Properties.Mask.MaskType")));
            this.txtOutboundSMPTPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtOutboundSMPTPort.Properties.Mask.SaveLiteral")));
            this.txtOutboundSMPTPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtOutboundSMPTPort.Properties.Mask.ShowPlaceHolders")));
            this.txtOutboundSMPTPort.Properties.MaxLength = 5;
            this.txtOutboundSMPTPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtOutboundSMPTPort.Properties.NullValuePrompt = resources.GetString("txtOutboundSMPTPort.Properties.NullValuePrompt");
            this.txtOutboundSMPTPort.EditValueChanged += new System.EventHandler(this.txtOutboundSMPTPort_EditValueChanged);
            // 
            // lblSettings.Appearance
            // 
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // cbEnableAntiPhishing
            // 
            resources.ApplyResources(this.cbEnableAntiPhishing, "cbEnableAntiPhishing");
            this.cbEnableAntiPhishing.Name = "cbEnableAntiPhishing";
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.cbEnableAntiPhishing.Properties)).AutoHeight = ((bool)(resources.GetObject("cbEnableAntiPhishing.Properties.AutoHeight")));
            this.cbEnableAntiPhishing.Properties.Caption = resources.GetString("cbEnableAntiPhishing.Properties.Caption");
            // 
            // labelControl1.Appearance
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2.Appearance
            // 
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lblNote.Appearance
            // 
            this.lblNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNote.Appearance.Font")));
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // cbOutboundFooter
            // 
            resources.ApplyResources(this.cbOutboundFooter, "cbOutboundFooter");
            this.cbOutboundFooter.Name = "cbOutboundFooter";
            this.cbOutboundFooter.Properties.Caption = resources.GetString("cbOutboundFooter.Properties.Caption");
            // 
            // cbInboundFooter
            // 
            resources.ApplyResources(this.cbInboundFooter, "cbInboundFooter");
            this.cbInboundFooter.Name = "cbInboundFooter";
            this.cbInboundFooter.Properties.Caption = resources.GetString("cbInboundFooter.Properties.Caption");
            // 
            // PC_EPSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbInboundFooter);
            this.Controls.Add(this.cbOutboundFooter);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbEnableAntiPhishing);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.cbEnabled);
            this.Controls.Add(this.gbTop);
            this.Controls.Add(this.gbBottom);
            this.Controls.Add(this.cbUseOutlook);
            this.Controls.Add(this.txtOutboundSMPTPort);
            this.Controls.Add(this.lblEmailClientsNote);
            this.Controls.Add(this.cbAllowUserToManage);
            this.Controls.Add(this.txtInboundPOP3Port);
            this.Controls.Add(this.lblOutbound);
            this.Controls.Add(this.lblInbound);
            this.Controls.Add(this.lblEmailClients);
            this.Controls.Add(this.lblUserControl);
            this.Controls.Add(this.lblEmailClientPortsText);
            this.Controls.Add(this.lblEmailClientPorts);
            this.Controls.Add(this.gbMiddle);
            this.Controls.Add(this.cbUseOtherEmailClient);
            this.ImageName = "PolicyEP16";
            this.ImageNameSelected = "PolicyEP16";
            this.Name = "PC_EPSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_EPSettings_Load);
            this.Controls.SetChildIndex(this.cbUseOtherEmailClient, 0);
            this.Controls.SetChildIndex(this.gbMiddle, 0);
            this.Controls.SetChildIndex(this.lblEmailClientPorts, 0);
            this.Controls.SetChildIndex(this.lblEmailClientPortsText, 0);
            this.Controls.SetChildIndex(this.lblUserControl, 0);
            this.Controls.SetChildIndex(this.lblEmailClients, 0);
            this.Controls.SetChildIndex(this.lblInbound, 0);
            this.Controls.SetChildIndex(this.lblOutbound, 0);
            this.Controls.SetChildIndex(this.txtInboundPOP3Port, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToManage, 0);
            this.Controls.SetChildIndex(this.lblEmailClientsNote, 0);
            this.Controls.SetChildIndex(this.txtOutboundSMPTPort, 0);
            this.Controls.SetChildIndex(this.cbUseOutlook, 0);
            this.Controls.SetChildIndex(this.gbBottom, 0);
            this.Controls.SetChildIndex(this.gbTop, 0);
            this.Controls.SetChildIndex(this.cbEnabled, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.cbEnableAntiPhishing, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.cbOutboundFooter, 0);
            this.Controls.SetChildIndex(this.cbInboundFooter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOutlook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOtherEmailClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInboundPOP3Port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutboundSMPTPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAntiPhishing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutboundFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInboundFooter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbEnabled;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToManage;
        private DevExpress.XtraEditors.CheckEdit cbUseOutlook;
        private DevExpress.XtraEditors.LabelControl lblEmailClientsNote;
        private DevExpress.XtraEditors.CheckEdit cbUseOtherEmailClient;
        private System.Windows.Forms.GroupBox gbBottom;
        private System.Windows.Forms.GroupBox gbTop;
        private DevExpress.XtraEditors.LabelControl lblUserControl;
        private DevExpress.XtraEditors.LabelControl lblEmailClients;
        private System.Windows.Forms.GroupBox gbMiddle;
        private DevExpress.XtraEditors.LabelControl lblEmailClientPorts;
        private DevExpress.XtraEditors.LabelControl lblEmailClientPortsText;
        private DevExpress.XtraEditors.LabelControl lblInbound;
        private DevExpress.XtraEditors.LabelControl lblOutbound;
        private DevExpress.XtraEditors.SpinEdit txtInboundPOP3Port;
        private DevExpress.XtraEditors.SpinEdit txtOutboundSMPTPort;
        private DevExpress.XtraEditors.LabelControl lblSettings;
        private DevExpress.XtraEditors.CheckEdit cbEnableAntiPhishing;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.CheckEdit cbOutboundFooter;
        private DevExpress.XtraEditors.CheckEdit cbInboundFooter;
    }
}
