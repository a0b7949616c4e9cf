using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Lists the computers of the given policies on which one patch is installed, missing or not
	/// needed.
	/// </summary>
	public class PatchAgentDetails : XtraForm
	{
		#region Member variables

		private IContainer components;
		private PatchStateEnum _patchState;
		private PatchData _patch;
		private List<string> _policyGuids;
		private SiteAccessLayerClient _salc;
		private LabelControl lblInfoText;
		private GridControl grdComputers;
		private GridView gvComputers;
		private GridColumn colName;
		private GridColumn colNote;
		private SimpleButton btnClose;

		#endregion

		#region Constructor
		/// <summary>
		/// The policy list is kept by reference and passed to the site as it stands when the form
		/// loads.
		/// </summary>
		public PatchAgentDetails(PatchStateEnum patchState, PatchData patch, List<string> policyGuids, SiteAccessLayerClient salc)
		{
			InitializeComponent();
			_patchState = patchState;
			_patch = patch;
			_policyGuids = policyGuids;
			_salc = salc;
		}
		#endregion

		/// <summary>
		/// The site is queried when the form loads, not when it is built.
		/// </summary>
		private void PatchAgentDetails_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			// Any state other than Missing and NotNeeded gets the Installed wording.
			switch (_patchState)
			{
				case PatchStateEnum.Missing:
					Text = string.Format(StringResources.PatchAgentDetails_Text_Missing, _patch.PatchName);
					lblInfoText.Text = string.Format(StringResources.PatchAgentDetails_lblInfoText_Missing, _patch.PatchName);
					break;
				case PatchStateEnum.NotNeeded:
					Text = string.Format(StringResources.PatchAgentDetails_Text_NotNeeded, _patch.PatchName);
					lblInfoText.Text = string.Format(StringResources.PatchAgentDetails_lblInfoText_NotNeeded, _patch.PatchName);
					break;
				default:
					Text = string.Format(StringResources.PatchAgentDetails_Text_Installed, _patch.PatchName);
					lblInfoText.Text = string.Format(StringResources.PatchAgentDetails_lblInfoText_Installed, _patch.PatchName);
					break;
			}

			// On failure the error is only logged; the grid stays empty and the user sees no
			// message.
			try
			{
				// Leaving the using block restores the cursor even when the call throws.
				using (new WaitCursorChanger(this))
				{
					// The grid columns bind to Name and Note, which the returned items must
					// expose.
					grdComputers.DataSource = _salc.GetComputersForPatch(_patchState, _patch.PatchID, _policyGuids);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to get the computers for patch {0}.", _patch.PatchID);
			}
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
		/// <summary>
		/// Close is both the accept and the cancel button, so Enter and Esc both close with OK.
		/// </summary>
		private void InitializeComponent()
		{
			lblInfoText = new LabelControl();
			grdComputers = new GridControl();
			gvComputers = new GridView();
			colName = new GridColumn();
			colNote = new GridColumn();
			btnClose = new SimpleButton();
			((ISupportInitialize)(grdComputers)).BeginInit();
			((ISupportInitialize)(gvComputers)).BeginInit();
			SuspendLayout();
			// 
			// lblInfoText
			// 
			lblInfoText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblInfoText.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblInfoText.Location = new System.Drawing.Point(12, 12);
			lblInfoText.Name = "lblInfoText";
			lblInfoText.Size = new System.Drawing.Size(460, 32);
			// 
			// grdComputers
			// 
			grdComputers.Location = new System.Drawing.Point(12, 50);
			grdComputers.MainView = gvComputers;
			grdComputers.Name = "grdComputers";
			grdComputers.Size = new System.Drawing.Size(460, 260);
			grdComputers.TabIndex = 1;
			grdComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvComputers });
			// 
			// gvComputers
			// 
			gvComputers.Columns.AddRange(new GridColumn[] { colName, colNote });
			gvComputers.GridControl = grdComputers;
			gvComputers.Name = "gvComputers";
			gvComputers.OptionsBehavior.Editable = false;
			gvComputers.OptionsView.ShowGroupPanel = false;
			// 
			// colName
			// 
			colName.Caption = "Computer";
			colName.FieldName = "Name";
			colName.Name = "colName";
			colName.Visible = true;
			colName.VisibleIndex = 0;
			// 
			// colNote
			// 
			colNote.Caption = "Note";
			colNote.FieldName = "Note";
			colNote.Name = "colNote";
			colNote.Visible = true;
			colNote.VisibleIndex = 1;
			// 
			// btnClose
			// 
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new System.Drawing.Point(397, 322);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 0;
			btnClose.Text = "Close";
			// 
			// PatchAgentDetails
			// 
			AcceptButton = btnClose;
			CancelButton = btnClose;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(484, 357);
			Controls.Add(btnClose);
			Controls.Add(grdComputers);
			Controls.Add(lblInfoText);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PatchAgentDetails";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += new EventHandler(PatchAgentDetails_Load);
			((ISupportInitialize)(grdComputers)).EndInit();
			((ISupportInitialize)(gvComputers)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
