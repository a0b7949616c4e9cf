/*
 * Shows the license state on a dashboard widget: key, status light, expiry, seat counts and
 * Hyper-V host usage. LoadControlsData reads all of it from SALC and its VssLicense. On its first
 * run it subscribes to the license-change event, so later changes re-run it on the UI thread, and
 * the finalizer removes that subscription. Fonts saved in the constructor are put back whenever a
 * date is no longer past, undoing the bold red styling.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Enterprise.Console.UI.VssConfiguration;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI;
using Enterprise;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
  public partial class RegistrationWidget : WidgetControl
  {
    /// <summary>
    /// Set on the first load so the license-change handler is attached once, however often data is
    /// reloaded.
    /// </summary>
    private bool registeredLicenseChangeEvent;
    /// <summary>
    /// Designer fonts kept so that bold fonts created for expired dates can later be swapped back.
    /// </summary>
    private System.Drawing.Font originalExpiresFont;
    private System.Drawing.Font originalStatusFont;

    public RegistrationWidget()
    {
      InitializeComponent();

      originalExpiresFont = lblExpires.Appearance.Font;
      originalStatusFont = lblStatus.Appearance.Font;
    }

    ~RegistrationWidget()
    {
      try {
        if (SALC != null) {
          SALC.VssLicenseChanged -= SALC_VssLicenseChanged;
        }
      }
      catch { }
    }
    public override void LoadControlsData()
    {
      if (!registeredLicenseChangeEvent) {
        registeredLicenseChangeEvent = true;
        SALC.VssLicenseChanged += SALC_VssLicenseChanged;
      }

      base.LoadControlsData();

      lblLicenseKey.Visible = SALC.VssLicense.LicenseKey.Length > 0;
      txtLicenseKey.Text = SALC.VssLicense.LicenseKey;
      // Invalid or pending evaluation gives yellow. Valid gives green unless the license does not
      // auto-renew and expires within 30 days, for example 29 days from today, which gives yellow.
      // Any other status gives red.
      switch (SALC.VssLicense.LicenseStatus) {
        case LicenseStatusEnum.Invalid:
        case LicenseStatusEnum.EvaluationLicensePending:
          pbStatusIndicator.Image = Brand.BulletYellow16;
          break;
        case LicenseStatusEnum.Valid:
          if (!SALC.VssLicense.IsAutoRenew)
            if (SALC.VssLicense.ExpirationDate < DateTime.Today.AddDays(30)) {
              pbStatusIndicator.Image = Brand.BulletYellow16;
              break;
            }
          pbStatusIndicator.Image = Brand.BulletGreen16;
          break;
        default:
          pbStatusIndicator.Image = Brand.BulletRed16;
          break;
      }

      lblStatus.Text = Utility.GetEnumDescription(SALC.VssLicense.LicenseStatus);
      lblExpires.Text = SALC.VssLicense.ExpirationDate.ToShortDateString();
      lblLicenseStatusText.Text = SALC.VssLicense.IsAutoRenew ? StringResources.RES_Renews_Label : StringResources.RES_Expires_Label;

      // Only dates strictly before today are marked, so a license expiring today still shows in
      // black.
      if (SALC.VssLicense.ExpirationDate < DateTime.Today) {
        lblExpires.Appearance.ForeColor = System.Drawing.Color.Red;
        lblExpires.Appearance.Font = new System.Drawing.Font(lblExpires.Appearance.Font, System.Drawing.FontStyle.Bold);
        lblStatus.Appearance.ForeColor = System.Drawing.Color.Red;
        lblStatus.Appearance.Font = new System.Drawing.Font(lblStatus.Appearance.Font, System.Drawing.FontStyle.Bold);
      }
      else {
        lblExpires.Appearance.ForeColor = System.Drawing.Color.Black;
        lblExpires.Appearance.Font = originalExpiresFont;
        lblStatus.Appearance.ForeColor = System.Drawing.Color.Black;
        lblStatus.Appearance.Font = originalStatusFont;
      }
      lblLicenses.Text = SALC.VssLicense.NumberOfLicensedSeats.ToString();
      lblUsedLocally.Text = SALC.GetActiveAgentsCount().ToString();
      lblUsedGlobally.Text = SALC.VssLicense.NumberOfSeatsInUse.ToString();
      // Integer division allows a 10% overage before red: 100 licensed seats stay yellow up to 110
      // in use. With 9 licensed seats, 9/10 = 0, so any overage is red.
      if (SALC.VssLicense.NumberOfSeatsInUse <= SALC.VssLicense.NumberOfLicensedSeats)
        pbLicenses.Image = Brand.BulletGreen16;
      else
        if (SALC.VssLicense.NumberOfSeatsInUse <= (SALC.VssLicense.NumberOfLicensedSeats + (SALC.VssLicense.NumberOfLicensedSeats / 10)))
          pbLicenses.Image = Brand.BulletYellow16;
        else
          pbLicenses.Image = Brand.BulletRed16;

      lblHyperVUsedLocally.Text = SALC.GetProtectedHyperVHostCount().ToString();
      lblHyperVUsedGlobally.Text = SALC.VssLicense.NumberOfHyperVSeatsInUse.ToString();

      // Hyper-V rows show only when the host expiry differs from the main expiry and is not
      // Utility.NEVER; otherwise all four Hyper-V labels are hidden.
      if (SALC.VssLicense.HyperVHostExpirationDate != SALC.VssLicense.ExpirationDate && SALC.VssLicense.HyperVHostExpirationDate != Utility.NEVER) {
        lblHyperVEvaluationExpires.Visible = true;
        lblHyperVExpires.Visible = true;
        lblExpiresHyperV.Visible = true;
        lblStatusHyperV.Visible = true;

        lblHyperVExpires.Text = SALC.VssLicense.HyperVHostExpirationDate.ToShortDateString();

        if (SALC.VssLicense.HyperVHostExpirationDate < DateTime.Today) {
          lblStatusHyperV.Appearance.ForeColor = System.Drawing.Color.Red;
          lblStatusHyperV.Appearance.Font = new System.Drawing.Font(lblExpires.Appearance.Font, System.Drawing.FontStyle.Bold);
          lblStatusHyperV.Text = StringResources.RegistrationWidget_HyperV_Status_Expired;
          lblHyperVExpires.Appearance.ForeColor = System.Drawing.Color.Red;
          lblHyperVExpires.Appearance.Font = new System.Drawing.Font(lblExpires.Appearance.Font, System.Drawing.FontStyle.Bold);
        }
        else {
          lblStatusHyperV.Appearance.ForeColor = System.Drawing.Color.Black;
          lblStatusHyperV.Appearance.Font = originalExpiresFont;
          lblStatusHyperV.Text = StringResources.RegistrationWidget_HyperV_Status_Valid;
          lblHyperVExpires.Appearance.ForeColor = System.Drawing.Color.Black;
          lblHyperVExpires.Appearance.Font = originalStatusFont;
        }
      }
      else {
        lblStatusHyperV.Visible = false;
        lblHyperVEvaluationExpires.Visible = false;
        lblHyperVExpires.Visible = false;
        lblExpiresHyperV.Visible = false;
      }
    }

    private void SALC_VssLicenseChanged(object sender, EventArgs e)
    {
      // update the license information on the screen when the vss license changes
      // need to invoke since this is called from another thread
      try {
        // Invoke runs LoadControlsData on the control's UI thread and needs a window handle, so
        // the update is skipped until one exists. Any exception, including one from the reload, is
        // discarded.
        lock (this) {
          if (IsHandleCreated) {
            Invoke(new LoadConfigValuesDelegate(LoadControlsData));
          }
        }
      }
      catch { }
    }

    private void txtLicenseKey_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // Opens the configuration property page without blocking, sharing this widget's site access
      // client.
      VC_PropertyPage vcpp = new VC_PropertyPage { SALC = SALC };
      vcpp.Show();
    }
  }
}
