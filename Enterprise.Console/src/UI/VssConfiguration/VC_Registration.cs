/*
 * Shows the site's license on a settings page, lets the user enter a new registration key and
 * opens a purchase link for the site's edition. LoadConfigValues attaches to the current site
 * client's license-change event, reads the license from the client's XML into _license and calls
 * ResetConfigValues, which fills the labels and ends with EnableControls. When the client raises
 * VssLicenseChanged, the whole load runs again on the UI thread. Saving writes the trimmed textbox
 * text into _license and hands it to the client. The key editor refuses edits that leave it empty
 * or lack the edition's prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Logger = Enterprise.Logging.Logger;
using Resource = Enterprise.Arsenal.Resource;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraEditors;
using Enterprise.Console.Helpers;

namespace Enterprise.Console.UI.VssConfiguration
{
    public class VC_Registration : VC_BaseConfigurationControl
    {
        /// <summary>
        /// The license the page shows and edits; its LicenseKey is the baseline IsDirty compares
        /// the textbox against, and it is the object passed to SaveVssLicense.
        /// </summary>
        CseLicense _license;
        /// <summary>
        /// The client the change handler is attached to, kept apart from _salc so a later load or
        /// Dispose detaches from that same client even if _salc has since been replaced.
        /// </summary>
        SiteAccessLayerClient _lastSubscribedSalc;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtRegistrationCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblExpirationText;
        private DevExpress.XtraEditors.LabelControl lblExpirationDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl lblLicenseStatus;
        private DevExpress.XtraEditors.LabelControl lblAgentsUsedGlobally;
        private DevExpress.XtraEditors.LabelControl lblAgentsUsedLocally;
        private DevExpress.XtraEditors.LabelControl lblAgentLicenses;
        private DevExpress.XtraEditors.SimpleButton btnBuyNow;
        private DevExpress.XtraEditors.LabelControl lblRegistrationWarning;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblHyperV;
        private DevExpress.XtraEditors.LabelControl lblHyperVUsedGlobally;
        private DevExpress.XtraEditors.LabelControl lblHyperVUsedLocally;
        private DevExpress.XtraEditors.LabelControl lblHyperVLicenses;
        private DevExpress.XtraEditors.LabelControl lblHyperVLicenseStatus;

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_REGISTRATION; }
        }

        public VC_Registration()
        {
            InitializeComponent();

            // The localized title is applied only at run time, not in the designer.
            if (!DesignMode)
            {
                lblPageTitle.Text = StringResources.RES_VC_Registration_PageTitle;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching here stops the client from keeping this disposed control reachable through
            // the handler and calling into it.
            if (disposing && _lastSubscribedSalc != null)
            {
                _lastSubscribedSalc.VssLicenseChanged -= OnVssLicenseChanged;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void LoadConfigValues()
        {
            // Detaching first keeps repeated loads from stacking handlers, each of which would
            // trigger another full reload on a single change.
            if (_lastSubscribedSalc != null)
            {
                Logger.Instance.Verbose("LoadConfigValues(): Unsubscribing from OnVssLicenseChanged event");
                _lastSubscribedSalc.VssLicenseChanged -= OnVssLicenseChanged;
            }

            _lastSubscribedSalc = _salc;
            _lastSubscribedSalc.VssLicenseChanged += OnVssLicenseChanged;
            // Rebuilt from the client's license on every load, so any key typed but not saved is
            // replaced by the stored one.
            _license = CseLicense.FromXmlString(_salc.VssLicense.ToXmlString());
            ResetConfigValues();
        }

        void OnVssLicenseChanged(object sender, EventArgs e)
        {
            try
            {
                // Invoke needs a window handle, and it runs the reload on the UI thread whatever
                // thread raised the event. Before the handle exists the event is ignored, and any
                // exception from the reload is caught here.
                if (IsHandleCreated)
                {
                    Logger.Instance.Verbose("Firing LoadConfigValues() from OnVssLicenseChanged()");
                    Invoke(new LoadConfigValuesDelegate(LoadConfigValues));
                }
            }
            catch
            {
            }
        }

        public override void ResetConfigValues()
        {
            Logger.Instance.Verbose("Setting textbox's registration code on the UI");
            txtRegistrationCode.Text = _license.LicenseKey;

            // The colour follows the client's license, while the texts below come from _license. A
            // valid, non-auto-renewing license goes red when it expires in under 30 days: 29 days
            // from today is red, 30 is black. Every status other than Valid is red.
            switch (_salc.VssLicense.LicenseStatus)
            {
                case LicenseStatusEnum.Valid:
                    if (!_license.IsAutoRenew)
                    {
                        if (_salc.VssLicense.ExpirationDate < DateTime.Today.AddDays(30))
                        {
                            lblLicenseStatus.ForeColor = Color.Red;
                        }
                        else
                        {
                            lblLicenseStatus.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        lblLicenseStatus.ForeColor = Color.Black;
                    }
                    break;
                case LicenseStatusEnum.ValidExpired:
                case LicenseStatusEnum.DeviceActivationExceeded:
                    lblLicenseStatus.ForeColor = Color.Red;
                    break;
                default:
                    lblLicenseStatus.ForeColor = Color.Red;
                    break;
            }
            // An auto-renewing license labels the same date as a renewal date rather than an
            // expiration date.
            lblExpirationText.Text = _license.IsAutoRenew ? StringResources.RES_Renewal_Date_Label : StringResources.RES_Expiration_Date_Label;
            lblExpirationDate.Text = _license.ExpirationDate.ToShortDateString();
            lblAgentLicenses.Text = _license.NumberOfLicensedSeats.ToString();
            lblAgentsUsedGlobally.Text = _license.NumberOfSeatsInUse.ToString();
            lblAgentsUsedLocally.Text = _salc.GetActiveAgentsCount().ToString();
            lblLicenseStatus.Text = _license.ToString();

            lblHyperVLicenses.Text = _license.NumberOfLicensedHyperVSeats.ToString();
            lblHyperVUsedLocally.Text = _salc.GetProtectedHyperVHostCount().ToString();
            lblHyperVUsedGlobally.Text = _license.NumberOfHyperVSeatsInUse.ToString();

            // The Hyper-V line appears only when its expiration differs from the main one and is
            // not Utility.NEVER. It is then placed one font height below the main status label.
            if (_salc.VssLicense.HyperVHostExpirationDate != _salc.VssLicense.ExpirationDate && _salc.VssLicense.HyperVHostExpirationDate != Utility.NEVER)
            {
                lblHyperVLicenseStatus.ForeColor = Color.Red;
                lblHyperVLicenseStatus.Top = lblLicenseStatus.Top + lblLicenseStatus.Height + lblHyperVLicenseStatus.Font.Height;
                lblHyperVLicenseStatus.Visible = true;
                // Today counts as a day. Expiring today gives 0 + 1 = 1 and the one-day text.
                // Tomorrow gives 2 and the formatted count. Yesterday gives 0 and the expired
                // text.
                int days = _salc.VssLicense.HyperVHostExpirationDate.Subtract(DateTime.Today).Days + 1;
                if (days == 1)
                {
                    lblHyperVLicenseStatus.Text = Arsenal.Resource.ResourceManager["RES_VC_Registration_HyperVStatus_Expires_One_Day"];
                }
                else
                {
                    lblHyperVLicenseStatus.Text = days > 0 ? string.Format(Arsenal.Resource.ResourceManager["RES_VC_Registration_HyperVStatus"], days) : Arsenal.Resource.ResourceManager["RES_VC_Registration_HyperVStatus_Expired"];
                }
            }
            else
            {
                lblHyperVLicenseStatus.Visible = false;
            }
            // Runs after every reload, so the read-only state and the bypass-key rule follow the
            // newest license and access level.
            EnableControls();
        }

        public override bool SaveConfigValues()
        {
            try
            {
                // The trimmed text is written back to the box so that, after a save, the box and
                // _license.LicenseKey match and IsDirty turns false.
                txtRegistrationCode.Text = txtRegistrationCode.Text.Trim();
                Logger.Instance.Verbose("Setting the license key to the content of the textbox");
                _license.LicenseKey = txtRegistrationCode.Text;
                _salc.SaveVssLicense(_license);
                return true;
            }
            catch (Exception ex)
            {
                // On failure the page reports false, but _license.LicenseKey already holds the new
                // key.
                Logger.Instance.Error(ex, "Failed to update VSS registration.");
                return false;
            }
        }

        public override void EnableControls()
        {
            pb32x32.Image = Brand.SiteRegistration32;
            // Replaces the editor's own context menu with an empty one.
            txtRegistrationCode.ContextMenuStrip = new ContextMenuStrip();
            // Default permissions are captured once, on the first call and before any read-only
            // settings are applied, so a later call with write access can restore them.
            if (DefaultControlPermissions == null)
            {
                var permission = new Dictionary<string, bool>();
                DevExpressHelper.GetControlDefaultPermissions(this, ref permission);
                DefaultControlPermissions = permission;
            }

            // Any access below ReadWrite makes the page read-only. The early return then leaves
            // every control as the read-only helper set it.
            IsReadOnly = _salc.VssConfigAccess < Arsenal.Data.AccessLevelEnum.ReadWrite;
            lblPageTitle.Text = IsReadOnly ? _originalPageTitle + " " + StringResources.RES_VC_Registration__ReadOnlyStatusLabel : _originalPageTitle;

            if (IsReadOnly)
            {
                DevExpressHelper.SetControlReadOnlyPermissions(this);
                return;
            }

            DevExpressHelper.SetControlDefaultPermissions(this, DefaultControlPermissions);
            btnBuyNow.Enabled = true;

            if (_license != null)
            {
                // Updating is disabled while the loaded license is a bypass key.
                btnUpdate.Enabled = !_license.IsBypassKey;
            }
            else
            {
                btnUpdate.Enabled = true;
            }
        }

        public override bool IsDirty()
        {
            // An exact, case-sensitive comparison, so a leading or trailing space makes the page
            // dirty until SaveConfigValues trims it.
            return txtRegistrationCode.Text != _license.LicenseKey;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // An unchanged key is not saved again. The save's success flag is not used here.
            if (IsDirty())
            {
                Logger.Instance.Verbose("Clicked on \"Update\" button, saving license key");
                SaveConfigValues();
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            // The edition picks the link: standard, then premium, and anything else gets the third
            // one. The resource names carry the same prefixes the key editor enforces.
            string buyNowURI = _salc.IsStandard ? StringResources.RegistrationControlBuyNowURI_401
                                                : (_salc.IsPremium ? StringResources.RegistrationControlBuyNowURI_402 : StringResources.RegistrationControlBuyNowURI_443);
            try
            {
                Process.Start(buyNowURI);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Process {0} failed to start from the Buy Now button on the Registration page. Check the process name.", buyNowURI);
                DevExpress.XtraEditors.XtraMessageBox.Show(InternalResources.ResourceManager.GetString("RES_VC_Registration_BuyNow_Failed"), InternalResources.ResourceManager.GetString("RES_VC_Registration_BuyNow_Failed_Title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void txtRegistrationCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // With a bypass key on the site, any text is accepted. Otherwise an edit is cancelled
            // if it would empty the box or drop the edition's prefix. On a standard site, typing a
            // key that starts with 402 is refused, and so is clearing the box.
            if (!_salc.VssLicense.IsBypassKey)
            {
                string newText = e.NewValue.ToString();
                if (string.IsNullOrEmpty(newText) ||
                    (_salc.IsStandard && !newText.StartsWith("401")) ||
                    (_salc.IsPremium && !newText.StartsWith("402")) ||
                    (_salc.IsEndpointSecurity && !newText.StartsWith("443")))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Builds the page's controls from resources. The key box is forced to upper case, capped
        /// at 255 characters and wired to the prefix check, and both buttons are wired to their
        /// click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_Registration));
            this.txtRegistrationCode = new DevExpress.XtraEditors.TextEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblExpirationText = new DevExpress.XtraEditors.LabelControl();
            this.lblExpirationDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLicenseStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentsUsedGlobally = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentsUsedLocally = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentLicenses = new DevExpress.XtraEditors.LabelControl();
            this.btnBuyNow = new DevExpress.XtraEditors.SimpleButton();
            this.lblRegistrationWarning = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblHyperV = new DevExpress.XtraEditors.LabelControl();
            this.lblHyperVUsedGlobally = new DevExpress.XtraEditors.LabelControl();
            this.lblHyperVUsedLocally = new DevExpress.XtraEditors.LabelControl();
            this.lblHyperVLicenses = new DevExpress.XtraEditors.LabelControl();
            this.lblHyperVLicenseStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrationCode.Properties)).BeginInit();
            this.SuspendLayout();
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            resources.ApplyResources(this.txtRegistrationCode, "txtRegistrationCode");
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRegistrationCode.Properties.Mask.EditMask = resources.GetString("txtRegistrationCode.Properties.Mask.EditMask");
            this.txtRegistrationCode.Properties.MaxLength = 255;
            this.txtRegistrationCode.Properties.NullValuePrompt = resources.GetString("txtRegistrationCode.Properties.NullValuePrompt");
            this.txtRegistrationCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtRegistrationCode_EditValueChanging);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            resources.ApplyResources(this.lblExpirationText, "lblExpirationText");
            this.lblExpirationText.Name = "lblExpirationText";
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.Name = "lblExpirationDate";
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.lblLicenseStatus, "lblLicenseStatus");
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            resources.ApplyResources(this.lblAgentsUsedGlobally, "lblAgentsUsedGlobally");
            this.lblAgentsUsedGlobally.Name = "lblAgentsUsedGlobally";
            resources.ApplyResources(this.lblAgentsUsedLocally, "lblAgentsUsedLocally");
            this.lblAgentsUsedLocally.Name = "lblAgentsUsedLocally";
            resources.ApplyResources(this.lblAgentLicenses, "lblAgentLicenses");
            this.lblAgentLicenses.Name = "lblAgentLicenses";
            this.btnBuyNow.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.btnBuyNow, "btnBuyNow");
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            resources.ApplyResources(this.lblRegistrationWarning, "lblRegistrationWarning");
            this.lblRegistrationWarning.Name = "lblRegistrationWarning";
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            resources.ApplyResources(this.lblHyperV, "lblHyperV");
            this.lblHyperV.Name = "lblHyperV";
            resources.ApplyResources(this.lblHyperVUsedGlobally, "lblHyperVUsedGlobally");
            this.lblHyperVUsedGlobally.Name = "lblHyperVUsedGlobally";
            resources.ApplyResources(this.lblHyperVUsedLocally, "lblHyperVUsedLocally");
            this.lblHyperVUsedLocally.Name = "lblHyperVUsedLocally";
            resources.ApplyResources(this.lblHyperVLicenses, "lblHyperVLicenses");
            this.lblHyperVLicenses.Name = "lblHyperVLicenses";
            resources.ApplyResources(this.lblHyperVLicenseStatus, "lblHyperVLicenseStatus");
            this.lblHyperVLicenseStatus.Name = "lblHyperVLicenseStatus";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHyperVLicenseStatus);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblHyperV);
            this.Controls.Add(this.lblHyperVUsedGlobally);
            this.Controls.Add(this.lblHyperVUsedLocally);
            this.Controls.Add(this.lblHyperVLicenses);
            this.Controls.Add(this.lblRegistrationWarning);
            this.Controls.Add(this.txtRegistrationCode);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.lblAgentsUsedLocally);
            this.Controls.Add(this.lblExpirationText);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.lblAgentLicenses);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.lblAgentsUsedGlobally);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.ImageName = "SiteRegistration16";
            this.ImageNameSelected = "SiteRegistration16";
            this.Name = "VC_Registration";
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblAgentsUsedGlobally, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.lblAgentLicenses, 0);
            this.Controls.SetChildIndex(this.btnBuyNow, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.lblExpirationText, 0);
            this.Controls.SetChildIndex(this.lblAgentsUsedLocally, 0);
            this.Controls.SetChildIndex(this.lblLicenseStatus, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.lblExpirationDate, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtRegistrationCode, 0);
            this.Controls.SetChildIndex(this.lblRegistrationWarning, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblHyperVLicenses, 0);
            this.Controls.SetChildIndex(this.lblHyperVUsedLocally, 0);
            this.Controls.SetChildIndex(this.lblHyperVUsedGlobally, 0);
            this.Controls.SetChildIndex(this.lblHyperV, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lblHyperVLicenseStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrationCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
