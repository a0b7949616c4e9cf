/*
 * Lets a user build an ordered list of sort columns by moving SortColumnData items between an
 * available list box and a selected list box, reordering the selected ones and marking them
 * ascending or descending. SetAvailableAndSelectedColumns binds the two given lists directly as
 * data sources, and every handler edits those lists in place, so the caller reads the result from
 * its own lists or from AvailableColumns and SelectedColumns. Each change ends with
 * EnableControls, which recomputes button states from item counts, the current selection and
 * _minSelectedColumnIndex. Locked columns are skipped when moving between lists, and the reorder
 * handlers refuse to swap with a locked neighbour.
 */
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Enterprise.ReportViewer
{
    public class ReportSortOrderControl : XtraUserControl
    {
        /// <summary>
        /// Starts as an empty list but is replaced by the caller's list in
        /// SetAvailableAndSelectedColumns.
        /// </summary>
        List<SortColumnData> _availableColumns = new List<SortColumnData>();
        /// <summary>
        /// Also replaced by reference in SetAvailableAndSelectedColumns, where it may become null,
        /// so code that reads it checks for null first.
        /// </summary>
        List<SortColumnData> _selectedColumns = new List<SortColumnData>();
        /// <summary>
        /// One past the index of the last locked selected column, or 0 when none is locked.
        /// Example: Locked flags [true, false, true, false] give 3, so EnableControls keeps the
        /// reorder buttons off for the unlocked column at index 1 too.
        /// </summary>
        int _minSelectedColumnIndex = 0;

        private IContainer components;
        private LabelControl lblSortBy;
        private LabelControl lblAvailableColumns;
        private SimpleButton btnMoveOneLeft;
        private SimpleButton btnMoveAllLeft;
        private SimpleButton btnMoveAllRight;
        private SimpleButton btnMoveOneRight;
        private ListBoxControl lstSelectedColumns;
        private ListBoxControl lstAvailableColumns;
        private SimpleButton btnMoveUp;
        private SimpleButton btnMoveDown;
        private SimpleButton btnDesc;
        private SimpleButton btnAsc;
        private GroupControl groupControl1;

        /// <summary>
        /// Returns the current list itself rather than a copy, so it reflects every move made in
        /// the control.
        /// </summary>
        public List<SortColumnData> AvailableColumns
        {
            get { return _availableColumns; }
        }

        /// <summary>
        /// May be null if null was passed to SetAvailableAndSelectedColumns.
        /// </summary>
        public List<SortColumnData> SelectedColumns
        {
            get { return _selectedColumns; }
        }

        /// <summary>
        /// The list boxes have no data source until SetAvailableAndSelectedColumns is called.
        /// </summary>
        public ReportSortOrderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both lists are kept by reference, so every move, swap and sort change edits the caller's
        /// own lists. If selectedColumns is null, the selected list keeps its old data source and
        /// no column counts as fixed.
        /// </summary>
        public void SetAvailableAndSelectedColumns(List<SortColumnData> availableColumns, List<SortColumnData> selectedColumns)
        {
            _availableColumns = availableColumns;
            lstAvailableColumns.DataSource = _availableColumns;

            // Reset before the scan so locked columns from an earlier call don't carry over.
            _minSelectedColumnIndex = 0;
            _selectedColumns = selectedColumns;
            if (_selectedColumns != null)
            {
                lstSelectedColumns.DataSource = _selectedColumns;

                //ensure that we're not moving or deleting any locked columns
                for (int i = 0; i < _selectedColumns.Count; ++i)
                {
                    var item = _selectedColumns[i];
                    if (item.Locked)
                    {
                        _minSelectedColumnIndex = i + 1;
                    }
                }
            }

            EnableControls();
        }

        private void btnMoveOneRight_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(lstAvailableColumns, lstSelectedColumns, _availableColumns, _selectedColumns);
        }

        private void btnMoveAllRight_Click(object sender, EventArgs e)
        {
            // Selecting everything first turns the single-item move into a move of the whole list.
            lstAvailableColumns.SelectAll();
            MoveSelectedItem(lstAvailableColumns, lstSelectedColumns, _availableColumns, _selectedColumns);
        }

        private void btnMoveAllLeft_Click(object sender, EventArgs e)
        {
            lstSelectedColumns.SelectAll();
            MoveSelectedItem(lstSelectedColumns, lstAvailableColumns, _selectedColumns, _availableColumns);
        }

        private void btnMoveOneLeft_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(lstSelectedColumns, lstAvailableColumns, _selectedColumns, _availableColumns);
        }

        /// <summary>
        /// Locked items are skipped and stay in the source list, so "move all" leaves them where
        /// they are.
        /// </summary>
        private void MoveSelectedItem(ListBoxControl lbSource, ListBoxControl lbDestination, List<SortColumnData> sourceList, List<SortColumnData> destinationList)
        {
            // Items are removed only after the loop, because removing them from the source list
            // while SelectedItems is being walked would change the items being walked.
            var removeList = new List<SortColumnData>();
            try
            {
                foreach (var item in lbSource.SelectedItems)
                {
                    var newItem = item as SortColumnData;
                    if ((newItem != null) && (!newItem.Locked))
                    {
                        // Moved items are appended, so they land after the columns already in the
                        // destination, in the order SelectedItems yields them.
                        destinationList.Add(newItem);
                        removeList.Add(newItem);
                    }
                    
                }
                foreach (var item in removeList)
                {
                    sourceList.Remove(item);
                }
            }
            catch (Exception ex)
            {
                // If an exception stops the loop, items already added to the destination may still
                // sit in the source, since removal happens afterwards; the finally block still
                // refreshes both lists.
                Logger.Instance.Error(ex, "Failed to change report sort order.");
            }
            finally
            {
                // After items leave the source list, its selected index can point past the end. In
                // that case the selection goes to the new last item.
                if ((sourceList != null) && (lbSource.SelectedIndex > (sourceList.Count - 1)))
                {
                    // Example: three items with index 2 selected, two of them moved, leaves Count
                    // 1; 2 > 0, so the selection goes to index 0.
                    lbSource.UnSelectAll();
                    lbSource.SetSelected(sourceList.Count - 1, true);
                }

                // The moved items stay highlighted in the destination list, so the user can see
                // where they landed.
                lbDestination.UnSelectAll();
                foreach (var item in removeList)
                {
                    // FindItem gives each moved item's index in the destination so that row can be
                    // highlighted.
                    lbDestination.SetSelected(lbDestination.FindItem(item), true);
                }

                // Both lists are bound to plain List<T>, which raises no change events, so the
                // controls show the new contents only after Refresh.
                lbSource.Refresh();
                lbDestination.Refresh();
                // Runs whether or not the move failed, so the buttons match what the lists now
                // hold.
                EnableControls();
            }
        }

        /// <summary>
        /// Enter moves the highlighted available columns into the sort order.
        /// </summary>
        private void lbAvailablePolicies_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                MoveSelectedItem(lstAvailableColumns, lstSelectedColumns, _availableColumns, _selectedColumns);
            }
        }

        /// <summary>
        /// Enter moves the highlighted sorted columns back to the available list.
        /// </summary>
        private void lbSelectedPolicies_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                MoveSelectedItem(lstSelectedColumns, lstAvailableColumns, _selectedColumns, _availableColumns);
            }
        }

        private void selectedColumnsList_DoubleClick(object sender, EventArgs e)
        {
        }

        private void btnDesc_Click(object sender, EventArgs e)
        {
            // Only highlighted rows change; with rows present but none highlighted, the loop does
            // nothing and the list is just redrawn.
            if ((_selectedColumns != null) && (_selectedColumns.Count > 0))
            {
                // These indices are valid for _selectedColumns because the list box is bound to
                // that same list.
                foreach (int index in lstSelectedColumns.SelectedIndices)
                {
                    // Writing the item back keeps the change if SortColumnData is a value type,
                    // because the indexer returns a copy.
                    var sortItem = _selectedColumns[index];
                    sortItem.SortDescending();
                    _selectedColumns[index] = sortItem;
                }

                lstSelectedColumns.Refresh();
                EnableControls();
            }
        }

        /// <summary>
        /// Mirrors btnDesc_Click, setting each highlighted column to ascending.
        /// </summary>
        private void btnAsc_Click(object sender, EventArgs e)
        {
            if ((_selectedColumns != null) && (_selectedColumns.Count > 0))
            {
                foreach (int index in lstSelectedColumns.SelectedIndices)
                {
                    var sortItem = _selectedColumns[index];
                    sortItem.SortAscending();
                    _selectedColumns[index] = sortItem;
                }

                lstSelectedColumns.Refresh();
                EnableControls();
            }
        }

        /// <summary>
        /// With nothing selected, SelectedIndex is -1. Then -1 &gt;= _minSelectedColumnIndex fails,
        /// so Move Down stays disabled even though -1 + 1 is below Count.
        /// </summary>
        private void EnableControls()
        {
            // Both reorder buttons start off and can turn on only when the selected list holds at
            // least two columns.
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            // The move buttons depend only on whether the source list has items, not on whether
            // anything is highlighted.
            btnMoveAllRight.Enabled = (lstAvailableColumns.ItemCount > 0);
            btnMoveOneRight.Enabled = (lstAvailableColumns.ItemCount > 0);

            btnMoveAllLeft.Enabled = (lstSelectedColumns.ItemCount > 0);
            btnMoveOneLeft.Enabled = (lstSelectedColumns.ItemCount > 0);

            if ((_selectedColumns != null) && (_selectedColumns.Count > 1))
            {
                // Example: four items with _minSelectedColumnIndex 1: index 3 fails 4 < 4, so Move
                // Down is off; index 1 passes both tests, so Move Down is on while Move Up stays
                // off.
                if (((lstSelectedColumns.SelectedIndex + 1) < _selectedColumns.Count) && (lstSelectedColumns.SelectedIndex >= _minSelectedColumnIndex))
                {
                    btnMoveDown.Enabled = true;
                }
                // The strict ">" keeps the first movable column from being swapped up into the
                // locked head.
                if (lstSelectedColumns.SelectedIndex > _minSelectedColumnIndex)
                {
                    btnMoveUp.Enabled = true;
                }
            }
        }

        private void selectedColumnsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void availableColumnsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // This repeats the check that the neighbour is not locked, so a swap never shifts
                // a fixed column. A bad index, such as -1, is logged rather than thrown.
                var item = _selectedColumns[lstSelectedColumns.SelectedIndex - 1];
                if (item.Locked == false)
                {
                    // The selected item moves into the upper slot and the neighbour, held in item,
                    // takes the old slot. Example: [A, B, C] with C at index 2 becomes [A, C, B],
                    // and the selection moves to 1.
                    _selectedColumns[lstSelectedColumns.SelectedIndex - 1] = _selectedColumns[lstSelectedColumns.SelectedIndex];
                    _selectedColumns[lstSelectedColumns.SelectedIndex] = item;
                    // Moving the selection along with the item means repeated clicks keep moving
                    // the same column.
                    lstSelectedColumns.SelectedIndex--;
                    lstSelectedColumns.Refresh();
                    // Focus returns to the list so keyboard selection keeps working after the
                    // button click.
                    lstSelectedColumns.Focus();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to change report orderby priority.");
            }

            // Runs after a logged failure too, so the button states still match the list.
            EnableControls();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                // This mirrors Move Up, and the lower neighbour must also be unlocked.
                var item = _selectedColumns[lstSelectedColumns.SelectedIndex + 1];
                if (item.Locked == false)
                {
                    // Example: [A, B, C] with A at index 0 becomes [B, A, C], and the selection
                    // moves to 1; at the last row the +1 index is out of range, and the catch
                    // below logs it.
                    _selectedColumns[lstSelectedColumns.SelectedIndex + 1] = _selectedColumns[lstSelectedColumns.SelectedIndex];
                    _selectedColumns[lstSelectedColumns.SelectedIndex] = item;
                    lstSelectedColumns.SelectedIndex++;
                    lstSelectedColumns.Refresh();
                    lstSelectedColumns.Focus();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to change report orderby priority.");
            }

            EnableControls();
        }

        /// <summary>
        /// Frees the designer's component container, if one exists, before the base control
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, applies their text and layout from the control's resources,
        /// and wires each button, key and selection event to the handlers above. Both list boxes
        /// allow extended multi-selection, which MoveSelectedItem and the sort buttons walk through
        /// SelectedItems and SelectedIndices.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSortOrderControl));
            lblSortBy = new LabelControl();
            lblAvailableColumns = new LabelControl();
            btnMoveOneLeft = new SimpleButton();
            btnMoveAllLeft = new SimpleButton();
            btnMoveAllRight = new SimpleButton();
            btnMoveOneRight = new SimpleButton();
            lstSelectedColumns = new ListBoxControl();
            lstAvailableColumns = new ListBoxControl();
            btnMoveUp = new SimpleButton();
            btnMoveDown = new SimpleButton();
            btnDesc = new SimpleButton();
            btnAsc = new SimpleButton();
            groupControl1 = new GroupControl();
            ((ISupportInitialize)lstSelectedColumns).BeginInit();
            ((ISupportInitialize)lstAvailableColumns).BeginInit();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // lblSortBy
            // 
            resources.ApplyResources(lblSortBy, "lblSortBy");
            lblSortBy.Name = "lblSortBy";
            // 
            // lblAvailableColumns
            // 
            resources.ApplyResources(lblAvailableColumns, "lblAvailableColumns");
            lblAvailableColumns.Name = "lblAvailableColumns";
            // 
            // btnMoveOneLeft
            // 
            resources.ApplyResources(btnMoveOneLeft, "btnMoveOneLeft");
            btnMoveOneLeft.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            btnMoveOneLeft.Appearance.Options.UseFont = true;
            btnMoveOneLeft.Name = "btnMoveOneLeft";
            btnMoveOneLeft.Click += new EventHandler(btnMoveOneLeft_Click);
            // 
            // btnMoveAllLeft
            // 
            resources.ApplyResources(btnMoveAllLeft, "btnMoveAllLeft");
            btnMoveAllLeft.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            btnMoveAllLeft.Appearance.Options.UseFont = true;
            btnMoveAllLeft.Name = "btnMoveAllLeft";
            btnMoveAllLeft.Click += new EventHandler(btnMoveAllLeft_Click);
            // 
            // btnMoveAllRight
            // 
            resources.ApplyResources(btnMoveAllRight, "btnMoveAllRight");
            btnMoveAllRight.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            btnMoveAllRight.Appearance.Options.UseFont = true;
            btnMoveAllRight.Name = "btnMoveAllRight";
            btnMoveAllRight.Click += new EventHandler(btnMoveAllRight_Click);
            // 
            // btnMoveOneRight
            // 
            resources.ApplyResources(btnMoveOneRight, "btnMoveOneRight");
            btnMoveOneRight.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            btnMoveOneRight.Appearance.Options.UseFont = true;
            btnMoveOneRight.Name = "btnMoveOneRight";
            btnMoveOneRight.Click += new EventHandler(btnMoveOneRight_Click);
            // 
            // lstSelectedColumns
            // 
            resources.ApplyResources(lstSelectedColumns, "lstSelectedColumns");
            lstSelectedColumns.Name = "lstSelectedColumns";
            lstSelectedColumns.SelectionMode = SelectionMode.MultiExtended;
            lstSelectedColumns.SelectedIndexChanged += new EventHandler(selectedColumnsList_SelectedIndexChanged);
            lstSelectedColumns.DoubleClick += new EventHandler(selectedColumnsList_DoubleClick);
            lstSelectedColumns.KeyDown += new KeyEventHandler(lbSelectedPolicies_KeyDown);
            // 
            // lstAvailableColumns
            // 
            resources.ApplyResources(lstAvailableColumns, "lstAvailableColumns");
            lstAvailableColumns.Name = "lstAvailableColumns";
            lstAvailableColumns.SelectionMode = SelectionMode.MultiExtended;
            lstAvailableColumns.SelectedIndexChanged += new EventHandler(availableColumnsList_SelectedIndexChanged);
            lstAvailableColumns.KeyDown += new KeyEventHandler(lbAvailablePolicies_KeyDown);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(btnMoveUp, "btnMoveUp");
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Click += new EventHandler(btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(btnMoveDown, "btnMoveDown");
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Click += new EventHandler(btnMoveDown_Click);
            // 
            // btnDesc
            // 
            resources.ApplyResources(btnDesc, "btnDesc");
            btnDesc.Name = "btnDesc";
            btnDesc.Click += new EventHandler(btnDesc_Click);
            // 
            // btnAsc
            // 
            resources.ApplyResources(btnAsc, "btnAsc");
            btnAsc.Name = "btnAsc";
            btnAsc.Click += new EventHandler(btnAsc_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(lblAvailableColumns);
            groupControl1.Controls.Add(btnAsc);
            groupControl1.Controls.Add(lstAvailableColumns);
            groupControl1.Controls.Add(btnDesc);
            groupControl1.Controls.Add(lstSelectedColumns);
            groupControl1.Controls.Add(btnMoveDown);
            groupControl1.Controls.Add(btnMoveOneRight);
            groupControl1.Controls.Add(btnMoveUp);
            groupControl1.Controls.Add(btnMoveAllRight);
            groupControl1.Controls.Add(lblSortBy);
            groupControl1.Controls.Add(btnMoveAllLeft);
            groupControl1.Controls.Add(btnMoveOneLeft);
            groupControl1.Name = "groupControl1";
            // 
            // ReportSortOrderControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Name = "ReportSortOrderControl";
            ((ISupportInitialize)lstSelectedColumns).EndInit();
            ((ISupportInitialize)lstAvailableColumns).EndInit();
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
