using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// Asks for an e-mail address to notify of scan results and the lowest threat severity that
    /// triggers the notice. Editing changes the object given in NotificationXml.
    /// </summary>
    public class PC_NotificationDialog : XtraForm
    {
        private IContainer components;
        private NotificationXmlData _notificationXml = new NotificationXmlData();
        private LabelControl lblEmailAddress;
        private TextEdit txtEmailAddress;
        private LabelControl lblSeverity;
        private ComboBoxEdit cboSeverity;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public PC_NotificationDialog()
        {
            this.InitializeComponent();
            // One item per enum value, in the order Enum.GetValues returns them; the first becomes
            // the default severity.
            foreach (ThreatSeverityEnum severity in Enum.GetValues(typeof(ThreatSeverityEnum)))
            {
                this.cboSeverity.Properties.Items.Add(new SeverityItem(severity));
            }
            // The guard keeps an enum with no values from setting index 0 on an empty list.
            if (this.cboSeverity.Properties.Items.Count > 0)
            {
                this.cboSeverity.SelectedIndex = 0;
            }
            if (!this.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
        }

        public NotificationXmlData NotificationXml
        {
            get { return this._notificationXml; }
            set
            {
                // Keeps the caller's object itself, not a copy; btnOk_Click writes into it, and
                // Cancel leaves it as it was.
                this._notificationXml = value;
                this.txtEmailAddress.Text = value.EmailAddress;
                foreach (SeverityItem item in this.cboSeverity.Properties.Items)
                {
                    // The stored severity is an int, so the enum is cast to compare. With no match
                    // the selection stays on the default.
                    if ((int)item.Severity == value.Severity)
                    {
                        this.cboSeverity.SelectedItem = item;
                    }
                }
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
            // The trimmed text is both what is validated and what is stored.
            string address = this.txtEmailAddress.Text.Trim();
            if (!IsValidEmailAddress(address))
            {
                XtraMessageBox.Show(this, StringResources.RES_NotificatinDialog_EMailNotificationError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEmailAddress.Focus();
                return;
            }
            // The object is changed only after validation passes, so a rejected address leaves it
            // untouched.
            this._notificationXml.EmailAddress = address;
            // The text editor is disabled, so the selection can only be one of the SeverityItem
            // entries.
            this._notificationXml.SeverityEnum = ((SeverityItem)this.cboSeverity.SelectedItem).Severity;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A severity shown by its description.
        /// </summary>
        private class SeverityItem
        {
            public SeverityItem(ThreatSeverityEnum severity)
            {
                this.Severity = severity;
            }

            public ThreatSeverityEnum Severity { get; private set; }

            /// <summary>
            /// The combo box shows this text, so the description is what the user sees.
            /// </summary>
            public override string ToString()
            {
                return Utility.GetEnumDescription(this.Severity);
            }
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
            this.lblSeverity = new LabelControl();
            this.cboSeverity = new ComboBoxEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboSeverity.Properties)).BeginInit();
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
            // lblSeverity
            // 
            this.lblSeverity.Location = new System.Drawing.Point(12, 41);
            this.lblSeverity.Name = "lblSeverity";
            this.lblSeverity.Text = "Severity:";
            // 
            // cboSeverity
            // 
            this.cboSeverity.Location = new System.Drawing.Point(110, 38);
            this.cboSeverity.Name = "cboSeverity";
            this.cboSeverity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSeverity.Size = new System.Drawing.Size(208, 20);
            this.cboSeverity.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(168, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(249, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // PC_NotificationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 109);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cboSeverity);
            this.Controls.Add(this.lblSeverity);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEmailAddress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_NotificationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
            ((ISupportInitialize)(this.cboSeverity.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
