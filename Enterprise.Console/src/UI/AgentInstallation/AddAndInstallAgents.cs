using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentInstallation
{
	/// <summary>
	/// Finds computers and installs agents on them. It opens with the fewer-options page (this
	/// domain's computers, the policy's agent type and language); the button switches to the
	/// more-options page (directory browsing, agent type, language and policy) and back.
	/// </summary>
	public class AddAndInstallAgents : XtraForm
	{
		#region Member variables

		private IContainer components;
		private PanelControl pnlOptions;
		private SimpleButton btnOptions;
		private SimpleButton btnClose;
		private BaseOptions _options;
		private bool _showingMoreOptions;

		#endregion

		#region Properties
		public SiteAccessLayerClient SALC { get; set; }

		public PolicyXmlData CurrentPolicy { get; set; }
		#endregion

		#region Constructor
		public AddAndInstallAgents()
		{
			InitializeComponent();
		}
		#endregion

		private void AddAndInstallAgents_Load(object sender, EventArgs e)
		{
			// Branding and the first page are set only at run time, so the designer never builds a
			// page.
			if (!DesignMode)
			{
				Text = Brand.ProductName;
				ShowOptions(false);
			}
		}

		private void ShowOptions(bool moreOptions)
		{
			using (new WaitCursorChanger(this))
			{
				// On the first call there is no page yet. Later calls take the old page out of the
				// panel before disposing it, so the panel never holds a disposed control.
				if (_options != null)
				{
					pnlOptions.Controls.Remove(_options);
					_options.Dispose();
				}

				_showingMoreOptions = moreOptions;
				_options = moreOptions ? (BaseOptions)new MoreOptions() : new FewerOptions();
				// SALC and CurrentPolicy are handed over when the page is built. A page already
				// shown does not see later changes to these properties until the next switch.
				_options.SALC = SALC;
				_options.CurrentPolicy = CurrentPolicy;
				_options.Dock = DockStyle.Fill;
				pnlOptions.Controls.Add(_options);

				btnOptions.Text = moreOptions ? StringResources.AddAndInstallAgents_FewerOptionsButton : StringResources.AddAndInstallAgents_MoreOptionsButton;
				// Called last, once the page has its data and is docked in the panel.
				_options.EnableControls();
			}
		}

		private void btnOptions_Click(object sender, EventArgs e)
		{
			ShowOptions(!_showingMoreOptions);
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
			pnlOptions = new PanelControl();
			btnOptions = new SimpleButton();
			btnClose = new SimpleButton();
			((ISupportInitialize)(pnlOptions)).BeginInit();
			SuspendLayout();
			// 
			// pnlOptions
			// 
			pnlOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pnlOptions.Location = new System.Drawing.Point(0, 0);
			pnlOptions.Name = "pnlOptions";
			pnlOptions.Size = new System.Drawing.Size(640, 480);
			pnlOptions.TabIndex = 0;
			// 
			// btnOptions
			// 
			btnOptions.Location = new System.Drawing.Point(12, 490);
			btnOptions.Name = "btnOptions";
			btnOptions.Size = new System.Drawing.Size(110, 23);
			btnOptions.TabIndex = 1;
			btnOptions.Click += new EventHandler(btnOptions_Click);
			// 
			// btnClose
			// 
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new System.Drawing.Point(553, 490);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 2;
			btnClose.Text = "Close";
			// 
			// AddAndInstallAgents
			// 
			CancelButton = btnClose;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(640, 525);
			Controls.Add(btnClose);
			Controls.Add(btnOptions);
			Controls.Add(pnlOptions);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AddAndInstallAgents";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(AddAndInstallAgents_Load);
			((ISupportInitialize)(pnlOptions)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
