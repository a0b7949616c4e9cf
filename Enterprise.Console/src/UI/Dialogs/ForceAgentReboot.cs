using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks for the message shown to the users of the computers to restart and the delay before
	/// the restart.
	/// </summary>
	public class ForceAgentReboot : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblMessage;
		private MemoEdit txtMessage;
		private LabelControl lblDelay;
		private SpinEdit seDelayMinutes;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		/// <summary>
		/// Returned as typed and may be empty; capped at 255 characters.
		/// </summary>
		public string RebootMessage
		{
			get { return txtMessage.Text; }
		}

		/// <summary>
		/// The delay is entered in minutes.
		/// </summary>
		public int RebootInSeconds
		{
			// Whole minutes from 0 to 1440, giving 0 to 86400 seconds; the default of 5 gives 300.
			get { return (int)seDelayMinutes.Value * 60; }
		}
		#endregion

		#region Constructor
		public ForceAgentReboot()
		{
			InitializeComponent();

			// Resource texts are only filled in at run time.
			if (!DesignMode)
			{
				Text = Brand.ProductName;
				txtMessage.Text = StringResources.AgentRebootMessage;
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
			lblMessage = new LabelControl();
			txtMessage = new MemoEdit();
			lblDelay = new LabelControl();
			seDelayMinutes = new SpinEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(txtMessage.Properties)).BeginInit();
			((ISupportInitialize)(seDelayMinutes.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblMessage
			// 
			lblMessage.Location = new System.Drawing.Point(12, 12);
			lblMessage.Name = "lblMessage";
			lblMessage.Text = "Message shown before the restart:";
			// 
			// txtMessage
			// 
			txtMessage.Location = new System.Drawing.Point(12, 31);
			txtMessage.Name = "txtMessage";
			txtMessage.Properties.MaxLength = 255;
			txtMessage.Size = new System.Drawing.Size(360, 80);
			txtMessage.TabIndex = 0;
			// 
			// lblDelay
			// 
			lblDelay.Location = new System.Drawing.Point(12, 124);
			lblDelay.Name = "lblDelay";
			lblDelay.Text = "Restart in (minutes):";
			// 
			// seDelayMinutes
			// 
			seDelayMinutes.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			seDelayMinutes.Location = new System.Drawing.Point(150, 121);
			seDelayMinutes.Name = "seDelayMinutes";
			seDelayMinutes.Properties.IsFloatValue = false;
			seDelayMinutes.Properties.MaxValue = new decimal(new int[] { 1440, 0, 0, 0 });
			seDelayMinutes.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			seDelayMinutes.Size = new System.Drawing.Size(80, 20);
			seDelayMinutes.TabIndex = 1;
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new System.Drawing.Point(216, 156);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 156);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			// 
			// ForceAgentReboot
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 191);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(seDelayMinutes);
			Controls.Add(lblDelay);
			Controls.Add(txtMessage);
			Controls.Add(lblMessage);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ForceAgentReboot";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtMessage.Properties)).EndInit();
			((ISupportInitialize)(seDelayMinutes.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
