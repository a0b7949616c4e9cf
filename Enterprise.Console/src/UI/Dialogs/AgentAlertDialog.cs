using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Shows one alert. For an agent's alert the user can take action (the dialog closes with
	/// Retry and the caller acts), ignore it (the alert is removed from the agent) or just close
	/// it. A site-wide alert, such as exceeded licences, only has OK.
	/// </summary>
	public class AgentAlertDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private SiteAccessLayerClient _salc;
		private string _agentGuid;
		private AlertTypeEnum _alertType;
		private LabelControl lblTitle;
		private MemoEdit txtAlert;
		private SimpleButton btnTakeAction;
		private SimpleButton btnIgnore;
		private SimpleButton btnOk;

		#endregion

		#region Constructor
		/// <summary>
		/// Site-wide alert: there is no agent or site client. Take action and Ignore stay hidden,
		/// so OK is the only way out.
		/// </summary>
		public AgentAlertDialog(string title, string message, AlertTypeEnum alertType)
		{
			InitializeComponent();
			_alertType = alertType;
			Text = Brand.ProductName;
			lblTitle.Text = title;
			txtAlert.Text = message;
			btnTakeAction.Visible = false;
			btnIgnore.Visible = false;
		}

		/// <summary>
		/// Agent alert: both extra buttons are shown. Take action closes with Retry through its
		/// designer setting, and the caller does the work.
		/// </summary>
		public AgentAlertDialog(SiteAccessLayerClient salc, string agentGuid, AlertTypeEnum alertType, string agentName, string alertText)
		{
			InitializeComponent();
			_salc = salc;
			_agentGuid = agentGuid;
			_alertType = alertType;
			Text = Brand.ProductName;
			lblTitle.Text = agentName;
			txtAlert.Text = alertText;
			btnTakeAction.Text = StringResources.AgentAlertDialog_TakeActionEx;
			btnIgnore.Text = StringResources.AgentAlertDialog_Ignore;
		}
		#endregion

		private void btnIgnore_Click(object sender, EventArgs e)
		{
			// The alert is removed from the agent first. DialogResult is set only after
			// RemoveAlert returns.
			_salc.RemoveAlert(_alertType, _agentGuid);
			DialogResult = DialogResult.Ignore;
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
			lblTitle = new LabelControl();
			txtAlert = new MemoEdit();
			btnTakeAction = new SimpleButton();
			btnIgnore = new SimpleButton();
			btnOk = new SimpleButton();
			((ISupportInitialize)(txtAlert.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			lblTitle.Appearance.Options.UseFont = true;
			lblTitle.Location = new System.Drawing.Point(12, 12);
			lblTitle.Name = "lblTitle";
			// 
			// txtAlert
			// 
			txtAlert.Location = new System.Drawing.Point(12, 34);
			txtAlert.Name = "txtAlert";
			txtAlert.Properties.ReadOnly = true;
			txtAlert.Size = new System.Drawing.Size(400, 120);
			txtAlert.TabIndex = 3;
			// 
			// btnTakeAction
			// 
			btnTakeAction.DialogResult = DialogResult.Retry;
			btnTakeAction.Location = new System.Drawing.Point(12, 166);
			btnTakeAction.Name = "btnTakeAction";
			btnTakeAction.Size = new System.Drawing.Size(150, 23);
			btnTakeAction.TabIndex = 0;
			// 
			// btnIgnore
			// 
			btnIgnore.Location = new System.Drawing.Point(256, 166);
			btnIgnore.Name = "btnIgnore";
			btnIgnore.Size = new System.Drawing.Size(75, 23);
			btnIgnore.TabIndex = 1;
			btnIgnore.Click += new EventHandler(btnIgnore_Click);
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new System.Drawing.Point(337, 166);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = StringResources.AgentAlertDialog_OK;
			// 
			// AgentAlertDialog
			// 
			AcceptButton = btnOk;
			CancelButton = btnOk;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(424, 201);
			Controls.Add(btnOk);
			Controls.Add(btnIgnore);
			Controls.Add(btnTakeAction);
			Controls.Add(txtAlert);
			Controls.Add(lblTitle);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AgentAlertDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtAlert.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
