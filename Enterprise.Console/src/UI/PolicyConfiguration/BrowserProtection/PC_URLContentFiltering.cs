/*
 * Shows and edits a policy's URL content filtering settings: an on/off switch plus an ordered grid
 * of URL categories whose allowed state can be toggled and whose order can be changed by dragging
 * rows. LoadPolicyValues and ResetPolicyValues fill the controls from _currentPolicy,
 * SavePolicyValues writes them to _localPolicy, and IsDirty compares the controls with a text
 * snapshot kept in _currentCategoriesSettings. Mouse handlers on the grid view record a press and
 * start a drag once the pointer has moved far enough. The grid's drag and paint handlers then
 * track a drop target row, draw a marker line and move the list entry. A text box lets a URL be
 * looked up, and the names of the categories it falls in are shown.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Enterprise.Console.Helpers;
using Enterprise.Arsenal;

using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.CommonUI.Tools.AutoScrollTimer;

namespace Enterprise.Console.UI.PolicyConfiguration.BrowserProtection
{
    /// <summary>
    /// Policy page that binds the policy's URL category list to a grid and keeps the enable
    /// checkbox, the grid and the URL lookup button in step.
    /// </summary>
    public class PC_URLContentFiltering : PC_BasePolicyControl
    {
        #region Members

        #region Private

        /// <summary>
        /// GUID of the policy whose categories are bound to the grid; the grid is rebound only when
        /// a different policy arrives.
        /// </summary>
        private string _currentPolicyGUID = string.Empty;
        /// <summary>
        /// Snapshot of the categories as one string of "ID|Blocked" pairs, joined with no separator
        /// and in list order, e.g. "A|TrueB|False"; reordering rows therefore changes it.
        /// </summary>
        private string _currentCategoriesSettings = string.Empty;
        /// <summary>
        /// Created only at run time in the Load handler and used by DragOver to scroll while
        /// dragging.
        /// </summary>
        private AutoScrollHelper _scrollHelper;
        /// <summary>
        /// Hit info of a left press on a data row; it marks a possible drag start and is cleared
        /// once the drag is started.
        /// </summary>
        private GridHitInfo downHitInfo;
        /// <summary>
        /// Handle of the row the dragged row would be inserted before; a negative value means no
        /// marker line is drawn.
        /// </summary>
        private int dropTargetRowHandle = -1;

        #region Controls

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdURLContentFiltering;
        private DevExpress.XtraGrid.Views.Grid.GridView gvURLContentFiltering;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private LabelControl lblSettings;
        private CheckEdit cbEnableUrlFiltering;
        private LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnDisplayCategories;
        private TextEdit txtURL;

        #endregion Controls
        #endregion Private
        #endregion Members

        #region Constructors

        public PC_URLContentFiltering()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Events
        private void PC_URLContentFiltering_Load(object sender, EventArgs e)
        {
            DevExpressHelper.InitializeGrid(gvURLContentFiltering, "URLContentFiltering");

            if (!DesignMode)
            {
                // Image, title and scroll helper are set up only outside the designer.
                this.pb32x32.Image = Brand.URLContentFiltering32;                
                lblPageTitle.Text = StringResources.RES_PC_URLContentFiltering_PageTitle;
                _scrollHelper = new AutoScrollHelper(gvURLContentFiltering);
            }
        }

        #endregion Events

        #region Control Methods

        /// <summary>
        /// Loads and assigns the relevant values of the policy to their respective controls.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Base loading is followed by a reset, so both paths fill the controls the same way.
            ResetPolicyValues();
        }

        /// <summary>
        /// This method sets the policy to its original values.
        /// </summary>
        public override void ResetPolicyValues()
        {
            // The checkbox is reset on every call, even when the same policy is shown again.
            cbEnableUrlFiltering.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.Enabled;

            // When the GUID matches the policy already loaded, the grid and the snapshot are left
            // as they are.
            if (!_currentPolicyGUID.Equals(_currentPolicy.GUID))
            {
                base.ResetPolicyValues();
                _currentCategoriesSettings = string.Empty;
                // Snapshot is taken from the policy's own list before binding, so IsDirty compares
                // grid edits against it.
                _currentPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.List.ForEach(category => _currentCategoriesSettings += string.Format("{0}|{1}", category.ID, category.Blocked));
                // Grid is bound to the list returned by Clone(); row edits and moves act on that
                // bound list.
                grdURLContentFiltering.DataSource = _currentPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.Clone().List;
                gvURLContentFiltering.RefreshData();
                // Recorded last, so a second call for the same policy skips the rebinding above.
                _currentPolicyGUID = _currentPolicy.GUID;
            }

            EnableControls();
        }

        /// <summary>
        /// This method saves the policy values in the local policy object.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            _localPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.Enabled = cbEnableUrlFiltering.Checked;

            // Bound list is read back from the grid, which includes any toggles and drag
            // reorderings.
            List<URLCategoryXmlData> _categories = grdURLContentFiltering.DataSource as List<URLCategoryXmlData>;
            _currentCategoriesSettings = string.Empty;
            // Snapshot is rebuilt from the saved list so IsDirty compares against the values just
            // saved.
            _categories.ForEach(category => _currentCategoriesSettings += string.Format("{0}|{1}", category.ID, category.Blocked));            
            _localPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.List = _categories;
        }

        /// <summary>
        /// Determines whether this control has been changed from its initial values.
        /// </summary>	
        public override bool IsDirty()
        {
            // Base result is discarded; only this page's state decides the return value.
            base.IsDirty();

            // Dirty when the enable flag differs from the policy or the category string built from
            // the grid differs from the snapshot; with no policy it is never dirty.
            return _currentPolicy == null ? false :
                _currentPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.Enabled != cbEnableUrlFiltering.Checked ||
                CategoriesSettingsChanged();
        }

        private bool CategoriesSettingsChanged()
        {
            string _localCategoriesSettings = string.Empty;
            // Builds the same "ID|Blocked" string as the snapshot, from the grid's current rows
            // and order.
            List<URLCategoryXmlData> _categories = grdURLContentFiltering.DataSource as List<URLCategoryXmlData>;
            _categories.ForEach(category => _localCategoriesSettings += string.Format("{0}|{1}", category.ID, category.Blocked));

            return _localCategoriesSettings != _currentCategoriesSettings;
        }

        /// <summary>
        /// This method enables / disables the controls according to the policy.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // Grid is editable only while filtering is enabled.
            grdURLContentFiltering.Enabled = cbEnableUrlFiltering.Checked;
            // Lookup needs at least one character in the URL box.
            btnDisplayCategories.Enabled = txtURL.Text.Length > 0;
        }
        #endregion Control Methods

        #region URL Categorization
        private void btnDisplayCategories_Click(object sender, EventArgs e)
        {
            CheckURLCategory();
        }

        private void CheckURLCategory()
        {
            string _message = string.Empty;
            
            // The message box is shown inside this using block, so the wait scope lasts until the
            // box is dismissed.
            using (new WaitCursorChanger(this))
            {
                List<string> _categories = SALC.GetCategoriesForURL(txtURL.Text);
                if (_categories != null && _categories.Count > 0)
                {
                    foreach (string category in _categories)
                    {
                        // IDs from the lookup are matched against the current policy's list to get
                        // display names; IDs with no match are skipped.
                        URLCategoryXmlData _category = _currentPolicy.FirewallSettings.WebFilterSettings.URLContentFiltering.List.Where(c => c.ID == category).FirstOrDefault();
                        if (_category != null)
                        {
                            // Names are joined with new lines and no leading separator, e.g. two
                            // matches give "Name1" + NewLine + "Name2".
                            _message += string.IsNullOrEmpty(_message) ? _category.Name : Environment.NewLine + _category.Name;
                        }
                    }
                }

                // Shows the uncategorized text when the lookup returned nothing or no ID matched.
                _message = !string.IsNullOrEmpty(_message) ? _message : StringResources.PC_URLContentFiltering_Uncategorized;
                XtraMessageBox.Show(_message, txtURL.Text, MessageBoxButtons.OK);
            }
        }

        #region Events

        private void txtURL_TextChanged(object sender, EventArgs e)
        {
            btnDisplayCategories.Enabled = txtURL.Text.Length > 0;
        }

        private void gvURLContentFiltering_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colAllowed)
            {
                // Writes the new value into the row while the cell is still being edited, so a
                // checkbox click takes effect at once rather than when the cell is left.
                gvURLContentFiltering.SetFocusedRowCellValue(gvURLContentFiltering.FocusedColumn, e.Value);
            }
        }

        private void cbEnableUrlFiltering_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void gvURLContentFiltering_DoubleClick(object sender, EventArgs e)
        {
            ToggleAllowedCheckBox();
        }
        private void gvURLContentFiltering_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space toggles the focused row, matching a double click.
            if (e.KeyChar == ' ') ToggleAllowedCheckBox();
        }

        private void txtURL_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same lookup as the button.
            if (e.KeyCode == Keys.Return) CheckURLCategory();
        }

        private void ToggleAllowedCheckBox()
        {
            // Reads the focused row's Allowed cell as a bool and writes back its inverse.
            bool allowed = (bool)gvURLContentFiltering.GetFocusedRowCellValue(colAllowed);
            gvURLContentFiltering.SetFocusedRowCellValue(colAllowed, !allowed);
        }
        #endregion
        #endregion

        #region Drag & Drop
        private int DropTargetRowHandle
        {
            get { return dropTargetRowHandle; }
            set
            {
                dropTargetRowHandle = value;
                // Invalidating on every change makes the Paint handler redraw the marker line at
                // the new target.
                grdURLContentFiltering.Invalidate();
            }
        }

        private void gvURLContentFiltering_MouseDown(object sender, MouseEventArgs e)
        {
            GridView _view = sender as GridView;
            // Cleared first, so a press that does not qualify below cancels any earlier drag
            // start.
            downHitInfo = null;

            Point _downPoint = new Point(e.X, e.Y);
            GridHitInfo _hitInfo = _view.CalcHitInfo(_downPoint);

            // Presses with Shift, Ctrl or Alt held never start a drag.
            if (Control.ModifierKeys != Keys.None) return;
            // Only a left press on a data row counts; presses on the new item row or outside rows
            // are ignored.
            if (e.Button == MouseButtons.Left && _hitInfo.InRow && _hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)            
                downHitInfo = _hitInfo;            
        }

        private void gvURLContentFiltering_MouseMove(object sender, MouseEventArgs e)
        {
            GridView _view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size _dragSize = SystemInformation.DragSize;
                // Drag threshold is a DragSize rectangle centred on the press point; e.g. with a
                // 4x4 size and a press at (100,50) it spans x 98 to 101, so moving to x 103 starts
                // the drag.
                Rectangle _dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - _dragSize.Width / 2, downHitInfo.HitPoint.Y - _dragSize.Height / 2), _dragSize);

                if (!_dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // DoDragDrop runs the whole drag before returning, after which the press info
                    // is cleared.
                    _view.GridControl.DoDragDrop(downHitInfo, DragDropEffects.All);
                    downHitInfo = null;
                }
            }
        }

        private void grdURLContentFiltering_DragOver(object sender, DragEventArgs e)
        {
            Point _position = new Point(e.X, e.Y);
            // Drag coordinates arrive in screen space and are converted to grid client space
            // before hit testing.
            _position = grdURLContentFiltering.PointToClient(_position);

            GridView _view = grdURLContentFiltering.GetViewAt(_position) as GridView;
            if (_view == null) return;

            GridHitInfo _hitInfo = _view.CalcHitInfo(_position);
            // Hovering the empty area below the last row targets DataRowCount, meaning insert at
            // the end.
            if (_hitInfo.HitTest == GridHitTest.EmptyRow)
                DropTargetRowHandle = _view.DataRowCount;
            else
                DropTargetRowHandle = _hitInfo.RowHandle;

            // Negative handles, such as headers or the area outside rows, refuse the drop; valid
            // targets allow a move and scroll the grid near its edges.
            if (DropTargetRowHandle >= 0)
            {
                e.Effect = DragDropEffects.Move;
                _scrollHelper.ScrollIfNeeded();
            }
            else e.Effect = DragDropEffects.None;
        }

        private void grdURLContentFiltering_DragDrop(object sender, DragEventArgs e)
        {
            GridControl _control = sender as GridControl;
            GridView _view = _control.MainView as GridView;           
            // The dragged row comes from the GridHitInfo put into the drag data by MouseMove.
            GridHitInfo _hitInfo1 = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
            GridHitInfo _hitInfo2 = _view.CalcHitInfo(_control.PointToClient(new Point(e.X, e.Y)));           

            // Drops not carrying a GridHitInfo only clear the marker.
            if (_hitInfo1 == null)
            {
                DropTargetRowHandle = -1;
                return;
            }

            // Target handle may be negative when dropped below the rows; MoveRow treats that as
            // the end of the list.
            MoveRow(_hitInfo1.RowHandle, _hitInfo2.RowHandle);            
            DropTargetRowHandle = -1;
            // Apply button on the parent property page follows IsDirty, which sees the new order
            // through the snapshot string.
            SetParentFormApplyButtonEnabledState();

        }
        #region Drag & Drop Helper Methods

        private void SetParentFormApplyButtonEnabledState()
        {
            if (ParentForm != null && ParentForm is PC_PropertyPage)
                ((PC_PropertyPage)ParentForm).SetApplyButtonEnabledState(this.IsDirty());
        }

        private void MoveRow(int draggedRow, int topRow)
        {
            // Row handles are used directly as list indices; a negative target becomes
            // DataRowCount, i.e. append.
            topRow = topRow < 0 ? gvURLContentFiltering.DataRowCount : topRow;
            if (draggedRow == topRow) return;
            List<URLCategoryXmlData> _categories = grdURLContentFiltering.DataSource as List<URLCategoryXmlData>;

            // A new entry with OrderChanged set replaces the dragged one; only ID, Name, Blocked
            // and OrderChanged are set on it.
            URLCategoryXmlData _category = new URLCategoryXmlData
            {
                ID = _categories[draggedRow].ID,
                Name = _categories[draggedRow].Name,
                Blocked = _categories[draggedRow].Blocked,
                OrderChanged = true
            };

            _categories.RemoveAt(draggedRow);
            // Removal shifts later indices down by one, so a downward move inserts at topRow - 1.
            // E.g. with five rows, dragging row 1 onto row 3 inserts at 2, just before the old row
            // 3; dragging row 3 onto row 1 inserts at 1. Dropping onto the next row down puts the
            // entry back at its old index.
            int _index = draggedRow > topRow ? topRow : topRow - 1;
            
            _categories.Insert(_index, _category);            
            gvURLContentFiltering.RefreshData();
            // Focus follows the moved row to its new index.
            gvURLContentFiltering.FocusedRowHandle = _index;
        }
        #endregion
        #region Custom Paint on Grid: focus line

        private void grdURLContentFiltering_DragLeave(object sender, EventArgs e)
        {
            // Leaving the grid during a drag removes the marker line.
            DropTargetRowHandle = -1;
        }
        private void grdURLContentFiltering_Paint(object sender, PaintEventArgs e)
        {
            if (DropTargetRowHandle < 0) return;

            GridControl _control = (GridControl)sender;
            GridView _view = (GridView)_control.MainView;
            // A target equal to DataRowCount means after the last row, so the line is drawn under
            // that last row instead.
            bool _emptyRow = DropTargetRowHandle == _view.DataRowCount;
            GridViewInfo _viewInfo = _view.GetViewInfo() as GridViewInfo;
            GridRowInfo _ri = _viewInfo.GetGridRowInfo(_emptyRow ? DropTargetRowHandle - 1 : DropTargetRowHandle);
            // No row info for the target row, e.g. when it is scrolled out of view, means no line
            // is drawn.
            if (_ri == null) return;

            Point _l1 = new Point();
            Point _l2 = new Point();

            if (_emptyRow)
            {
                _l1 = new Point(_ri.Bounds.Left, _ri.Bounds.Bottom - 1);
                _l2 = new Point(_ri.Bounds.Right, _ri.Bounds.Bottom - 1);
            }
            else
            {
                // Line is drawn one pixel above the target row's top edge, marking the insert
                // position before it.
                _l1 = new Point(_ri.Bounds.Left, _ri.Bounds.Top - 1);
                _l2 = new Point(_ri.Bounds.Right, _ri.Bounds.Top - 1);
            }

            e.Graphics.DrawLine(Pens.Blue, _l1, _l2);
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_URLContentFiltering));
            this.grdURLContentFiltering = new DevExpress.XtraGrid.GridControl();
            this.gvURLContentFiltering = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableUrlFiltering = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnDisplayCategories = new DevExpress.XtraEditors.SimpleButton();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdURLContentFiltering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvURLContentFiltering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableUrlFiltering.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32.Properties
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle.Appearance
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // grdURLContentFiltering
            // 
            this.grdURLContentFiltering.AllowDrop = true;
            resources.ApplyResources(this.grdURLContentFiltering, "grdURLContentFiltering");
            this.grdURLContentFiltering.MainView = this.gvURLContentFiltering;
            this.grdURLContentFiltering.Name = "grdURLContentFiltering";
            this.grdURLContentFiltering.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvURLContentFiltering});
            this.grdURLContentFiltering.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdURLContentFiltering_DragDrop);
            this.grdURLContentFiltering.DragOver += new System.Windows.Forms.DragEventHandler(this.grdURLContentFiltering_DragOver);
            this.grdURLContentFiltering.DragLeave += new System.EventHandler(this.grdURLContentFiltering_DragLeave);
            this.grdURLContentFiltering.Paint += new System.Windows.Forms.PaintEventHandler(this.grdURLContentFiltering_Paint);
            // 
            // gvURLContentFiltering
            // 
            this.gvURLContentFiltering.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAllowed,
            this.colID});
            this.gvURLContentFiltering.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvURLContentFiltering.GridControl = this.grdURLContentFiltering;
            this.gvURLContentFiltering.Name = "gvURLContentFiltering";
            this.gvURLContentFiltering.OptionsCustomization.AllowColumnMoving = false;
            this.gvURLContentFiltering.OptionsCustomization.AllowColumnResizing = false;
            this.gvURLContentFiltering.OptionsCustomization.AllowFilter = false;
            this.gvURLContentFiltering.OptionsCustomization.AllowGroup = false;
            this.gvURLContentFiltering.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvURLContentFiltering.OptionsFilter.AllowFilterEditor = false;
            this.gvURLContentFiltering.OptionsFind.AllowFindPanel = false;
            this.gvURLContentFiltering.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvURLContentFiltering.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvURLContentFiltering.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvURLContentFiltering.OptionsNavigation.AutoFocusNewRow = true;
            this.gvURLContentFiltering.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvURLContentFiltering.OptionsSelection.UseIndicatorForSelection = false;
            this.gvURLContentFiltering.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvURLContentFiltering.OptionsView.ShowGroupPanel = false;
            this.gvURLContentFiltering.OptionsView.ShowIndicator = false;
            this.gvURLContentFiltering.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvURLContentFiltering_CellValueChanging);
            this.gvURLContentFiltering.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvURLContentFiltering_KeyPress);
            this.gvURLContentFiltering.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvURLContentFiltering_MouseDown);
            this.gvURLContentFiltering.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvURLContentFiltering_MouseMove);
            this.gvURLContentFiltering.DoubleClick += new System.EventHandler(this.gvURLContentFiltering_DoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowShowHide = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsFilter.AllowFilter = false;
            // 
            // colAllowed.AppearanceCell
            // 
            this.colAllowed.AppearanceCell.Options.UseTextOptions = true;
            this.colAllowed.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // colAllowed.AppearanceHeader
            // 
            this.colAllowed.AppearanceHeader.Options.UseTextOptions = true;
            this.colAllowed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAllowed, "colAllowed");
            this.colAllowed.FieldName = "Allowed";
            this.colAllowed.Name = "colAllowed";
            this.colAllowed.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAllowed.OptionsColumn.AllowMove = false;
            this.colAllowed.OptionsColumn.AllowShowHide = false;
            this.colAllowed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            // 
            // lblSettings.Appearance
            // 
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // cbEnableUrlFiltering
            // 
            resources.ApplyResources(this.cbEnableUrlFiltering, "cbEnableUrlFiltering");
            this.cbEnableUrlFiltering.AutoSizeInLayoutControl = true;
            this.cbEnableUrlFiltering.Name = "cbEnableUrlFiltering";
            this.cbEnableUrlFiltering.Properties.AutoWidth = true;
            this.cbEnableUrlFiltering.Properties.Caption = resources.GetString("cbEnableUrlFiltering.Properties.Caption");
            this.cbEnableUrlFiltering.CheckedChanged += new System.EventHandler(this.cbEnableUrlFiltering_CheckedChanged);
            // 
            // labelControl3.Appearance
            // 
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // btnDisplayCategories
            // 
            resources.ApplyResources(this.btnDisplayCategories, "btnDisplayCategories");
            this.btnDisplayCategories.Name = "btnDisplayCategories";
            this.btnDisplayCategories.Click += new System.EventHandler(this.btnDisplayCategories_Click);
            // 
            // txtURL
            // 
            resources.ApplyResources(this.txtURL, "txtURL");
            this.txtURL.Name = "txtURL";
            this.txtURL.Properties.Mask.EditMask = resources.GetString("txtURL.Properties.Mask.EditMask");
            this.txtURL.Properties.MaxLength = 255;
            this.txtURL.Properties.NullValuePrompt = resources.GetString("txtURL.Properties.NullValuePrompt");
            this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
            this.txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtURL_KeyDown);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.btnDisplayCategories);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.cbEnableUrlFiltering);
            this.Controls.Add(this.grdURLContentFiltering);
            this.ImageName = "URLContentFiltering16";
            this.ImageNameSelected = "URLContentFiltering16";
            this.Name = "PC_URLContentFiltering";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_URLContentFiltering_Load);
            this.Controls.SetChildIndex(this.grdURLContentFiltering, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.cbEnableUrlFiltering, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.btnDisplayCategories, 0);
            this.Controls.SetChildIndex(this.txtURL, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdURLContentFiltering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvURLContentFiltering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableUrlFiltering.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
        #endregion Component Designer generated code

        /// <summary>
        /// Help topic shown for this page.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_URL_CONTENT_FILTERING; }
        }

    }
}
