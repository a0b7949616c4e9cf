// Stand-in for the outside library DevExpress (DevExpress.XtraTreeList), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
	public enum LineStyle { None, Percent50, Solid, Dark, Light, Large, Wide, Dot, Dashed }
	public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, ColumnEdge, RowIndicator, Row, NodeCheckBox }
	public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, CheckedState, HasChildren, ImageIndex, SelectImageIndex, StateImageIndex, Tag, User1, User2, User3 }

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; }
	}
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
		public TreeListNode OldNode { get; }
	}
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class NodeChangedEventArgs : NodeEventArgs
	{
		public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node) { ChangeType = changeType; }
		public NodeChangeTypeEnum ChangeType { get; }
	}
	public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
		public TreeListColumn Column { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class GetSelectImageEventArgs : NodeEventArgs
	{
		public GetSelectImageEventArgs(TreeListNode node, bool focusedNode, int imageIndex) : base(node) { FocusedNode = focusedNode; NodeImageIndex = imageIndex; }
		public bool FocusedNode { get; }
		public int NodeImageIndex { get; set; }
	}
	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

	public class CustomDrawEventArgs : EventArgs
	{
		public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance) { Graphics = graphics; Bounds = bounds; Appearance = appearance; Cache = new GraphicsCache(graphics); }
		public Graphics Graphics { get; }
		public GraphicsCache Cache { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}

	public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
	{
		public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string text)
			: base(graphics, bounds, appearance) { Node = node; Column = column; CellText = text; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public string CellText { get; set; }
		public object CellValue { get { return Node.GetValue(Column); } }
	}
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	public class CustomDrawColumnHeaderEventArgs : CustomDrawEventArgs
	{
		public CustomDrawColumnHeaderEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListColumn column) : base(graphics, bounds, appearance) { Column = column; }
		public TreeListColumn Column { get; }
	}
	public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

	public class CompareNodeValuesEventArgs : EventArgs
	{
		public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column)
		{ Node1 = node1; Node2 = node2; Column = column; }
		public TreeListNode Node1 { get; }
		public TreeListNode Node2 { get; }
		public TreeListColumn Column { get; }
		public SortOrder SortOrder { get { return Column.SortOrder; } }
		public int Result { get; set; }
	}
	public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

	public class TreeListHitInfo
	{
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public HitInfoType HitInfoType { get; internal set; }
		public Rectangle Bounds { get; internal set; }
	}

	public class TreeListAppearanceCollection
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
	}

	/// <summary>
	/// Only ShowCheckBoxes, ShowRoot and ShowButtons reach the view; the other settings, here and
	/// in the behavior, menu and print options, are only stored, while DevExpress applies them.
	/// </summary>
	public class TreeListOptionsView
	{
		internal TreeList Owner;
		bool showCheckBoxes, showRoot = true, showButtons = true, showHorzLines = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowRoot { get { return showRoot; } set { showRoot = value; Owner?.ApplyOptions(); } }
		public bool ShowButtons { get { return showButtons; } set { showButtons = value; Owner?.ApplyOptions(); } }
		public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; Owner?.ApplyOptions(); } }
		public bool ShowVertLines { get; set; } = true;
		public bool ShowFocusedFrame { get; set; } = true;
		public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; Owner?.ApplyOptions(); } }
		public bool AutoWidth { get; set; } = true;
		public bool ShowColumns { get; set; } = true;
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowExpandOnDblClick { get; set; } = true;
		public bool AllowIndeterminateCheckState { get; set; }
		public bool AutoNodeHeight { get; set; } = true;
		public bool AutoSelectAllInEditor { get; set; } = true;
		public bool CloseEditorOnLostFocus { get; set; } = true;
		public bool KeepSelectedOnClick { get; set; } = true;
		public bool ResizeNodes { get; set; } = true;
		public bool SmartMouseHover { get; set; } = true;
		public bool ImmediateEditor { get; set; } = true;
		public bool MoveOnEdit { get; set; } = true;
		public bool PopulateServiceColumns { get; set; }
	}

	public class TreeListOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool MultiSelect { get; set; }
		public bool UseIndicatorForSelection { get; set; }
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
	}

	public class TreeListOptionsPrint
	{
		public bool PrintHorzLines { get; set; } = true;
		public bool PrintVertLines { get; set; } = true;
		public bool UsePrintStyles { get; set; }
	}

	public class TreeListMultiSelection : IEnumerable
	{
		readonly TreeList owner;
		readonly List<TreeListNode> nodes = new List<TreeListNode>();
		internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
		public int Count { get { return Items.Count; } }
		public TreeListNode this[int index] { get { return Items[index]; } }
		List<TreeListNode> Items
		{
			get
			{
				nodes.RemoveAll(n => n.TreeList != owner || n.Hidden);
				if (nodes.Count == 0 && owner.FocusedNode != null) return new List<TreeListNode> { owner.FocusedNode };
				return nodes;
			}
		}
		public void Add(TreeListNode node) { if (node != null && !nodes.Contains(node)) { nodes.Add(node); owner.RaiseSelectionChanged(); } }
		public void Add(IEnumerable list) { foreach (TreeListNode n in list) if (!nodes.Contains(n)) nodes.Add(n); owner.RaiseSelectionChanged(); }
		public void Remove(TreeListNode node) { if (nodes.Remove(node)) owner.RaiseSelectionChanged(); }
		public void Clear() { nodes.Clear(); owner.RaiseSelectionChanged(); }
		public void Set(TreeListNode node) { nodes.Clear(); Add(node); }
		public bool Contains(TreeListNode node) { return Items.Contains(node); }
		internal bool Explicit(TreeListNode node) { return nodes.Contains(node); }
		public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
	}

	public class TreeListNodesIterator
	{
		readonly TreeList owner;
		internal TreeListNodesIterator(TreeList owner) { this.owner = owner; }
		public void DoOperation(TreeListOperation operation) { Walk(owner.Nodes, operation); }
		static void Walk(TreeListNodes nodes, TreeListOperation operation)
		{
			foreach (TreeListNode node in nodes.ToList())
			{
				operation.Execute(node);
				if (node.HasChildren && operation.NeedsVisitChildren(node)) Walk(node.Nodes, operation);
			}
		}
	}

	public class TreeList : UserControl, ISupportInitialize
	{
		internal readonly TreeView View;
		object dataSource;
		int updates;
		int nextId;
		bool initializing;
		TreeListNode focused;
		internal bool Syncing;
		object selectImageList, stateImageList;
		public TreeList()
		{
			View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
			Controls.Add(View);
			Nodes = new TreeListNodes(this, null);
			Columns = new TreeListColumnCollection(this);
			Selection = new TreeListMultiSelection(this);
			NodesIterator = new TreeListNodesIterator(this);
			OptionsView.Owner = this;
			View.AfterSelect += (s, e) => { if (!Syncing) SetFocused(e.Node?.Tag as TreeListNode); };
			View.AfterCheck += (s, e) =>
			{
				if (Syncing) return;
				var node = e.Node.Tag as TreeListNode;
				if (node == null) return;
				node.SetCheckState(e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
				AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
			};
			View.AfterExpand += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null && !Syncing) NodeChanged?.Invoke(this, new NodeChangedEventArgs(n, NodeChangeTypeEnum.Expanded)); };
			View.AfterCollapse += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null && !Syncing) NodeChanged?.Invoke(this, new NodeChangedEventArgs(n, NodeChangeTypeEnum.Collapsed)); };
			View.MouseDown += (s, e) =>
			{
				if (e.Button == MouseButtons.Right) { var n = View.GetNodeAt(e.Location); if (n != null) View.SelectedNode = n; }
				if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0) { var n = View.GetNodeAt(e.Location)?.Tag as TreeListNode; if (n != null) { if (Selection.Explicit(n)) Selection.Remove(n); else Selection.Add(n); } }
				OnMouseDown(e);
			};
			View.MouseUp += (s, e) => OnMouseUp(e);
			View.MouseMove += (s, e) => OnMouseMove(e);
			View.MouseClick += (s, e) => OnMouseClick(e);
			View.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			View.Click += (s, e) => OnClick(e);
			View.DoubleClick += (s, e) => OnDoubleClick(e);
			View.KeyDown += (s, e) => OnKeyDown(e);
			View.KeyUp += (s, e) => OnKeyUp(e);
			View.KeyPress += (s, e) => OnKeyPress(e);
			View.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
			View.DragDrop += (s, e) => OnDragDrop(e);
			View.DragOver += (s, e) => OnDragOver(e);
			View.DragEnter += (s, e) => OnDragEnter(e);
			View.ItemDrag += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, 1, 0, 0, 0));
		}
		public override bool AllowDrop { get { return View.AllowDrop; } set { View.AllowDrop = value; } }
		public override ContextMenuStrip ContextMenuStrip { get { return View.ContextMenuStrip; } set { View.ContextMenuStrip = value; } }
		public TreeListNodes Nodes { get; }
		public TreeListColumnCollection Columns { get; }
		public TreeListMultiSelection Selection { get; }
		public TreeListNodesIterator NodesIterator { get; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
		/// <summary>
		/// A new value takes effect only at the next EndInit or options change, since the setter
		/// does not apply it.
		/// </summary>
		public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;
		public object SelectImageList { get { return selectImageList; } set { selectImageList = value; View.ImageList = ImageCollection.AsImageList(value); } }
		public object StateImageList { get { return stateImageList; } set { stateImageList = value; View.StateImageList = ImageCollection.AsImageList(value); } }
		public string KeyFieldName { get; set; } = "ID";
		/// <summary>
		/// The parent field is fixed in this stub; DevExpress exposes it as a settable
		/// ParentFieldName property.
		/// </summary>
		const string ParentFieldName = "ParentID";
		public string ImageIndexFieldName { get; set; }
		public TreeListColumn FocusedColumn { get; set; }
		public int AllNodesCount { get { return AllNodes().Count(); } }
		public TreeListNode FocusedNode
		{
			get { return focused; }
			set
			{
				Syncing = true;
				try { View.SelectedNode = value?.View; } finally { Syncing = false; }
				SetFocused(value);
			}
		}
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event NodeEventHandler AfterCheckNode;
		public event NodeChangedEventHandler NodeChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		/// <summary>
		/// CellValueChanging and ShowingEditor are never raised in this stub, which has no cell
		/// editor; DevExpress raises them when the user edits a cell.
		/// </summary>
		public event CellValueChangedEventHandler CellValueChanging;
		public Rectangle CustomizationFormBounds { get; set; }
		public event GetSelectImageEventHandler GetSelectImage;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		/// <summary>
		/// Never raised in this stub; DevExpress raises it for each column header it paints.
		/// </summary>
		public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
		/// <summary>
		/// Never raised, and nodes are never sorted by SortOrder here; DevExpress raises it while
		/// sorting nodes.
		/// </summary>
		public event CompareNodeValuesEventHandler CompareNodeValues;
		public event EventHandler SelectionChanged;
		public event CancelEventHandler ShowingEditor;
		internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); }
		internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value) { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value)); }
		void SetFocused(TreeListNode node)
		{
			if (node == focused) return;
			var old = focused;
			focused = node;
			if (!OptionsSelection.MultiSelect || (ModifierKeys & Keys.Control) == 0) Selection.Clear();
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
			RaiseSelectionChanged();
			if (GetSelectImage != null && old != null && old.Owner != null) old.RefreshImage();
			if (GetSelectImage != null && node != null) node.RefreshImage();
		}
		internal int NextId() { return nextId++; }
		internal void ApplyOptions()
		{
			View.CheckBoxes = OptionsView.ShowCheckBoxes;
			View.ShowRootLines = OptionsView.ShowRoot;
			View.ShowPlusMinus = OptionsView.ShowButtons;
			View.ShowLines = TreeLineStyle != LineStyle.None;
		}
		internal int SelectImageFor(TreeListNode node, int imageIndex)
		{
			if (GetSelectImage == null) return imageIndex;
			var args = new GetSelectImageEventArgs(node, node == focused, imageIndex);
			GetSelectImage(this, args);
			return args.NodeImageIndex;
		}
		internal string TextOf(TreeListNode node)
		{
			var visible = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			if (visible.Count == 0 && Columns.Count > 0) visible.Add(Columns[0]);
			var parts = visible.Select(c => CellText(node, c)).Where(t => !string.IsNullOrEmpty(t));
			return string.Join("    ", parts);
		}
		static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
		string CellText(TreeListNode node, TreeListColumn column)
		{
			var text = node.GetDisplayText(column);
			if (CustomDrawNodeCell == null) return text;
			// Raised only to get the node text, with empty bounds and a one-pixel surface, and
			// drawing in the handler has no effect; DevExpress raises it for each painted cell
			// with its real bounds.
			var args = new CustomDrawNodeCellEventArgs(measure, Rectangle.Empty, new AppearanceObject(), node, column, text);
			CustomDrawNodeCell(this, args);
			return args.CellText;
		}
		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; ApplyOptions(); if (dataSource != null) RefreshDataSource(); }
		public void BeginUpdate() { updates++; View.BeginUpdate(); }
		public void EndUpdate() { if (updates > 0) { updates--; View.EndUpdate(); } if (updates == 0) RefreshTexts(); }
		public void BeginUnboundLoad() { BeginUpdate(); }
		public void EndUnboundLoad() { EndUpdate(); }
		public void LayoutChanged() { RefreshTexts(); }
		internal void RefreshTexts() { if (updates == 0) foreach (var n in AllNodes()) n.RefreshView(); }
		public void ClearNodes() { Nodes.Clear(); }
		public void ExpandAll() { View.ExpandAll(); }
		public void CollapseAll() { View.CollapseAll(); }
		public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
		public void MoveNextVisible() { var n = View.SelectedNode?.NextVisibleNode; if (n != null) FocusedNode = n.Tag as TreeListNode; }
		public void SelectAll() { Selection.Add(AllNodes().ToList()); }
		/// <summary>
		/// Both do nothing in this stub; DevExpress shows a print preview and prints the tree.
		/// </summary>
		public void ShowPrintPreview() { }
		public void Print() { }
		internal IEnumerable<TreeListNode> AllNodes() { return Walk(Nodes); }
		static IEnumerable<TreeListNode> Walk(TreeListNodes nodes)
		{
			foreach (TreeListNode n in nodes.ToList())
			{
				yield return n;
				foreach (var c in Walk(n.Nodes)) yield return c;
			}
		}
		public TreeListNode FindNodeByID(int id) { return AllNodes().FirstOrDefault(n => n.Id == id); }
		public TreeListNode GetNodeByVisibleIndex(int index)
		{
			var node = View.Nodes.Count > 0 ? View.Nodes[0] : null;
			for (int i = 0; node != null && i < index; i++) node = node.NextVisibleNode;
			return node?.Tag as TreeListNode;
		}
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
		public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId), null); }
		public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) { return AppendNode(nodeData, FindNodeByID(parentNodeId), tag); }
		public TreeListNode AppendNode(object nodeData, int parentNodeId, CheckState nodeCheckState) { var n = AppendNode(nodeData, parentNodeId); n.CheckState = nodeCheckState; return n; }
		public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
		{ var n = AppendNode(nodeData, FindNodeByID(parentNodeId), null); n.ImageIndex = imageIndex; n.SelectImageIndex = selectImageIndex; n.StateImageIndex = stateImageIndex; return n; }
		public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex, CheckState checkState)
		{ var n = AppendNode(nodeData, parentNodeId, imageIndex, selectImageIndex, stateImageIndex); n.CheckState = checkState; return n; }
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var node = new TreeListNode(NextId(), this) { Tag = tag };
			node.Owner = parentNode == null ? Nodes : parentNode.Nodes;
			var values = nodeData as object[];
			if (values != null) node.SetValues(values);
			else if (nodeData is System.Data.DataRow) node.SetValues(((System.Data.DataRow)nodeData).ItemArray);
			else if (nodeData != null) node.SetValues(new[] { nodeData });
			(parentNode == null ? Nodes : parentNode.Nodes).Attach(node);
			return node;
		}
		public TreeListHitInfo CalcHitInfo(Point point)
		{
			var info = new TreeListHitInfo();
			var hit = View.HitTest(point);
			info.Node = hit.Node?.Tag as TreeListNode;
			if (hit.Node != null) info.Bounds = hit.Node.Bounds;
			switch (hit.Location)
			{
				case TreeViewHitTestLocations.Label: case TreeViewHitTestLocations.RightOfLabel: info.HitInfoType = HitInfoType.Cell; break;
				case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
				case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.NodeCheckBox; break;
				case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
				case TreeViewHitTestLocations.Indent: info.HitInfoType = HitInfoType.Row; break;
				default: info.HitInfoType = info.Node == null ? HitInfoType.Empty : HitInfoType.Row; break;
			}
			// The column is always the first visible one, whatever the point; DevExpress gives the
			// column under the point.
			if (info.Node != null) info.Column = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
			return info;
		}
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				var oldBinding = dataSource as IBindingList;
				if (oldBinding != null) oldBinding.ListChanged -= OnListChanged;
				dataSource = value;
				var binding = value as IBindingList;
				if (binding != null) binding.ListChanged += OnListChanged;
				if (!initializing) RefreshDataSource();
			}
		}
		void OnListChanged(object sender, ListChangedEventArgs e) { RefreshDataSource(); }
		/// <summary>
		/// Stored only, so a source with several lists always gives the one from GetList;
		/// DevExpress uses DataMember to pick the list.
		/// </summary>
		public string DataMember { get; set; }
		IList ListOfSource()
		{
			var listSource = dataSource as IListSource;
			if (listSource != null) return listSource.GetList();
			var list = dataSource as IList;
			if (list != null) return list;
			var items = dataSource as IEnumerable;
			return items?.Cast<object>().ToList();
		}
		static object FieldOf(object item, string name)
		{
			if (item == null || string.IsNullOrEmpty(name)) return null;
			var property = TypeDescriptor.GetProperties(item).Find(name, true);
			return property?.GetValue(item);
		}
		public void RefreshDataSource()
		{
			if (dataSource == null) { Nodes.Clear(); return; }
			var list = ListOfSource();
			if (list == null) return;
			object focusedRecord = focused?.DataRecord;
			BeginUpdate();
			try
			{
				Nodes.Clear();
				if (Columns.Count == 0 && list.Count > 0)
					foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(list[0])) Columns.AddField(p.Name).Visible = true;
				bool hierarchical = list.Count > 0 && TypeDescriptor.GetProperties(list[0]).Find(ParentFieldName, true) != null && TypeDescriptor.GetProperties(list[0]).Find(KeyFieldName, true) != null;
				var byKey = new Dictionary<object, TreeListNode>();
				var created = new List<Tuple<TreeListNode, object>>();
				foreach (var item in list)
				{
					var node = new TreeListNode(NextId(), this) { DataRecord = item };
					node.SetValues(Columns.Cast<TreeListColumn>().Select(c => FieldOf(item, c.FieldName)).ToArray());
					created.Add(Tuple.Create(node, item));
					if (hierarchical) { var key = FieldOf(item, KeyFieldName); if (key != null && !byKey.ContainsKey(key)) byKey[key] = node; }
				}
				foreach (var pair in created)
				{
					TreeListNode parent = null;
					if (hierarchical) { var parentKey = FieldOf(pair.Item2, ParentFieldName); if (parentKey != null) byKey.TryGetValue(parentKey, out parent); }
					(parent == null ? Nodes : parent.Nodes).Attach(pair.Item1);
				}
			}
			finally { EndUpdate(); }
			var again = focusedRecord == null ? null : AllNodes().FirstOrDefault(n => ReferenceEquals(n.DataRecord, focusedRecord));
			FocusedNode = again ?? Nodes.FirstNode;
		}
		public object GetDataRecordByNode(TreeListNode node) { return node?.DataRecord; }
	}


}

