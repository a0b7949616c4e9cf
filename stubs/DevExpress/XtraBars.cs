// Stand-in for the outside library DevExpress (DevExpress.XtraBars), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	[Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	[Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	[Serializable]
	public class BarManagerCategory : ISerializable
	{
		public BarManagerCategory() { Guid = Guid.NewGuid(); }
		public BarManagerCategory(string name) : this() { Name = name; }
		public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
		// An item given no category belongs to this one.
		public static BarManagerCategory DefaultCategory { get; } = new BarManagerCategory("(none)", Guid.Empty);
		protected BarManagerCategory(SerializationInfo info, StreamingContext context)
		{
			Name = info.GetString("Name");
			Guid = new Guid(info.GetString("Guid"));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) { info.AddValue("Name", Name); info.AddValue("Guid", Guid.ToString()); }
		public string Name { get; set; }
		public Guid Guid { get; set; }
		public override string ToString() { return Name; }
	}

	public class BarManagerCategoryCollection : List<BarManagerCategory>
	{
	}

	public class BarItemAppearance
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
		public AppearanceObject Disabled { get; } = new AppearanceObject();
	}

	public class BarItem : Component
	{
		string caption;
		bool enabled = true;
		BarItemVisibility visibility;
		Image glyph;
		internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public Guid CategoryGuid { get; set; }
		public BarManagerCategory Category
		{
			get { return CategoryGuid == Guid.Empty ? BarManagerCategory.DefaultCategory : Manager?.Categories.FirstOrDefault(c => c.Guid == CategoryGuid); }
			set { CategoryGuid = value == null ? Guid.Empty : value.Guid; }
		}
		public string Caption { get { return caption; } set { caption = value; foreach (var v in Views) v.Text = value; } }
		public string Description { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get { return enabled; } set { enabled = value; foreach (var v in Views) v.Enabled = value; } }
		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; foreach (var v in Views) v.Visible = IsShown; }
		}
		internal bool IsShown { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }
		public Image Glyph { get { return glyph; } set { glyph = value; foreach (var v in Views) v.Image = value; } }
		public Image LargeGlyph { get; set; }
		public int ImageIndex { get; set; } = -1;
		public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public event ItemClickEventHandler ItemClick;
		public List<BarItemLink> Links { get; } = new List<BarItemLink>();
		internal virtual void OnClick(BarItemLink link)
		{
			if (!enabled) return;
			var args = new ItemClickEventArgs(this, link);
			ItemClick?.Invoke(this, args);
			Manager?.RaiseItemClick(args);
		}
		internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			var view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			Attach(view, link);
			view.Click += (s, e) => OnClick(link);
			return view;
		}
		internal void Attach(ToolStripItem view, BarItemLink link)
		{
			view.Text = caption;
			view.Image = glyph ?? LargeGlyph;
			view.Enabled = enabled;
			view.Visible = IsShown && link.Visible;
			view.Tag = link;
			if (ItemAppearance.Normal.Font != null) view.Font = ItemAppearance.Normal.Font;
			Views.Add(view);
		}
		public override string ToString() { return caption ?? Name; }
	}

	public class BarButtonItem : BarItem
	{
		public BarButtonItem() { }
		public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
		public bool Down { get; set; }
	}

	public class BarLargeButtonItem : BarButtonItem
	{
		public bool ShowCaptionOnBar { get; set; } = true;
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			var view = base.CreateView(link, inMenu);
			if (!inMenu)
			{
				if (LargeGlyph != null) view.Image = LargeGlyph;
				view.DisplayStyle = ShowCaptionOnBar ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				view.TextImageRelation = TextImageRelation.ImageAboveText;
			}
			return view;
		}
	}


	public class BarSubItem : BarItem
	{
		public BarSubItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
		public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; manager?.Items.Add(this); }
		public LinksInfo LinksPersistInfo { get; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public event EventHandler Popup;
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			var view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			Attach(view, link);
			view.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
			BarManager.Fill(view.DropDownItems, ItemLinks);
			return view;
		}
	}

	public class BarItemLink
	{
		internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		public bool Visible { get; set; } = true;
		public string Caption { get { return Item.Caption; } set { Item.Caption = value; } }
		public BarItemLinkCollection Links { get; internal set; }
		/// <summary>
		/// Does nothing in this stub, unlike DevExpress, which moves keyboard focus to the link.
		/// </summary>
		public void Focus() { }
	}

	public class BarItemLinkCollection : IEnumerable
	{
		readonly List<BarItemLink> links = new List<BarItemLink>();
		public int Count { get { return links.Count; } }
		public BarItemLink this[int index] { get { return links[index]; } }
		public BarItemLink Add(BarItem item) { return Add(item, false); }
		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			var link = new BarItemLink(item, beginGroup) { Links = this };
			links.Add(link);
			item.Links.Add(link);
			return link;
		}
		public BarItemLink Insert(int index, BarItem item) { var link = new BarItemLink(item, false) { Links = this }; links.Insert(index, link); item.Links.Add(link); return link; }
		public void Remove(BarItemLink link) { links.Remove(link); link.Item.Links.Remove(link); }
		public void Remove(BarItem item) { foreach (var link in links.Where(l => l.Item == item).ToList()) Remove(link); }
		public void Clear() { foreach (var link in links.ToList()) Remove(link); }
		public IEnumerator GetEnumerator() { return links.GetEnumerator(); }
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		/// <summary>
		/// The userDefine and visible arguments are ignored in this stub, unlike DevExpress, which
		/// applies them to the link.
		/// </summary>
		public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool visible) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	public class LinksInfo : List<LinkPersistInfo>
	{
		readonly BarItemLinkCollection links;
		internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
		public new void Add(LinkPersistInfo info) { base.Add(info); links.Add(info.Item, info.BeginGroup); }
		public void AddRange(LinkPersistInfo[] infos) { foreach (var info in infos) Add(info); }
	}

	/// <summary>
	/// These options are stored but never read in this stub, unlike DevExpress, where they change
	/// how the bar is drawn and laid out.
	/// </summary>
	public class OptionsBar
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
		public bool MultiLine { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
	}

	public class Bar
	{
		bool visible = true;
		internal ToolStrip Strip;
		public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); }
		public Bar(BarManager manager, string name) : this() { Manager = manager; BarName = name; manager?.Bars.Add(this); }
		public BarManager Manager { get; set; }
		public string BarName { get; set; }
		public string Text { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public OptionsBar OptionsBar { get; } = new OptionsBar();
		public bool Visible { get { return visible; } set { visible = value; if (Strip != null) Strip.Visible = value; } }
		public LinksInfo LinksPersistInfo { get; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public BarItemLink AddItem(BarItem item) { var link = ItemLinks.Add(item); Manager?.Rebuild(); return link; }
	}

	public class BarsCollection : List<Bar>
	{
		internal BarManager Owner;
		public new void Add(Bar bar) { bar.Manager = Owner; base.Add(bar); }
		public void AddRange(Bar[] bars) { foreach (var bar in bars) Add(bar); }
		public Bar this[string name] { get { return this.FirstOrDefault(b => b.BarName == name); } }
	}

	public class BarItems : List<BarItem>
	{
		internal BarManager Owner;
		public new void Add(BarItem item) { item.Manager = Owner; if (!Contains(item)) base.Add(item); }
		public void AddRange(BarItem[] items) { foreach (var item in items) Add(item); }
		public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
	}

	public class BarDockControl : Panel
	{
		public BarDockControl() { Height = 0; }
		public BarManager Manager { get; set; }
	}

	public class BarManager : Component, ISupportInitialize
	{
		bool initializing;
		Control form;
		public BarManager() { Bars = new BarsCollection { Owner = this }; Items = new BarItems { Owner = this }; }
		public BarManager(IContainer container) : this() { container?.Add(this); }
		public Control Form { get { return form; } set { form = value; if (!initializing) Rebuild(); } }
		public BarsCollection Bars { get; }
		public BarItems Items { get; }
		public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public object Images { get; set; }
		public bool AllowCustomization { get; set; } = true;
		public bool AllowQuickCustomization { get; set; } = true;
		public bool AllowShowToolbarsPopup { get; set; } = true;
		public bool ShowScreenTipsInToolbars { get; set; } = true;
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public event ItemClickEventHandler ItemClick;
		internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Rebuild(); }
		public void BeginUpdate() { initializing = true; }
		public void EndUpdate() { EndInit(); }

		internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links)
		{
			foreach (BarItemLink link in links)
			{
				// A hidden link draws no group line either.
				if (link.BeginGroup && target.Count > 0 && link.Visible && link.Item.IsShown) target.Add(new ToolStripSeparator());
				target.Add(link.Item.CreateView(link, true));
			}
		}

		BarDockControl DockControlFor(DockStyle dock)
		{
			return DockControls.FirstOrDefault(d => d.Dock == dock);
		}

		internal void Rebuild()
		{
			if (initializing || form == null) return;
			var docks = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
			for (int i = 0; i < DockControls.Count && i < docks.Length; i++)
				if (DockControls[i].Dock == DockStyle.None) DockControls[i].Dock = docks[i];
			foreach (var item in Items) item.Views.Clear();
			foreach (var bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
			{
				if (bar.Strip != null) { bar.Strip.Parent?.Controls.Remove(bar.Strip); bar.Strip.Dispose(); }
				ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? (ToolStrip)new StatusStrip() : new ToolStrip();
				strip.Text = bar.Text ?? bar.BarName;
				strip.Visible = bar.Visible;
				bool inMenu = bar == MainMenu;
				foreach (BarItemLink link in bar.ItemLinks)
				{
					if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
					strip.Items.Add(link.Item.CreateView(link, inMenu));
				}
				bar.Strip = strip;
				var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
				strip.Dock = dock;
				var host = (Control)DockControlFor(dock) ?? form;
				host.Controls.Add(strip);
				if (host != form) strip.BringToFront(); else strip.SendToBack();
			}
			foreach (var d in DockControls)
			{
				// Bar.Visible, not Control.Visible: the strips count before the form is shown.
				int extent = Bars.Where(b => b.Strip != null && b.Strip.Parent == d && b.Visible).Sum(b => d.Dock == DockStyle.Left || d.Dock == DockStyle.Right ? b.Strip.Width : b.Strip.Height);
				if (d.Dock == DockStyle.Left || d.Dock == DockStyle.Right) d.Width = extent; else d.Height = extent;
			}
		}
	}

	public class PopupMenu : Component, ISupportInitialize
	{
		ContextMenuStrip menu;
		public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
		public PopupMenu(IContainer container) : this() { container?.Add(this); }
		public PopupMenu(BarManager manager) : this() { Manager = manager; }
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public bool ShowCaption { get; set; }
		public LinksInfo LinksPersistInfo { get; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public bool Visible { get { return menu != null && menu.Visible; } }
		public event CancelEventHandler BeforePopup;
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
		public void BeginInit() { }
		public void EndInit() { }
		public void ShowPopup(Point screenPoint) { ShowPopup(Manager, screenPoint); }
		public void ShowPopup(BarManager manager, Point screenPoint)
		{
			var before = new CancelEventArgs();
			BeforePopup?.Invoke(this, before);
			if (before.Cancel) return;
			if (menu != null && menu.Visible) menu.Close();
			menu = new ContextMenuStrip();
			BarManager.Fill(menu.Items, ItemLinks);
			menu.Closed += (s, e) =>
			{
				var closed = (ContextMenuStrip)s;
				Action closeUp = () =>
				{
					CloseUp?.Invoke(this, EventArgs.Empty);
					foreach (ToolStripItem view in closed.Items) foreach (BarItemLink link in ItemLinks) link.Item.Views.Remove(view);
				};
				// The menu closes before the clicked item's Click runs; the popup closes up after the item's ItemClick.
				if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && closed.IsHandleCreated) closed.BeginInvoke(closeUp); else closeUp();
			};
			menu.Show(screenPoint);
			Popup?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace DevExpress.XtraBars.Alerter
{
	public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

	public class AlertForm : Form
	{
		readonly Label caption = new Label { Dock = DockStyle.Top, Font = new Font(Control.DefaultFont, FontStyle.Bold), AutoSize = false, Height = 20 };
		readonly Label text = new Label { Dock = DockStyle.Fill, AutoSize = false };
		readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage };
		internal AlertForm(string captionText, string bodyText, Image image)
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(300, 100);
			caption.Text = captionText;
			text.Text = bodyText;
			picture.Image = image;
			Controls.Add(text);
			Controls.Add(picture);
			Controls.Add(caption);
		}
		public double OpacityLevel { get { return Opacity; } set { Opacity = value; } }
	}

	public class AlertFormEventArgs : EventArgs
	{
		public AlertFormEventArgs(AlertForm form) { AlertForm = form; Location = form.Location; }
		public AlertForm AlertForm { get; }
		public Point Location { get; set; }
	}
	public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

	public class AlertControl : Component
	{
		public AlertControl() { }
		public AlertControl(IContainer container) { container?.Add(this); }
		public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
		/// <summary>
		/// Has no effect in this stub, unlike DevExpress, which shows a pin button on the alert
		/// window when true.
		/// </summary>
		public bool ShowPinButton { get; set; } = true;
		public bool AllowHotTrack { get; set; } = true;
		public bool AutoHeight { get; set; }
		public int AutoFormDelay { get; set; } = 7000;
		public event AlertFormEventHandler BeforeFormShow;
		public void Show(Form owner, string caption, string text) { Show(owner, caption, text, null); }
		public void Show(Form owner, string caption, string text, Image image)
		{
			var form = new AlertForm(caption, text, image);
			if (AutoHeight) form.Height = Math.Max(100, TextRenderer.MeasureText(text ?? string.Empty, form.Font, new Size(250, 0), TextFormatFlags.WordBreak).Height + 50);
			var area = Screen.PrimaryScreen.WorkingArea;
			form.Location = new Point(
				FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? area.Left : area.Right - form.Width,
				FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? area.Top : area.Bottom - form.Height);
			var args = new AlertFormEventArgs(form);
			BeforeFormShow?.Invoke(this, args);
			form.Location = args.Location;
			var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
			timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
			form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
			if (owner != null) form.Show(owner); else form.Show();
			timer.Start();
		}
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	public enum RibbonControlStyle { Default, Office2007, Office2010 }
}
