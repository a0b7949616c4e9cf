using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks for a new name for the site; OK is accepted only with a non-empty name.
	/// </summary>
	public class RenameSiteDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblSiteName;
		private TextEdit txtSiteName;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		/// <summary>
		/// The getter trims but the setter stores the text as given. Setting "  a " reads back as
		/// "a".
		/// </summary>
		public string SiteName
		{
			get { return txtSiteName.Text.Trim(); }
			set { txtSiteName.Text = value; }
		}
		#endregion

		#region Constructor
		public RenameSiteDialog()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				Text = Brand.ProductName;
			}
		}
		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			// A name of only spaces counts as empty. No message is shown; focus just returns to
			// the box.
			if (SiteName.Length < 1)
			{
				txtSiteName.Focus();
				return;
			}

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
			lblSiteName = new LabelControl();
			txtSiteName = new TextEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(txtSiteName.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblSiteName
			// 
			lblSiteName.Location = new System.Drawing.Point(12, 15);
			lblSiteName.Name = "lblSiteName";
			lblSiteName.Text = "Site name:";
			// 
			// txtSiteName
			// 
			txtSiteName.Location = new System.Drawing.Point(12, 34);
			txtSiteName.Name = "txtSiteName";
			txtSiteName.Properties.MaxLength = 255;
			txtSiteName.Size = new System.Drawing.Size(345, 20);
			txtSiteName.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(201, 66);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(282, 66);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// RenameSiteDialog
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(369, 101);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(txtSiteName);
			Controls.Add(lblSiteName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RenameSiteDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtSiteName.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
