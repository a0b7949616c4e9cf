using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks how a roaming installer is limited: whether it expires, and whether the number of
	/// installations it may make is capped (and at how many).
	/// </summary>
	public class RoamingInstallerExpirePrompt : XtraForm
	{
		#region Member variables

		private IContainer components;
		private CheckEdit cbExpire;
		private CheckEdit cbMaxInstalls;
		private SpinEdit seMaxInstalls;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		public bool GetExpireCheckState
		{
			get { return cbExpire.Checked; }
		}

		public bool GetMaxInstallCheckState
		{
			get { return cbMaxInstalls.Checked; }
		}

		/// <summary>
		/// Whole numbers from 1 to 100000, starting at 5. The value is returned even when the cap
		/// is unchecked, so it means something only together with GetMaxInstallCheckState.
		/// </summary>
		public decimal CurNumInstalls
		{
			get { return seMaxInstalls.Value; }
		}
		#endregion

		#region Constructor
		public RoamingInstallerExpirePrompt()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				Text = Brand.ProductName;
			}
		}
		#endregion

		/// <summary>
		/// Starts disabled to match the unchecked box, and is editable only while the cap is
		/// checked.
		/// </summary>
		private void cbMaxInstalls_CheckedChanged(object sender, EventArgs e)
		{
			seMaxInstalls.Enabled = cbMaxInstalls.Checked;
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
			cbExpire = new CheckEdit();
			cbMaxInstalls = new CheckEdit();
			seMaxInstalls = new SpinEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(cbExpire.Properties)).BeginInit();
			((ISupportInitialize)(cbMaxInstalls.Properties)).BeginInit();
			((ISupportInitialize)(seMaxInstalls.Properties)).BeginInit();
			SuspendLayout();
			// 
			// cbExpire
			// 
			cbExpire.Checked = true;
			cbExpire.Location = new System.Drawing.Point(12, 12);
			cbExpire.Name = "cbExpire";
			cbExpire.Properties.Caption = "The installer expires";
			cbExpire.Size = new System.Drawing.Size(300, 19);
			cbExpire.TabIndex = 0;
			// 
			// cbMaxInstalls
			// 
			cbMaxInstalls.Location = new System.Drawing.Point(12, 40);
			cbMaxInstalls.Name = "cbMaxInstalls";
			cbMaxInstalls.Properties.Caption = "Maximum number of installations:";
			cbMaxInstalls.Size = new System.Drawing.Size(200, 19);
			cbMaxInstalls.TabIndex = 1;
			cbMaxInstalls.CheckedChanged += new EventHandler(cbMaxInstalls_CheckedChanged);
			// 
			// seMaxInstalls
			// 
			seMaxInstalls.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			seMaxInstalls.Enabled = false;
			seMaxInstalls.Location = new System.Drawing.Point(218, 39);
			seMaxInstalls.Name = "seMaxInstalls";
			seMaxInstalls.Properties.IsFloatValue = false;
			seMaxInstalls.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
			seMaxInstalls.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			seMaxInstalls.Size = new System.Drawing.Size(94, 20);
			seMaxInstalls.TabIndex = 2;
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new System.Drawing.Point(156, 76);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 3;
			btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(237, 76);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Cancel";
			// 
			// RoamingInstallerExpirePrompt
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(324, 111);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(seMaxInstalls);
			Controls.Add(cbMaxInstalls);
			Controls.Add(cbExpire);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RoamingInstallerExpirePrompt";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(cbExpire.Properties)).EndInit();
			((ISupportInitialize)(cbMaxInstalls.Properties)).EndInit();
			((ISupportInitialize)(seMaxInstalls.Properties)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
