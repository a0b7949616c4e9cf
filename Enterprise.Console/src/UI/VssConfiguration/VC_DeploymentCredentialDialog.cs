namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonUI.Tools;

    /// <summary>
    /// Asks for one set of deployment credentials. The caller reads the values by control name
    /// (txtUserName, txtPassword, txtConfirmPassword, txtDomain), so these controls sit directly
    /// on the form. Test asks the site to log on to the test computer with them.
    /// </summary>
    public class VC_DeploymentCredentialDialog : XtraForm
    {
        private IContainer components;
        private SiteAccessLayerClient _salc;
        private LabelControl lblUserName;
        private LabelControl lblPassword;
        private LabelControl lblConfirmPassword;
        private LabelControl lblDomain;
        private LabelControl lblTestComputerName;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private TextEdit txtConfirmPassword;
        private TextEdit txtDomain;
        private TextEdit txtTestComputerName;
        private SimpleButton btnTest;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public VC_DeploymentCredentialDialog(SiteAccessLayerClient salc)
            : this(salc, string.Empty)
        {
        }

        public VC_DeploymentCredentialDialog(SiteAccessLayerClient salc, string testComputerName)
        {
            this.InitializeComponent();
            this._salc = salc;
            // A null computer name is shown as empty. Test then asks for a name before it contacts
            // the site.
            this.txtTestComputerName.Text = testComputerName ?? string.Empty;
            if (!base.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
        }

        /// <summary>
        /// The checks run in order: user name, password, confirmation. The first failure shows a
        /// message, focuses its editor and stops. The user name is trimmed but the password is not,
        /// so spaces count as password characters.
        /// </summary>
        private bool ValidateEntries()
        {
            if (this.txtUserName.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_DeploymentCredentialDialog_UserNamePrompt, StringResources.RES_VC_DeploymentCredentialDialog_CredentialErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtUserName.Focus();
                return false;
            }
            if (this.txtPassword.Text.Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_DeploymentCredentialDialog_PasswordPrompt, StringResources.RES_VC_DeploymentCredentialDialog_CredentialErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPassword.Focus();
                return false;
            }
            // This is an exact, case-sensitive comparison of the untrimmed text.
            if (this.txtPassword.Text != this.txtConfirmPassword.Text)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_DeploymentCredentialDialog_UnmatchedPassword, StringResources.RES_VC_DeploymentCredentialDialog_CredentialErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtConfirmPassword.Focus();
                return false;
            }
            return true;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Test applies the same checks as OK, so the site never gets a blank user name or
            // mismatched passwords.
            if (!this.ValidateEntries())
            {
                return;
            }
            // The test computer is required only for Test. OK accepts an empty one.
            if (this.txtTestComputerName.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_DeploymentCredentialDialog_TestComputerNamePrompt, StringResources.RES_VC_DeploymentCredentialDialog_CredentialErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtTestComputerName.Focus();
                return;
            }

            LastAgentDeployStatusEnum result;
            // The call blocks the form. Disposing the changer restores the cursor.
            using (new WaitCursorChanger(this))
            {
                // User name, domain and computer name are trimmed as in the checks. The password
                // goes as typed.
                result = this._salc.VerifyRemoteCredentials(this.txtTestComputerName.Text.Trim(), this.txtUserName.Text.Trim(), this.txtDomain.Text.Trim(), this.txtPassword.Text);
            }
            // Only the computer name and the result are logged, never the credentials.
            Logger.Instance.Trace("Deployment credential test on {0}: {1}", this.txtTestComputerName.Text, result);

            // Every result other than Success and BadUsernamePassword is reported as a connection
            // failure.
            if (result == LastAgentDeployStatusEnum.Success)
            {
                XtraMessageBox.Show(this, StringResources.VC_DeploymentCredentialDialog_CredentialsOK, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (result == LastAgentDeployStatusEnum.BadUsernamePassword)
            {
                XtraMessageBox.Show(this, StringResources.VC_DeploymentCredentialTestLoginFailure_BadCredentials, StringResources.VC_DeploymentCredentialTestLoginFailure_DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                XtraMessageBox.Show(this, StringResources.VC_DeploymentCredentialTestLoginFailure_ConnectionFailure, StringResources.VC_DeploymentCredentialTestLoginFailure_DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.ValidateEntries())
            {
                // The test result does not gate OK; only ValidateEntries does. The caller reads
                // the controls after OK.
                base.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new LabelControl();
            this.lblPassword = new LabelControl();
            this.lblConfirmPassword = new LabelControl();
            this.lblDomain = new LabelControl();
            this.lblTestComputerName = new LabelControl();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.txtConfirmPassword = new TextEdit();
            this.txtDomain = new TextEdit();
            this.txtTestComputerName = new TextEdit();
            this.btnTest = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtConfirmPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtTestComputerName.Properties)).BeginInit();
            base.SuspendLayout();
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            this.txtUserName.Location = new System.Drawing.Point(130, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(220, 20);
            this.txtUserName.TabIndex = 0;
            this.lblPassword.Location = new System.Drawing.Point(12, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new System.Drawing.Point(130, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.TabIndex = 1;
            this.lblConfirmPassword.Location = new System.Drawing.Point(12, 67);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Text = "Confirm password:";
            this.txtConfirmPassword.Location = new System.Drawing.Point(130, 64);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Properties.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(220, 20);
            this.txtConfirmPassword.TabIndex = 2;
            this.lblDomain.Location = new System.Drawing.Point(12, 93);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            this.txtDomain.Location = new System.Drawing.Point(130, 90);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(220, 20);
            this.txtDomain.TabIndex = 3;
            this.lblTestComputerName.Location = new System.Drawing.Point(12, 129);
            this.lblTestComputerName.Name = "lblTestComputerName";
            this.lblTestComputerName.Text = "Test on computer:";
            this.txtTestComputerName.Location = new System.Drawing.Point(130, 126);
            this.txtTestComputerName.Name = "txtTestComputerName";
            this.txtTestComputerName.Size = new System.Drawing.Size(139, 20);
            this.txtTestComputerName.TabIndex = 4;
            this.btnTest.Location = new System.Drawing.Point(275, 124);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 5;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            this.btnOk.Location = new System.Drawing.Point(194, 164);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnCancel;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(362, 199);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnTest);
            base.Controls.Add(this.txtTestComputerName);
            base.Controls.Add(this.lblTestComputerName);
            base.Controls.Add(this.txtDomain);
            base.Controls.Add(this.lblDomain);
            base.Controls.Add(this.txtConfirmPassword);
            base.Controls.Add(this.lblConfirmPassword);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.lblUserName);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "VC_DeploymentCredentialDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.txtConfirmPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            ((ISupportInitialize)(this.txtTestComputerName.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
