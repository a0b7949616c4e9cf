namespace Enterprise.Console.UI.VssConfiguration 
{
	partial class VC_AgentPackageStatus 
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask taskDefinitionDownload;
		private Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask taskAgentDownload;
		private Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask taskCreatePackage;
		private Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask taskSavePackage;
		private DevExpress.XtraEditors.SimpleButton btnRetryDefinitionDownload;
		private DevExpress.XtraEditors.SimpleButton btnRetryAgentDownload;
		private DevExpress.XtraEditors.LabelControl lblFinished;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AgentPackageStatus));
			this.taskDefinitionDownload = new VC_PostInstallWizardTask();
			this.taskAgentDownload = new VC_PostInstallWizardTask();
			this.taskCreatePackage = new VC_PostInstallWizardTask();
			this.taskSavePackage = new VC_PostInstallWizardTask();
			this.btnRetryDefinitionDownload = new DevExpress.XtraEditors.SimpleButton();
			this.btnRetryAgentDownload = new DevExpress.XtraEditors.SimpleButton();
			this.lblFinished = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPageTitle
			// 
			this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
			// 
			// pb32x32
			// 
			this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
			this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
			// 
			// taskDefinitionDownload
			// 
			this.taskDefinitionDownload.ErrorMessage = null;
			this.taskDefinitionDownload.ErrorStatusText = null;
			this.taskDefinitionDownload.FinishedStatusText = null;
			resources.ApplyResources(this.taskDefinitionDownload, "taskDefinitionDownload");
			this.taskDefinitionDownload.Name = "taskDefinitionDownload";
			this.taskDefinitionDownload.NotStartedStatusText = null;
			this.taskDefinitionDownload.RunningStatusText = null;
			this.taskDefinitionDownload.Status = Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask.TaskStatus.NotStarted;
			// 
			// taskAgentDownload
			// 
			this.taskAgentDownload.ErrorMessage = null;
			this.taskAgentDownload.ErrorStatusText = null;
			this.taskAgentDownload.FinishedStatusText = null;
			resources.ApplyResources(this.taskAgentDownload, "taskAgentDownload");
			this.taskAgentDownload.Name = "taskAgentDownload";
			this.taskAgentDownload.NotStartedStatusText = null;
			this.taskAgentDownload.RunningStatusText = null;
			this.taskAgentDownload.Status = Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask.TaskStatus.NotStarted;
			// 
			// taskCreatePackage
			// 
			this.taskCreatePackage.ErrorMessage = null;
			this.taskCreatePackage.ErrorStatusText = null;
			this.taskCreatePackage.FinishedStatusText = null;
			resources.ApplyResources(this.taskCreatePackage, "taskCreatePackage");
			this.taskCreatePackage.Name = "taskCreatePackage";
			this.taskCreatePackage.NotStartedStatusText = null;
			this.taskCreatePackage.RunningStatusText = null;
			this.taskCreatePackage.Status = Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask.TaskStatus.NotStarted;
			// 
			// taskSavePackage
			// 
			this.taskSavePackage.ErrorMessage = null;
			this.taskSavePackage.ErrorStatusText = null;
			this.taskSavePackage.FinishedStatusText = null;
			resources.ApplyResources(this.taskSavePackage, "taskSavePackage");
			this.taskSavePackage.Name = "taskSavePackage";
			this.taskSavePackage.NotStartedStatusText = null;
			this.taskSavePackage.RunningStatusText = null;
			this.taskSavePackage.Status = Enterprise.Console.UI.VssConfiguration.VC_PostInstallWizardTask.TaskStatus.NotStarted;
			// 
			// btnRetryDefinitionDownload
			// 
			resources.ApplyResources(this.btnRetryDefinitionDownload, "btnRetryDefinitionDownload");
			this.btnRetryDefinitionDownload.Name = "btnRetryDefinitionDownload";
			this.btnRetryDefinitionDownload.Click += new System.EventHandler(this.btnRetryDefinitionDownload_Click);
			// 
			// btnRetryAgentDownload
			// 
			resources.ApplyResources(this.btnRetryAgentDownload, "btnRetryAgentDownload");
			this.btnRetryAgentDownload.Name = "btnRetryAgentDownload";
			this.btnRetryAgentDownload.Click += new System.EventHandler(this.btnRetryAgentDownload_Click);
			// 
			// lblFinished
			// 
			this.lblFinished.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblFinished.Appearance.Font")));
			this.lblFinished.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblFinished.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.lblFinished, "lblFinished");
			this.lblFinished.Name = "lblFinished";
			// 
			// VC_AgentPackageStatus
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblFinished);
			this.Controls.Add(this.taskSavePackage);
			this.Controls.Add(this.taskCreatePackage);
			this.Controls.Add(this.taskAgentDownload);
			this.Controls.Add(this.btnRetryAgentDownload);
			this.Controls.Add(this.taskDefinitionDownload);
			this.Controls.Add(this.btnRetryDefinitionDownload);
			this.Name = "VC_AgentPackageStatus";
			this.Controls.SetChildIndex(this.btnRetryDefinitionDownload, 0);
			this.Controls.SetChildIndex(this.taskDefinitionDownload, 0);
			this.Controls.SetChildIndex(this.btnRetryAgentDownload, 0);
			this.Controls.SetChildIndex(this.taskAgentDownload, 0);
			this.Controls.SetChildIndex(this.taskCreatePackage, 0);
			this.Controls.SetChildIndex(this.taskSavePackage, 0);
			this.Controls.SetChildIndex(this.lblFinished, 0);
			this.Controls.SetChildIndex(this.lblPageTitle, 0);
			this.Controls.SetChildIndex(this.pb32x32, 0);
			((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
