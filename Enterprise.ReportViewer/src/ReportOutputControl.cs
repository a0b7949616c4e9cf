/*
 * Edits the output settings of a scheduled report: saving to disk, emailing as an attachment, and
 * FTP delivery. Assigning CurrentScheduledReportR stores the report and at once copies its values
 * into the editors through LoadReportValues. SaveReportValues validates the editors and then
 * writes them into LocalScheduledReportR from the base class, leaving the stored report unchanged
 * so IsDirty can keep comparing the editors against it. All four check boxes share one
 * CheckedChanged handler that reruns EnableControls, so which editors are enabled follows the
 * boxes. The FTP password is shown decrypted in its editor and is encrypted again through
 * SecureRegistry on save.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Reporting;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.Reporting;

namespace Enterprise.ReportViewer
{
    public partial class ReportOutputControl : BaseReportSchedulerControl
    {

        /// <summary>
        /// The report the editors were last loaded from. IsDirty compares against it, and it stays
        /// null until the setter runs.
        /// </summary>
        private ScheduledReport _currentScheduledReportR;

        /// <summary>
        /// The property only has a setter. Each assignment reloads every editor, and
        /// LoadReportValues dereferences the value without checking it, so it must not be null.
        /// </summary>
        public override ScheduledReport CurrentScheduledReportR
        {
            set
            {
                _currentScheduledReportR = value;
                LoadReportValues();
            }
        }


        public ReportOutputControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked here can raise CheckedChanged, which calls EnableControls part way
        /// through loading. A stored FTP password that is null becomes an empty string before it is
        /// decrypted.
        /// </summary>
        public override void LoadReportValues()
        {
            cbSaveToDisk.Checked = _currentScheduledReportR.SaveToDisk;
            txtSaveToLocation.Text = _currentScheduledReportR.SaveToLocation;

            cbEmailAsAttachment.Checked = _currentScheduledReportR.EmailAsAttachment;
            txtEmailRecipients.Text = _currentScheduledReportR.Recipient;
            txtEmailSubject.Text = _currentScheduledReportR.Subject;
            txtEmailMessageBody.Text = _currentScheduledReportR.MessageBody;

            txtFtpHost.Text = _currentScheduledReportR.FtpHostName;
            txtFtpPort.Value = _currentScheduledReportR.FtpPort;
            txtFtpFolder.Text = _currentScheduledReportR.FtpFolder;
            cbUseAnonymousFtpLogin.Checked = _currentScheduledReportR.FtpUseAnonymousLogin;
            txtFtpUserName.Text = _currentScheduledReportR.FtpUserName;
            txtFtpPassword.Text = SecureRegistry.DecryptString(_currentScheduledReportR.FtpPassword ?? string.Empty);

            // if we don't have any check boxes checked, then disk will be default
            if (!cbEmailAsAttachment.Checked && !cbSaveToDisk.Checked)
            {
                cbSaveToDisk.Checked = true;
            }

            // Runs once more after every value is set, so enablement matches the final check box
            // state, including a disk box that was just defaulted on.
            EnableControls();
        }

        /// <summary>
        /// Nothing is written unless validation passes and LocalScheduledReportR is not null. It
        /// returns true only when both hold.
        /// </summary>
        public override bool SaveReportValues()
        {
            if (ValidateControl())
            {
                if (LocalScheduledReportR != null)
                {
                    LocalScheduledReportR.SaveToDisk = cbSaveToDisk.Checked;
                    LocalScheduledReportR.SaveToLocation = txtSaveToLocation.Text;

                    LocalScheduledReportR.EmailAsAttachment = cbEmailAsAttachment.Checked;
                    LocalScheduledReportR.Recipient = txtEmailRecipients.Text;
                    LocalScheduledReportR.Subject = txtEmailSubject.Text;
                    LocalScheduledReportR.MessageBody = txtEmailMessageBody.Text;

                    LocalScheduledReportR.FtpHostName = txtFtpHost.Text;
                    // The spin editor holds a decimal. The designer limits it to whole numbers
                    // from 1 to 65535, so the value fits in an int.
                    LocalScheduledReportR.FtpPort = Convert.ToInt32(txtFtpPort.Value);
                    LocalScheduledReportR.FtpFolder = txtFtpFolder.Text;
                    LocalScheduledReportR.FtpUseAnonymousLogin = cbUseAnonymousFtpLogin.Checked;
                    LocalScheduledReportR.FtpUserName = txtFtpUserName.Text;
                    // The password is stored encrypted. LoadReportValues and IsDirty decrypt the
                    // stored value again before using it.
                    LocalScheduledReportR.FtpPassword = SecureRegistry.EncryptString(txtFtpPassword.Text);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. Each failure shows a message, moves
        /// focus to the editor at fault, and returns false. No FTP field is checked here.
        /// </summary>
        protected override bool ValidateControl()
        {
            if (!cbSaveToDisk.Checked && !cbEmailAsAttachment.Checked)
            {
                XtraMessageBox.Show(this, StringResources.RES_ReportOutputControl_NoOuputMethodSelectedMessage,
                    StringResources.RES_DataEntryError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cbSaveToDisk.Focus();

                return false;
            }

            if (cbSaveToDisk.Checked && txtSaveToLocation.Text.Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_ReportOutputControl_NoFileLocationMessage, StringResources.RES_DataEntryError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSaveToLocation.Focus();

                return false;
            }

            if (cbEmailAsAttachment.Checked && txtEmailRecipients.Text.Length < 5)
            {
                XtraMessageBox.Show(this, StringResources.RES_ReportOutputControl_NoEmailAddressMessage, StringResources.RES_DataEntryError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtEmailRecipients.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Set enable / disable on the controls. Check boxes will enable or disable the appropriate text box.
        /// </summary>
        public override void EnableControls()
        {
            txtSaveToLocation.Enabled = cbSaveToDisk.Checked;

            // email section
            txtEmailRecipients.Enabled = cbEmailAsAttachment.Checked;
            txtEmailSubject.Enabled = cbEmailAsAttachment.Checked;
            txtEmailMessageBody.Enabled = cbEmailAsAttachment.Checked;

            // ftp section
            txtFtpHost.Enabled = cbFtpToLocation.Checked;
            txtFtpPort.Enabled = cbFtpToLocation.Checked;
            txtFtpFolder.Enabled = cbFtpToLocation.Checked;
            cbUseAnonymousFtpLogin.Enabled = cbFtpToLocation.Checked;
            // The user name and password stay disabled when anonymous login is checked, even if
            // FTP itself is checked.
            txtFtpUserName.Enabled = cbFtpToLocation.Checked && !cbUseAnonymousFtpLogin.Checked;
            txtFtpPassword.Enabled = cbFtpToLocation.Checked && !cbUseAnonymousFtpLogin.Checked;
        }

        /// <summary>
        /// This will disable the Email controls and return the state of the cbEmailAsAttachment.
        /// </summary>
        /// <returns>The state of the cbEmailAsAttachment.Checked value.</returns>
        public bool DisableEmailControls()
        {
            // The state is read before the box is cleared. Setting Checked to false raises
            // CheckedChanged, and the caller gets back the value from before that change.
            bool stateEmailAsAttachmentChecked = cbEmailAsAttachment.Checked;
            lblHtmlNotAllowed.Visible = true;
            cbEmailAsAttachment.Checked = false;
            cbEmailAsAttachment.Enabled = false;
            txtEmailRecipients.Enabled = false;
            txtEmailSubject.Enabled = false;
            txtEmailMessageBody.Enabled = false;

            return stateEmailAsAttachmentChecked;
        }

        /// <summary>
        /// This will enable the Email controls.
        /// </summary>
        public void EnableEmailControls()
        {
            // This does not check cbEmailAsAttachment again. The email editors stay enabled
            // whatever the box shows until EnableControls next runs.
            lblHtmlNotAllowed.Visible = false;
            cbEmailAsAttachment.Enabled = true;
            txtEmailRecipients.Enabled = true;
            txtEmailSubject.Enabled = true;
            txtEmailMessageBody.Enabled = true;
        }

        /// <summary>
        /// Returns false when no report is loaded. If the stored report has neither disk nor email
        /// set, LoadReportValues checks the disk box, so this returns true right after loading.
        /// Unlike LoadReportValues, this passes the stored password to DecryptString as it is.
        /// </summary>
        public override bool IsDirty()
        {
            return _currentScheduledReportR != null && (cbSaveToDisk.Checked != _currentScheduledReportR.SaveToDisk ||
                                                     txtSaveToLocation.Text !=
                                                     _currentScheduledReportR.SaveToLocation ||
                                                     cbEmailAsAttachment.Checked !=
                                                     _currentScheduledReportR.EmailAsAttachment ||
                                                     txtEmailRecipients.Text != _currentScheduledReportR.Recipient ||
                                                     txtEmailSubject.Text != _currentScheduledReportR.Subject ||
                                                     txtEmailMessageBody.Text != _currentScheduledReportR.MessageBody ||
                                                     txtFtpHost.Text != _currentScheduledReportR.FtpHostName ||
                                                     txtFtpPort.Value != _currentScheduledReportR.FtpPort ||
                                                     txtFtpFolder.Text != _currentScheduledReportR.FtpFolder ||
                                                     cbUseAnonymousFtpLogin.Checked !=
                                                     _currentScheduledReportR.FtpUseAnonymousLogin ||
                                                     txtFtpUserName.Text != _currentScheduledReportR.FtpUserName ||
                                                     txtFtpPassword.Text !=
                                                     SecureRegistry.DecryptString(_currentScheduledReportR.FtpPassword));

        }

        /// <summary>
        /// Handles CheckedChanged for the disk, email, FTP and anonymous-login check boxes.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
