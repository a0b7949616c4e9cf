/*
 * Shows a read-only grid of patches for one policy, or for every Windows-type policy in the
 * client's policy cache when no policy GUID is given. Load sets the icon, applies a saved grid
 * layout and then binds the patch query, sorted by manufacturer then product. A click on a patch
 * name opens its Url. A click on a missing, installed or not-needed count opens PatchAgentDetails
 * for that state, with the same policy list and client. F1 shows help.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZENVIVIO.Business.CommonUI.Tools;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using ZENVIVIO.Business.CommonUI.Help;
using DevExpress.XtraCharts;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class PatchDetails : DevExpress.XtraEditors.XtraForm
    {
        private Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient _salc;
        private List<string> _policyGuids = new List<string>();

        public PatchDetails( string policyGuid, Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC)
        {
            InitializeComponent();

            _salc = SALC;

            // A null or empty GUID selects every cached policy whose PolicyType is Windows; any
            // other value gives a one-item list.
            if (string.IsNullOrEmpty(policyGuid))
                _policyGuids = (from p in _salc.Policies.Values where p.PolicyType == (int)PolicyTypeEnum.Windows select p.GUID).ToList();
            else
                _policyGuids.Add(policyGuid);
        }

        /// <summary>
        /// occurs on form load, binds grid data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatchDetails_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;
            DevExpressHelper.InitializeGrid(gvPatch, "PatchDetailsLayout.xml");
            RefreshPatchData();
        }

        private void RefreshPatchData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // If fetching fails, the error is logged and the binding source keeps whatever
                    // data source it already had.
                    patchDataBindingSource.DataSource = (from p in _salc.GetLocalizedPatchesByPolicies(_policyGuids) orderby p.Manufacturer, p.Product select p);
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "Failed to refresh patch details data.");
                }
            }
        }

        /// <summary>
        /// occurs when ok is clicked... closes form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The designer also makes btnOk the CancelButton, so Esc closes the dialog with OK as
            // well.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// occurs when the mouse is pressed over the grid to trigger hyperlinks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPatch_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gvPatch.CalcHitInfo(new Point(e.X, e.Y));
            // Only columns whose editor is the hyperlink item react here: name, missing, installed
            // and not-needed. Clicks on headers or empty space fail InRowCell.
            if (hitInfo.InRowCell && hitInfo.Column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit)
            {
                PatchData pd = gvPatch.GetRow(hitInfo.RowHandle) as PatchData;
                if (hitInfo.Column == colPatchName)
                {
                    // An empty Url does nothing. A failed launch is logged, and the return below
                    // keeps a name click from also opening agent details.
                    if (!String.IsNullOrEmpty(pd.Url))
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(pd.Url);
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Failed to open browser to display patch information. Patch - {0} Url {1}", pd.PatchName, pd.Url);
                        }
                    }
                    return;
                }
                //show patch agent details... default to installed
                PatchStateEnum agentPatchDetailDisplay = PatchStateEnum.Installed;
                // For example, a click in colMissing gives Missing, while colInstalled falls
                // through to the Installed default.
                if (hitInfo.Column == colMissing)
                {
                    agentPatchDetailDisplay = PatchStateEnum.Missing;
                }
                else if (hitInfo.Column == colNotNeeded)
                {
                    agentPatchDetailDisplay = PatchStateEnum.NotNeeded;
                }

                // It is passed the same policy GUIDs and client, so the agent list covers the same
                // scope as this grid. ShowDialog blocks until it closes.
                PatchAgentDetails pad = new PatchAgentDetails(agentPatchDetailDisplay, pd,_policyGuids, _salc);
                pad.ShowDialog();
            }
        }

        private void PatchDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so F1 reaches the form even while the grid has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpManager.ShowHelp(this, HelpTopicEnum.HELP_POLICY_PATCH_MANAGEMENT_INDIVDUALLY);
            }
        }
    }
}
