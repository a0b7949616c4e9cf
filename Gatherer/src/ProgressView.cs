using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Gatherer
{
	/// <summary>
	/// The start form: it shows the version check, then the progress of the gather and its outcome.
	/// Once it is shown the controller runs the version check (ViewShown).
	/// </summary>
	public class ProgressView : Form, IProgressView, IEnhancedView
	{
		private Label lblStatus;
		private ProgressBar progressBar;
		private Button btnOK;
		private LinkLabel lnkHowTo;

		public ProgressView()
		{
			InitializeComponent();
			StartPosition = FormStartPosition.CenterScreen;
		}

		public IGathererController Controller { get; set; }

		/// <summary>
		/// The status is a resource string; its {n} tokens are filled from args when there are any.
		/// </summary>
		public void UpdateStatus(string status, params object[] args)
		{
			// Without args the status is shown as is, so braces in it need no escaping.
			lblStatus.Text = (args != null && args.Length > 0) ? string.Format(status, args) : status;
		}

		public void UpdateProgressBar()
		{
			// Maximum 10 and step 1. A full bar wraps to the minimum, so more than ten steps keep
			// it moving: 10 becomes 0, then 1.
			if (progressBar.Value >= progressBar.Maximum)
				progressBar.Value = progressBar.Minimum;
			progressBar.PerformStep();
		}

		public void ShowOKButton()
		{
			// Shows a full bar at the end however many steps ran.
			progressBar.Value = progressBar.Maximum;
			btnOK.Visible = true;
		}

		public void ShowLink()
		{
			lnkHowTo.Visible = true;
		}

		public void UpdateTitle(string NewTitle)
		{
			Text = NewTitle;
		}

		public void UpdateFormLanguageText()
		{
			btnOK.Text = Resource.ResourceManager["OK"];
		}

		private void ProgressView_Shown(object sender, EventArgs e)
		{
			if (Controller != null)
				Controller.ViewShown();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Exits the whole application. The form has no control box, so this button is the way
			// out.
			Application.Exit();
		}

		private void lnkHowTo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(Resource.ResourceManager["howToFTPURL"]);
			}
			catch (Exception ex)
			{
				Program.LogEvent("Could not open {0}: {1}", Resource.ResourceManager["howToFTPURL"], ex.Message);
			}
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnOK = new System.Windows.Forms.Button();
			this.lnkHowTo = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 9);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(360, 52);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 64);
			this.progressBar.Maximum = 10;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 20);
			this.progressBar.Step = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(297, 94);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Visible = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lnkHowTo
			// 
			this.lnkHowTo.AutoSize = true;
			this.lnkHowTo.Location = new System.Drawing.Point(12, 99);
			this.lnkHowTo.Name = "lnkHowTo";
			this.lnkHowTo.Text = "How to send the logs by FTP";
			this.lnkHowTo.Visible = false;
			this.lnkHowTo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHowTo_LinkClicked);
			// 
			// ProgressView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 129);
			this.ControlBox = false;
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lnkHowTo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressView";
			this.Shown += new System.EventHandler(this.ProgressView_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void IEnhancedView.Hide()
		{
			this.Hide();
		}

		void IEnhancedView.Show()
		{
			this.Show();
		}
	}
}
