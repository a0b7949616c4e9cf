using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks to remove a Hyper-V agent from the site's catalog and, on Yes, queues the removal for
	/// that agent.
	/// </summary>
	public class RemoveHyperVAgentDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private SiteAccessLayerClient _salc;
		private string _agentGuid;
		private LabelControl lblQuestion;
		private SimpleButton btnYes;
		private SimpleButton btnNo;

		#endregion

		#region Constructor
		public RemoveHyperVAgentDialog(SiteAccessLayerClient salc, string agentGuid)
		{
			InitializeComponent();
			_salc = salc;
			_agentGuid = agentGuid;

			if (!DesignMode)
			{
				Text = StringResources.RES_AgentsControl_RemoveAgents;
				lblQuestion.Text = StringResources.RES_AgentsControl_RemoveFromCatalogQuestion;
			}
		}
		#endregion

		/// <summary>
		/// Yes has no DialogResult of its own, so the dialog closes only after queueing succeeds.
		/// On an exception it stays open with the error shown.
		/// </summary>
		private void btnYes_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty agent GUID queues nothing, but the dialog still closes with Yes.
				if (!string.IsNullOrEmpty(_agentGuid))
				{
					// The command takes a list and is given just this one agent.
					_salc.QueueAgentCommand(DeferredWorkItemTypeEnum.RemoveAgentFromCatalog, string.Empty, true, new List<string> { _agentGuid });
				}
				DialogResult = DialogResult.Yes;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to queue the removal of Hyper-V agent {0}.", _agentGuid);
				XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			lblQuestion = new LabelControl();
			btnYes = new SimpleButton();
			btnNo = new SimpleButton();
			SuspendLayout();
			// 
			// lblQuestion
			// 
			lblQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblQuestion.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblQuestion.Location = new System.Drawing.Point(12, 12);
			lblQuestion.Name = "lblQuestion";
			lblQuestion.Size = new System.Drawing.Size(360, 48);
			// 
			// btnYes
			// 
			btnYes.Location = new System.Drawing.Point(216, 72);
			btnYes.Name = "btnYes";
			btnYes.Size = new System.Drawing.Size(75, 23);
			btnYes.TabIndex = 0;
			btnYes.Text = "Yes";
			btnYes.Click += new EventHandler(btnYes_Click);
			// 
			// btnNo
			// 
			btnNo.DialogResult = DialogResult.No;
			btnNo.Location = new System.Drawing.Point(297, 72);
			btnNo.Name = "btnNo";
			btnNo.Size = new System.Drawing.Size(75, 23);
			btnNo.TabIndex = 1;
			btnNo.Text = "No";
			// 
			// RemoveHyperVAgentDialog
			// 
			AcceptButton = btnYes;
			CancelButton = btnNo;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 107);
			Controls.Add(btnNo);
			Controls.Add(btnYes);
			Controls.Add(lblQuestion);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RemoveHyperVAgentDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
