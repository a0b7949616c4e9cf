using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Asks for an e-mail address to notify of Active Protection events, and whether to send on
    /// allowed and on blocked programs. Editing changes the object given in
    /// APEmailNotificationXml.
    /// </summary>
    public class PC_APEmailNotificationDialog : XtraForm
    {
        private IContainer components;
        /// <summary>
        /// Defaults are an empty address with both sends on, so the dialog works even if
        /// APEmailNotificationXml is never set.
        /// </summary>
        private APEmailNotificationXmlData _apEmailNotificationXml = new APEmailNotificationXmlData(string.Empty, true, true);
        private LabelControl lblEmailAddress;
        private TextEdit txtEmailAddress;
        private CheckEdit cbSendAllow;
        private CheckEdit cbSendBlock;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public PC_APEmailNotificationDialog()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
        }

        public APEmailNotificationXmlData APEmailNotificationXml
        {
            get { return this._apEmailNotificationXml; }
            set
            {
                // Keeps the caller's object, not a copy. OK writes the edits into it, and Cancel
                // leaves it unchanged.
                this._apEmailNotificationXml = value;
                this.txtEmailAddress.Text = value.EmailAddress;
                this.cbSendAllow.Checked = value.SendAllow;
                this.cbSendBlock.Checked = value.SendBlock;
            }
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
            // Trimmed before it is checked and before it is stored.
            string address = this.txtEmailAddress.Text.Trim();
            if (!IsValidEmailAddress(address))
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_APEmailNotificationDialog_EmailErrorr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEmailAddress.Focus();
                return;
            }
            this._apEmailNotificationXml.EmailAddress = address;
            this._apEmailNotificationXml.SendAllow = this.cbSendAllow.Checked;
            this._apEmailNotificationXml.SendBlock = this.cbSendBlock.Checked;
            // Setting DialogResult closes the modal dialog. On invalid input the method returns
            // before this, so the dialog stays open.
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
            this.cbSendAllow = new CheckEdit();
            this.cbSendBlock = new CheckEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbSendAllow.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbSendBlock.Properties)).BeginInit();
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
            // cbSendAllow
            // 
            this.cbSendAllow.Checked = true;
            this.cbSendAllow.Location = new System.Drawing.Point(108, 40);
            this.cbSendAllow.Name = "cbSendAllow";
            this.cbSendAllow.Properties.Caption = "When a program is allowed";
            this.cbSendAllow.Size = new System.Drawing.Size(210, 19);
            this.cbSendAllow.TabIndex = 1;
            // 
            // cbSendBlock
            // 
            this.cbSendBlock.Checked = true;
            this.cbSendBlock.Location = new System.Drawing.Point(108, 64);
            this.cbSendBlock.Name = "cbSendBlock";
            this.cbSendBlock.Properties.Caption = "When a program is blocked";
            this.cbSendBlock.Size = new System.Drawing.Size(210, 19);
            this.cbSendBlock.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(168, 96);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(249, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // PC_APEmailNotificationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 131);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbSendBlock);
            this.Controls.Add(this.cbSendAllow);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEmailAddress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_APEmailNotificationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
            ((ISupportInitialize)(this.cbSendAllow.Properties)).EndInit();
            ((ISupportInitialize)(this.cbSendBlock.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
