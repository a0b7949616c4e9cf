/*
 * Shows hidden agents in a grid so the user can tick rows and make them visible again, saving each
 * one through the site access layer client. The grid, the select-all box and the unhide button all
 * read and write the CheckedToBeUnhide flag on the one list passed in. Agents are unhidden either
 * by the button, which closes with OK, or on closing with ticks pending when the user answers Yes;
 * otherwise the result is Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;

namespace Enterprise.Console
{
    public partial class HiddenComputers : XtraForm
    {
        private List<AgentData> Computers;
        private SiteAccessLayerClient _SALC { get; set; }

        public HiddenComputers(SiteAccessLayerClient SALC, List<AgentData> hiddenComputers)
        {
            InitializeComponent();
            _SALC = SALC;
            // Clears ticks left on these agents from earlier use, so the select-all and closing
            // checks start from none ticked.
            hiddenComputers.ForEach(hc => hc.CheckedToBeUnhide = false);
            Computers = hiddenComputers;
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the flag on every agent in the list, then RefreshData makes the grid show the
            // new values.
            Computers.ForEach(hiddenComputer => hiddenComputer.CheckedToBeUnhide = cbSelectAll.Checked);
            gvHiddenComputers.RefreshData();
            btnUnhide.Enabled = Computers.Any(c => c.CheckedToBeUnhide);
        }

        private void btnUnhide_Click(object sender, EventArgs e)
        {
            UnhideComputers();
            // OK survives FormClosing because UnhideComputers has cleared every tick, so the
            // closing prompt is skipped.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void UnhideComputers()
        {
            var selectedComputers = Computers.Where(c => c.CheckedToBeUnhide);
            foreach (var selectedComputer in selectedComputers)
            {
                selectedComputer.HIDDEN = false;
                selectedComputer.CheckedToBeUnhide = false;
                _SALC.SaveAgent(selectedComputer);
            }
        }

        private void HiddenComputers_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Icon = Brand.BrandedIcon;

            DevExpressHelper.InitializeGrid(gvHiddenComputers, "HiddenComputersGridLayout.xml");

            grdHiddenComputers.DataSource = hiddenComputersBindingSource;
            hiddenComputersBindingSource.DataSource = Computers;
        }
        private void gvHiddenComputers_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colSelect)
            {
                // The event fires before the grid commits the edit, so the new value is copied to
                // the first selected row at once.
                var hc = (AgentData)gvHiddenComputers.GetRow(gvHiddenComputers.GetSelectedRows()[0]);
                hc.CheckedToBeUnhide = (bool)e.Value;
                // Detaching stops the sync below from re-running the bulk assignment; e.g. with 3
                // rows and 2 ticked, ticking the third makes 3 == RowCount and checks the box.
                cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;
                cbSelectAll.Checked = Computers.Where(c => c.CheckedToBeUnhide).Count() == gvHiddenComputers.RowCount;
                cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
            }
            btnUnhide.Enabled = Computers.Any(c => c.CheckedToBeUnhide);
        }

        private void HiddenComputers_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Computers.Any(c => c.CheckedToBeUnhide))
            {
                int count = Computers.Where(c => c.CheckedToBeUnhide).Count();
                DialogResult dlgResult = DevExpress.XtraEditors.XtraMessageBox.Show(
                string.Format(count == 1 ? StringResources.HiddenComputersDialog_TextSingular : StringResources.HiddenComputersDialog_TextPlural, count),
                StringResources.HiddenComputersDialog_TitleText,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
                // Cancel keeps the dialog open, Yes saves before closing, and No closes without
                // saving.
                if (dlgResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (dlgResult == DialogResult.Yes)
                    UnhideComputers();
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                // Keeps the OK set by the unhide button; any other close reports Cancel.
                if (DialogResult != DialogResult.OK)
                    DialogResult = DialogResult.Cancel;
            }
        }
    }
}
