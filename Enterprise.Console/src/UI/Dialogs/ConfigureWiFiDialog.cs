/*
 * A dialog for adding or editing one Wi‑Fi network entry in a caller-supplied WiFiPoliciesXmlData
 * collection. The caller sets IOSWiFiSettings, and optionally PayloadIdentifier, before showing
 * the form. On Load the form fills the security combo from WiFiEncryptionType, then either copies
 * a matching entry into the controls or starts a blank WiFiPolicyXmlData. The proxy sub-dialog
 * receives that same CurrentWiFiSettings object. OK reads the proxy fields from it, together with
 * the control values, and passes them all to Add.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;

namespace Enterprise.Console.UI.Dialogs
{
    public class ConfigureWiFiDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Assigned in Load: the entry whose PayloadIdentifier matches, null when nothing matches,
        /// or a new object when no identifier was given.
        /// </summary>
        private WiFiPolicyXmlData CurrentWiFiSettings { get; set; }
        /// <summary>
        /// Must be set before the form loads, because Load reads its List and OK calls its Add.
        /// </summary>
        public WiFiPoliciesXmlData IOSWiFiSettings { get; set; }
        /// <summary>
        /// Null or empty means a new entry; otherwise Load looks it up and OK passes it to Add.
        /// </summary>
        public string PayloadIdentifier { get; set; }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNetworkName;
        private DevExpress.XtraEditors.CheckEdit cbConnectAutomatically;
        private DevExpress.XtraEditors.CheckEdit cbNetworkIsHidden;
        private DevExpress.XtraEditors.ComboBoxEdit cboSecurityType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtWiFiPassword;
        private DevExpress.XtraEditors.CheckEdit cbUseProxy;
        private DevExpress.XtraEditors.SimpleButton btnConfigureProxy;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        // Constructors
        public ConfigureWiFiDialog()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The proxy dialog gets the shared CurrentWiFiSettings instance, and btnOK_Click later
        /// reads its proxy fields back from that property.
        /// </summary>
        private void btnConfigureProxy_Click(object sender, EventArgs e)
        {
            ConfigureWiFiProxyDialog configureWiFiProxyDialog = new ConfigureWiFiProxyDialog();
            configureWiFiProxyDialog.CurrentWiFiSettings = this.CurrentWiFiSettings;
            configureWiFiProxyDialog.ShowDialog(this);                        
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty network name keeps the dialog open.
            if (this.txtNetworkName.Text.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please provide a network name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Unchecking "use proxy" saves WiFiProxyType.None, even if the proxy dialog chose
            // another type earlier; the other proxy fields are still passed unchanged.
            if (!this.cbUseProxy.Checked)
            {
                this.CurrentWiFiSettings.WiFiProxyType = WiFiProxyType.None;
            }
            // The combo index is cast straight to WiFiEncryptionType, so index 2 becomes the enum
            // value 2; this only lines up while the enum values run 0, 1, 2… in the order Load
            // added them.
            this.IOSWiFiSettings.Add(this.PayloadIdentifier, this.txtNetworkName.Text, this.cbConnectAutomatically.Checked, this.cbNetworkIsHidden.Checked, (WiFiEncryptionType)this.cboSecurityType.SelectedIndex, this.txtWiFiPassword.Text, this.CurrentWiFiSettings.WiFiProxyType, this.CurrentWiFiSettings.ProxyPACURLPolicy, this.CurrentWiFiSettings.ProxyServerPolicy, this.CurrentWiFiSettings.ProxyServerPortPolicy, this.CurrentWiFiSettings.ProxyUsernamePolicy, this.CurrentWiFiSettings.ProxyPasswordPolicy);
            this.Close();
        }

        private void ConfigureWiFiDialog_Load(object sender, EventArgs e)
        {
            // Enum.GetValues lists the values in ascending numeric order, so each item's index
            // equals its value when the values are consecutive from 0.
            foreach (WiFiEncryptionType value in Enum.GetValues(typeof(WiFiEncryptionType)))
            {
                this.cboSecurityType.Properties.Items.Add(Utility.GetEnumDescription(value));
            }
            if (!String.IsNullOrEmpty(this.PayloadIdentifier))
            {
                // Only the first entry with an equal identifier is used.
                this.CurrentWiFiSettings = this.IOSWiFiSettings.List.Where(w => w.PayloadIdentifier == this.PayloadIdentifier).FirstOrDefault();
                if (this.CurrentWiFiSettings != null)
                {
                    this.txtNetworkName.Text = this.CurrentWiFiSettings.ServiceSetIdentifier;
                    this.cbConnectAutomatically.Checked = this.CurrentWiFiSettings.AutoJoin;
                    this.cbNetworkIsHidden.Checked = this.CurrentWiFiSettings.HiddenNetwork;
                    // The same index-to-value mapping as the save in btnOK_Click, applied in
                    // reverse.
                    this.cboSecurityType.SelectedIndex = (int)this.CurrentWiFiSettings.WiFiEncryptionType;
                    this.txtWiFiPassword.Text = this.CurrentWiFiSettings.Password;
                    this.cbUseProxy.Checked = this.CurrentWiFiSettings.WiFiProxyType == WiFiProxyType.None ? false : true;
                }
            }
            else
            {
                this.CurrentWiFiSettings = new WiFiPolicyXmlData();
                this.cboSecurityType.SelectedIndex = 0;
            }
            // Runs after the checkbox is set so the button matches it on first show.
            this.btnConfigureProxy.Enabled = this.cbUseProxy.Checked;
        }
        
        private void cbUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            this.btnConfigureProxy.Enabled = this.cbUseProxy.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureWiFiDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNetworkName = new DevExpress.XtraEditors.TextEdit();
            this.cbConnectAutomatically = new DevExpress.XtraEditors.CheckEdit();
            this.cbNetworkIsHidden = new DevExpress.XtraEditors.CheckEdit();
            this.cboSecurityType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtWiFiPassword = new DevExpress.XtraEditors.TextEdit();
            this.cbUseProxy = new DevExpress.XtraEditors.CheckEdit();
            this.btnConfigureProxy = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNetworkIsHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecurityType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWiFiPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseProxy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtNetworkName
            // 
            resources.ApplyResources(this.txtNetworkName, "txtNetworkName");
            this.txtNetworkName.Name = "txtNetworkName";
            // 
            // cbConnectAutomatically
            // 
            resources.ApplyResources(this.cbConnectAutomatically, "cbConnectAutomatically");
            this.cbConnectAutomatically.Name = "cbConnectAutomatically";
            this.cbConnectAutomatically.Properties.AutoWidth = true;
            this.cbConnectAutomatically.Properties.Caption = resources.GetString("cbConnectAutomatically.Properties.Caption");
            // 
            // cbNetworkIsHidden
            // 
            resources.ApplyResources(this.cbNetworkIsHidden, "cbNetworkIsHidden");
            this.cbNetworkIsHidden.Name = "cbNetworkIsHidden";
            this.cbNetworkIsHidden.Properties.AutoWidth = true;
            this.cbNetworkIsHidden.Properties.Caption = resources.GetString("cbNetworkIsHidden.Properties.Caption");
            // 
            // cboSecurityType
            // 
            resources.ApplyResources(this.cboSecurityType, "cboSecurityType");
            this.cboSecurityType.Name = "cboSecurityType";
            this.cboSecurityType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSecurityType.Properties.Buttons"))))});
            this.cboSecurityType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtWiFiPassword
            // 
            resources.ApplyResources(this.txtWiFiPassword, "txtWiFiPassword");
            this.txtWiFiPassword.Name = "txtWiFiPassword";
            this.txtWiFiPassword.Properties.PasswordChar = '*';
            // 
            // cbUseProxy
            // 
            resources.ApplyResources(this.cbUseProxy, "cbUseProxy");
            this.cbUseProxy.Name = "cbUseProxy";
            this.cbUseProxy.Properties.AutoWidth = true;
            this.cbUseProxy.Properties.Caption = resources.GetString("cbUseProxy.Properties.Caption");
            this.cbUseProxy.CheckedChanged += new EventHandler(this.cbUseProxy_CheckedChanged);
            // 
            // btnConfigureProxy
            // 
            resources.ApplyResources(this.btnConfigureProxy, "btnConfigureProxy");
            this.btnConfigureProxy.Name = "btnConfigureProxy";
            this.btnConfigureProxy.Click += new EventHandler(this.btnConfigureProxy_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // ConfigureWiFiDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnConfigureProxy);
            this.Controls.Add(this.cbUseProxy);
            this.Controls.Add(this.txtWiFiPassword);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cboSecurityType);
            this.Controls.Add(this.cbNetworkIsHidden);
            this.Controls.Add(this.cbConnectAutomatically);
            this.Controls.Add(this.txtNetworkName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureWiFiDialog";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ConfigureWiFiDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNetworkIsHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecurityType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWiFiPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseProxy.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
