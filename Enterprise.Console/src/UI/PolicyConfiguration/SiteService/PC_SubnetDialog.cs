namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    using System;
    using DevExpress.XtraEditors;
    using Arsenal;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Modal dialog that edits one host address and subnet mask pair. On OK it writes the pair
    /// into SubnetScope only after every check passes.
    /// </summary>
    public class PC_SubnetDialog : XtraForm
    {
        PolicyDeploymentSubnetScope _subnetScope = new PolicyDeploymentSubnetScope();
        PolicyDeploymentSubnetScopes _subnetScopes = new PolicyDeploymentSubnetScopes();
        /// <summary>
        /// When true, the pair loaded through SubnetScope may be kept unchanged without counting as
        /// a duplicate.
        /// </summary>
        bool _isEditing;

        public PolicyDeploymentSubnetScope SubnetScope
        {
            get
            {
                return _subnetScope;
            }
            set
            {
                // A null value gives a fresh scope but leaves the text boxes as they are.
                if (value != null)
                {
                    _subnetScope = value;
                    txtHostAddress.Text = _subnetScope.HostAddress;
                    txtSubnetMask.Text = _subnetScope.SubnetMask;
                }
                else
                {
                    _subnetScope = new PolicyDeploymentSubnetScope();
                }
            }
        }

        /// <summary>
        /// Set-only. Null gives an empty list, so no pair counts as a duplicate.
        /// </summary>
        public PolicyDeploymentSubnetScopes SubnetScopes
        {
            set
            {
                // Duplicate checks run against this copy.
                _subnetScopes = value != null ? value.Clone() : new PolicyDeploymentSubnetScopes();
            }
        }

        public bool IsEditing
        {
            set
            {
                _isEditing = value;
            }
        }

        public PC_SubnetDialog()
        {
            this.InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = Brand.BrandedIcon;

                // An empty menu replaces the editor's default right-click menu.
                this.txtHostAddress.ContextMenu = new ContextMenu();
                this.txtSubnetMask.ContextMenu = new ContextMenu();
            }
        }

        /// <summary>
        /// btnOK's DialogResult is OK, so every rejection must reset DialogResult to None or the
        /// dialog still closes. Both entries must be IPv4 addresses, and the pair must not be in
        /// the list already.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The trimmed text is what is checked and stored. Each box holds at most 15
            // characters, the length of 255.255.255.255.
            string hostAddress = txtHostAddress.Text.Trim();
            string subnetMask = txtSubnetMask.Text.Trim();

            IPAddress host;
            IPAddress mask;

            if (!IPAddress.TryParse(hostAddress, out host) || host.AddressFamily != AddressFamily.InterNetwork)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_TrustedZoneSettings_InvalidIPPrompt, StringResources.RES_PC_SubnetDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            if (!IPAddress.TryParse(subnetMask, out mask) || mask.AddressFamily != AddressFamily.InterNetwork)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel, StringResources.RES_PC_SubnetDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            // While editing, the unchanged pair is the entry being edited, not a duplicate.
            bool unchanged = _isEditing && hostAddress == _subnetScope.HostAddress && subnetMask == _subnetScope.SubnetMask;
            // The duplicate check compares the trimmed strings against the copy given through
            // SubnetScopes.
            if (!unchanged && _subnetScopes.Contains(hostAddress, subnetMask))
            {
                XtraMessageBox.Show(this, StringResources.RES_PCSubnetDialog_DuplicateSubnetPrompt, StringResources.RES_PC_SubnetDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            // The scope is written only after every check passes, so a rejected entry leaves it
            // untouched.
            _subnetScope.HostAddress = hostAddress;
            _subnetScope.SubnetMask = subnetMask;
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtHostAddress;
        private TextEdit txtSubnetMask;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtHostAddress = new TextEdit();
            this.txtSubnetMask = new TextEdit();
            ((ISupportInitialize)(this.txtHostAddress.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSubnetMask.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(126, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(207, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Host address:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Subnet mask:";
            // 
            // txtHostAddress
            // 
            this.txtHostAddress.CausesValidation = false;
            this.txtHostAddress.Location = new System.Drawing.Point(110, 12);
            this.txtHostAddress.Name = "txtHostAddress";
            this.txtHostAddress.Properties.MaxLength = 15;
            this.txtHostAddress.Size = new System.Drawing.Size(172, 20);
            this.txtHostAddress.TabIndex = 0;
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.CausesValidation = false;
            this.txtSubnetMask.Location = new System.Drawing.Point(110, 38);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Properties.MaxLength = 15;
            this.txtSubnetMask.Size = new System.Drawing.Size(172, 20);
            this.txtSubnetMask.TabIndex = 1;
            // 
            // PC_SubnetDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 109);
            this.Controls.Add(this.txtSubnetMask);
            this.Controls.Add(this.txtHostAddress);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_SubnetDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtHostAddress.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSubnetMask.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
