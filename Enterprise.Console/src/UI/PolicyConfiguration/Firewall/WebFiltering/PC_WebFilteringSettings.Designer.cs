namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering
{
    partial class PC_WebFilteringSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_WebFilteringSettings));
            this.lblWebFilteringSettings = new DevExpress.XtraEditors.LabelControl();
            this.cbWebFilteringEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbFilterForeignCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterSessionCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterPersistentCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterTraceLocation = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbLogBlockedConnection = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listboxPorts = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddPort = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemovePort = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbAllowConfigure = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWebFilteringEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterForeignCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterSessionCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterPersistentCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterTraceLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogBlockedConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listboxPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowConfigure.Properties)).BeginInit();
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
            // lblWebFilteringSettings
            // 
            this.lblWebFilteringSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblWebFilteringSettings.Appearance.Font")));
            resources.ApplyResources(this.lblWebFilteringSettings, "lblWebFilteringSettings");
            this.lblWebFilteringSettings.Name = "lblWebFilteringSettings";
            // 
            // cbWebFilteringEnabled
            // 
            resources.ApplyResources(this.cbWebFilteringEnabled, "cbWebFilteringEnabled");
            this.cbWebFilteringEnabled.Name = "cbWebFilteringEnabled";
            this.cbWebFilteringEnabled.Properties.Caption = resources.GetString("cbWebFilteringEnabled.Properties.Caption");
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.cbFilterForeignCookies, "cbFilterForeignCookies");
            this.cbFilterForeignCookies.Name = "cbFilterForeignCookies";
            this.cbFilterForeignCookies.Properties.Caption = resources.GetString("cbFilterForeignCookies.Properties.Caption");
            resources.ApplyResources(this.cbFilterSessionCookies, "cbFilterSessionCookies");
            this.cbFilterSessionCookies.Name = "cbFilterSessionCookies";
            this.cbFilterSessionCookies.Properties.Caption = resources.GetString("cbFilterSessionCookies.Properties.Caption");
            resources.ApplyResources(this.cbFilterPersistentCookies, "cbFilterPersistentCookies");
            this.cbFilterPersistentCookies.Name = "cbFilterPersistentCookies";
            this.cbFilterPersistentCookies.Properties.Caption = resources.GetString("cbFilterPersistentCookies.Properties.Caption");
            resources.ApplyResources(this.cbFilterTraceLocation, "cbFilterTraceLocation");
            this.cbFilterTraceLocation.Name = "cbFilterTraceLocation";
            this.cbFilterTraceLocation.Properties.Caption = resources.GetString("cbFilterTraceLocation.Properties.Caption");
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            resources.ApplyResources(this.cbLogBlockedConnection, "cbLogBlockedConnection");
            this.cbLogBlockedConnection.Name = "cbLogBlockedConnection";
            this.cbLogBlockedConnection.Properties.Caption = resources.GetString("cbLogBlockedConnection.Properties.Caption");
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // listboxPorts
            // 
            resources.ApplyResources(this.listboxPorts, "listboxPorts");
            this.listboxPorts.Name = "listboxPorts";
            this.listboxPorts.SelectedIndexChanged += new System.EventHandler(this.listboxPorts_SelectedIndexChanged);
            // 
            // btnAddPort
            // 
            resources.ApplyResources(this.btnAddPort, "btnAddPort");
            this.btnAddPort.Name = "btnAddPort";
            this.btnAddPort.Click += new System.EventHandler(this.btnAddPort_Click);
            // 
            // btnRemovePort
            // 
            resources.ApplyResources(this.btnRemovePort, "btnRemovePort");
            this.btnRemovePort.Name = "btnRemovePort";
            this.btnRemovePort.Click += new System.EventHandler(this.btnRemovePort_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbAllowConfigure
            // 
            this.cbAllowConfigure.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowConfigure, "cbAllowConfigure");
            this.cbAllowConfigure.Name = "cbAllowConfigure";
            this.cbAllowConfigure.Properties.AutoWidth = true;
            this.cbAllowConfigure.Properties.Caption = resources.GetString("cbAllowConfigure.Properties.Caption");
            this.cbAllowConfigure.CheckedChanged += new System.EventHandler(this.cbAllowConfigure_CheckedChanged);
            // 
            // PC_WebFilteringSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbAllowConfigure);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRemovePort);
            this.Controls.Add(this.btnAddPort);
            this.Controls.Add(this.listboxPorts);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbLogBlockedConnection);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cbFilterTraceLocation);
            this.Controls.Add(this.cbFilterForeignCookies);
            this.Controls.Add(this.cbFilterSessionCookies);
            this.Controls.Add(this.cbFilterPersistentCookies);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cbWebFilteringEnabled);
            this.Controls.Add(this.lblWebFilteringSettings);
            this.ImageName = "WebFiltering16";
            this.ImageNameSelected = "WebFiltering16";
            this.Name = "PC_WebFilteringSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_WebFiltering_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_WebFilteringSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblWebFilteringSettings, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbWebFilteringEnabled, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cbFilterPersistentCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterSessionCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterForeignCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterTraceLocation, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cbLogBlockedConnection, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.listboxPorts, 0);
            this.Controls.SetChildIndex(this.btnAddPort, 0);
            this.Controls.SetChildIndex(this.btnRemovePort, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cbAllowConfigure, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWebFilteringEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterForeignCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterSessionCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterPersistentCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterTraceLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogBlockedConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listboxPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowConfigure.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblWebFilteringSettings;
        private DevExpress.XtraEditors.CheckEdit cbWebFilteringEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit cbFilterForeignCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterSessionCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterPersistentCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterTraceLocation;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.CheckEdit cbLogBlockedConnection;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl listboxPorts;
        private DevExpress.XtraEditors.SimpleButton btnAddPort;
        private DevExpress.XtraEditors.SimpleButton btnRemovePort;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbAllowConfigure;

    }
}
