namespace ZENVIVIO.Business.CommonUI.Configuration
{
    partial class ComputerDiscoverySettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputerDiscoverySettingsControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboDiscoveryInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblInquiryExplanation = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableEndpointDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableEndpointInquiry = new DevExpress.XtraEditors.CheckEdit();
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            this.tlcDomains = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRefreshDomains = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.progressPanelDomains = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cboDiscoveryInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableEndpointDiscovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableEndpointInquiry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(23, 100);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(494, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Select domain(s) to be searched:";
            // 
            // cboDiscoveryInterval
            // 
            this.cboDiscoveryInterval.Location = new System.Drawing.Point(23, 74);
            this.cboDiscoveryInterval.Name = "cboDiscoveryInterval";
            this.cboDiscoveryInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDiscoveryInterval.Properties.Items.AddRange(new object[] {
            "1 hour",
            "3 hours",
            "6 hours",
            "12 hours"});
            this.cboDiscoveryInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboDiscoveryInterval.Size = new System.Drawing.Size(77, 20);
            this.cboDiscoveryInterval.TabIndex = 1;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExplanation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblExplanation.Location = new System.Drawing.Point(2, 2);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(609, 26);
            this.lblExplanation.TabIndex = 17;
            this.lblExplanation.Text = "Endpoints without antivirus software can spread malware through your network.  The \"Unprotected Computers\" tab helps find Windows endpoints without a ZENVIVIO agent installed.";
            // 
            // lblInquiryExplanation
            // 
            this.lblInquiryExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInquiryExplanation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInquiryExplanation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblInquiryExplanation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInquiryExplanation.Location = new System.Drawing.Point(23, 327);
            this.lblInquiryExplanation.Name = "lblInquiryExplanation";
            this.lblInquiryExplanation.Size = new System.Drawing.Size(560, 45);
            this.lblInquiryExplanation.TabIndex = 43;
            this.lblInquiryExplanation.Text = resources.GetString("lblInquiryExplanation.Text");
            // 
            // cbEnableEndpointDiscovery
            // 
            this.cbEnableEndpointDiscovery.Location = new System.Drawing.Point(3, 34);
            this.cbEnableEndpointDiscovery.Name = "cbEnableEndpointDiscovery";
            this.cbEnableEndpointDiscovery.Properties.Caption = "Enable endpoint dis&covery";
            this.cbEnableEndpointDiscovery.Size = new System.Drawing.Size(203, 19);
            this.cbEnableEndpointDiscovery.TabIndex = 0;
            this.cbEnableEndpointDiscovery.CheckedChanged += new System.EventHandler(this.cbEnableEndpointDiscovery_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(23, 55);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(458, 13);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "How often should we look for new unprotected computers?\r\n";
            // 
            // cbEnableEndpointInquiry
            // 
            this.cbEnableEndpointInquiry.Location = new System.Drawing.Point(21, 270);
            this.cbEnableEndpointInquiry.Name = "cbEnableEndpointInquiry";
            this.cbEnableEndpointInquiry.Properties.Caption = "Authenticate with unprotected computers using saved credentials";
            this.cbEnableEndpointInquiry.Size = new System.Drawing.Size(365, 19);
            this.cbEnableEndpointInquiry.TabIndex = 4;
            // 
            // tlDomains
            // 
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDomains});
            this.tlDomains.Location = new System.Drawing.Point(23, 123);
            this.tlDomains.Name = "tlDomains";
            this.tlDomains.BeginUnboundLoad();
            this.tlDomains.AppendNode(new object[] {
            "All"}, -1);
            this.tlDomains.AppendNode(new object[] {
            "Domain1"}, 0);
            this.tlDomains.AppendNode(new object[] {
            "Domain2"}, 0);
            this.tlDomains.EndUnboundLoad();
            this.tlDomains.OptionsBehavior.Editable = false;
            this.tlDomains.OptionsMenu.EnableColumnMenu = false;
            this.tlDomains.OptionsMenu.EnableFooterMenu = false;
            this.tlDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDomains.OptionsSelection.UseIndicatorForSelection = true;
            this.tlDomains.OptionsView.ShowCheckBoxes = true;
            this.tlDomains.OptionsView.ShowColumns = false;
            this.tlDomains.OptionsView.ShowHorzLines = false;
            this.tlDomains.OptionsView.ShowIndicator = false;
            this.tlDomains.OptionsView.ShowRoot = false;
            this.tlDomains.OptionsView.ShowVertLines = false;
            this.tlDomains.Size = new System.Drawing.Size(215, 141);
            this.tlDomains.TabIndex = 2;
            this.tlDomains.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlDomains_AfterCheckNode);
            // 
            // tlcDomains
            // 
            this.tlcDomains.Caption = "treeListColumn1";
            this.tlcDomains.FieldName = "treeListColumn1";
            this.tlcDomains.MinWidth = 68;
            this.tlcDomains.Name = "tlcDomains";
            this.tlcDomains.OptionsColumn.AllowEdit = false;
            this.tlcDomains.Visible = true;
            this.tlcDomains.VisibleIndex = 0;
            this.tlcDomains.Width = 109;
            // 
            // btnRefreshDomains
            // 
            this.btnRefreshDomains.Location = new System.Drawing.Point(244, 123);
            this.btnRefreshDomains.Name = "btnRefreshDomains";
            this.btnRefreshDomains.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshDomains.TabIndex = 3;
            this.btnRefreshDomains.Text = "&Refresh";
            this.btnRefreshDomains.Click += new System.EventHandler(this.btnRefreshDomains_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(38, 295);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(535, 26);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // progressPanelDomains
            // 
            this.progressPanelDomains.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelDomains.Appearance.Options.UseBackColor = true;
            this.progressPanelDomains.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressPanelDomains.AppearanceCaption.Options.UseFont = true;
            this.progressPanelDomains.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.progressPanelDomains.AppearanceDescription.Options.UseFont = true;
            this.progressPanelDomains.Caption = "Please wait";
            this.progressPanelDomains.Description = "Domains are being populated...";
            this.progressPanelDomains.Location = new System.Drawing.Point(23, 123);
            this.progressPanelDomains.Name = "progressPanelDomains";
            this.progressPanelDomains.Size = new System.Drawing.Size(215, 55);
            this.progressPanelDomains.TabIndex = 46;
            // 
            // ComputerDiscoverySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanelDomains);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnRefreshDomains);
            this.Controls.Add(this.tlDomains);
            this.Controls.Add(this.cbEnableEndpointInquiry);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblInquiryExplanation);
            this.Controls.Add(this.cbEnableEndpointDiscovery);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.cboDiscoveryInterval);
            this.Controls.Add(this.labelControl1);
            this.Name = "ComputerDiscoverySettingsControl";
            this.Size = new System.Drawing.Size(614, 390);
            ((System.ComponentModel.ISupportInitialize)(this.cboDiscoveryInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableEndpointDiscovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableEndpointInquiry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboDiscoveryInterval;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private DevExpress.XtraEditors.LabelControl lblInquiryExplanation;
        private DevExpress.XtraEditors.CheckEdit cbEnableEndpointDiscovery;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit cbEnableEndpointInquiry;
        private DevExpress.XtraTreeList.TreeList tlDomains;
        private DevExpress.XtraEditors.SimpleButton btnRefreshDomains;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomains;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanelDomains;
    }
}
