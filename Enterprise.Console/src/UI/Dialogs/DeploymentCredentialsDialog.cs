using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.VssConfiguration;
using Enterprise.Logging;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Shows the site's deployment credentials page on its own. OK saves the site configuration
	/// with the credentials as edited; with a computer name given, new credentials are tested on
	/// that computer.
	/// </summary>
	public class DeploymentCredentialsDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private VC_DeploymentCredentials vcDeploymentCredentials;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;
		private string _computerName = string.Empty;

		#endregion

		#region Properties
		public SiteAccessLayerClient SALC { get; set; }
		#endregion

		#region Constructor
		public DeploymentCredentialsDialog()
		{
			InitializeComponent();
		}

		public DeploymentCredentialsDialog(string computerName)
			: this()
		{
			// A null computer name is kept as empty.
			_computerName = computerName ?? string.Empty;
		}
		#endregion

		private void DeploymentCredentialsDialog_Load(object sender, EventArgs e)
		{
			// Without SALC the page is not loaded at all.
			if (DesignMode || SALC == null)
			{
				return;
			}

			Text = StringResources.RES_DeploymentCredentialsDialog_AddCredentials;
			vcDeploymentCredentials.SALC = SALC;
			// The page edits a clone of the site configuration; only OK passes it to SaveConfig.
			vcDeploymentCredentials.LocalConfig = SALC.VssConfig.Clone();
			vcDeploymentCredentials.TestComputerName = _computerName;
			vcDeploymentCredentials.LoadConfigValues();
			vcDeploymentCredentials.EnableControls();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				VssConfig config = vcDeploymentCredentials.LocalConfig;
				// When SaveConfigValues returns false, nothing is sent to the site and the dialog
				// stays open.
				if (vcDeploymentCredentials.SaveConfigValues())
				{
					SALC.SaveConfig(config);
					DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				// Failures from the page or from SaveConfig are logged and shown; the dialog stays
				// open for another try.
				Logger.Instance.Error(ex, "Failed to save the deployment credentials.");
				XtraMessageBox.Show(this, StringResources.RES_DeploymentCredentialsDialog_SaveError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			vcDeploymentCredentials = new VC_DeploymentCredentials();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			SuspendLayout();
			// 
			// vcDeploymentCredentials
			// 
			vcDeploymentCredentials.Location = new System.Drawing.Point(0, 0);
			vcDeploymentCredentials.Name = "vcDeploymentCredentials";
			vcDeploymentCredentials.Size = new System.Drawing.Size(560, 440);
			vcDeploymentCredentials.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(392, 450);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(473, 450);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// DeploymentCredentialsDialog
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(560, 485);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(vcDeploymentCredentials);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DeploymentCredentialsDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(DeploymentCredentialsDialog_Load);
			ResumeLayout(false);
		}
		#endregion
	}
}
