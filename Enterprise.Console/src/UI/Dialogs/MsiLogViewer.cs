using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Shows the MSI log of one deployment, read-only, in a window of its own.
	/// </summary>
	public class MsiLogViewer : XtraForm
	{
		#region Member variables

		private IContainer components;
		private MemoEdit txtLog;

		#endregion

		#region Properties
		/// <summary>
		/// Title is the form's Text under another name.
		/// </summary>
		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public string Log
		{
			get { return txtLog.Text; }
			// Read-only to the user but settable in code; no word wrap and both scroll bars keep
			// long log lines intact.
			set { txtLog.Text = value; }
		}
		#endregion

		#region Constructor
		public MsiLogViewer()
		{
			InitializeComponent();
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
		/// Unlike the other dialogs this window is resizable, shows in the taskbar and centres on
		/// the screen.
		/// </summary>
		private void InitializeComponent()
		{
			txtLog = new MemoEdit();
			((ISupportInitialize)(txtLog.Properties)).BeginInit();
			SuspendLayout();
			// 
			// txtLog
			// 
			txtLog.Dock = DockStyle.Fill;
			txtLog.Name = "txtLog";
			txtLog.Properties.ReadOnly = true;
			txtLog.Properties.ScrollBars = ScrollBars.Both;
			txtLog.Properties.WordWrap = false;
			txtLog.TabIndex = 0;
			// 
			// MsiLogViewer
			// 
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(700, 500);
			Controls.Add(txtLog);
			Name = "MsiLogViewer";
			StartPosition = FormStartPosition.CenterScreen;
			((ISupportInitialize)(txtLog.Properties)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
