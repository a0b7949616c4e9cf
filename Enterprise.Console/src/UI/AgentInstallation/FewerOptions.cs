/*
 * Lets the user pick computers from the domain or workgroup in a multi-select grid and install
 * agents on them. Whenever the control becomes visible outside design mode it fills its labels and
 * reloads the grid, and hiding it unbinds the grid. Selection changes toggle the install button
 * and rewrite the count label. Installing checks a five-agent cap, copies agent settings from the
 * current policy, then installs on the selected rows.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Enterprise;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentInstallation
{
	/// <summary>
	/// Summary description for FewerOptions.
	/// </summary>
	public partial class FewerOptions : BaseOptions
	{
		#region IInstallationOptions

		public override bool IsDirty
		{
			get
			{
				return this.gvComputers.SelectedRowsCount > 0;
			}
		}

		public override int TotalComputers
		{
			get
			{
				return this.gvComputers.DataRowCount;
			}
		}

		public override int SelectedComputers
		{
			get
			{
				return this.gvComputers.SelectedRowsCount;
			}
		}
		#endregion

		#region Controller Interface
		public override void EnableControls()
		{
			//Prepare the labels
			this.lblProtectThisComputer.Text = 
				String.Format(StringResources.AddAndInstallAgents_FewerOptions_ProtectThisComputerLabel, Environment.MachineName);

			this.lblSelectedComputerCount.Text = StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_None;

			// Without Active Directory the footer keeps whatever text the resources gave it.
			if (this.IsActiveDirectoryAvailable)
			{
				this.lblFooter.Text = StringResources.AddAndInstallAgents_FewerOptions_FooterLabel;
			}

			//Populate the gird
			this.RefreshComputersGrid();
		}

		public override void RefreshComputersGrid()
		{
			using (new WaitCursorChanger(this))
			{
				this.grdComputers.DataSource = null;
				grdComputers.DataSource = GetComputersOnDomain(GetDomainOrWorkgroupName(), true);		
				// The grid starts each load with no rows selected.
				this.gvComputers.ClearSelection();
			}
		}
		#endregion

		public FewerOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Control Event Handlers
		private void btnInstall_Click(object sender, System.EventArgs e)
		{
			//check if trial license and if trial, that app did not add more than the 5 licenses
            if (SALC.VssLicense.LicenseStatus == Arsenal.Licensing.LicenseStatusEnum.NoKeyEvaluation 
                        || SALC.VssLicense.LicenseStatus ==  Arsenal.Licensing.LicenseStatusEnum.ValidExpired)
			{
				
				// Under a trial or expired license, existing agents plus new selections may not
				// exceed five: 3 active plus 3 selected is 6, so the warning shows and nothing
				// installs; 3 plus 2 is allowed.
				if (SALC.GetActiveAgentsCount() + this.gvComputers.SelectedRowsCount > 5)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(this, 
						string.Format(StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, System.Environment.NewLine),
						StringResources.AddAndInstallAgents_TrialErrorDialogTitle, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// Read from the current policy on every click, so policy changes made since the last
			// install are used.
			_agentLanaguageCode = CurrentPolicy.AgentSettings.LanguageCode;
			_agentSku = CurrentPolicy.AgentSettings.AgentType;
			this.InstallAgents(this.gvComputers, GetDomainOrWorkgroupName());
			// Reloading also clears the selection, so the same rows are not installed twice by
			// accident.
			this.RefreshComputersGrid();
		}

		public void InstallAgentsOnSelectedComputers()
		{
			// Same cap check and install as the button handler, but the grid is not reloaded
			// afterwards.
			if (SALC.GetActiveAgentsCount() + this.gvComputers.SelectedRowsCount > 5)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, 
					string.Format(StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, System.Environment.NewLine),
					StringResources.AddAndInstallAgents_TrialErrorDialogTitle, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			_agentLanaguageCode = CurrentPolicy.AgentSettings.LanguageCode;
			_agentSku = CurrentPolicy.AgentSettings.AgentType;
			this.InstallAgents(this.gvComputers, GetDomainOrWorkgroupName());
		}

		private void FewerOptions_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && !this.DesignMode)
			{
				this.EnableControls();
			}
			else
			{
				// Hidden, the grid holds no data until EnableControls reloads it on the next show.
				this.grdComputers.DataSource = null;
			}
		}

		private void gvComputers_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.btnInstall.Enabled = (this.gvComputers.SelectedRowsCount > 0);

			// Total rows choose the none, one or multiple label; each is formatted with selected
			// count then total, so 2 of 3 rows uses the multiple label with 2 and 3.
			switch (this.TotalComputers)
			{
				case 0:
					this.lblSelectedComputerCount.Text = String.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_None, SelectedComputers, TotalComputers);
					break;
				case 1:
					this.lblSelectedComputerCount.Text = String.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_One, SelectedComputers, TotalComputers);
					break;
				default:
					this.lblSelectedComputerCount.Text = String.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_Multiple, SelectedComputers, TotalComputers);
					break;
			}
		}

		private void grdComputers_ProcessGridKey(object sender, KeyEventArgs e)
		{
			this.ProcessKey(sender, e);
		}
		#endregion
	}
}
