/*
 * A dialog for choosing threats to add to an allowed list. On load, category names from SALC fill
 * a flat tree list. Focusing a category fetches that category's threats, leaving out one fixed id
 * and every id already in CurrentAllowedThreats, and binds them to a multi-select grid. ThreatList
 * returns the ThreatID of each selected row. OK follows focus and selection, except while a
 * placeholder row is shown. The caller must set SALC and CurrentAllowedThreats before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class AddAllowedThreats : DevExpress.XtraEditors.XtraForm
    {
        public string SiteHost { get; set; }
        public SiteAccessLayerClient SALC { get; set; }
        public List<string> CategoryNames { get; set; }
        public List<AllowedThreatXmlData> CurrentAllowedThreats { get; set; }
        /// <summary>
        /// The list bound to the grid; it is replaced each time a category gains focus.
        /// </summary>
        public List<AddAllowedThreatsDetailDAO> currentThreatList;
        /// <summary>
        /// Null until the first category focus builds it, so later changes to CurrentAllowedThreats
        /// are not seen.
        /// </summary>
        private List<long> ExcludeList;
        private bool showingPlaceholder;

        /// <summary>
        /// Unboxes each selected row's ThreatID as a long, so that cell must hold a long; with no
        /// selection the list is empty.
        /// </summary>
        public List<long> ThreatList
        {
            get
            {
                List<long> threatList = new List<long>();

                foreach (int index in gvThreats.GetSelectedRows())
                {
                    threatList.Add((long)gvThreats.GetRowCellValue(index, "ThreatID"));
                }

                return threatList;
            }
        }

        public AddAllowedThreats()
        {
            InitializeComponent();
            // Left null so the first category focus builds the exclusion list.
            ExcludeList = null;
        }


        private void AddAllowedThreats_Load(object sender, EventArgs e)
        {
            try
            {
                // Every name is appended with a null parent, so all nodes are roots. A failure is
                // only logged, and the user sees no message.
                CategoryNames = SALC.GetAddAllowedThreatsCategoryNames();

                this.tlThreatCategortNames.Nodes.Clear();
                tlThreatCategortNames.BeginUnboundLoad();
                TreeListNode parentForRootNodes = null;

                foreach(string name in CategoryNames)
                {
                    this.tlThreatCategortNames.AppendNode(new object[] { name }, parentForRootNodes);

                }

                tlThreatCategortNames.EndUnboundLoad();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to load threats list from database.");
            }
        }

        private void grdThreats_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // ShowThreatDetails reads the focused row, so Details is enabled only for exactly
                // one selected row that is not the auto-filter row.
                barThreatDetails.Enabled = gvThreats.SelectedRowsCount == 1 && !gvThreats.IsFilterRow(gvThreats.FocusedRowHandle);
                popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void barThreatDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowThreatDetails();
        }

        private void grdThreats_DoubleClick(object sender, EventArgs e)
        {
            // The hit test keeps double-clicks on headers, empty space or the auto-filter row from
            // opening details.
            GridHitInfo hitInfo = this.gvThreats.CalcHitInfo(((MouseEventArgs)e).Location);

            if (hitInfo != null && hitInfo.InRow && !this.gvThreats.IsFilterRow(hitInfo.RowHandle))
            {
                ShowThreatDetails();
            }
        }

        private void ShowThreatDetails()
        {
            try
            {
                // All three values come from the focused row. Any exception, including a null cell
                // whose ToString throws, shows a generic error instead of starting a process.
                string threatId = gvThreats.GetRowCellValue(gvThreats.FocusedRowHandle, "ThreatID").ToString();
                string threatName = gvThreats.GetRowCellValue(gvThreats.FocusedRowHandle, "ThreatName").ToString();
                string threatCategory = gvThreats.GetRowCellValue(gvThreats.FocusedRowHandle, "Category").ToString();

                Process.Start(Utility.BuildThreatsUrl(threatId, threatName, threatCategory));
            }
            catch
            {
                XtraMessageBox.Show(this, StringResources.RES_AddAllowedThreats_DetailDisplayError, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void gvThreats_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the LastFound cell of the auto-filter row is redrawn, as a short date. If the
            // cast fails, it is logged and the default text stays.
            if (e.Column == colLastFound && gvThreats.IsFilterRow(e.RowHandle))
            {
                if (e.CellValue != null)
                {
                    try
                    {
                        e.DisplayText = ((DateTime)e.CellValue).ToShortDateString();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to convert LastFound Filter value to a valid DateTime object.");
                    }
                }
            }
        }

        private void gvThreats_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Applies only when the menu has exactly ten items. It hides positions 3 and 4 and
            // starts a group at 5; other menus are left unchanged.
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        private void gvThreats_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no focused data row; the auto-filter row also has one, so OK
            // stays disabled there.
            btnOK.Enabled = gvThreats.FocusedRowHandle > -1 && !showingPlaceholder;
        }

        private void gvThreats_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnOK.Enabled = gvThreats.SelectedRowsCount > 0 && !showingPlaceholder;
        }


        private void tlThreatCategortNames_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Built once. CurrentAllowedThreats must not be null here, or the foreach throws.
            if (ExcludeList == null)
            {
                ExcludeList = new List<long>();
                ExcludeList.Add(4150696);
                foreach (AllowedThreatXmlData data in CurrentAllowedThreats)
                {
                    ExcludeList.Add(data.ThreatId);
                }
            }
            {
                // Column 0 holds the name appended in Load, so this gives the category passed to
                // SALC.
                string categoryName = this.tlThreatCategortNames.FocusedNode.GetDisplayText(0);
                this.currentThreatList = SALC.GetAddAllowThreatListByCategory(categoryName, ExcludeList);
                // An empty category gets one placeholder row that holds only a name. Its ThreatID
                // is the DAO's default, so selecting it and reading ThreatList returns that
                // default rather than a real threat. OK stays disabled while it is shown.
                showingPlaceholder = currentThreatList.Count() == 0;
                if (currentThreatList.Count() == 0)
                {
                    currentThreatList.Add(new AddAllowedThreatsDetailDAO { ThreatName = StringResources.AddAllowedThreat_NoThreatsFound });
                }
                ThreatListBindingSource.DataSource = currentThreatList;
                if (showingPlaceholder)
                {
                    // Disables OK at once, whatever focus or selection events the rebind does or
                    // does not raise.
                    btnOK.Enabled = false;
                }
            }
        }
    }
}
