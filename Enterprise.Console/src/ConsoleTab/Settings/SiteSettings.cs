/*
 * A DevExpress user control that shows a read-only summary of one site's settings and licence as
 * labels, taken from the SiteAccessLayerClient in SALC. The host sets SALC and then calls
 * LoadControl, which fills the labels once and subscribes to VssConfigChanged so that later
 * changes refill them through UpdateControls on the UI thread. UpdateControls either hides the
 * setting rows when read access is missing or writes each label from VssConfig and VssLicense, and
 * picks a coloured bullet for the licence. The Properties button opens a VC_PropertyPage bound to
 * the same SALC.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using ZENVIVIO.Business.Common;
using Enterprise.Console.UI.VssConfiguration;
using Enterprise.Arsenal.Licensing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.ConsoleTab.Settings
{
	/// <summary>
	/// Console tab that summarises one site's configuration and licence, read through SALC.
	/// </summary>
	public class SiteSettings : DevExpress.XtraEditors.XtraUserControl, IConsoleTabPage
	{
		/// <summary>
		/// Most lbl-prefixed labels get their text in UpdateControls. The numbered labelControl
		/// fields are set up only by InitializeComponent, except labelControl4, which
		/// UpdateControls also uses as the no-access message and as the corner point for hiding
		/// rows.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lblSiteName;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblLastModifiedBy;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl lblLastModifiedAt;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl lblLicenseStatus;
		/// <summary>
		/// Shows the green, yellow or red bullet that the licence switch in UpdateControls assigns.
		/// </summary>
		private DevExpress.XtraEditors.PictureEdit pbStatusIndicator;
		private DevExpress.XtraEditors.LabelControl lblAutomaticThreatDefinitionsUpdates;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl lblAutomaticSoftwareUpdates;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl lblAgentInstallationCredentials;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl lblAutomaticAgentInstallation;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl lblEmailServerSettings;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl lblAdministrativeAlertEmailAddress;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl lblProxyServer;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		/// <summary>
		/// Wired to btnProperties_Click in InitializeComponent.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton btnProperties;

		private DevExpress.XtraEditors.LabelControl lblOutbreakMode;
		private DevExpress.XtraEditors.LabelControl labelControl24;
    /// <summary>
    /// Receives this control's SALC and is reloaded on every connected, readable UpdateControls
    /// pass.
    /// </summary>
    private Enterprise.Console.UI.Tools.SoftwareAndThreatDefStatus softwareAndThreatDefStatus;
    
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DevExpress.XtraTreeList.TreeList SiteTreeList { get; set; }

		/// <summary>
		/// Fixed for every site; it does not depend on SALC or on connection state.
		/// </summary>
		public HelpTopicEnum HelpTopic
		{
			get { return HelpTopicEnum.HELP_CONSOLE_SETTINGS; }
		}

		public PopupMenu PopupGrid { get; set; }

		public SiteSettings()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

    /// <summary>
    /// Must be assigned before LoadControl or UpdateControls runs. The same instance is handed to
    /// softwareAndThreatDefStatus and to each property page, and the VssConfigChanged subscription
    /// ties this control to it.
    /// </summary>
    public SiteAccessLayerClient SALC { get; set; }

    /// <summary>
    /// The finalizer runs only after nothing references this control, so while SALC holds this
    /// handler the control stays reachable and this unsubscribe does not run.
    /// </summary>
    ~SiteSettings()
    {
      if (null != SALC)
        SALC.VssConfigChanged -= OnVssConfigChanged;
    }

    /// <summary>
    /// The event can fire on a non-UI thread, so the refresh is marshalled to the control's thread
    /// with a blocking Invoke; before the handle exists the event is dropped and the next
    /// LoadControl call fills the labels instead.
    /// </summary>
    private void OnVssConfigChanged(object sender, EventArgs e)
    {
      if (IsHandleCreated)
        Invoke(new UpdateVSSSettingsDelegate(UpdateControls));
      }

    /// <summary>
    /// Controls are filled before subscribing, so a change arriving during the first fill is not
    /// handled; each call adds another subscription, and siteNames is not used.
    /// </summary>
    public void LoadControl(List<string> siteNames)
    {
      UpdateControls();

      if (null != SALC)
        SALC.VssConfigChanged += new VssConfigChangedEventHandler(OnVssConfigChanged);
    }

    public void UpdateControls()
		{
      // Nothing is updated while not connected, so the labels keep whatever they last showed; SALC
      // must be set before this runs or the check throws.
      if (true == SALC.IsConnectedToVSS)
			{
        // In this branch the method leaves before softwareAndThreatDefStatus is loaded and before
        // any setting label is written.
        if (SALC.ReadConfig == false)
        {
          lblSiteName.Text = SALC.SiteName;
          labelControl4.Text = Enterprise.Console.StringResources.SiteSettings_NoAccess;
          // Without read access, only controls at or above and left of labelControl4 stay visible,
          // so the site name and the no-access message remain while every setting row is hidden;
          // nothing here makes them visible again.
          foreach (Control control in this.Controls)
          {
            // A control stays visible only when both its X and Y are no greater than
            // labelControl4's. For example, with labelControl4 at (20, 40), a control at (10, 30)
            // stays, one at (10, 60) is hidden, and one at (30, 10) is hidden because its X is
            // larger.
            if (control.Location.X <= labelControl4.Location.X && control.Location.Y <= labelControl4.Location.Y)
              continue;
            else
              control.Visible = false;
          }
          return;
        }
        // Layout is suspended while labels change and resumed with a forced layout at the end; the
        // early return above leaves before suspending, so no resume is needed there.
        this.SuspendLayout();

				// SALC is assigned before the child's LoadControl call so that the child loads
				// against this control's current SALC.
				softwareAndThreatDefStatus.SALC = SALC;
				softwareAndThreatDefStatus.LoadControl();


				lblSiteName.Text = SALC.SiteName;

        // Any timestamp at or before Utility.NEVER means the configuration was never modified and
        // is shown as text rather than as a date.
        if (SALC.VssConfig.LastModifiedAt <= Utility.NEVER)
        {
          lblLastModifiedAt.Text = StringResources.Never;
        }
        else
        { 
          // ToLocalTime treats a value of Unspecified kind as UTC, and ToString formats it in the
          // current culture.
          lblLastModifiedAt.Text = SALC.VssConfig.LastModifiedAt.ToLocalTime().ToString();
        } 

				// The text comes from the enum description, while the bullet below is chosen by a
				// separate switch on the same status.
				lblLicenseStatus.Text = Utility.GetEnumDescription(SALC.VssLicense.LicenseStatus);
				switch (SALC.VssLicense.LicenseStatus)
				{
					// For a valid licence, auto-renew always shows green. Otherwise the expiry is
					// compared strictly against midnight 30 days from today: an expiry 29 days
					// away shows yellow, and one at or after that midnight shows green.
					case LicenseStatusEnum.Valid:
						// Check autorenew
						if (SALC.VssLicense.IsAutoRenew == true)
						{
							pbStatusIndicator.Image = Brand.BulletGreen16;
						}
						else
						{
							// Check if license is expiring in 30 days
							if (SALC.VssLicense.ExpirationDate < DateTime.Today.AddDays(30))
							{
								pbStatusIndicator.Image = Brand.BulletYellow16;
							}
							else
							{
								pbStatusIndicator.Image = Brand.BulletGreen16;
							}
						}
						break;
					// Trial and subscription licences are always yellow; every status not listed
					// falls to red.
					case LicenseStatusEnum.NoKeyEvaluation:
					case LicenseStatusEnum.Subscription:
						pbStatusIndicator.Image = Brand.BulletYellow16;
						break;
					default:
						pbStatusIndicator.Image = Brand.BulletRed16;
						break;
				}

				// Automatic Agent Installation
        lblAutomaticAgentInstallation.Text = SALC.VssConfig.DeploymentSettings.EnableScheduledDeployment ? StringResources.Enabled : StringResources.Disabled;

				// Automatic Threat Definition Updates
        lblAutomaticThreatDefinitionsUpdates.Text = SALC.VssConfig.AutoUpdate.EnableThreatUpdates ? StringResources.Enabled : StringResources.Disabled;

				// Automatic Software Updates
        lblAutomaticSoftwareUpdates.Text = SALC.VssConfig.AutoUpdate.EnableAgentUpdates ? StringResources.Enabled : StringResources.Disabled;

        // E-mail Server Settings
        if (SALC.VssConfig.EmailServerParameters.FromAddress.Length > 0 &&
            SALC.VssConfig.EmailServerParameters.EmailServerName.Length > 0 &&
            SALC.VssConfig.EmailServerParameters.EmailServerPort != 0)
        {
          // Enabled requires all three parts: a non-empty from address, a non-empty server name
          // and a nonzero port. A configured name and address with port 0 therefore still shows
          // Disabled.
          lblEmailServerSettings.Text = StringResources.Enabled;
        }
        else
        {
          lblEmailServerSettings.Text = StringResources.Disabled;
        }
				// Proxy Server Enabled
        lblProxyServer.Text = SALC.VssConfig.ProxyParameters.UseProxy ? StringResources.Enabled : StringResources.Disabled;

        // Administrative Email Settings
        lblAdministrativeAlertEmailAddress.Text = SALC.VssConfig.EmailServerParameters.VssAlertsRecipientAddress.Length > 0 ? StringResources.Enabled : StringResources.Disabled;

				// Agent Installation Credentials
        lblAgentInstallationCredentials.Text = SALC.VssConfig.DeploymentSettings.Credentials.Count != 0 ? StringResources.Enabled : StringResources.Disabled;

        // The true argument forces a layout pass, so the labels can resize to their new text
        // lengths.
        this.ResumeLayout(true);
      }
		}

    private void btnProperties_Click(object sender, EventArgs e)
    {
      // Each click opens a new, non-modal property page sharing this control's SALC.
      VC_PropertyPage propertyPage = new VC_PropertyPage();
      // The page works on the same connection object as this tab. A configuration change made
      // there that raises VssConfigChanged refreshes this tab through OnVssConfigChanged.
      propertyPage.SALC = SALC;
      propertyPage.Show();
    }

    /// <summary>
    /// Matches UpdateControls' parameterless void signature so that it can be passed to Invoke.
    /// </summary>
    private delegate void UpdateVSSSettingsDelegate();

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// components holds only designer-created non-control components. Child
					// controls are disposed by base.Dispose through the Controls collection.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteSettings));
      this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.lblLastModifiedBy = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.lblLastModifiedAt = new DevExpress.XtraEditors.LabelControl();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.lblLicenseStatus = new DevExpress.XtraEditors.LabelControl();
      this.pbStatusIndicator = new DevExpress.XtraEditors.PictureEdit();
      this.lblAutomaticThreatDefinitionsUpdates = new DevExpress.XtraEditors.LabelControl();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.lblAutomaticSoftwareUpdates = new DevExpress.XtraEditors.LabelControl();
      this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
      this.lblAgentInstallationCredentials = new DevExpress.XtraEditors.LabelControl();
      this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
      this.lblAutomaticAgentInstallation = new DevExpress.XtraEditors.LabelControl();
      this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
      this.lblEmailServerSettings = new DevExpress.XtraEditors.LabelControl();
      this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
      this.lblAdministrativeAlertEmailAddress = new DevExpress.XtraEditors.LabelControl();
      this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
      this.lblProxyServer = new DevExpress.XtraEditors.LabelControl();
      this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
      this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
      this.lblOutbreakMode = new DevExpress.XtraEditors.LabelControl();
      this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.softwareAndThreatDefStatus = new Enterprise.Console.UI.Tools.SoftwareAndThreatDefStatus();
      ((System.ComponentModel.ISupportInitialize)(this.pbStatusIndicator.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblSiteName
      // 
      resources.ApplyResources(this.lblSiteName, "lblSiteName");
      this.lblSiteName.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSiteName.Appearance.Options.UseFont = true;
      this.lblSiteName.Name = "lblSiteName";
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Appearance.Options.UseTextOptions = true;
      this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControl2.Name = "labelControl2";
      // 
      // lblLastModifiedBy
      // 
      resources.ApplyResources(this.lblLastModifiedBy, "lblLastModifiedBy");
      this.lblLastModifiedBy.Name = "lblLastModifiedBy";
      // 
      // labelControl4
      // 
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Appearance.Options.UseTextOptions = true;
      this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.labelControl4.Name = "labelControl4";
      // 
      // lblLastModifiedAt
      // 
      resources.ApplyResources(this.lblLastModifiedAt, "lblLastModifiedAt");
      this.lblLastModifiedAt.Name = "lblLastModifiedAt";
      // 
      // labelControl8
      // 
      resources.ApplyResources(this.labelControl8, "labelControl8");
      this.labelControl8.Name = "labelControl8";
      // 
      // lblLicenseStatus
      // 
      resources.ApplyResources(this.lblLicenseStatus, "lblLicenseStatus");
      this.lblLicenseStatus.Name = "lblLicenseStatus";
      // 
      // pbStatusIndicator
      // 
      resources.ApplyResources(this.pbStatusIndicator, "pbStatusIndicator");
      this.pbStatusIndicator.Name = "pbStatusIndicator";
      this.pbStatusIndicator.Properties.AccessibleDescription = resources.GetString("pbStatusIndicator.Properties.AccessibleDescription");
      this.pbStatusIndicator.Properties.AccessibleName = resources.GetString("pbStatusIndicator.Properties.AccessibleName");
      this.pbStatusIndicator.Properties.AllowFocused = false;
      this.pbStatusIndicator.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.pbStatusIndicator.Properties.Appearance.Options.UseBackColor = true;
      this.pbStatusIndicator.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbStatusIndicator.Properties.ShowMenu = false;
      // 
      // lblAutomaticThreatDefinitionsUpdates
      // 
      resources.ApplyResources(this.lblAutomaticThreatDefinitionsUpdates, "lblAutomaticThreatDefinitionsUpdates");
      this.lblAutomaticThreatDefinitionsUpdates.Name = "lblAutomaticThreatDefinitionsUpdates";
      // 
      // labelControl9
      // 
      resources.ApplyResources(this.labelControl9, "labelControl9");
      this.labelControl9.Name = "labelControl9";
      // 
      // lblAutomaticSoftwareUpdates
      // 
      resources.ApplyResources(this.lblAutomaticSoftwareUpdates, "lblAutomaticSoftwareUpdates");
      this.lblAutomaticSoftwareUpdates.Name = "lblAutomaticSoftwareUpdates";
      // 
      // labelControl11
      // 
      resources.ApplyResources(this.labelControl11, "labelControl11");
      this.labelControl11.Name = "labelControl11";
      // 
      // lblAgentInstallationCredentials
      // 
      resources.ApplyResources(this.lblAgentInstallationCredentials, "lblAgentInstallationCredentials");
      this.lblAgentInstallationCredentials.Name = "lblAgentInstallationCredentials";
      // 
      // labelControl13
      // 
      resources.ApplyResources(this.labelControl13, "labelControl13");
      this.labelControl13.Name = "labelControl13";
      // 
      // lblAutomaticAgentInstallation
      // 
      resources.ApplyResources(this.lblAutomaticAgentInstallation, "lblAutomaticAgentInstallation");
      this.lblAutomaticAgentInstallation.Name = "lblAutomaticAgentInstallation";
      // 
      // labelControl15
      // 
      resources.ApplyResources(this.labelControl15, "labelControl15");
      this.labelControl15.Name = "labelControl15";
      // 
      // lblEmailServerSettings
      // 
      resources.ApplyResources(this.lblEmailServerSettings, "lblEmailServerSettings");
      this.lblEmailServerSettings.Name = "lblEmailServerSettings";
      // 
      // labelControl17
      // 
      resources.ApplyResources(this.labelControl17, "labelControl17");
      this.labelControl17.Name = "labelControl17";
      // 
      // lblAdministrativeAlertEmailAddress
      // 
      resources.ApplyResources(this.lblAdministrativeAlertEmailAddress, "lblAdministrativeAlertEmailAddress");
      this.lblAdministrativeAlertEmailAddress.Name = "lblAdministrativeAlertEmailAddress";
      // 
      // labelControl19
      // 
      resources.ApplyResources(this.labelControl19, "labelControl19");
      this.labelControl19.Name = "labelControl19";
      // 
      // lblProxyServer
      // 
      resources.ApplyResources(this.lblProxyServer, "lblProxyServer");
      this.lblProxyServer.Name = "lblProxyServer";
      // 
      // labelControl21
      // 
      resources.ApplyResources(this.labelControl21, "labelControl21");
      this.labelControl21.Name = "labelControl21";
      // 
      // labelControl22
      // 
      resources.ApplyResources(this.labelControl22, "labelControl22");
      this.labelControl22.Name = "labelControl22";
      // 
      // btnProperties
      // 
      resources.ApplyResources(this.btnProperties, "btnProperties");
      this.btnProperties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnProperties.Appearance.Options.UseFont = true;
      this.btnProperties.Name = "btnProperties";
      this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
      // 
      // lblOutbreakMode
      // 
      resources.ApplyResources(this.lblOutbreakMode, "lblOutbreakMode");
      this.lblOutbreakMode.Name = "lblOutbreakMode";
      // 
      // labelControl24
      // 
      resources.ApplyResources(this.labelControl24, "labelControl24");
      this.labelControl24.Name = "labelControl24";
      // 
      // softwareAndThreatDefStatus
      // 
      resources.ApplyResources(this.softwareAndThreatDefStatus, "softwareAndThreatDefStatus");
      this.softwareAndThreatDefStatus.Name = "softwareAndThreatDefStatus";
      // 
      // SiteSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.softwareAndThreatDefStatus);
      this.Controls.Add(this.lblOutbreakMode);
      this.Controls.Add(this.labelControl24);
      this.Controls.Add(this.btnProperties);
      this.Controls.Add(this.labelControl22);
      this.Controls.Add(this.lblProxyServer);
      this.Controls.Add(this.labelControl21);
      this.Controls.Add(this.lblAdministrativeAlertEmailAddress);
      this.Controls.Add(this.labelControl19);
      this.Controls.Add(this.lblEmailServerSettings);
      this.Controls.Add(this.labelControl17);
      this.Controls.Add(this.lblAutomaticAgentInstallation);
      this.Controls.Add(this.labelControl15);
      this.Controls.Add(this.lblAgentInstallationCredentials);
      this.Controls.Add(this.labelControl13);
      this.Controls.Add(this.lblAutomaticSoftwareUpdates);
      this.Controls.Add(this.labelControl11);
      this.Controls.Add(this.lblAutomaticThreatDefinitionsUpdates);
      this.Controls.Add(this.labelControl9);
      this.Controls.Add(this.pbStatusIndicator);
      this.Controls.Add(this.lblLicenseStatus);
      this.Controls.Add(this.lblLastModifiedAt);
      this.Controls.Add(this.labelControl8);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.lblLastModifiedBy);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.lblSiteName);
      this.Name = "SiteSettings";
      ((System.ComponentModel.ISupportInitialize)(this.pbStatusIndicator.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion

	}
}
