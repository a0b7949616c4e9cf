using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks to confirm deleting or unquarantining the listed quarantined threats. Yes confirms;
	/// the caller queues the work.
	/// </summary>
	public class QuarantinedThreatAction : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblPrompt;
		private ListBoxControl lbThreats;
		private SimpleButton btnYes;
		private SimpleButton btnNo;

		#endregion

		#region Properties
		public SiteAccessLayerClient SALC { get; set; }

		/// <summary>
		/// Set only here, so the caller can read back after the dialog closes the level it passed
		/// in.
		/// </summary>
		public UnquarantineLevel UnquarantineLevel { get; private set; }
		#endregion

		#region Constructor
		/// <summary>
		/// threats must not be null. Each threat's name is listed as is, so duplicates show more
		/// than once.
		/// </summary>
		public QuarantinedThreatAction(List<ThreatHeader> threats, DeferredWorkItemTypeEnum deferredWorkItemType, UnquarantineLevel unquarantineLevel)
		{
			InitializeComponent();
			UnquarantineLevel = unquarantineLevel;

			// Deleting threats is the DFQ work item; every other action here unquarantines.
			if (deferredWorkItemType == DeferredWorkItemTypeEnum.DFQ)
			{
				Text = StringResources.RES_QuarantinedThreatsAction_DeleteDialogTitle;
				lblPrompt.Text = StringResources.RES_QuarantinedThreatsAction_DeletePrompt;
			}
			else
			{
				Text = StringResources.RES_QuarantinedThreatsAction_UnQuarantineDialogTitle;
				lblPrompt.Text = StringResources.RES_QuarantinedThreatsAction_UnQuarantinePrompt;
			}

			// The count line is added only for two or more threats; a single threat is just
			// listed.
			if (threats.Count > 1)
			{
				lblPrompt.Text += Environment.NewLine + string.Format(StringResources.RES_QuarantinedThreatsAction_MultipleSelectedLable, threats.Count);
			}

			// No work happens in this dialog: Yes and No only set DialogResult through their
			// buttons.
			foreach (ThreatHeader threat in threats)
			{
				lbThreats.Items.Add(threat.ThreatName);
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
			lblPrompt = new LabelControl();
			lbThreats = new ListBoxControl();
			btnYes = new SimpleButton();
			btnNo = new SimpleButton();
			((ISupportInitialize)(lbThreats)).BeginInit();
			SuspendLayout();
			// 
			// lblPrompt
			// 
			lblPrompt.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblPrompt.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblPrompt.Location = new System.Drawing.Point(12, 12);
			lblPrompt.Name = "lblPrompt";
			lblPrompt.Size = new System.Drawing.Size(360, 40);
			// 
			// lbThreats
			// 
			lbThreats.Location = new System.Drawing.Point(12, 60);
			lbThreats.Name = "lbThreats";
			lbThreats.Size = new System.Drawing.Size(360, 120);
			lbThreats.TabIndex = 2;
			// 
			// btnYes
			// 
			btnYes.DialogResult = DialogResult.Yes;
			btnYes.Location = new System.Drawing.Point(216, 192);
			btnYes.Name = "btnYes";
			btnYes.Size = new System.Drawing.Size(75, 23);
			btnYes.TabIndex = 0;
			btnYes.Text = "Yes";
			// 
			// btnNo
			// 
			btnNo.DialogResult = DialogResult.No;
			btnNo.Location = new System.Drawing.Point(297, 192);
			btnNo.Name = "btnNo";
			btnNo.Size = new System.Drawing.Size(75, 23);
			btnNo.TabIndex = 1;
			btnNo.Text = "No";
			// 
			// QuarantinedThreatAction
			// 
			AcceptButton = btnYes;
			CancelButton = btnNo;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 227);
			Controls.Add(btnNo);
			Controls.Add(btnYes);
			Controls.Add(lbThreats);
			Controls.Add(lblPrompt);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "QuarantinedThreatAction";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(lbThreats)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
