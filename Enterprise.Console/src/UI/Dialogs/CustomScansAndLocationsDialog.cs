using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks for the name of a new custom scan, or for a location a custom scan covers (new, or an
	/// existing one to edit). Output holds the text entered.
	/// </summary>
	public class CustomScansAndLocationsDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private bool _isLocation;
		private LabelControl lblPrompt;
		private TextEdit txtInput;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		/// <summary>
		/// Trimmed, so input of only spaces reads as empty and is refused by OK.
		/// </summary>
		public string Output
		{
			get { return txtInput.Text.Trim(); }
		}
		#endregion

		#region Constructor
		public CustomScansAndLocationsDialog(bool isLocation)
		{
			InitializeComponent();
			_isLocation = isLocation;

			if (isLocation)
			{
				Text = StringResources.CustomScanAndLocationsDialog_Location_Title;
				lblPrompt.Text = StringResources.CustomScanAndLocationsDialog_Location_Text;
			}
			else
			{
				Text = StringResources.RES_CustomScanNodeLabel;
				lblPrompt.Text = "Scan name:";
				// Only scan names are capped at 255 characters; locations keep the editor's
				// default limit.
				txtInput.Properties.MaxLength = 255;
			}
		}

		/// <summary>
		/// Edits an existing scan location.
		/// </summary>
		public CustomScansAndLocationsDialog(string location)
			: this(true)
		{
			// Runs after this(true), so the location title and prompt are already set.
			txtInput.Text = location;
		}
		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Empty input leaves the dialog open with no message; focus goes back to the box.
			if (Output.Length == 0)
			{
				txtInput.Focus();
				return;
			}

			// Only locations are checked for invalid path characters; scan names accept any
			// character.
			if (_isLocation && Output.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
			{
				XtraMessageBox.Show(this, StringResources.CustomScanAndLocationsDialog_InvalidLocationText, StringResources.CustomScanAndLocationsDialog_InvalidLocationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtInput.Focus();
				return;
			}

			// OK has no DialogResult of its own, so only a passed check closes the dialog.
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
			lblPrompt = new LabelControl();
			txtInput = new TextEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(txtInput.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblPrompt
			// 
			lblPrompt.Location = new System.Drawing.Point(12, 12);
			lblPrompt.Name = "lblPrompt";
			// 
			// txtInput
			// 
			txtInput.Location = new System.Drawing.Point(12, 32);
			txtInput.Name = "txtInput";
			txtInput.Size = new System.Drawing.Size(360, 20);
			txtInput.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(216, 64);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 64);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// CustomScansAndLocationsDialog
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 99);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(txtInput);
			Controls.Add(lblPrompt);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CustomScansAndLocationsDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtInput.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
