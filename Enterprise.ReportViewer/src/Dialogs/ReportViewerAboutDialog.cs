/*
 * Fills an About box at load time and handles its two buttons. When not in the designer, the Load
 * handler takes the icon, logo images, window title and about text from Brand and shows the
 * running application's product version. Buy Now opens a link through the shell and reports
 * failure without throwing. OK closes the dialog with an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Enterprise.ReportViewer.Dialogs
{
	using Arsenal.SiteAccessLayer;

	using DevExpress.Utils;
	using Logging;

	using System.Diagnostics;

	/// <summary>
	/// About box showing branding, the application version and a buy-now link.
	/// </summary>
	public class ReportViewerAboutDialog : DevExpress.XtraEditors.XtraForm
	{
		public SiteData CurrentSiteData { get; set; }

		System.ComponentModel.IContainer components;
		DevExpress.XtraEditors.LabelControl lblTitle;
		DevExpress.XtraEditors.LabelControl lblProductVersion;
		DevExpress.XtraEditors.LabelControl lblBrandedAboutText;
		DevExpress.XtraEditors.LabelControl labelControl6;
		DevExpress.XtraEditors.SimpleButton btnBuyNow;
		DevExpress.XtraEditors.SimpleButton btnOK;
		Panel pnlLogo;
		Panel pnlBlank;

		public ReportViewerAboutDialog()
		{
			InitializeComponent();
		}

		// Buy

		private void btnBuyNow_Click( object sender, EventArgs e )
		{
			try
			{
				// Opens the link with the shell's default handler. A failure is logged with the
				// link and shown in a message box instead of propagating.
				Process.Start( Brand.RegistrationControlBuyNowURI );
			}
			catch ( Exception ex )
			{
				Logger.Instance.Error( ex, Brand.RegistrationControlBuyNowURI );
				// The user sees only resource text, while the exception details go to the log.
				DevExpress.XtraEditors.XtraMessageBox.Show( this, StringResources.RES_BadElveto_URL, StringResources.RES_Error );
			}
		}

		// Loading

		private void AboutDialog_Load( object sender, EventArgs e )
		{
			// Keeps Brand lookups out of the designer.
			if ( !DesignMode )
			{
				Icon = Brand.BrandedIcon;
				pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
				pnlBlank.BackgroundImage = Brand.ConsoleMainPage_blank;

				Text = Brand.ReportViewerAboutDialogTitle;
				lblBrandedAboutText.Text = Brand.AboutText;

				// The version comes from the running application at run time, not from this form's
				// resources.
				lblProductVersion.Text = Application.ProductVersion;

				Logger.Instance.Trace( "Process ID: {0}", Process.GetCurrentProcess().Id.ToString() );
			}
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog returns OK to the
			// caller.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Wires the Click and Load handlers. AcceptButton makes Enter act as OK.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( ReportViewerAboutDialog ) );
			lblTitle = new DevExpress.XtraEditors.LabelControl();
			lblProductVersion = new DevExpress.XtraEditors.LabelControl();
			lblBrandedAboutText = new DevExpress.XtraEditors.LabelControl();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			btnBuyNow = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			pnlLogo = new Panel();
			pnlBlank = new Panel();
			SuspendLayout();

			resources.ApplyResources( lblTitle, "lblTitle" );
			lblTitle.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
			lblTitle.Appearance.Options.UseFont = true;
			lblTitle.Name = "lblTitle";

			resources.ApplyResources( lblProductVersion, "lblProductVersion" );
			lblProductVersion.Name = "lblProductVersion";

			resources.ApplyResources( lblBrandedAboutText, "lblBrandedAboutText" );
			lblBrandedAboutText.Appearance.Options.UseTextOptions = true;
			lblBrandedAboutText.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			lblBrandedAboutText.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			lblBrandedAboutText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			lblBrandedAboutText.AutoEllipsis = true;
			lblBrandedAboutText.Name = "lblBrandedAboutText";

			resources.ApplyResources( labelControl6, "labelControl6" );
			labelControl6.Appearance.Options.UseTextOptions = true;
			labelControl6.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			labelControl6.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			labelControl6.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			labelControl6.AutoEllipsis = true;
			labelControl6.Name = "labelControl6";

			resources.ApplyResources( btnBuyNow, "btnBuyNow" );
			btnBuyNow.Name = "btnBuyNow";
			btnBuyNow.Click += new EventHandler( btnBuyNow_Click );

			resources.ApplyResources( btnOK, "btnOK" );
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler( btnOK_Click );

			resources.ApplyResources( pnlLogo, "pnlLogo" );
			pnlLogo.Name = "pnlLogo";

			resources.ApplyResources( pnlBlank, "pnlBlank" );
			pnlBlank.Name = "pnlBlank";

			AcceptButton = btnOK;
			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( pnlBlank );
			Controls.Add( pnlLogo );
			Controls.Add( btnOK );
			Controls.Add( btnBuyNow );
			Controls.Add( labelControl6 );
			Controls.Add( lblBrandedAboutText );
			Controls.Add( lblProductVersion );
			Controls.Add( lblTitle );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ReportViewerAboutDialog";
			ShowInTaskbar = false;
			Load += new EventHandler( AboutDialog_Load );
			ResumeLayout( false );
			PerformLayout();
		}
	}
}
