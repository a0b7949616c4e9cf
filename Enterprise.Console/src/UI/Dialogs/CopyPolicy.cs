/*
 * Shows a modal dialog that collects a new policy name and the sites to copy a policy to. The
 * constructor fills the check list with the given site clients. When there is no site list or only
 * one site, it shrinks the form and hides the list and its description. The OK handler checks the
 * input and sets the OK result only when every check passes. After the dialog closes, callers read
 * PolicyName and SelectedSites, and SelectedSites returns null when the dialog was cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.Dialogs
{
	public class CopyPolicy : XtraForm
	{
		#region Member variables

		private IContainer components;
		private CheckAllListBox clbSites;
		private LabelControl lblDescription;
		private LabelControl labelControl2;
		private TextEdit txtPolicyName;
		private SimpleButton btnCancel;
		private SimpleButton btnOk;

		#endregion

		#region Properties
		public List<SiteAccessLayerClient> SelectedSites
		{
			get
			{
				// Null means the dialog was cancelled, which callers can tell apart from an empty
				// list after OK.
				if (DialogResult == DialogResult.Cancel)
					return null;

				List<SiteAccessLayerClient> sites = new List<SiteAccessLayerClient>();

				foreach (DevExpress.XtraEditors.Controls.ListBoxItem listItem in clbSites.clbListBox.CheckedItems)
				{
					// The cast holds because the constructor adds only SiteAccessLayerClient
					// objects to this list.
					sites.Add((SiteAccessLayerClient)listItem.Value);
				}

				return sites;
			}
		}

		public String PolicyName
		{
			get { return txtPolicyName.Text; }
		}
		#endregion

		#region Constructor
		public CopyPolicy(List<SiteAccessLayerClient> Sites)
		{
			InitializeComponent();

			// This keeps the Forms designer from running setup that needs runtime data.
			if (!DesignMode)
			{
				Text = Brand.ProductName;

				if (Sites != null)
				{
					foreach (SiteAccessLayerClient salc in Sites)
					{
						clbSites.clbListBox.Items.Add(salc);
					}
				}

				// The list is hidden here, so with one site that site must already be checked for
				// the OK check to pass. With a null list the list stays empty.
				if (Sites == null || Sites.Count == 1)
				{
					Size = new System.Drawing.Size(385, 127);
					clbSites.cbListBoxTitle.Checked = true;
					clbSites.Visible = false;
					lblDescription.Visible = false;
				}
			}
		}
		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The site check is skipped when the list has no items, such as when Sites is null or
			// empty, so a valid name alone is enough.
			if (clbSites.clbListBox.Items.Count > 0 && clbSites.clbListBox.CheckedItems.Count == 0)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.RES_CopyPolicy_SelectASite, StringResources.RES_CopyPolicy_CopyPolicyLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				clbSites.Focus();
				return;
			}

			if (txtPolicyName.Text.Length < 1)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.RES_CopyPolicy_EnterPolicyName, StringResources.RES_CopyPolicy_CopyPolicyLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPolicyName.Focus();
				return;
			}

			if (!Utility.IsValidFileName(txtPolicyName.Text))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.RES_AddPolicy_InvalidChars, StringResources.RES_AddPolicy_PolicyNameError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPolicyName.Focus();
				return;
			}

			// Setting DialogResult closes the modal form. Each failed check returns early without
			// setting it, so the dialog stays open for correction.
			DialogResult = DialogResult.OK;
		}

		#region Disposal
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CopyPolicy));
			lblDescription = new LabelControl();
			labelControl2 = new LabelControl();
			txtPolicyName = new TextEdit();
			btnCancel = new SimpleButton();
			btnOk = new SimpleButton();
			clbSites = new CheckAllListBox();
			((ISupportInitialize)(txtPolicyName.Properties)).BeginInit();
			SuspendLayout();
			// 
			// lblDescription
			// 
			lblDescription.Appearance.Options.UseTextOptions = true;
			lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(lblDescription, "lblDescription");
			lblDescription.Name = "lblDescription";
			// 
			// labelControl2
			// 
			resources.ApplyResources(labelControl2, "labelControl2");
			labelControl2.Name = "labelControl2";
			// 
			// txtPolicyName
			// 
			resources.ApplyResources(txtPolicyName, "txtPolicyName");
			txtPolicyName.Name = "txtPolicyName";
			txtPolicyName.Properties.MaxLength = 255;
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			// 
			// btnOk
			// 
			resources.ApplyResources(btnOk, "btnOk");
			btnOk.Name = "btnOk";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// clbSites
			// 
			resources.ApplyResources(clbSites, "clbSites");
			clbSites.Name = "clbSites";
			clbSites.Title = "Sites";
			// 
			// CopyPolicy
			// 
			AcceptButton = btnOk;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			Controls.Add(txtPolicyName);
			Controls.Add(labelControl2);
			Controls.Add(lblDescription);
			Controls.Add(clbSites);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CopyPolicy";
			((ISupportInitialize)(txtPolicyName.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

	}
}
