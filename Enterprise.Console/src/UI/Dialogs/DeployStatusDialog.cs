using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Base of the dialogs that list the deployment records selected in a deployment grid and, on
	/// OK, act on each of them on the site (Apply).
	/// </summary>
	public abstract class DeployStatusDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		/// <summary>
		/// Filled in selection order; OK applies the records in this order.
		/// </summary>
		private List<AgentDeployStatusDAO> _deployStatuses = new List<AgentDeployStatusDAO>();
		private string _failureLogMessage;
		private string _failedMessage;
		private LabelControl lblPrompt;
		private ListBoxControl lbComputers;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		public SiteAccessLayerClient SALC { get; set; }
		#endregion

		#region Constructor
		/// <param name="failedMessage">Shown when acting failed; null shows the exception's message.</param>
		protected DeployStatusDialog(GridView gridView, string prompt, string failureLogMessage, string failedMessage)
		{
			InitializeComponent();
			lblPrompt.Text = prompt;
			_failureLogMessage = failureLogMessage;
			_failedMessage = failedMessage;

			// Group rows carry no record and are left out.
			foreach (int rowHandle in gridView.GetSelectedRows())
			{
				AgentDeployStatusDAO status = gridView.GetRow(rowHandle) as AgentDeployStatusDAO;
				if (status != null)
				{
					_deployStatuses.Add(status);
					lbComputers.Items.Add(status.AGENTNAMEORIP);
				}
			}

			// With no usable record selected, OK stays disabled, so Apply never runs on an empty
			// list.
			btnOk.Enabled = _deployStatuses.Count > 0;

			if (!DesignMode)
			{
				Text = Brand.ProductName;
			}
		}
		#endregion

		/// <summary>
		/// Acts on one of the listed records on the site.
		/// </summary>
		protected abstract void Apply(AgentDeployStatusDAO status);

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// An exception stops the loop: records already applied stay applied, the rest are
				// skipped, and the dialog stays open.
				foreach (AgentDeployStatusDAO status in _deployStatuses)
				{
					Apply(status);
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, _failureLogMessage);
				// A null failedMessage falls back to the exception's own text.
				XtraMessageBox.Show(this, _failedMessage ?? ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
		/// <summary>
		/// Name comes from the runtime type, so each derived dialog carries its own class name.
		/// </summary>
		private void InitializeComponent()
		{
			lblPrompt = new LabelControl();
			lbComputers = new ListBoxControl();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(lbComputers)).BeginInit();
			SuspendLayout();
			// 
			// lblPrompt
			// 
			lblPrompt.Location = new System.Drawing.Point(12, 12);
			lblPrompt.Name = "lblPrompt";
			// 
			// lbComputers
			// 
			lbComputers.Location = new System.Drawing.Point(12, 32);
			lbComputers.Name = "lbComputers";
			lbComputers.Size = new System.Drawing.Size(360, 150);
			lbComputers.TabIndex = 2;
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(216, 194);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 0;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 194);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "Cancel";
			// 
			// DeployStatusDialog
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 229);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(lbComputers);
			Controls.Add(lblPrompt);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = GetType().Name;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(lbComputers)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
