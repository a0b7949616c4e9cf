using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Asks for one e-mail address to notify; the caller gives the title and the error shown for
    /// an address that is not valid.
    /// </summary>
    public class PC_EmailNotificationDialog : XtraForm
    {
        private IContainer components;
        private string _errorText;
        private LabelControl lblEmailAddress;
        private TextEdit txtEmailAddress;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public PC_EmailNotificationDialog(string title, string errorText)
        {
            this.InitializeComponent();
            this.Text = title;
            this._errorText = errorText;
        }

        public string EmailAddress
        {
            // The getter trims but the setter stores the text as given, so a value set with
            // surrounding spaces reads back without them.
            get { return this.txtEmailAddress.Text.Trim(); }
            set { this.txtEmailAddress.Text = value; }
        }

        /// <summary>
        /// True for one well-formed e-mail address.
        /// </summary>
        private static bool IsValidEmailAddress(string address)
        {
            try
            {
                return address.Length > 0 && new MailAddress(address).Address == address;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsValidEmailAddress(this.EmailAddress))
            {
                XtraMessageBox.Show(this, this._errorText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEmailAddress.Focus();
                return;
            }
            // The OK button has no DialogResult of its own, so an invalid address, entered by
            // click or Enter, leaves the dialog open.
            this.DialogResult = DialogResult.OK;
        }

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
            this.lblEmailAddress = new LabelControl();
            this.txtEmailAddress = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.Location = new System.Drawing.Point(12, 15);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Text = "E-mail address:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(110, 12);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Properties.MaxLength = 255;
            this.txtEmailAddress.Size = new System.Drawing.Size(208, 20);
            this.txtEmailAddress.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(168, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(249, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // PC_EmailNotificationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 83);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEmailAddress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_EmailNotificationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
