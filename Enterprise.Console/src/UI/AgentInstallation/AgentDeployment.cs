using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.AgentInstallation.DeploymentControls;

namespace Enterprise.Console.UI.AgentInstallation
{
	/// <summary>
	/// The agent deployment wizard window: it hosts the deployment control, set up for the
	/// platform of the selected tree node, its site and the selected policy. The control closes
	/// this window itself when it is done.
	/// </summary>
	public class AgentDeployment : XtraForm
	{
		#region Member variables

		private IContainer components;
		private DeploymentControl deploymentControl;

		#endregion

		#region Constructor
		public AgentDeployment(PolicyTypeEnum policyType, SiteAccessLayerClient salc, PolicyXmlData selectedPolicy)
		{
			InitializeComponent();

			if (!DesignMode)
			{
				Text = Brand.ProductName;
				Icon = Brand.BrandedIcon;
				deploymentControl.SetPolicyTypeAndCartUsage(policyType, salc, selectedPolicy);
			}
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
			deploymentControl = new DeploymentControl();
			SuspendLayout();
			// 
			// deploymentControl
			// 
			deploymentControl.Dock = DockStyle.Fill;
			deploymentControl.Name = "deploymentControl";
			deploymentControl.TabIndex = 0;
			// 
			// AgentDeployment
			// 
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(700, 520);
			Controls.Add(deploymentControl);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AgentDeployment";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
		#endregion
	}
}
