using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Shows the details of one Active Protection event: the XML file written by the caller,
	/// rendered through the style sheet it names.
	/// </summary>
	public class ApEventDetails : XtraForm
	{
		#region Member variables

		private IContainer components;
		private WebBrowser browser;

		#endregion

		#region Properties
		/// <summary>
		/// Must be set before the form loads, since it is read only in Load.
		/// </summary>
		public string FileName { get; set; }
		#endregion

		#region Constructor
		public ApEventDetails()
		{
			InitializeComponent();
		}
		#endregion

		#region Event handlers
		private void ApEventDetails_Load(object sender, EventArgs e)
		{
			// Navigates once, on load. The browser applies the style sheet the XML names; changing
			// FileName later has no effect.
			browser.Navigate(FileName);
		}
		#endregion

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
			browser = new WebBrowser();
			SuspendLayout();
			// 
			// browser
			// 
			browser.Dock = DockStyle.Fill;
			browser.Name = "browser";
			browser.TabIndex = 0;
			// 
			// ApEventDetails
			// 
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(700, 500);
			Controls.Add(browser);
			Name = "ApEventDetails";
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(ApEventDetails_Load);
			ResumeLayout(false);
		}
		#endregion
	}
}