namespace DevExpress.XtraTreeList.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowSort { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	public class TreeListColumn
	{
		bool visible;
		int visibleIndex = -1;
		internal TreeList Owner;
		public string Name { get; set; }
		public string FieldName { get; set; } = string.Empty;
		public string Caption { get; set; }
		internal string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (value && visibleIndex < 0) visibleIndex = Owner == null ? 0 : Owner.Columns.Cast<TreeListColumn>().Count(c => c != this && c.visible); if (!value) visibleIndex = -1; Owner?.RefreshTexts(); }
		}
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Owner?.RefreshTexts(); } }
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; } = 20;
		internal int AbsoluteIndex { get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); } }
		public TreeList TreeList { get { return Owner; } }
		public RepositoryItem ColumnEdit { get; set; }
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public FormatInfo Format { get; } = new FormatInfo();
		public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
		public SortOrder SortOrder { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object Tag { get; set; }
		public override string ToString() { return GetCaption(); }
	}

	public class TreeListColumnCollection : CollectionBase
	{
		readonly TreeList owner;
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
		public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
		internal TreeListColumn ColumnByFieldName(string fieldName) { return List.Cast<TreeListColumn>().FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
		internal TreeListColumn ColumnByName(string name) { return List.Cast<TreeListColumn>().FirstOrDefault(c => c.Name == name); }
		public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
		public int Add(TreeListColumn column) { column.Owner = owner; return List.Add(column); }
		internal TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
		public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); owner.RefreshTexts(); }
		public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }
		public void Remove(TreeListColumn column) { List.Remove(column); }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		readonly List<object> values = new List<object>();
		CheckState checkState;
		bool hidden;
		int imageIndex = -1, selectImageIndex = -1, stateImageIndex = -1;
		internal readonly TreeNode View;
		internal TreeListNodes Owner;
		internal object DataRecord;
		internal TreeListNode(int id, TreeList treeList)
		{
			Id = id;
			TreeList = treeList;
			View = new TreeNode { Tag = this };
			Nodes = new TreeListNodes(treeList, this);
		}
		public int Id { get; }
		public TreeList TreeList { get; }
		public TreeListNodes Nodes { get; }
		public object Tag { get; set; }
		public TreeListNode ParentNode { get { return Owner?.ParentNode; } }
		public int Level { get { int level = 0; for (var p = ParentNode; p != null; p = p.ParentNode) level++; return level; } }
		/// <summary>
		/// The setter ignores its value, so a node shows an expand button only when it has child
		/// nodes; DevExpress shows the button for HasChildren set true with no children loaded yet.
		/// </summary>
		public bool HasChildren { get { return Nodes.Count > 0; } set { } }
		public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
		public TreeListNode LastNode { get { return Nodes.LastNode; } }
		public TreeListNode NextNode { get { if (Owner == null) return null; int i = Owner.IndexOf(this); return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; } }
		public TreeListNode PrevNode { get { if (Owner == null) return null; int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }
		public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
		public bool Expanded
		{
			get { return View.IsExpanded; }
			set { if (value) View.Expand(); else View.Collapse(); }
		}
		public bool Selected
		{
			get { return TreeList.Selection.Contains(this); }
			set { if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
		}
		public bool Focused { get { return TreeList.FocusedNode == this; } }
		internal bool Hidden { get { return hidden; } }
		public bool Visible
		{
			get { return !hidden; }
			set
			{
				if (hidden == !value) return;
				hidden = !value;
				Owner?.SyncVisibility(this);
			}
		}
		public bool Checked { get { return checkState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
		public CheckState CheckState
		{
			get { return checkState; }
			set
			{
				checkState = value;
				TreeList.Syncing = true;
				// An indeterminate state shows as an empty check box here; DevExpress draws it as
				// indeterminate.
				try { View.Checked = value == CheckState.Checked; } finally { TreeList.Syncing = false; }
			}
		}
		internal void SetCheckState(CheckState value) { checkState = value; }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; RefreshImage(); } }
		public int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; RefreshImage(); } }
		public int StateImageIndex { get { return stateImageIndex; } set { stateImageIndex = value; var images = TreeList.View.StateImageList; View.StateImageIndex = images != null && value < images.Images.Count ? value : -1; } }
		internal void RefreshImage()
		{
			int image = TreeList.SelectImageFor(this, imageIndex);
			View.ImageIndex = image;
			View.SelectedImageIndex = TreeList.SelectImageFor(this, selectImageIndex >= 0 ? selectImageIndex : image);
		}
		internal void SetValues(object[] data) { values.Clear(); values.AddRange(data); RefreshView(); }
		internal void RefreshView()
		{
			View.Text = TreeList.TextOf(this);
			if (TreeList.SelectImageList != null) RefreshImage();
		}
		int IndexOf(object column)
		{
			var c = column as TreeListColumn;
			if (c != null) return c.AbsoluteIndex;
			if (column is int) return (int)column;
			var name = column as string;
			if (name != null)
			{
				var byField = TreeList.Columns.ColumnByFieldName(name) ?? TreeList.Columns.ColumnByName(name);
				return byField == null ? -1 : byField.AbsoluteIndex;
			}
			return -1;
		}
		public object GetValue(object column)
		{
			int i = IndexOf(column);
			if (i >= 0 && i < values.Count) return values[i];
			var name = (column as TreeListColumn)?.FieldName ?? column as string;
			if (DataRecord != null && name != null) return TypeDescriptor.GetProperties(DataRecord).Find(name, true)?.GetValue(DataRecord);
			return null;
		}
		public void SetValue(object column, object value)
		{
			int i = IndexOf(column);
			if (i < 0) return;
			while (values.Count <= i) values.Add(null);
			values[i] = value;
			RefreshView();
			TreeList.RaiseCellValueChanged(this, TreeList.Columns[i], value);
		}
		public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
		public string GetDisplayText(object column)
		{
			var value = GetValue(column);
			var c = column as TreeListColumn ?? (IndexOf(column) >= 0 ? TreeList.Columns[IndexOf(column)] : null);
			if (c?.ColumnEdit != null) return c.ColumnEdit.GetDisplayText(value);
			return c != null ? c.Format.GetDisplayText(value) : Convert.ToString(value);
		}
		public void ExpandAll() { View.ExpandAll(); }
		public void CollapseAll() { View.Collapse(false); }
		public bool IsVisible { get { return View.IsVisible; } }
		public override string ToString() { return View.Text; }
	}

	public class TreeListNodes : IEnumerable
	{
		readonly List<TreeListNode> nodes = new List<TreeListNode>();
		readonly TreeList owner;
		internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; }
		public TreeListNode ParentNode { get; }
		public TreeList TreeList { get { return owner; } }
		public int Count { get { return nodes.Count; } }
		public TreeListNode this[int index] { get { return nodes[index]; } }
		public TreeListNode FirstNode { get { return nodes.Count > 0 ? nodes[0] : null; } }
		public TreeListNode LastNode { get { return nodes.Count > 0 ? nodes[nodes.Count - 1] : null; } }
		TreeNodeCollection ViewNodes { get { return ParentNode == null ? owner.View.Nodes : ParentNode.View.Nodes; } }
		internal void Attach(TreeListNode node)
		{
			node.Owner = this;
			nodes.Add(node);
			if (!node.Hidden) ViewNodes.Add(node.View);
			if (ParentNode == null && owner.FocusedNode == null) owner.FocusedNode = node;
		}
		public TreeListNode Add(object[] nodeData) { return owner.AppendNode(nodeData, ParentNode); }
		public TreeListNode Add(object nodeData) { return owner.AppendNode(nodeData, ParentNode); }
		public void Remove(TreeListNode node)
		{
			// Any collection of the tree removes a node of the tree from where it stands.
			if (node != null && node.Owner != null && node.Owner != this && node.TreeList == owner) { node.Owner.Remove(node); return; }
			if (!nodes.Remove(node)) return;
			owner.Syncing = true;
			try { node.View.Remove(); } finally { owner.Syncing = false; }
			node.Owner = null;
			if (owner.FocusedNode == node) owner.FocusedNode = owner.View.SelectedNode?.Tag as TreeListNode;
		}
		public void Clear()
		{
			var focused = owner.FocusedNode;
			bool lost = focused != null && nodes.Any(n => n == focused || IsAncestor(n, focused));
			foreach (var n in nodes) n.Owner = null;
			nodes.Clear();
			// The view moves its selection off removed nodes; focus follows the rule below only.
			owner.Syncing = true;
			try { ViewNodes.Clear(); } finally { owner.Syncing = false; }
			if (lost) owner.FocusedNode = null;
		}
		public int IndexOf(TreeListNode node) { return nodes.IndexOf(node); }
		static bool IsAncestor(TreeListNode ancestor, TreeListNode node) { for (var p = node.ParentNode; p != null; p = p.ParentNode) if (p == ancestor) return true; return false; }
		internal void SyncVisibility(TreeListNode node)
		{
			if (node.Hidden) { node.View.Remove(); return; }
			int index = 0;
			foreach (var n in nodes) { if (n == node) break; if (!n.Hidden) index++; }
			ViewNodes.Insert(index, node.View);
		}
		public IEnumerator GetEnumerator() { return nodes.ToList().GetEnumerator(); }
		internal List<TreeListNode> ToList() { return nodes.ToList(); }
	}
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
		public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class TreeListViewInfo { }
}

namespace DevExpress.XtraTreeList.Drawing
{
	public class TreeListDrawArgs { }
}
