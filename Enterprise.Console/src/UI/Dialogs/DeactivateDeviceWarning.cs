using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Warns before mobile devices are deactivated, worded for Android or iOS and for one device
	/// or several. OK goes ahead.
	/// </summary>
	public class DeactivateDeviceWarning : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblPromptI;
		private LabelControl lblPromptII;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Constructor
		public DeactivateDeviceWarning(bool multiple, AgentDeviceTypeEnum deviceType)
		{
			InitializeComponent();

			// Any device type other than ios gets the Android wording.
			if (deviceType == AgentDeviceTypeEnum.ios)
			{
				// The multiple flag picks the plural or singular resource for the title and both
				// labels alike.
				Text = multiple ? StringResources.DeactivateiOSAgentPromptTitle_Plural : StringResources.DeactivateiOSAgentPromptTitle_Single;
				lblPromptI.Text = multiple ? StringResources.DeactivateiOSAgentPromptI_Plural : StringResources.DeactivateiOSAgentPromptI_Single;
				lblPromptII.Text = multiple ? StringResources.DeactivateiOSAgentPromptII_Plural : StringResources.DeactivateiOSAgentPromptII_Single;
			}
			else
			{
				Text = multiple ? StringResources.DeactivateAndroidAgentPromptTitle_Plural : StringResources.DeactivateAndroidAgentPromptTitle_Single;
				lblPromptI.Text = multiple ? StringResources.DeactivateAndroidAgentPromptI_Plural : StringResources.DeactivateAndroidAgentPromptI_Single;
				lblPromptII.Text = multiple ? StringResources.DeactivateAndroidAgentPromptII_Plural : StringResources.DeactivateAndroidAgentPromptII_Single;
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
		/// <summary>
		/// Cancel has the lowest tab index, so it comes before OK in tab order, while Enter still
		/// maps to OK as AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
			lblPromptI = new LabelControl();
			lblPromptII = new LabelControl();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			SuspendLayout();
			// 
			// lblPromptI
			// 
			lblPromptI.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblPromptI.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblPromptI.Location = new System.Drawing.Point(12, 12);
			lblPromptI.Name = "lblPromptI";
			lblPromptI.Size = new System.Drawing.Size(360, 40);
			// 
			// lblPromptII
			// 
			lblPromptII.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblPromptII.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblPromptII.Location = new System.Drawing.Point(12, 60);
			lblPromptII.Name = "lblPromptII";
			lblPromptII.Size = new System.Drawing.Size(360, 40);
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new System.Drawing.Point(216, 112);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 112);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 0;
			btnCancel.Text = "Cancel";
			// 
			// DeactivateDeviceWarning
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 147);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(lblPromptII);
			Controls.Add(lblPromptI);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DeactivateDeviceWarning";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
		#endregion
	}
}
