using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Lets the user pick one policy of the site of a given policy type. For a roaming installer
	/// only policies that allow roaming access are offered.
	/// </summary>
	public class PolicySelector : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblText;
		private ListBoxControl lbPolicies;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		public SiteAccessLayerClient SiteAccessLayerClient { get; set; }

		public int PolicyType { get; set; }

		/// <summary>
		/// The policy selected when the dialog opens.
		/// </summary>
		public string PolicyGuid { get; set; }

		public bool IsRoaming { get; set; }

		public string DialogCaption
		{
			get { return Text; }
			set { Text = value; }
		}

		public string LabelText
		{
			get { return lblText.Text; }
			set { lblText.Text = value; }
		}

		public PolicyXmlData SelectedPolicy
		{
			get { return lbPolicies.SelectedItem as PolicyXmlData; }
		}
		#endregion

		#region Constructor
		public PolicySelector()
		{
			InitializeComponent();
		}
		#endregion

		private void PolicySelector_Load(object sender, EventArgs e)
		{
			// In the designer or without a client the list stays empty and OK stays enabled, but
			// OK does nothing because nothing is selected.
			if (DesignMode || SiteAccessLayerClient == null)
			{
				return;
			}

			// The roaming check applies only when IsRoaming is set; otherwise every policy of the
			// requested type is offered, sorted by display name.
			List<PolicyXmlData> policies = SiteAccessLayerClient.Policies.Values
				.Where(p => p.PolicyType == PolicyType && (!IsRoaming || p.AgentSettings.RoamingAccessEnabled))
				.OrderBy(p => p.DisplayName)
				.ToList();

			lbPolicies.DisplayMember = "DisplayName";
			lbPolicies.DataSource = policies;

			// With no policies there is nothing to select, so the early return also skips the
			// preselection below.
			if (policies.Count == 0)
			{
				// Nothing to choose from: the text says so and only Cancel is left.
				lblText.Text = StringResources.RES_PolicySelector_NoPoliciesText;
				btnOk.Enabled = false;
				return;
			}

			// A null or unknown PolicyGuid falls back to the first entry. IndexOf finds the match
			// because it comes from the same list.
			PolicyXmlData preselected = policies.FirstOrDefault(p => p.GUID == PolicyGuid);
			lbPolicies.SelectedIndex = preselected == null ? 0 : policies.IndexOf(preselected);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// OK with nothing selected keeps the dialog open and returns focus to the list.
			if (SelectedPolicy == null)
			{
				lbPolicies.Focus();
				return;
			}

			DialogResult = DialogResult.OK;
		}

		private void lbPolicies_DoubleClick(object sender, EventArgs e)
		{
			// A double-click goes through the same selection check as OK.
			btnOk_Click(sender, e);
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
			lblText = new LabelControl();
			lbPolicies = new ListBoxControl();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(lbPolicies)).BeginInit();
			SuspendLayout();
			// 
			// lblText
			// 
			lblText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblText.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblText.Location = new System.Drawing.Point(12, 12);
			lblText.Name = "lblText";
			lblText.Size = new System.Drawing.Size(360, 30);
			// 
			// lbPolicies
			// 
			lbPolicies.Location = new System.Drawing.Point(12, 50);
			lbPolicies.Name = "lbPolicies";
			lbPolicies.Size = new System.Drawing.Size(360, 180);
			lbPolicies.TabIndex = 0;
			lbPolicies.DoubleClick += new EventHandler(lbPolicies_DoubleClick);
			// 
			// btnOk
			// 
			btnOk.Location = new System.Drawing.Point(216, 242);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 242);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// 
			// PolicySelector
			// 
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 277);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(lbPolicies);
			Controls.Add(lblText);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PolicySelector";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(PolicySelector_Load);
			((ISupportInitialize)(lbPolicies)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
