/*
 * A dialog where the user enters an encrypted medium ID and a security code, and the site access
 * layer client turns them into a device-control passphrase shown in a read-only box. The generate
 * button is enabled only while both inputs are non-empty. A non-empty result locks both inputs and
 * the button and enables copying. An empty result shows an error and leaves the inputs editable
 * for another try.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.SiteAccessLayer;

#endregion

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    public class RecoverUserPasswordDialog : XtraForm
    {
        private readonly SiteAccessLayerClient _salc;

        private IContainer components;
        private SimpleButton btnGeneratePassphrase;
        private TextEdit txtSecurityCode;
        private LabelControl labelControl5;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtEncryptedMediumID;
        private MemoEdit txtPassphrase;
        private SimpleButton btnCancel;
        private SimpleButton btnCopy;

        public RecoverUserPasswordDialog(SiteAccessLayerClient salc)
        {
            InitializeComponent();
            _salc = salc;
        }

        private void btnGeneratePassphrase_Click(object sender, EventArgs e)
        {
            // With no client, clicking does nothing.
            if (_salc != null)
            {
                txtPassphrase.Text = _salc.GenerateDeviceControlPassphrase(txtSecurityCode.Text, txtEncryptedMediumID.Text);
                // Both null and empty count as failure.
                if (!string.IsNullOrEmpty(txtPassphrase.Text))
                {
                    btnGeneratePassphrase.Enabled = false;
                    txtSecurityCode.Enabled = false;
                    txtEncryptedMediumID.Enabled = false;
                    btnCopy.Enabled = true;
                }
                else
                {
                    XtraMessageBox.Show(StringResources.DeviceControlFailedToGeneratePassphrase, StringResources.ErrorTitle, MessageBoxButtons.OK);
                }
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Example: ID "A1" with an empty code disables the button.
            btnGeneratePassphrase.Enabled = txtSecurityCode.Text.Length > 0 && txtEncryptedMediumID.Text.Length > 0;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copy takes only the selection, so select everything first.
            txtPassphrase.SelectAll();
            txtPassphrase.Copy();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both Generate and Copy start disabled; Escape triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            btnGeneratePassphrase = new SimpleButton();
            txtSecurityCode = new TextEdit();
            labelControl5 = new LabelControl();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            txtEncryptedMediumID = new TextEdit();
            txtPassphrase = new MemoEdit();
            btnCancel = new SimpleButton();
            btnCopy = new SimpleButton();
            ((ISupportInitialize)txtSecurityCode.Properties).BeginInit();
            ((ISupportInitialize)txtEncryptedMediumID.Properties).BeginInit();
            ((ISupportInitialize)txtPassphrase.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnGeneratePassphrase
            // 
            btnGeneratePassphrase.Enabled = false;
            btnGeneratePassphrase.Location = new Point(10, 79);
            btnGeneratePassphrase.Name = "btnGeneratePassphrase";
            btnGeneratePassphrase.Size = new Size(119, 23);
            btnGeneratePassphrase.TabIndex = 5;
            btnGeneratePassphrase.Text = "Generate Passphrase";
            btnGeneratePassphrase.Click += new EventHandler(btnGeneratePassphrase_Click);
            // 
            // txtSecurityCode
            // 
            txtSecurityCode.Location = new Point(124, 53);
            txtSecurityCode.Name = "txtSecurityCode";
            txtSecurityCode.Properties.Mask.EditMask = null;
            txtSecurityCode.Properties.MaxLength = 255;
            txtSecurityCode.Properties.NullValuePrompt = null;
            txtSecurityCode.Size = new Size(299, 20);
            txtSecurityCode.TabIndex = 4;
            txtSecurityCode.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // labelControl5
            // 
            labelControl5.Location = new Point(10, 12);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(337, 13);
            labelControl5.TabIndex = 0;
            labelControl5.Text = "If an employee sent you their security code, enter (or paste) it below:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(10, 57);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(71, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "Security Code:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(10, 31);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(106, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Encrypted Medium ID:";
            // 
            // txtEncryptedMediumID
            // 
            txtEncryptedMediumID.Location = new Point(124, 27);
            txtEncryptedMediumID.Name = "txtEncryptedMediumID";
            txtEncryptedMediumID.Properties.Mask.EditMask = null;
            txtEncryptedMediumID.Properties.MaxLength = 255;
            txtEncryptedMediumID.Properties.NullValuePrompt = null;
            txtEncryptedMediumID.Size = new Size(299, 20);
            txtEncryptedMediumID.TabIndex = 2;
            txtEncryptedMediumID.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // txtPassphrase
            // 
            txtPassphrase.Location = new Point(10, 108);
            txtPassphrase.Name = "txtPassphrase";
            txtPassphrase.Properties.MaxLength = 500;
            txtPassphrase.Properties.NullValuePrompt = null;
            txtPassphrase.Properties.ReadOnly = true;
            txtPassphrase.Properties.ScrollBars = ScrollBars.None;
            txtPassphrase.Size = new Size(415, 47);
            txtPassphrase.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(352, 167);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 69;
            btnCancel.Text = "Cancel";
            // 
            // btnCopy
            // 
            btnCopy.Enabled = false;
            btnCopy.Location = new Point(10, 167);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(75, 23);
            btnCopy.TabIndex = 70;
            btnCopy.Text = "Copy Code";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // RecoverUserPasswordDialog
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(435, 202);
            Controls.Add(btnCopy);
            Controls.Add(btnCancel);
            Controls.Add(txtPassphrase);
            Controls.Add(labelControl2);
            Controls.Add(txtEncryptedMediumID);
            Controls.Add(labelControl1);
            Controls.Add(labelControl5);
            Controls.Add(txtSecurityCode);
            Controls.Add(btnGeneratePassphrase);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecoverUserPasswordDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Recover User Password";
            ((ISupportInitialize)txtSecurityCode.Properties).EndInit();
            ((ISupportInitialize)txtEncryptedMediumID.Properties).EndInit();
            ((ISupportInitialize)txtPassphrase.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
