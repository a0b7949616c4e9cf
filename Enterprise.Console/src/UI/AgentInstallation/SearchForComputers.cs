using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentInstallation
{
	/// <summary>
	/// Lists the computers of a domain or workgroup while showing that it is searching, then
	/// closes itself. With hideInstalled, computers that already have an agent are left out
	/// unless that agent is inactive and its last deployment did not install (statuses 14 and 9),
	/// as in the directory search of MoreOptions.
	/// </summary>
	public class SearchForComputers : XtraForm
	{
		#region Member variables

		private IContainer components;
		private string _domain;
		private bool _hideInstalled;
		private BackgroundWorker bwSearch;
		private LabelControl lblSearching;
		private ProgressBar pbSearching;

		#endregion

		#region Properties
		public SiteAccessLayerClient SALC { get; set; }

		public List<ComputersEligibleForInstall> Computers { get; private set; }
		#endregion

		#region Constructor
		public SearchForComputers(string domain, bool hideInstalled)
		{
			InitializeComponent();
			_domain = domain;
			_hideInstalled = hideInstalled;
			Computers = new List<ComputersEligibleForInstall>();

			if (!DesignMode)
			{
				Text = Brand.ProductName;
				lblSearching.Text = StringResources.AddAndInstallAgents_SearchingForComputers;
			}
		}
		#endregion

		private void SearchForComputers_Shown(object sender, EventArgs e)
		{
			// Started from Shown rather than Load, so the label and marquee are on screen while
			// the worker runs.
			bwSearch.RunWorkerAsync();
		}

		private void bwSearch_DoWork(object sender, DoWorkEventArgs e)
		{
			List<ComputersEligibleForInstall> computers = new List<ComputersEligibleForInstall>();
			try
			{
				// The WinNT provider lists every object of the domain or workgroup. Only those
				// whose schema class is Computer are kept.
				using (DirectoryEntry domainEntry = new DirectoryEntry("WinNT://" + _domain))
				{
					foreach (DirectoryEntry child in domainEntry.Children)
					{
						if (child.SchemaClassName != "Computer")
						{
							continue;
						}
						string name = child.Name;
						// IsEligible is consulted only when hideInstalled is set. It runs on the
						// worker thread and reads SALC from there.
						if (!_hideInstalled || IsEligible(name))
						{
							computers.Add(new ComputersEligibleForInstall { ComputerName = name, Description = string.Empty });
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Without a directory provider (no domain, or off Windows) the list stays empty.
				Logger.Instance.Error(ex, "Failed to list the computers of {0}.", _domain);
			}
			// Sorted by name. If the search fails, this is an empty list.
			e.Result = computers.OrderBy(c => c.ComputerName).ToList();
		}

		private bool IsEligible(string computerName)
		{
			// An exact, case-sensitive name match. A computer with no agent is eligible.
			AgentData agent = SALC.Agents.Values.Where(a => a.AGENTNAME == computerName).FirstOrDefault();
			if (agent == null)
			{
				return true;
			}
			if (agent.ISACTIVE)
			{
				return false;
			}
			var status = SALC.GetAgentDeployStatusDataByAgentGuid(agent.AGENTGUID);
			// An inactive agent is eligible unless its last deployment is Pending or InProgress.
			// An agent with no deploy status record counts as eligible.
			return status == null || (status.LASTDEPLOYSTATUSID != (int)Arsenal.Data.LastAgentDeployStatusEnum.Pending && status.LASTDEPLOYSTATUSID != (int)Arsenal.Data.LastAgentDeployStatusEnum.InProgress);
		}

		private void bwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Otherwise Computers keeps the empty list set in the constructor.
			if (e.Error == null && e.Result != null)
			{
				Computers = (List<ComputersEligibleForInstall>)e.Result;
			}
			// Closes with OK in every case, so callers read Computers rather than the dialog
			// result. An empty list can mean either no computers or a failed search.
			DialogResult = DialogResult.OK;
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
			bwSearch = new BackgroundWorker();
			lblSearching = new LabelControl();
			pbSearching = new ProgressBar();
			SuspendLayout();
			// 
			// bwSearch
			// 
			bwSearch.DoWork += new DoWorkEventHandler(bwSearch_DoWork);
			bwSearch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSearch_RunWorkerCompleted);
			// 
			// lblSearching
			// 
			lblSearching.Location = new System.Drawing.Point(12, 12);
			lblSearching.Name = "lblSearching";
			// 
			// pbSearching
			// 
			pbSearching.Location = new System.Drawing.Point(12, 36);
			pbSearching.Name = "pbSearching";
			pbSearching.Style = ProgressBarStyle.Marquee;
			pbSearching.Size = new System.Drawing.Size(300, 18);
			// 
			// SearchForComputers
			// 
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(324, 68);
			ControlBox = false;
			Controls.Add(pbSearching);
			Controls.Add(lblSearching);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SearchForComputers";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Shown += new EventHandler(SearchForComputers_Shown);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
