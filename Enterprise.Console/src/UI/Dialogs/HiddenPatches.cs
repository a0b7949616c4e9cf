/*
 * Lists hidden patches in a grid bound to Patches and lets the user tick rows (the IsApproved
 * column) to collect their PatchIDs in _unhideThesePatches. Unhiding removes those IDs from
 * Policy.PatchManagement.Patches and sets DialogResult to Yes. Callers set Patches, Policy, SALC
 * and IsReadOnly before the form loads, because Load binds the grid to Patches and applies the
 * read-only state. Closing with Cancel while IDs are pending asks Yes/No/Cancel: Yes applies the
 * removals, No discards them, and Cancel keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;


namespace Enterprise.Console.UI.Dialogs
{
    public partial class HiddenPatches : XtraForm
    {

        public SiteAccessLayerClient SALC { get; set; }

        public PolicyXmlData Policy { get; set; }
        public List<PatchData> Patches { get; set; }

        private List<long> _unhideThesePatches { get; set; }
        /// <summary>
        /// Reads PatchID from the first selected row, so a row must be selected whenever this is
        /// read.
        /// </summary>
        private long _selectedPatchID
        {
            get
            {
                return (long)gvHiddenPatches.GetRowCellValue(gvHiddenPatches.GetSelectedRows()[0], "PatchID");
            }
        }

        public bool IsReadOnly { get; set; }

        public HiddenPatches()
        {
            InitializeComponent();
            _unhideThesePatches = new List<long>();
            Patches = new List<PatchData>();               
        }

        /// <summary>
        /// Rebuilds the pending list from scratch. Every bound patch gets IsApproved set to the box
        /// state, and only a checked box adds every PatchID. This relies on the data source being
        /// the List&lt;PatchData&gt; that Load assigns.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            _unhideThesePatches.Clear();
            foreach (PatchData patch in hiddenPatchesBindingSource.DataSource as List<PatchData>)
                patch.IsApproved = cbSelectAll.Checked;
            
            if(cbSelectAll.Checked)
                _unhideThesePatches.AddRange((hiddenPatchesBindingSource.DataSource as List<PatchData>).Select(p => p.PatchID));

            gvHiddenPatches.RefreshData();
            btnUnhide.Enabled = _unhideThesePatches.Count > 0;
        }

        private void btnUnhide_Click(object sender, EventArgs e)
        {
            UnhidePatches();
            // Setting Yes before Close means FormClosing sees no Cancel and shows no prompt.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Removes every policy entry whose PatchID matches a pending ID, including duplicates.
        /// </summary>
        private void UnhidePatches()
        {
            foreach (var patchID in _unhideThesePatches)
            {
                Policy.PatchManagement.Patches.RemoveAll(p => p.PatchID == patchID);
            }
        }

        private void SaveChangesPrompt()
        {
            // Starts as OK, so with no pending IDs no box is shown and the default branch yields
            // No. With 3 pending IDs, the plural text is formatted with 3.
            DialogResult result = System.Windows.Forms.DialogResult.OK;
            if (_unhideThesePatches.Count == 1)
            {
                result = XtraMessageBox.Show(StringResources.HiddenPatchesDialog_TextSingular,
                                        StringResources.HiddenPatchesDialog_TitleText, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            if (_unhideThesePatches.Count > 1)
            {
                result = XtraMessageBox.Show(String.Format(StringResources.HiddenPatchesDialog_TextPlural, _unhideThesePatches.Count),
                                              StringResources.HiddenPatchesDialog_TitleText, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case System.Windows.Forms.DialogResult.No:
                    // Discards the choices so nothing is applied after the form closes.
                    _unhideThesePatches.Clear();
                    DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
                case System.Windows.Forms.DialogResult.Yes:
                    UnhidePatches();
                    DialogResult = System.Windows.Forms.DialogResult.Yes;
                    break;
                case System.Windows.Forms.DialogResult.Cancel:
                    // Keeping Cancel makes FormClosing cancel the close, leaving the form open.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
                default:
                    DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
            }
        }

        private void HiddenPatches_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;           
            // Restores the saved grid layout before the data is bound.
            DevExpressHelper.InitializeGrid(gvHiddenPatches, "HiddenPatchesGridLayout.xml");
            grdHiddenPatches.DataSource = hiddenPatchesBindingSource;
            hiddenPatchesBindingSource.DataSource = Patches;
            btnUnhide.Enabled = _unhideThesePatches.Count > 0 && !IsReadOnly;
            cbSelectAll.Properties.ReadOnly = IsReadOnly;
            // Column 0 is colSelect, following the designer's column order.
            gvHiddenPatches.Columns[0].OptionsColumn.ReadOnly = IsReadOnly;
        }

        /// <summary>
        /// Runs before the edit is committed; e.Value holds the new checkbox value.
        /// </summary>
        private void gvHiddenPatches_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colSelect)
            {
                if ((bool)e.Value)
                    _unhideThesePatches.Add(_selectedPatchID);
                else
                    _unhideThesePatches.RemoveAll(id => id == _selectedPatchID);

                // The handler is detached so the programmatic change below doesn't run
                // cbSelectAll_CheckedChanged, which would clear and rebuild the list. For example,
                // with 2 of 3 rows ticked the box stays unchecked, and ticking the third makes 3
                // equal RowCount, so it checks.
                cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;
                cbSelectAll.Checked = _unhideThesePatches.Count == gvHiddenPatches.RowCount ? true : false;
                cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
            }
            btnUnhide.Enabled = _unhideThesePatches.Count > 0;
        }       

        private void HiddenPatches_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel comes from btnClose or Esc through CancelButton; the prompt appears only
            // while choices are pending.
            if (DialogResult == DialogResult.Cancel && _unhideThesePatches.Count > 0)
            {
                SaveChangesPrompt();
                e.Cancel = DialogResult == DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The hyperlink-styled cells act on click. PatchName opens the patch Url, and the Missing
        /// or Installed counts open PatchAgentDetails for this policy's GUID with the matching
        /// state.
        /// </summary>
        private void grdHiddenPatches_MouseUp(object sender, MouseEventArgs e)
        {
            GridHitInfo ghi = gvHiddenPatches.CalcHitInfo(new Point(e.X, e.Y));
            if (ghi.InRowCell && ghi.Column != null)
            {
                var patch = (PatchData)gvHiddenPatches.GetRow(ghi.RowHandle);
                if (ghi.Column == colPatchName)
                {
                    Process.Start(patch.Url);
                }
                if (ghi.Column == colMissing)
                {
                    var dlg = new PatchAgentDetails(PatchStateEnum.Missing, patch, new List<string> { Policy.GUID }, SALC);
                    dlg.ShowDialog();
                }
                if (ghi.Column == colInstalled)
                {
                    var dlg = new PatchAgentDetails(PatchStateEnum.Installed, patch, new List<string> { Policy.GUID }, SALC);
                    dlg.ShowDialog();
                }
            }
        }
    }
}
