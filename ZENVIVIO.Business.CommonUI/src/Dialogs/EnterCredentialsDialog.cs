using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIO.Business.CommonUI.Dialogs
{
    /// <summary>
    /// Asks for the account to retry an operation under. The user name may be given as
    /// "DOMAIN\user"; without a domain the local machine (".") is used.
    /// </summary>
    public class EnterCredentialsDialog : DevExpress.XtraEditors.XtraForm
    {
        private Label lblPutTextHere;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public EnterCredentialsDialog()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string PutTextHere
        {
            get { return lblPutTextHere.Text; }
            set { lblPutTextHere.Text = value; }
        }

        public string Domain
        {
            get
            {
                int slash = txtUserName.Text.IndexOf('\\');
                // Only the first backslash splits. "CORP\bob" gives "CORP" and "bob", "A\B\c"
                // gives "A" and "B\c", and "\bob" gives "." and "bob".
                return slash > 0 ? txtUserName.Text.Substring(0, slash) : ".";
            }
        }

        public string Username
        {
            get
            {
                int slash = txtUserName.Text.IndexOf('\\');
                // Anything after the first backslash is the user name, even when no domain
                // precedes it.
                return slash >= 0 ? txtUserName.Text.Substring(slash + 1) : txtUserName.Text;
            }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private void InitializeComponent()
        {
            this.lblPutTextHere = new Label();
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblPutTextHere.Location = new Point(12, 9);
            this.lblPutTextHere.Size = new Size(330, 40);

            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(12, 58);
            this.lblUserName.Text = StringResources.RES_EnterCredentialsDialog_UserNamePrompt;
            this.txtUserName.Location = new Point(120, 55);
            this.txtUserName.Size = new Size(222, 20);

            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 87);
            this.lblPassword.Text = StringResources.RES_EnterCredentialsDialog_PasswordPrompt;
            this.txtPassword.Location = new Point(120, 84);
            this.txtPassword.Size = new Size(222, 20);
            this.txtPassword.UseSystemPasswordChar = true;

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(186, 118);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(267, 118);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = StringResources.RES_Cancel;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 153);
            this.Controls.Add(this.lblPutTextHere);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.RES_EnterCredentialsDialog_PromptTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
