using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Asks for a policy name that is not empty, is a valid file name and is not already used by
	/// a policy of the site.
	/// </summary>
	public class RenamePolicy : XtraForm
	{
		#region Member variables

		private IContainer components;
		private SiteAccessLayerClient _salc;
		private LabelControl lblDescription;
		private TextEdit txtPolicyName;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		/// <summary>
		/// Trimmed, so the checks and the caller both see the name without surrounding spaces.
		/// </summary>
		public string PolicyName
		{
			get { return txtPolicyName.Text.Trim(); }
		}

		/// <summary>
		/// Chooses the description shown above the name box: a copy that needs a new name, or a
		/// plain rename.
		/// </summary>
		public PolicyRenamePromptEnum PromptText
		{
			// Write-only. Any value other than Copy shows the rename description.
			set
			{
				lblDescription.Text = value == PolicyRenamePromptEnum.Copy
					? StringResources.RES_RenamePolicy_CopyDescription
					: StringResources.RES_RenamePolicy_RenamDescription;
			}
		}
		#endregion

		#region Constructor
		public RenamePolicy(SiteAccessLayerClient salc)
		{
			InitializeComponent();
			_salc = salc;

			if (!DesignMode)
			{
				Text = Brand.ProductName;
			}
		}
		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The checks run in order: empty, then invalid file name, then duplicate. The first
			// failure warns, refocuses the box and keeps the dialog open.
			if (PolicyName.Length < 1)
			{
				XtraMessageBox.Show(this, StringResources.RES_RenamePolicy_EnterName, StringResources.RES_RenamePolicy_PolicyNameErrorLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPolicyName.Focus();
				return;
			}

			if (!Utility.IsValidFileName(PolicyName))
			{
				XtraMessageBox.Show(this, StringResources.RES_RenamePolicy_InvalidChars, StringResources.RES_RenamePolicy_PolicyNameErrorLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPolicyName.Focus();
				return;
			}

			// Names are compared ignoring case against every policy of the site, including the one
			// being renamed. Keeping its current name, in any case, is therefore rejected. Without
			// a client this check is skipped.
			if (_salc != null && _salc.Policies.Values.Any(p => string.Equals(p.Name, PolicyName, StringComparison.OrdinalIgnoreCase)))
			{
				XtraMessageBox.Show(this, StringResources.RES_RenamePolicy_NameExists, StringResources.RES_RenamePolicy_PolicyNameErrorLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPolicyName.Focus();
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
			lblDescription = new LabelControl();
			txtPolicyName = new TextEdit();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(txtPolicyName.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblDescription
			// 
			lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblDescription.Location = new System.Drawing.Point(12, 12);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size(345, 32);
			// 
			// txtPolicyName
			// 
			txtPolicyName.Location = new System.Drawing.Point(12, 50);
			txtPolicyName.Name = "txtPolicyName";
			txtPolicyName.Properties.MaxLength = 255;
			txtPolicyName.Size = new System.Drawing.Size(345, 20);
			txtPolicyName.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(201, 82);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(282, 82);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// RenamePolicy
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(369, 117);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(txtPolicyName);
			Controls.Add(lblDescription);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RenamePolicy";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(txtPolicyName.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
