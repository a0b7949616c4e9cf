using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Edits the free-text note kept with an agent.
	/// </summary>
	public class EditAgentNote : XtraForm
	{
		#region Member variables

		private IContainer components;
		private MemoEdit txtNote;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;
		private string _agentName = string.Empty;

		#endregion

		#region Properties
		public string AgentName
		{
			get { return _agentName; }
			set
			{
				// A null name is kept as empty; the title is rebuilt on every set.
				_agentName = value ?? string.Empty;
				Text = string.Format(StringResources.RES_EditAgentNote_TitleText, _agentName);
			}
		}

		/// <summary>
		/// Returned as typed, not trimmed; the editor caps it at 1024 characters.
		/// </summary>
		public string Note
		{
			get { return txtNote.Text; }
			set { txtNote.Text = value; }
		}
		#endregion

		#region Constructor
		public EditAgentNote()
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
		/// No AcceptButton is set, so Enter is left to the multi-line note editor.
		/// </summary>
		private void InitializeComponent()
		{
			txtNote = new MemoEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(txtNote.Properties)).BeginInit();
			SuspendLayout();
			// 
			// txtNote
			// 
			txtNote.Location = new System.Drawing.Point(12, 12);
			txtNote.Name = "txtNote";
			txtNote.Properties.MaxLength = 1024;
			txtNote.Size = new System.Drawing.Size(360, 120);
			txtNote.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new System.Drawing.Point(216, 144);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 144);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// EditAgentNote
			// 
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 179);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(txtNote);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EditAgentNote";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtNote.Properties)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
