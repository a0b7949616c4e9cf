// Stand-in for the outside library DevExpress (DevExpress.XtraGrid), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum ColumnFilterMode { Value, DisplayText }

	public class ViewFocusEventArgs : EventArgs
	{
		public ViewFocusEventArgs(BaseView view) { View = view; }
		public BaseView View { get; }
	}
	public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

	public class GridLevelNode
	{
		public string RelationName { get; set; }
		public BaseView LevelTemplate { get; set; }
		public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
	}
	public class GridLevelNodeCollection : List<GridLevelNode>
	{
		public void AddRange(GridLevelNode[] nodes) { base.AddRange(nodes); }
	}

	public class ViewRepositoryCollection : List<BaseView>
	{
		internal GridControl Owner;
		public void AddRange(BaseView[] views) { foreach (var v in views) { v.GridControl = Owner; Add(v); } }
	}

}

namespace DevExpress.XtraGrid.Controls
{
	public class ControlNavigatorButton
	{
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
	}
	public class ControlNavigatorButtons
	{
		public ControlNavigatorButton Append { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton CancelEdit { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton EndEdit { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton Remove { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton Edit { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton First { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton Last { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton Next { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton NextPage { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton Prev { get; } = new ControlNavigatorButton();
		public ControlNavigatorButton PrevPage { get; } = new ControlNavigatorButton();
		public bool EnabledAutoRepeat { get; set; } = true;
	}

	public class GridControlNavigator : Control
	{
		public ControlNavigatorButtons Buttons { get; } = new ControlNavigatorButtons();
		public string ToolTip { get; set; }
		public string ToolTipTitle { get; set; }
		public ToolTipIconType ToolTipIconType { get; set; }
		public string TextStringFormat { get; set; }
		public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
	}
}

namespace DevExpress.XtraGrid
{
	using DevExpress.XtraGrid.Controls;


	public class GridControl : UserControl, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		public const int NewItemRowHandle = int.MinValue + 1;
		internal const int AutoFilterRowHandle = int.MinValue + 2;
		internal readonly DataGridView Grid;
		object dataSource;
		BaseView mainView;
		int updates;
		bool initializing;
		public GridControl()
		{
			Grid = new GridBox
			{
				Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false,
				BackgroundColor = SystemColors.Window, RowHeadersWidth = 24, AllowUserToResizeRows = false
			};
			ViewCollection = new ViewRepositoryCollection { Owner = this };
			Controls.Add(Grid);
			Grid.MouseDown += (s, e) => { OnMouseDown(e); mainView?.RaiseMouse(0, e); };
			Grid.MouseUp += (s, e) => { OnMouseUp(e); mainView?.RaiseMouse(1, e); if (e.Button == MouseButtons.Right) (mainView as GridView)?.ShowMenu(e.Location); };
			Grid.MouseMove += (s, e) => { if (dragging) return; OnMouseMove(e); mainView?.RaiseMouse(2, e); };
			Grid.MouseClick += (s, e) => OnMouseClick(e);
			Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			Grid.Click += (s, e) => { OnClick(e); mainView?.RaiseClick(e); };
			Grid.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(e); };
			Grid.KeyDown += (s, e) => { OnKeyDown(e); mainView?.RaiseKeyDown(e); ProcessGridKey?.Invoke(this, e); };
			Grid.KeyUp += (s, e) => { OnKeyUp(e); mainView?.RaiseKeyUp(e); };
			Grid.KeyPress += (s, e) => { OnKeyPress(e); mainView?.RaiseKeyPress(e); };
			Grid.DragOver += (s, e) => OnDragOver(e);
			Grid.DragDrop += (s, e) => OnDragDrop(e);
			Grid.DragEnter += (s, e) => OnDragEnter(e);
			Grid.DragLeave += (s, e) => OnDragLeave(e);
			Grid.Paint += (s, e) => OnPaint(e);
		}
		// A right click on a selected row keeps the selection, so the row menu acts on all of it.
		class GridBox : DataGridView
		{
			protected override void OnMouseDown(MouseEventArgs e)
			{
				int row = HitTest(e.X, e.Y).RowIndex;
				var kept = e.Button == MouseButtons.Right && row >= 0 && Rows[row].Selected ? SelectedRows.Cast<DataGridViewRow>().ToList() : null;
				base.OnMouseDown(e);
				if (kept != null) foreach (var selected in kept) selected.Selected = true;
			}
			// Mono's grid clears the selection whenever the list it shows changes or resets; as the
			// grid keeps its selection across data updates, the rows selected once the last message
			// was handled move with rows added or deleted before them and are selected again.
			int[] keptRows = new int[0];
			bool keeping;
			IBindingList shown;
			protected override void OnSelectionChanged(EventArgs e)
			{
				base.OnSelectionChanged(e);
				if (keeping || !IsHandleCreated) return;
				keeping = true;
				BeginInvoke((Action)(() => { keeping = false; keptRows = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray(); }));
			}
			protected override void OnDataSourceChanged(EventArgs e)
			{
				if (shown != null) shown.ListChanged -= Reselect;
				shown = ListBindingHelper.GetList(DataSource, DataMember) as IBindingList;
				if (shown != null) shown.ListChanged += Reselect;
				base.OnDataSourceChanged(e);
			}
			void Reselect(object sender, ListChangedEventArgs e)
			{
				if (e.ListChangedType == ListChangedType.ItemAdded) keptRows = keptRows.Select(r => r >= e.NewIndex ? r + 1 : r).ToArray();
				if (e.ListChangedType == ListChangedType.ItemDeleted) keptRows = keptRows.Where(r => r != e.NewIndex).Select(r => r > e.NewIndex ? r - 1 : r).ToArray();
				if (Rows.Count == 0) keptRows = new int[0];
				foreach (int row in keptRows) if (row < Rows.Count) Rows[row].Selected = true;
			}
		}
		public override bool AllowDrop { get { return Grid.AllowDrop; } set { Grid.AllowDrop = value; } }
		bool dragging;
		// Mono goes on handing the grid its mouse moves while a drag from it runs; like the
		// system's drag loop, the grid passes none on until the drag ends.
		public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			dragging = true;
			try { return base.DoDragDrop(data, allowedEffects); }
			finally { dragging = false; }
		}
		public override ContextMenuStrip ContextMenuStrip { get { return Grid.ContextMenuStrip; } set { Grid.ContextMenuStrip = value; } }
		public override Cursor Cursor { get { return Grid.Cursor; } set { Grid.Cursor = value; } }
		public new void Invalidate() { Grid.Invalidate(); }
		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
		public event EventHandler DataSourceChanged;
		public event KeyEventHandler ProcessGridKey;
		public string DataMember { get; set; }
		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); }
				Bind();
			}
		}
		public BaseView DefaultView { get { return mainView; } }
		/// <summary>
		/// FocusedView always gives the main view, and setting it is ignored in this stub, unlike
		/// DevExpress, where focus can move to a detail view.
		/// </summary>
		public BaseView FocusedView { get { return mainView; } set { } }
		public ViewRepositoryCollection ViewCollection { get; }
		public ViewRepositoryCollection Views { get { return ViewCollection; } }
		public GridLevelNode LevelTree { get; } = new GridLevelNode();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
		public bool UseEmbeddedNavigator { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public bool ShowOnlyPredefinedDetails { get; set; }
		public event ViewFocusEventHandler FocusedViewChanged;
		/// <summary>
		/// GetViewAt returns the main view wherever the point falls, while DevExpress returns the
		/// view under the point, which can be a detail view or null.
		/// </summary>
		public BaseView GetViewAt(Point point) { return mainView; }
		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Bind(); }
		public void BeginUpdate() { updates++; }
		public void EndUpdate() { if (--updates <= 0) { updates = 0; Bind(); } }
		public void RefreshDataSource() { Rebind(); }
		internal bool Ready { get { return !initializing && updates == 0; } }
		internal void Bind()
		{
			if (!Ready) return;
			(mainView as ColumnView)?.Attach(this);
		}
		internal void Rebind()
		{
			if (!Ready) return;
			(mainView as ColumnView)?.Rebind();
		}
		internal object ResolvedSource
		{
			get
			{
				var set = dataSource as DataSet;
				if (set != null && !string.IsNullOrEmpty(DataMember)) return set.Tables[DataMember];
				if (set != null && set.Tables.Count > 0) return set.Tables[0];
				var listSource = dataSource as IListSource;
				if (listSource != null && !(dataSource is DataTable)) return listSource.GetList();
				return dataSource;
			}
		}
		/// <summary>
		/// In this stub the preview is an HTML table written to the temp folder and opened by the
		/// shell, whereas DevExpress opens its own print preview window.
		/// </summary>
		public void ShowPrintPreview() { (mainView as ColumnView)?.ShowPrintPreview(); }
		/// <summary>
		/// Print does nothing in this stub, unlike DevExpress, which sends the grid to a printer.
		/// </summary>
		public void Print() { }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowSort { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowShowHide { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool ShowCaption { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	public class OptionsColumnFilter
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowAutoFilter { get; set; } = true;
	}

	public class GridColumn
	{
		string fieldName = string.Empty, caption;
		bool visible;
		int visibleIndex = -1;
		int width = 75;
		ColumnSortOrder sortOrder;
		internal ColumnView OwnerView;
		void Changed() { OwnerView?.OnColumnsChanged(); }
		public string Name { get; set; }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }
		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		internal string GetCaption() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
		public string CustomizationCaption { get; set; }
		public string ToolTip { get; set; }
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value) return;
				visible = value;
				if (value && visibleIndex < 0) visibleIndex = OwnerView == null ? 0 : OwnerView.Columns.Cast<GridColumn>().Count(c => c != this && c.visible);
				if (!value) visibleIndex = -1;
				Changed();
			}
		}
		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value; visible = value >= 0; Changed(); }
		}
		public int Width { get { return width; } set { width = value; Changed(); } }
		public int MinWidth { get; set; } = 20;
		public int MaxWidth { get; set; }
		internal int AbsoluteIndex { get { return OwnerView == null ? -1 : OwnerView.Columns.IndexOf(this); } }
		public RepositoryItem ColumnEdit { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public ColumnSortMode SortMode { get; set; }
		public ColumnFilterMode FilterMode { get; set; }
		public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; OwnerView?.OnSortChanged(); } }
		public int GroupIndex { get; set; } = -1;
		public UnboundColumnType UnboundType { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object Tag { get; set; }
		public ColumnView View { get { return OwnerView; } }
		public override string ToString() { return GetCaption(); }
	}

	public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }
		public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
		public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
		public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
		internal GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
		public int Add(GridColumn column) { column.OwnerView = view; int i = List.Add(column); view.OnColumnsChanged(); return i; }
		public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.OwnerView = view; List.Add(c); } view.OnColumnsChanged(); }
		public void Insert(int index, GridColumn column) { column.OwnerView = view; List.Insert(index, column); view.OnColumnsChanged(); }
		public void Remove(GridColumn column) { List.Remove(column); view.OnColumnsChanged(); }
		public int IndexOf(GridColumn column) { return List.IndexOf(column); }
		public bool Contains(GridColumn column) { return List.Contains(column); }
		protected override void OnClearComplete() { view.OnColumnsChanged(); }
		public new IEnumerator<GridColumn> GetEnumerator() { return InnerList.Cast<GridColumn>().GetEnumerator(); }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; }
		public ColumnSortOrder SortOrder { get; }
	}

	public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
	{
		internal ColumnView View;
		public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); foreach (var i in infos) i.Column.SortOrder = i.SortOrder; View?.OnSortChanged(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public enum ScrollVisibility { Never, Always, Auto }

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
		public int FocusedRowHandle { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText) { RowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public class CustomColumnSortEventArgs : EventArgs
	{
		public CustomColumnSortEventArgs(GridColumn column, object row1, object row2, object value1, object value2, ColumnSortOrder order)
		{ Column = column; RowObject1 = row1; RowObject2 = row2; Value1 = value1; Value2 = value2; SortOrder = order; }
		public object RowObject1 { get; }
		public object RowObject2 { get; }
		public GridColumn Column { get; }
		public object Value1 { get; }
		public object Value2 { get; }
		public ColumnSortOrder SortOrder { get; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

	public class CustomDrawEventArgs : EventArgs
	{
		public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}

	public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
	{
		public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
			: base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellValue { get; }
		public string DisplayText { get; set; }
	}
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
	{
		public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info)
			: base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
		public int RowHandle { get; }
		public object Info { get; }
	}
	public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl gridControl;
		public GridControl GridControl { get { return gridControl; } set { gridControl = value; } }
		public string Name { get; set; }
		public string ViewCaption { get; set; }
		public object Tag { get; set; }
		/// <summary>
		/// DetailLevel is fixed at 0 in this stub, while a DevExpress detail view reports how
		/// deeply it is nested.
		/// </summary>
		public int DetailLevel { get { return 0; } }
		public virtual void MakeColumnVisible(GridColumn column) { }
		public bool IsFocusedView { get { return gridControl != null && gridControl.FocusedView == this; } }
		public object DataSource { get { return gridControl?.ResolvedSource; } }
		public Rectangle CustomizationFormBounds { get; set; }
		public object Images { get; set; }
		protected bool Initializing { get; private set; }
		public virtual void BeginInit() { Initializing = true; }
		public virtual void EndInit() { Initializing = false; gridControl?.Bind(); }
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseMove;
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event KeyPressEventHandler KeyPress;
		internal void RaiseMouse(int kind, MouseEventArgs e)
		{
			var dx = DXMouseEventArgs.GetMouseArgs(e);
			(kind == 0 ? MouseDown : kind == 1 ? MouseUp : MouseMove)?.Invoke(this, dx);
		}
		internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
		internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
		public virtual int RowCount { get { return 0; } }
		public virtual void RefreshData() { }
		public void LayoutChanged() { gridControl?.Invalidate(); }
		public void Focus() { gridControl?.Focus(); }
		/// <summary>
		/// Saving and restoring the layout do nothing in this stub, unlike DevExpress, which writes
		/// and reads the view's layout as XML at the path.
		/// </summary>
		public void SaveLayoutToXml(string path) { }
		public void RestoreLayoutFromXml(string path) { }
	}

	public class ColumnViewOptionsBehavior
	{
		bool editable = true;
		internal ColumnView View;
		public bool Editable { get { return editable; } set { editable = value; View?.ApplyOptions(); } }
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowAddRows { get; set; }
		public DefaultBoolean AllowDeleteRows { get; set; }
		public bool KeepGroupExpandedOnSorting { get; set; }
		public bool ImmediateEditor { get; set; }
		public bool AutoSelectAllInEditor { get; set; }
	}

	public class ColumnViewOptionsSelection
	{
		bool multiSelect;
		internal ColumnView View;
		public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; View?.ApplyOptions(); } }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool UseIndicatorForSelection { get; set; } = true;
	}

	public class ColumnViewOptionsFilter
	{
		public bool AllowFilterEditor { get; set; } = true;
	}

	public class ColumnViewOptionsFind
	{
		public bool AllowFindPanel { get; set; }
	}

	public abstract class ColumnView : BaseView
	{
		readonly Dictionary<Tuple<object, string>, object> unboundValues = new Dictionary<Tuple<object, string>, object>();
		int focused = GridControl.InvalidRowHandle;
		bool binding;
		protected ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection { View = this };
			OptionsBehavior.View = this;
			OptionsSelection.View = this;
		}
		public GridColumnCollection Columns { get; }
		public GridColumnSortInfoCollection SortInfo { get; }
		public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
		public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
		public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
		public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
		public bool ActiveFilterEnabled { get; set; } = true;
		public GridColumn FocusedColumn
		{
			get { var g = Grid; return g?.CurrentCell == null ? null : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn; }
			set { var g = Grid; if (g == null || value == null || g.CurrentRow == null) return; foreach (DataGridViewColumn c in g.Columns) if (c.Tag == value && c.Visible) g.CurrentCell = g.CurrentRow.Cells[c.Index]; }
		}
		public IList<GridColumn> SortedColumns { get { return Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList(); } }
		internal IList<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); } }
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event SelectionChangedEventHandler SelectionChanged;
		public event EventHandler ColumnFilterChanged;
		public event EventHandler RowCountChanged;
		public event EventHandler EndSorting;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler DataSourceChanged;

		internal DataGridView Grid { get { return GridControl?.Grid; } }
		bool sorting;
		internal void OnColumnsChanged() { if (!Initializing && GridControl != null && GridControl.MainView == this) BuildColumns(); }
		internal void OnSortChanged() { if (!sorting && !Initializing && GridControl != null && GridControl.MainView == this && GridControl.Ready) Rebind(); }

		readonly HashSet<DataGridView> hooked = new HashSet<DataGridView>();
		bool Current(DataGridView g) { return !binding && g.Tag == this; }

		internal void Attach(GridControl control)
		{
			var g = control.Grid;
			g.Tag = this;
			if (hooked.Add(g))
			{
				g.CurrentCellChanged += (s, e) => { if (Current(g)) UpdateFocus(); };
				g.SelectionChanged += (s, e) => { if (Current(g)) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle)); };
				g.CellFormatting += (s, e) => { if (g.Tag == this) OnCellFormatting(e); };
				g.CellPainting += (s, e) => { if (g.Tag == this) OnCellPainting(e); };
				g.CellValueChanged += (s, e) => { if (Current(g) && e.RowIndex >= 0 && e.ColumnIndex >= 0) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, g.Columns[e.ColumnIndex].Tag as GridColumn, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)); };
				g.CurrentCellDirtyStateChanged += (s, e) =>
				{
					if (!Current(g) || !g.IsCurrentCellDirty || g.CurrentCell == null) return;
					CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(g.CurrentCell.RowIndex, g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn, g.CurrentCell.EditedFormattedValue));
					if (g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
				};
				g.CellBeginEdit += (s, e) => { if (!Current(g)) return; var args = new CancelEventArgs(); ShowingEditor?.Invoke(this, args); e.Cancel = args.Cancel; };
				g.ColumnHeaderMouseClick += (s, e) => { if (Current(g) && e.Button == MouseButtons.Left) SortBy(g.Columns[e.ColumnIndex]); };
				g.CellClick += (s, e) =>
				{
					if (!Current(g) || e.RowIndex < 0 || e.ColumnIndex < 0) return;
					var column = g.Columns[e.ColumnIndex].Tag as GridColumn;
					var editor = column == null ? null : EditorFor(e.RowIndex, column);
					var link = editor as RepositoryItemHyperLinkEdit;
					if (link != null) { link.RaiseClick(this); link.RaiseOpenLink(this, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(GetRowCellValue(e.RowIndex, column))); }
					else if (editor is RepositoryItemButtonEdit && ((RepositoryItemButtonEdit)editor).Buttons.Count > 0)
						((RepositoryItemButtonEdit)editor).RaiseButtonClick(this, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(((RepositoryItemButtonEdit)editor).Buttons[0]));
				};
				g.DataError += (s, e) => e.ThrowException = false;
				g.RowsAdded += (s, e) => { if (Current(g)) RowCountChanged?.Invoke(this, EventArgs.Empty); };
				g.RowsRemoved += (s, e) => { if (Current(g)) RowCountChanged?.Invoke(this, EventArgs.Empty); };
			}
			Rebind();
		}

		void SortBy(DataGridViewColumn c)
		{
			var column = c.Tag as GridColumn;
			if (column == null || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
			var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			sorting = true;
			try
			{
				SortInfo.Clear();
				foreach (var other in Columns) other.SortOrder = other == column ? order : ColumnSortOrder.None;
			}
			finally { sorting = false; }
			Rebind();
			EndSorting?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Only one column orders the rows here: the first SortInfo entry, or else the first column
		/// with a sort order. DevExpress sorts by every sorted column in turn.
		/// </summary>
		object Sorted(object source)
		{
			var column = SortInfo.Count > 0 ? SortInfo[0].Column : Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
			if (column == null || source == null) return source;
			var order = SortInfo.Count > 0 ? SortInfo[0].SortOrder : column.SortOrder;
			var view = (source as DataTable)?.DefaultView ?? source as DataView;
			if (view != null && column.SortMode != ColumnSortMode.Custom && view.Table.Columns.Contains(column.FieldName))
			{
				view.Sort = "[" + column.FieldName + "]" + (order == ColumnSortOrder.Descending ? " DESC" : " ASC");
				return view;
			}
			var list = ListOf(source);
			if (list == null || list.Count == 0) return source;
			var items = list.Cast<object>().ToList();
			Comparison<object> compare = (a, b) =>
			{
				var va = ValueOf(a, column.FieldName);
				var vb = ValueOf(b, column.FieldName);
				if (CustomColumnSort != null)
				{
					var args = new CustomColumnSortEventArgs(column, a, b, va, vb, order);
					CustomColumnSort(this, args);
					if (args.Handled) return args.Result;
				}
				if (column.SortMode == ColumnSortMode.DisplayText) { va = column.DisplayFormat.GetDisplayText(va); vb = column.DisplayFormat.GetDisplayText(vb); }
				return Comparer.Default.Compare(va is DBNull ? null : va, vb is DBNull ? null : vb);
			};
			var keyed = items.Select((item, index) => new KeyValuePair<int, object>(index, item)).ToList();
			keyed.Sort((x, y) => { int r = compare(x.Value, y.Value); if (order == ColumnSortOrder.Descending) r = -r; return r != 0 ? r : x.Key.CompareTo(y.Key); });
			var elementType = list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : list.GetType().IsArray ? list.GetType().GetElementType() : items[0].GetType();
			var array = Array.CreateInstance(elementType, keyed.Count);
			for (int i = 0; i < keyed.Count; i++) array.SetValue(keyed[i].Value, i);
			sortedRows.DataSource = array;
			return sortedRows;
		}
		// The grid shows the bound list's rows in their sort order, sorted again whenever the list changes.
		readonly BindingSource sortedRows = new BindingSource();
		IBindingList watched;
		void Resort(object sender, ListChangedEventArgs e)
		{
			var g = Grid;
			if (!binding && g != null && g.Tag == this && GridControl.Ready && Sorted(GridControl.ResolvedSource) != g.DataSource) Rebind();
		}

		internal void ApplyOptions()
		{
			var g = Grid;
			if (g == null) return;
			g.MultiSelect = OptionsSelection.MultiSelect;
			g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
			ApplyViewOptions(g);
		}
		protected virtual void ApplyViewOptions(DataGridView g) { }
		internal virtual RepositoryItem EditorFor(int rowHandle, GridColumn column) { return column.ColumnEdit; }

		void BuildColumns()
		{
			var g = Grid;
			if (g == null) return;
			binding = true;
			try
			{
				g.Columns.Clear();
				var visible = VisibleColumns;
				if (Columns.Count == 0) { g.AutoGenerateColumns = true; return; }
				g.AutoGenerateColumns = false;
				foreach (var column in visible)
				{
					DataGridViewColumn c = column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
					c.DataPropertyName = column.UnboundType == UnboundColumnType.Bound ? column.FieldName : string.Empty;
					c.Name = column.Name ?? column.FieldName;
					c.HeaderText = column.OptionsColumn.ShowCaption ? column.GetCaption() : string.Empty;
					c.Width = Math.Max(column.Width, 20);
					c.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
					c.SortMode = column.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Programmatic;
					c.Tag = column;
					if (column.AppearanceCell.Font != null) c.DefaultCellStyle.Font = column.AppearanceCell.Font;
					if (!column.AppearanceCell.ForeColor.IsEmpty) c.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
					g.Columns.Add(c);
				}
			}
			finally { binding = false; }
			ApplyOptions();
		}

		internal void Rebind()
		{
			var g = Grid;
			if (g == null) return;
			int keep = FocusedRowHandle;
			binding = true;
			try
			{
				BuildColumns();
				binding = true;
				g.DataSource = null;
				var source = GridControl.ResolvedSource;
				if (source != null && !(source is IList) && !(source is IListSource) && !(source is IBindingList) && source is IEnumerable)
					source = ((IEnumerable)source).Cast<object>().ToList();
				if (watched != null) watched.ListChanged -= Resort;
				watched = source is DataView ? null : source as IBindingList;
				if (watched != null) watched.ListChanged += Resort;
				g.DataSource = Sorted(source);
				foreach (DataGridViewColumn c in g.Columns) { var gc = c.Tag as GridColumn; c.HeaderCell.SortGlyphDirection = gc == null || gc.SortOrder == ColumnSortOrder.None ? SortOrder.None : gc.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending; }
				if (g.AutoGenerateColumns) foreach (DataGridViewColumn c in g.Columns) if (c.Tag == null) c.Tag = Columns.ColumnByFieldName(c.DataPropertyName);
				g.ClearSelection();
				if (g.Rows.Count > 0)
				{
					int row = keep >= 0 && keep < g.Rows.Count ? keep : 0;
					SetCurrentRow(g, row);
				}
			}
			finally { binding = false; }
			ApplyOptions();
			DataSourceChanged?.Invoke(this, EventArgs.Empty);
			UpdateFocus();
			RowCountChanged?.Invoke(this, EventArgs.Empty);
		}

		static void SetCurrentRow(DataGridView g, int row)
		{
			DataGridViewCell cell = null;
			foreach (DataGridViewCell c in g.Rows[row].Cells) if (c.Visible) { cell = c; break; }
			try { if (cell != null) g.CurrentCell = cell; else g.Rows[row].Selected = true; } catch (Exception) { }
		}

		void UpdateFocus()
		{
			var g = Grid;
			int now = g?.CurrentCell == null ? GridControl.InvalidRowHandle : g.CurrentCell.RowIndex;
			if (now == focused) return;
			focused = now;
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(now));
		}

		void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			var g = Grid;
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var column = g.Columns[e.ColumnIndex].Tag as GridColumn;
			if (column == null) return;
			object value = column.UnboundType != UnboundColumnType.Bound ? GetRowCellValue(e.RowIndex, column) : e.Value;
			if (g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
			var editor = EditorFor(e.RowIndex, column);
			string text = editor != null ? editor.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
			if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString) && value is IFormattable) text = column.DisplayFormat.GetDisplayText(value);
			var args = new CustomColumnDisplayTextEventArgs(e.RowIndex, column, value, text);
			CustomColumnDisplayText?.Invoke(this, args);
			e.Value = args.DisplayText;
			e.FormattingApplied = true;
		}

		void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var g = Grid;
			var column = g.Columns[e.ColumnIndex].Tag as GridColumn;
			if (column == null) return;
			var appearance = new AppearanceObject();
			appearance.Assign(column.AppearanceCell);
			var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, appearance, e.RowIndex, column, GetRowCellValue(e.RowIndex, column), Convert.ToString(e.FormattedValue));
			CustomDrawCell(this, args);
			if (args.Handled) { e.Handled = true; return; }
			if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
			if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
			if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
			if (args.DisplayText != Convert.ToString(e.FormattedValue))
			{
				e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
				var fore = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
				TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, e.CellBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
				e.Handled = true;
			}
		}

		public override int RowCount { get { return Grid?.Rows.Count ?? 0; } }
		public int DataRowCount { get { return RowCount; } }
		public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
		public int TopRowIndex
		{
			get { return Grid == null ? 0 : Grid.FirstDisplayedScrollingRowIndex; }
			set { if (Grid != null && value >= 0 && value < Grid.Rows.Count) Grid.FirstDisplayedScrollingRowIndex = value; }
		}
		public int FocusedRowHandle
		{
			get { var g = Grid; return g?.CurrentCell == null ? GridControl.InvalidRowHandle : g.CurrentCell.RowIndex; }
			set
			{
				var g = Grid;
				if (g == null) return;
				if (value >= 0 && value < g.Rows.Count) { g.ClearSelection(); SetCurrentRow(g, value); g.Rows[value].Selected = true; }
				else if (value < 0) g.CurrentCell = null;
				UpdateFocus();
			}
		}
		internal bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
		/// <summary>
		/// This stub has no grouping, so no row is ever a group row. DevExpress gives group rows
		/// negative handles and returns true for them.
		/// </summary>
		public bool IsGroupRow(int rowHandle) { return false; }
		public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }
		public DevExpress.XtraGrid.Views.Grid.RowVisibleState IsRowVisible(int rowHandle) { return IsValidRowHandle(rowHandle) && Grid.Rows[rowHandle].Visible && Grid.Rows[rowHandle].Displayed ? DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible : DevExpress.XtraGrid.Views.Grid.RowVisibleState.Hidden; }
		public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null; }
		public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
		public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
		public int GetDataSourceRowIndex(int rowHandle)
		{
			var item = GetRow(rowHandle);
			if (item == null) return -1;
			var list = ListOf(GridControl.ResolvedSource);
			var rowView = item as DataRowView;
			if (rowView != null) return rowView.Row.Table.Rows.IndexOf(rowView.Row);
			return list == null ? rowHandle : list.IndexOf(item);
		}
		public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(FocusedRowHandle); }
		public int GetRowHandle(int dataSourceIndex)
		{
			for (int i = 0; i < RowCount; i++) if (GetDataSourceRowIndex(i) == dataSourceIndex) return i;
			return GridControl.InvalidRowHandle;
		}
		static IList ListOf(object source)
		{
			var listSource = source as IListSource;
			return listSource != null ? listSource.GetList() : source as IList;
		}
		static object ValueOf(object item, string fieldName)
		{
			if (item == null || string.IsNullOrEmpty(fieldName)) return null;
			var rowView = item as DataRowView;
			if (rowView != null) return rowView.Row.Table.Columns.Contains(fieldName) ? rowView[fieldName] : null;
			var row = item as DataRow;
			if (row != null) return row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
			var property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
			return property?.GetValue(item);
		}
		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
		}
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			var item = GetRow(rowHandle);
			if (item == null) return null;
			object value;
			if (unboundValues.TryGetValue(Tuple.Create(item, fieldName), out value)) return value;
			return ValueOf(item, fieldName);
		}
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			var value = GetRowCellValue(rowHandle, column);
			return column?.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column?.DisplayFormat.GetDisplayText(value) ?? string.Empty;
		}
		public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }); }
		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
		public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }
		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			var item = GetRow(rowHandle);
			if (item == null) return;
			var rowView = item as DataRowView;
			PropertyDescriptor property = rowView == null ? TypeDescriptor.GetProperties(item).Find(fieldName, true) : null;
			if (rowView != null && rowView.Row.Table.Columns.Contains(fieldName)) rowView[fieldName] = value ?? DBNull.Value;
			else if (property != null && !property.IsReadOnly) property.SetValue(item, value);
			else unboundValues[Tuple.Create(item, fieldName)] = value;
			Grid.InvalidateRow(rowHandle);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
		}
		public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
		public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
		public int[] GetSelectedRows()
		{
			var g = Grid;
			if (g == null) return new int[0];
			var rows = new SortedSet<int>();
			foreach (DataGridViewRow row in g.SelectedRows) rows.Add(row.Index);
			foreach (DataGridViewCell cell in g.SelectedCells) rows.Add(cell.RowIndex);
			if (rows.Count == 0 && g.CurrentCell != null) rows.Add(g.CurrentCell.RowIndex);
			return rows.ToArray();
		}
		public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
		public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = true; }
		public void SelectAll() { Grid?.SelectAll(); }
		public void ClearSelection() { Grid?.ClearSelection(); }
		public void BeginUpdate() { GridControl?.BeginUpdate(); }
		public void EndUpdate() { GridControl?.EndUpdate(); }
		public void DeleteSelectedRows()
		{
			var g = Grid;
			if (g == null) return;
			var items = GetSelectedRows().Select(GetRow).Where(i => i != null).ToList();
			var list = ListOf(g.DataSource);
			foreach (var item in items)
			{
				var rowView = item as DataRowView;
				if (rowView != null) rowView.Row.Delete();
				else if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(item);
			}
			RefreshData();
		}
		public int LocateByValue(string fieldName, object value)
		{
			for (int i = 0; i < RowCount; i++) if (Equals(GetRowCellValue(i, fieldName), value)) return i;
			return GridControl.InvalidRowHandle;
		}
		public int LocateByValue(int startRowHandle, GridColumn column, object value)
		{
			for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (Equals(GetRowCellValue(i, column), value)) return i;
			return GridControl.InvalidRowHandle;
		}
		public override void RefreshData() { if (GridControl != null && GridControl.Ready) Rebind(); }
		public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle++; }
		internal void ShowPrintPreview()
		{
			var path = Path.Combine(Path.GetTempPath(), (Name ?? "grid") + ".html");
			ExportHtml(path);
			try { System.Diagnostics.Process.Start(path); } catch (Exception) { }
		}
		IEnumerable<string[]> Lines()
		{
			var columns = VisibleColumns;
			if (columns.Count == 0 && Grid != null) columns = Grid.Columns.Cast<DataGridViewColumn>().Select(c => new GridColumn { FieldName = c.DataPropertyName, Caption = c.HeaderText, Visible = true }).ToList();
			yield return columns.Select(c => c.GetCaption()).ToArray();
			for (int i = 0; i < RowCount; i++) yield return columns.Select(c => GetRowCellDisplayText(i, c.FieldName)).ToArray();
		}
		internal void ExportHtml(string path)
		{
			var text = new StringBuilder("<html><body><table border=\"1\">");
			bool header = true;
			foreach (var line in Lines())
			{
				text.Append("<tr>");
				foreach (var v in line) text.Append(header ? "<th>" : "<td>").Append(System.Net.WebUtility.HtmlEncode(v ?? string.Empty)).Append(header ? "</th>" : "</td>");
				text.AppendLine("</tr>");
				header = false;
			}
			File.WriteAllText(path, text.Append("</table></body></html>").ToString());
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum RowVisibleState { Hidden, Visible, Partially }

	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

	public class GridViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
	}

	public class GridOptionsView
	{
		internal GridView View;
		bool showIndicator = true, columnAutoWidth = true;
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; View?.ApplyOptions(); } }
		public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.ApplyOptions(); } }
		public bool ShowGroupExpandCollapseButtons { get; set; } = true;
		public DefaultBoolean ShowVerticalLines { get; set; }
		public DefaultBoolean ShowHorizontalLines { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public bool ShowAutoFilterRow { get; set; }
		public bool RowAutoHeight { get; set; }
	}

	public class GridOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
		public bool ShowAutoFilterRowItem { get; set; } = true;
		public bool ShowGroupSortSummaryItems { get; set; } = true;
	}

	public class GridOptionsCustomization
	{
		public bool AllowGroup { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowSort { get; set; } = true;
	}

	public class GridOptionsDetail
	{
		public bool EnableMasterViewMode { get; set; } = true;
		public bool ShowDetailTabs { get; set; } = true;
		public bool AllowZoomDetail { get; set; } = true;
		public bool AllowExpandEmptyDetails { get; set; }
		public bool SmartDetailExpand { get; set; } = true;
	}

	public class GridOptionsNavigation
	{
		public bool AutoFocusNewRow { get; set; }
	}

	public class GridOptionsPrint
	{
		public bool PrintHorzLines { get; set; } = true;
		public bool PrintVertLines { get; set; } = true;
		public bool UsePrintStyles { get; set; }
	}

	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point) { Menu = menu; Point = point; }
		public DXPopupMenu Menu { get; set; }
		public Point Point { get; }
		public bool Allow { get; set; } = true;
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem item) { RowHandle = rowHandle; Column = column; CellValue = cellValue; RepositoryItem = item; }
		public object CellValue { get; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	public class GridView : ColumnView
	{
		public GridView() { OptionsView.View = this; }
		public GridView(GridControl gridControl) : this() { GridControl = gridControl; }
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
		public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; }
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		protected override void ApplyViewOptions(DataGridView g)
		{
			g.RowHeadersVisible = OptionsView.ShowIndicator;
			g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (!Appearance.EvenRow.BackColor.IsEmpty) g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
			if (Appearance.Row.Font != null) g.DefaultCellStyle.Font = Appearance.Row.Font;
			if (Appearance.HeaderPanel.Font != null) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
			var selected = Appearance.FocusedRow.BackColor.IsEmpty ? Appearance.SelectedRow : Appearance.FocusedRow;
			if (!selected.BackColor.IsEmpty) g.DefaultCellStyle.SelectionBackColor = selected.BackColor;
			if (!selected.ForeColor.IsEmpty) g.DefaultCellStyle.SelectionForeColor = selected.ForeColor;
			bool horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False, vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
			g.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
		}
		public GridHitInfo CalcHitInfo(Point point)
		{
			var info = new GridHitInfo { HitPoint = point, View = this };
			var g = Grid;
			if (g == null) return info;
			var hit = g.HitTest(point.X, point.Y);
			info.RowHandle = hit.RowIndex >= 0 ? hit.RowIndex : GridControl.InvalidRowHandle;
			info.Column = hit.ColumnIndex >= 0 ? g.Columns[hit.ColumnIndex].Tag as GridColumn : null;
			switch (hit.Type)
			{
				case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
				case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
				case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
				default: info.HitTest = g.ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None; break;
			}
			return info;
		}
		public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
		/// <summary>
		/// A menu appears only when a PopupMenuShowing handler leaves items in it, while DevExpress
		/// also shows its built-in column and group panel menus with no handler.
		/// </summary>
		internal bool ShowMenu(Point point)
		{
			if (PopupMenuShowing == null) return false;
			var menu = new DXPopupMenu();
			var args = new PopupMenuShowingEventArgs(menu, point);
			PopupMenuShowing(this, args);
			if (!args.Allow || args.Menu == null || args.Menu.Items.Count == 0) return false;
			args.Menu.ToContextMenu().Show(Grid, point);
			return true;
		}
		internal override RepositoryItem EditorFor(int rowHandle, GridColumn column)
		{
			var args = new CustomRowCellEditEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), column.ColumnEdit);
			CustomRowCellEdit?.Invoke(this, args);
			return args.RepositoryItem;
		}
		public GridViewInfo GetViewInfo() { return new GridViewInfo(this); }
		/// <summary>
		/// Grouping, master-detail expansion and detail views do nothing in this stub, and
		/// GetDetailView always gives null where DevExpress would return the expanded detail view.
		/// </summary>
		public void ExpandAllGroups() { }
		public void CollapseAllGroups() { }
		public void ExpandMasterRow(int rowHandle) { }
		public void CollapseAllDetails() { }
		public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }
		public event EventHandler StartGrouping;
		public event EventHandler Layout;
		public int LeftCoord { get { return Grid?.HorizontalScrollingOffset ?? 0; } set { if (Grid != null) Grid.HorizontalScrollingOffset = Math.Max(0, value); } }
		public object GetGroupRowValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column); }
		public override void MakeColumnVisible(GridColumn column) { var g = Grid; if (g == null || column == null) return; foreach (DataGridViewColumn c in g.Columns) if (c.Tag == column && c.Visible) try { g.FirstDisplayedScrollingColumnIndex = c.Index; } catch (Exception) { } }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, GroupPanel, GroupPanelColumn, Footer, CellButton, EmptyRow, FilterPanel, VScrollBar, HScrollBar }

	public class GridHitInfo
	{
		public Point HitPoint { get; internal set; }
		public GridHitTest HitTest { get; internal set; }
		public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
		public GridColumn Column { get; internal set; }
		public BaseView View { get; internal set; }
		public bool InRow { get { return RowHandle >= 0 && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row); } }
		public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
	}

	public class GridRowInfo
	{
		public int RowHandle { get; internal set; }
		public Rectangle Bounds { get; internal set; }
	}

	public class GridGroupRowInfo : GridRowInfo
	{
		public string GroupText { get; set; }
		public int Level { get; set; }
		public GridColumn Column { get; set; }
		public object EditValue { get; set; }
	}

	public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.ColumnViewInfo
	{
		readonly GridView view;
		internal GridViewInfo(GridView view) { this.view = view; }
		public GridRowInfo GetGridRowInfo(int rowHandle)
		{
			var g = view.Grid;
			if (g == null || !view.IsValidRowHandle(rowHandle)) return null;
			return new GridRowInfo { RowHandle = rowHandle, Bounds = g.GetRowDisplayRectangle(rowHandle, false) };
		}
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{


	public class BandedGridView : GridView
	{
	}
}

namespace DevExpress.XtraGrid.Menu
{
	public class GridViewMenu : DXPopupMenu
	{
		public GridViewMenu(GridView view) { View = view; }
		public GridView View { get; }
	}
}

namespace DevExpress.XtraGrid.Localization
{
	public enum GridStringId { GroupPanelText, MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelShow, MenuGroupPanelHide, MenuGroupPanelClearGrouping, MenuColumnClearSorting, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnGroupBox, MenuColumnGroup, MenuColumnRemoveColumn, MenuColumnColumnCustomization, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnFilterEditor, CustomizationCaption }

	public class GridLocalizer
	{
		static GridLocalizer active = new GridLocalizer();
		public static GridLocalizer Active { get { return active; } set { active = value ?? new GridLocalizer(); } }
		/// <summary>
		/// This stub returns the enum member's name instead of the display text DevExpress supplies
		/// for the active language.
		/// </summary>
		public virtual string GetLocalizedString(GridStringId id) { return id.ToString(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
	public class ColumnViewInfo { }
}

namespace DevExpress.XtraGrid.Views.Card
{
	/// <summary>
	/// CardView and LayoutView add nothing over ColumnView here, so they show as plain grid rows
	/// and not as the cards DevExpress draws.
	/// </summary>
	public class CardView : DevExpress.XtraGrid.Views.Base.ColumnView { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
	public class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView { }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
	public class LayoutViewHitInfo { }
}

namespace DevExpress.XtraGrid.Drawing
{
	public class GridViewDrawArgs { }
}
