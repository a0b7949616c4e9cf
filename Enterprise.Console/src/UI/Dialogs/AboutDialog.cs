using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// About box showing branding, the console version, the registration status of the current
	/// site (when one is selected) and a buy-now link.
	/// </summary>
	public class AboutDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblTitle;
		private LabelControl lblProductVersion;
		private LabelControl lblBrandedAboutText;
		private LabelControl lblRegistrationStatus;
		private SimpleButton btnBuyNow;
		private SimpleButton btnOK;
		private Panel pnlLogo;

		#endregion

		#region Properties
		/// <summary>
		/// The current site; null when no site is selected.
		/// </summary>
		public SiteAccessLayerClient SALC { get; set; }
		#endregion

		#region Constructor
		public AboutDialog()
		{
			InitializeComponent();
		}
		#endregion

		private void btnBuyNow_Click(object sender, EventArgs e)
		{
			try
			{
				// A failure to open the link is logged with the URI and shown to the user instead
				// of being thrown.
				Process.Start(Brand.RegistrationControlBuyNowURI);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, Brand.RegistrationControlBuyNowURI);
				XtraMessageBox.Show(this, StringResources.RES_AboutDialog_BadBuyURL, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AboutDialog_Load(object sender, EventArgs e)
		{
			// Branding and licence text are filled only at run time, not in the designer.
			if (!DesignMode)
			{
				Icon = Brand.BrandedIcon;
				pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
				Text = Brand.AboutDialogTitle;
				lblTitle.Text = Brand.ProductName;
				lblBrandedAboutText.Text = Brand.AboutText;
				// The console's own version, taken from the entry assembly.
				lblProductVersion.Text = Application.ProductVersion;

				// The status appears only when a site is selected and has a licence. Otherwise the
				// label is hidden rather than left blank.
				if (SALC != null && SALC.VssLicense != null)
				{
					// The licence status is shown through its enum description text, not its
					// member name.
					lblRegistrationStatus.Text = string.Format(StringResources.RES_AboutDialog_RegistrationStatusLabel, Utility.GetEnumDescription(SALC.VssLicense.LicenseStatus));
				}
				else
				{
					lblRegistrationStatus.Visible = false;
				}
			}
		}

		#region Disposal
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			lblTitle = new LabelControl();
			lblProductVersion = new LabelControl();
			lblBrandedAboutText = new LabelControl();
			lblRegistrationStatus = new LabelControl();
			btnBuyNow = new SimpleButton();
			btnOK = new SimpleButton();
			pnlLogo = new Panel();
			SuspendLayout();
			// 
			// pnlLogo
			// 
			pnlLogo.BackgroundImageLayout = ImageLayout.Stretch;
			pnlLogo.Location = new Point(0, 0);
			pnlLogo.Name = "pnlLogo";
			pnlLogo.Size = new Size(440, 90);
			// 
			// lblTitle
			// 
			lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			lblTitle.Appearance.Options.UseFont = true;
			lblTitle.Location = new Point(12, 100);
			lblTitle.Name = "lblTitle";
			// 
			// lblProductVersion
			// 
			lblProductVersion.Location = new Point(12, 120);
			lblProductVersion.Name = "lblProductVersion";
			// 
			// lblRegistrationStatus
			// 
			lblRegistrationStatus.Location = new Point(12, 140);
			lblRegistrationStatus.Name = "lblRegistrationStatus";
			// 
			// lblBrandedAboutText
			// 
			lblBrandedAboutText.Appearance.Options.UseTextOptions = true;
			lblBrandedAboutText.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			lblBrandedAboutText.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			lblBrandedAboutText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			lblBrandedAboutText.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblBrandedAboutText.Location = new Point(12, 164);
			lblBrandedAboutText.Name = "lblBrandedAboutText";
			lblBrandedAboutText.Size = new Size(416, 80);
			// 
			// btnBuyNow
			// 
			btnBuyNow.Location = new Point(272, 256);
			btnBuyNow.Name = "btnBuyNow";
			btnBuyNow.Size = new Size(75, 23);
			btnBuyNow.TabIndex = 1;
			btnBuyNow.Text = "Buy Now";
			btnBuyNow.Click += new EventHandler(btnBuyNow_Click);
			// 
			// btnOK
			// 
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(353, 256);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 0;
			btnOK.Text = "OK";
			// 
			// AboutDialog
			// 
			AcceptButton = btnOK;
			CancelButton = btnOK;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(440, 291);
			Controls.Add(pnlLogo);
			Controls.Add(btnOK);
			Controls.Add(btnBuyNow);
			Controls.Add(lblBrandedAboutText);
			Controls.Add(lblRegistrationStatus);
			Controls.Add(lblProductVersion);
			Controls.Add(lblTitle);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AboutDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(AboutDialog_Load);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
