/*
 * Collects a host, port and optional Windows credentials and returns them as a VssConnectionData.
 * On OK the handler validates the host, builds the connection, rejects a host already in Sites,
 * and only then stores the result and sets DialogResult.OK, which closes the modal dialog. Any
 * exception on that path is logged and shown without closing, so the user can correct the input.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace ZENVIVIO.Business.CommonUI.Configuration
{
    public partial class AddSiteDialog : XtraForm
    {
        /// <summary>
        /// Existing connections. The OK handler compares against every entry's host, so the caller
        /// must assign this before OK is clicked.
        /// </summary>
        public List<VssConnectionData> Sites { get; set; }
        
        /// <summary>
        /// Assigned only on a successful OK, so it stays null after Cancel.
        /// </summary>
        public VssConnectionData VssConnectionData { get; private set; }

        public AddSiteDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false after showing an error when the text is empty or UriBuilder rejects it as
        /// a host. The empty case throws only so it can share that catch branch.
        /// </summary>
        private bool ValidateServerName()
        {
            try
            {
                // Throw if null or empty.
                if (string.IsNullOrEmpty(txtServerName.Text))
                {
                    throw new Exception();
                }

                Uri testUri = new UriBuilder("TCP", txtServerName.Text).Uri;
            }
            catch
            {
                XtraMessageBox.Show(StringResources.AddSiteDialogImproperUriString, StringResources.ErrorTitle);

                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (new Tools.WaitCursorChanger(this))
            {
                try
                {
                    if (!ValidateServerName())
                    {
                        txtServerName.Focus();
                        return;
                    }

                    VssConnectionData scsd = new VssConnectionData();
                    scsd.SiteHost = txtServerName.Text;
                    // The spin editor holds a decimal, which the designer caps at 65535.
                    scsd.SitePort = Convert.ToInt32(txtPortNumber.Value);
                    scsd.Credentials = new WinLogonCredentials();

                    // With the logged-on account, the new credentials object stays empty and
                    // impersonation is off. Otherwise the typed domain, user and password are
                    // copied into it.
                    if (cbUseLoggedOnAccount.Checked)
                    {
                        scsd.Impersonate = false;
                    }
                    else
                    {
                        scsd.Impersonate = true;
                        scsd.Credentials.Domain = txtDomain.Text;
                        scsd.Credentials.UserName = txtUser.Text;
                        scsd.Credentials.PasswordClearText = txtPassword.Text;
                    }

                    // Duplicates match on host alone, ignoring case, so "Srv" on port 80 and "SRV"
                    // on port 8080 count as the same site.
                    if (Sites.Where(s => s.SiteHost.ToUpper() == scsd.SiteHost.ToUpper()).Count() > 0)
                    {
                        // Cancel closes the dialog with no result. OK returns with the dialog
                        // still open for editing.
                        if (DialogResult.Cancel == XtraMessageBox.Show(StringResources.RES_SiteAlreadyAdded, StringResources.ErrorTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }

                    scsd.LastKnownSiteName = scsd.SiteHost;
                    scsd.ShowPoliciesOnStart = true;

                    VssConnectionData = scsd;
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // The log line includes host, port and mode but leaves out the password.
                    Logger.Instance.Verbose("Failed to add site to console. SiteHost: {0} PortNumber: {1} Impersonate: {2} Exception: {3}", txtServerName.Text, txtPortNumber.Text, cbUseLoggedOnAccount.Checked, ex.Message);
                    XtraMessageBox.Show(this, StringResources.RES_DatabaseConnectFailed, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// The credential fields are editable only when they will be used.
        /// </summary>
        private void cbUseLoggedOnAccount_CheckedChanged(object sender, EventArgs e)
        {
            txtDomain.Enabled = !cbUseLoggedOnAccount.Checked;
            txtUser.Enabled = !cbUseLoggedOnAccount.Checked;
            txtPassword.Enabled = !cbUseLoggedOnAccount.Checked;
        }
    }
}
