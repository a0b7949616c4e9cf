using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Tells the user that the site's licence allows no more evaluation-mode Android agents, and
	/// offers the page where a licence can be bought. Nothing is deployed from here.
	/// </summary>
	public class AndroidExceededLicense : XtraForm
	{
		#region Member variables

		private IContainer components;
		private SiteAccessLayerClient _salc;
		private LabelControl lblMessage;
		private SimpleButton btnBuyNow;
		private SimpleButton btnClose;

		#endregion

		#region Constructor
		/// <summary>
		/// Enter and Escape both close with Cancel. Buy Now has no dialog result, so the dialog
		/// stays open after the page opens.
		/// </summary>
		public AndroidExceededLicense(SiteAccessLayerClient salc)
		{
			InitializeComponent();
			_salc = salc;

			// The title is branded only at run time.
			if (!DesignMode)
			{
				Text = Brand.ProductName;
			}
		}
		#endregion

		private void btnBuyNow_Click(object sender, EventArgs e)
		{
			try
			{
				// Same handling as the About dialog: failures are logged with the URI and reported
				// with the About dialog's message.
				Process.Start(Brand.RegistrationControlBuyNowURI);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, Brand.RegistrationControlBuyNowURI);
				XtraMessageBox.Show(this, StringResources.RES_AboutDialog_BadBuyURL, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			lblMessage = new LabelControl();
			btnBuyNow = new SimpleButton();
			btnClose = new SimpleButton();
			SuspendLayout();
			// 
			// lblMessage
			// 
			lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblMessage.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblMessage.Location = new System.Drawing.Point(12, 12);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(360, 60);
			lblMessage.Text = "The licence of this site allows no more Android agents in evaluation mode. Purchase a licence to protect more Android devices.";
			// 
			// btnBuyNow
			// 
			btnBuyNow.Location = new System.Drawing.Point(216, 84);
			btnBuyNow.Name = "btnBuyNow";
			btnBuyNow.Size = new System.Drawing.Size(75, 23);
			btnBuyNow.TabIndex = 0;
			btnBuyNow.Text = "Buy Now";
			btnBuyNow.Click += new EventHandler(btnBuyNow_Click);
			// 
			// btnClose
			// 
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new System.Drawing.Point(297, 84);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 1;
			btnClose.Text = "Close";
			// 
			// AndroidExceededLicense
			// 
			AcceptButton = btnClose;
			CancelButton = btnClose;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 119);
			Controls.Add(btnClose);
			Controls.Add(btnBuyNow);
			Controls.Add(lblMessage);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AndroidExceededLicense";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
