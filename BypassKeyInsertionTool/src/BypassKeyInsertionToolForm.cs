/*
 * Lets a user view and replace a site's licence as a bypass key, held as encrypted text. Load
 * connects the site access layer client to this machine at PortNumber and fills the text box with
 * the current licence, encrypted. Each text change decrypts and parses the box, fills the
 * read-only licence panel, and keeps the result in _license. OK copies the active checkbox onto
 * that licence and saves it through the same client. Connection callbacks are moved to the UI
 * thread, where they enable or disable every control and may fill the box once.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Tools;

namespace BypassKeyInsertionTool
{
    public partial class BypassKeyInsertionToolForm : XtraForm
    {
        private delegate void UpdateSiteStatusDelegate(object sender, ConnectionStateChangedEventArgs e);
        /// <summary>
        /// Set only when the current text parses and passes the check; cleared at the start of
        /// every text change, so OK saves the key that is on screen.
        /// </summary>
        private CseLicense _license = null;

		/// <summary>
		/// Must be set before the form is shown, because Load reads it to build the connection.
		/// </summary>
		public int PortNumber { get; set; }
		SiteAccessLayerClient SALC;

        public BypassKeyInsertionToolForm()
        {
            try
            {
                CultureInfo culture = new CultureInfo(Utility.GetCultureCodeFromRegistry());
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on BypassKeyInsertionToolForm thread: {0}", Utility.GetExMessage(ex));
            }

            InitializeComponent();
        }

        private void BypassKeyInsertionToolForm_Load(object sender, EventArgs e)
        {
			// The panel only displays the parsed key; the user edits the encrypted text instead.
			licenseInfo.IsReadOnly = true;

			if (!DesignMode)
			{
				VssConnectionData conn_Data = new VssConnectionData();
				conn_Data.Impersonate = false;
				conn_Data.SiteHost = Environment.MachineName;
				conn_Data.SitePort = PortNumber;

				SALC = new SiteAccessLayerClient(null, conn_Data, OnConnectionStateChanged, null, null, null);

				using (new WaitCursorChanger(this))
				{
					Icon = Enterprise.Brand.BrandedIcon;

					Utility.SkinMe();

					try
					{
						CseLicense lic = SALC.VssLicense;

						if (lic != null)
						{
							// Setting Text raises txtBypassKey_TextChanged, which decrypts this
							// string and fills the panel and _license.
							txtBypassKey.Text = SecureRegistry.EncryptString(lic.ToXmlString());
						}
					}
					catch (Exception ex)
					{
						// A read failure is only logged; the form stays open with an empty box.
						Logger.Instance.Error(ex, "Failed to load bypass key.");
					}
				}
			}
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // The checkbox is the only licence field the user sets directly before saving.
                    _license.IsBypassKeyActive = cbKeyActive.Checked;
					SALC.SaveVssLicense(_license);

                    Close();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to save bypass key.");
                    XtraMessageBox.Show(this, StringResources.BypassKeySaveFailedMessage, StringResources.ErrorTitle);
                }
            }
        }

        private void txtBypassKey_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _license = null;

                CseLicense key = CseLicense.FromXmlString(SecureRegistry.DecryptString(txtBypassKey.Text));

                // A key starting with "40" is refused with a message; _license stays null and OK
                // stays disabled.
                if (key.LicenseKey.StartsWith("40"))
                {
                    XtraMessageBox.Show(this, StringResources.InvalidKeyMessage, StringResources.ErrorTitle);
                    btnOK.Enabled = false;
                    return;
                }

                // The flag is set before the key is cached, so a saved licence is always marked as
                // a bypass key.
                key.IsBypassKey = true;
                cbKeyActive.Checked = key.IsBypassKeyActive;
                licenseInfo.LicenseBrand = key.LicenseBrand;
                licenseInfo.LicenseCount = key.NumberOfLicensedSeats;
                licenseInfo.LicenseExpiresAt = key.ExpirationDate;
                licenseInfo.LicenseKeyName = key.LicenseKey;
                licenseInfo.LicenseStatus = key.LicenseStatus;
                _license = key;

                btnOK.Enabled = true;
            }
            catch (Exception ex)
            {
                // Text that fails to decrypt or parse, such as a half-typed key, only logs and
                // disables OK.
                Logger.Instance.Error(ex, "Failed to update license information.");
                btnOK.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The client may raise this off the UI thread, so Invoke runs EnableControls on it. Calls
        /// that come before the handle exists are dropped, and any failure is ignored.
        /// </summary>
        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
		{	
			try
			{
				if (this.IsHandleCreated)
				{
					object[] args = new object[] { sender, e };
					this.Invoke(new UpdateSiteStatusDelegate(EnableControls), args);
				}
			}
			catch
			{
			}
		}
        
        /// <summary>
        /// The description of the connection state serves as a format string, with SiteName as its
        /// argument, and the tool name follows it.
        /// </summary>
        private void EnableControls(object sender, ConnectionStateChangedEventArgs e)
		{
            //update the title bar to reflect connection status
            Text = string.Format(SALC.ConnectionState.GetEnumDescription(), SALC.SiteName) + "Bypass Key Insertion Tool";
            
            //disable all user interactions when not connected to VSS
            if (!SALC.IsConnectedToVSS)
            {
                foreach (Control control in Controls)
                    control.Enabled = false;
            }

            //enable user interactions when connected to VSS
            if (SALC.IsConnectedToVSS)
            {
                foreach (Control control in Controls)
                    control.Enabled = true;

                // The client caches the licence on its first connected poll, which comes after
                // Form_Load has found none; it is shown once, unless a key was pasted already.
                if (txtBypassKey.Text.Length == 0 && SALC.VssLicense != null)
                    txtBypassKey.Text = SecureRegistry.EncryptString(SALC.VssLicense.ToXmlString());
            }
        }
    }
}
