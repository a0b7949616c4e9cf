// Stand-in for the outside library DevExpress (DevExpress.XtraTab, XtraWizard, XtraWaitForm, XtraBars.Docking), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; }
		public XtraTabPage Page { get; }
	}
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
		public bool Cancel { get; set; }
	}
	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public class PageAppearance
	{
		public AppearanceObject Header { get; } = new AppearanceObject();
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		internal XtraTabControl Owner;
		public XtraTabPage() { Appearance.PageClient.Changed += (s, e) => { if (!Appearance.PageClient.BackColor.IsEmpty) BackColor = Appearance.PageClient.BackColor; }; }
		public PageAppearance Appearance { get; } = new PageAppearance();
		public bool PageVisible { get { return pageVisible; } set { if (pageVisible == value) return; pageVisible = value; Owner?.SyncPages(); } }
		public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
		/// <summary>
		/// Stored only, so no header image is drawn here; DevExpress shows it in the page header.
		/// </summary>
		public Image Image { get; set; }
	}

	public class XtraTabPageCollection : IEnumerable<XtraTabPage>
	{
		readonly XtraTabControl owner;
		readonly List<XtraTabPage> pages = new List<XtraTabPage>();
		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
		public int Count { get { return pages.Count; } }
		public XtraTabPage this[int index] { get { return pages[index]; } }
		public XtraTabPage Add(string text) { var page = new XtraTabPage { Text = text }; Add(page); return page; }
		public void Add(XtraTabPage page) { Insert(pages.Count, page); }
		// A page already in the tabs stays where it is: the code appends page sets that begin with pages it kept.
		public void AddRange(XtraTabPage[] items) { foreach (var page in items.Where(p => !pages.Contains(p))) { page.Owner = owner; pages.Add(page); } owner.SyncPages(); }
		public void Insert(int index, XtraTabPage page) { if (pages.Contains(page)) return; page.Owner = owner; pages.Insert(index, page); owner.SyncPages(); }
		public void Remove(XtraTabPage page) { if (pages.Remove(page)) { page.Owner = null; owner.SyncPages(); } }
		public void RemoveAt(int index) { Remove(pages[index]); }
		public void Clear() { pages.Clear(); owner.SyncPages(); }
		public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
		public bool Contains(XtraTabPage page) { return pages.Contains(page); }
		public IEnumerator<XtraTabPage> GetEnumerator() { return pages.ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		XtraTabPage current, pending;
		bool syncing;
		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
			Selecting += (s, e) =>
			{
				if (syncing) return;
				var args = new TabPageChangingEventArgs(current, e.TabPage as XtraTabPage);
				SelectedPageChanging?.Invoke(this, args);
				e.Cancel = args.Cancel;
			};
			SelectedIndexChanged += (s, e) => { if (!syncing) RaiseChanged(); };
		}
		void RaiseChanged()
		{
			var page = SelectedTab as XtraTabPage;
			if (page == current) return;
			var prev = current;
			current = page;
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
		}
		public new XtraTabPageCollection TabPages { get; }
		public PageAppearance AppearancePage { get; } = new PageAppearance();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		/// <summary>
		/// Stored only, so headers here never wrap; DevExpress lays its headers out in several rows
		/// when MultiLine is true.
		/// </summary>
		public DefaultBoolean MultiLine { get; set; }
		public event TabPageChangedEventHandler SelectedPageChanged;
		public void BeginUpdate() { SuspendLayout(); }
		public void EndUpdate() { ResumeLayout(); }
		public event TabPageChangingEventHandler SelectedPageChanging;
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; else pending = value; }
		}
		public int SelectedTabPageIndex
		{
			get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
			set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
		}
		internal void SyncPages()
		{
			// Mono's SelectedTab throws while its index is past the pages it still has.
			var selected = SelectedIndex >= 0 && SelectedIndex < base.TabPages.Count ? SelectedTab : null;
			syncing = true;
			try
			{
				var wanted = TabPages.Where(p => p.PageVisible).ToList();
				var inserted = new List<XtraTabPage>();
				for (int i = base.TabPages.Count - 1; i >= 0; i--)
					if (!wanted.Contains(base.TabPages[i] as XtraTabPage))
					{
						// Mono moves a focus held in a removed page onto the tabs before it brings
						// their index back onto the pages left: the focus goes to the tabs first.
						if (base.TabPages[i].Contains(GetContainerControl()?.ActiveControl)) Select();
						base.TabPages.RemoveAt(i);
					}
				for (int i = 0; i < wanted.Count; i++)
				{
					if (i < base.TabPages.Count && base.TabPages[i] == wanted[i]) continue;
					if (base.TabPages.Contains(wanted[i])) base.TabPages.Remove(wanted[i]);
					base.TabPages.Insert(i, wanted[i]);
					inserted.Add(wanted[i]);
				}
				if (pending != null && base.TabPages.Contains(pending)) { SelectedTab = pending; pending = null; }
				else if (selected != null && base.TabPages.Contains(selected)) SelectedTab = selected;
				// Mono shows a page put back in the tabs with the client area of the size it had
				// before; a page shown a second time fills the tabs.
				if (inserted.Contains(SelectedTab as XtraTabPage) && base.TabPages.Count > 1)
				{
					int index = SelectedIndex;
					SelectedIndex = index == 0 ? 1 : 0;
					SelectedIndex = index;
				}
			}
			finally { syncing = false; }
			RaiseChanged();
		}
	}
}

namespace DevExpress.XtraWizard
{
	public enum NavigationMode { Sequential, Stacked }
	public enum Direction { Forward, Backward }

	public class WizardPageChangedEventArgs : EventArgs
	{
		public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
		public BaseWizardPage PrevPage { get; }
		public BaseWizardPage Page { get; }
		public Direction Direction { get; }
	}
	public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

	public class WizardPageChangingEventArgs : EventArgs
	{
		public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
		public BaseWizardPage PrevPage { get; }
		public BaseWizardPage Page { get; set; }
		public Direction Direction { get; }
		public bool Cancel { get; set; }
	}
	public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

	public class WizardButtonClickEventArgs : EventArgs
	{
		public WizardButtonClickEventArgs(BaseWizardPage page) { Page = page; }
		public BaseWizardPage Page { get; }
		public bool Handled { get; set; }
	}
	public delegate void WizardButtonClickEventHandler(object sender, WizardButtonClickEventArgs e);

	public class BaseWizardPage : Panel
	{
		bool allowNext = true, allowCancel = true;
		string text;
		public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }
		internal WizardControl Wizard { get { return Parent as WizardControl; } }
		// The wizard lays its pages out itself: an anchor set on a page leaves it filling the wizard.
		public override AnchorStyles Anchor { get { return base.Anchor; } set { } }
		public override string Text { get { return text ?? string.Empty; } set { text = value; Wizard?.UpdateChrome(); } }
		public bool AllowNext { get { return allowNext; } set { allowNext = value; Wizard?.UpdateChrome(); } }
		public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; Wizard?.UpdateChrome(); } }
	}

	public class WizardPage : BaseWizardPage
	{
		string descriptionText;
		public string DescriptionText { get { return descriptionText; } set { descriptionText = value; Wizard?.UpdateChrome(); } }
	}

	public class WelcomeWizardPage : BaseWizardPage
	{
	}

	public class CompletionWizardPage : BaseWizardPage
	{
		public string FinishText { get; set; }
	}

	public class WizardPageCollection : IEnumerable<BaseWizardPage>
	{
		readonly List<BaseWizardPage> pages = new List<BaseWizardPage>();
		readonly WizardControl owner;
		internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
		public int Count { get { return pages.Count; } }
		public BaseWizardPage this[int index] { get { return pages[index]; } }
		public void Add(BaseWizardPage page) { pages.Add(page); owner.Adopt(page); }
		public void AddRange(BaseWizardPage[] items) { foreach (var page in items) Add(page); }
		public void Insert(int index, BaseWizardPage page) { pages.Insert(index, page); owner.Adopt(page); }
		public void Remove(BaseWizardPage page) { pages.Remove(page); owner.Controls.Remove(page); }
		public int IndexOf(BaseWizardPage page) { return pages.IndexOf(page); }
		public bool Contains(BaseWizardPage page) { return pages.Contains(page); }
		public IEnumerator<BaseWizardPage> GetEnumerator() { return pages.ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class WizardControl : Control, ISupportInitialize
	{
		readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = SystemColors.Window };
		readonly Label title = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
		readonly Label description = new Label { Dock = DockStyle.Fill };
		readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
		readonly Button back = new Button(), next = new Button(), cancel = new Button(), finish = new Button(), help = new Button();
		readonly Stack<BaseWizardPage> history = new Stack<BaseWizardPage>();
		BaseWizardPage selected;
		public WizardControl()
		{
			Pages = new WizardPageCollection(this);
			Dock = DockStyle.Fill;
			header.Controls.Add(description);
			header.Controls.Add(title);
			buttons.Controls.AddRange(new Control[] { cancel, finish, next, back, help });
			Controls.Add(header);
			Controls.Add(buttons);
			back.Click += (s, e) => Move(false);
			next.Click += (s, e) => Move(true);
			cancel.Click += (s, e) => { var args = new CancelEventArgs(); CancelClick?.Invoke(this, args); if (!args.Cancel) CloseForm(DialogResult.Cancel); };
			finish.Click += (s, e) => { var args = new CancelEventArgs(); FinishClick?.Invoke(this, args); if (!args.Cancel) CloseForm(DialogResult.OK); };
			help.Click += (s, e) => HelpClick?.Invoke(this, new WizardButtonClickEventArgs(selected));
			UpdateChrome();
		}
		void CloseForm(DialogResult result)
		{
			var form = FindForm();
			if (form == null) return;
			if (form.Modal) form.DialogResult = result; else form.Close();
		}
		internal void Adopt(BaseWizardPage page)
		{
			if (page.Parent != this) Controls.Add(page);
			page.BringToFront();
			if (selected == null) Select(page, Direction.Forward, false);
			else page.Visible = page == selected;
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			var page = e.Control as BaseWizardPage;
			if (page != null) { page.BringToFront(); page.Visible = page == selected; }
		}
		public WizardPageCollection Pages { get; }
		public string NextText { get { return next.Text; } set { next.Text = value; } }
		public string PreviousText { get { return back.Text; } set { back.Text = value; } }
		public string CancelText { get { return cancel.Text; } set { cancel.Text = value; } }
		public string FinishText { get { return finish.Text; } set { finish.Text = value; } }
		public string HelpText { get { return help.Text; } set { help.Text = value; } }
		public bool HelpVisible { get { return help.Visible; } set { help.Visible = value; } }
		/// <summary>
		/// This and the four image settings after it are only stored, so the stub draws no wizard
		/// images; DevExpress draws them on its pages.
		/// </summary>
		public Image Image { get; set; }
		public Image HeaderImage { get; set; }
		public bool ShowHeaderImage { get; set; }
		public int ImageWidth { get; set; }
		public ImageLayout ImageLayout { get; set; }
		public NavigationMode NavigationMode { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public event WizardPageChangingEventHandler SelectedPageChanging;
		public event WizardPageChangedEventHandler SelectedPageChanged;
		public event CancelEventHandler CancelClick;
		public event CancelEventHandler FinishClick;
		public event WizardButtonClickEventHandler HelpClick;
		public BaseWizardPage SelectedPage { get { return selected; } set { if (value != null && value != selected) Select(value, Pages.IndexOf(value) >= Pages.IndexOf(selected) ? Direction.Forward : Direction.Backward, true); } }
		public void BeginInit() { }
		public void EndInit() { UpdateChrome(); }
		void Move(bool forward)
		{
			if (selected == null) return;
			if (forward)
			{
				int i = Pages.IndexOf(selected);
				if (i + 1 < Pages.Count) Select(Pages[i + 1], Direction.Forward, true);
			}
			else
			{
				BaseWizardPage target = null;
				if (NavigationMode == NavigationMode.Stacked && history.Count > 0) target = history.Peek();
				else { int i = Pages.IndexOf(selected); if (i > 0) target = Pages[i - 1]; }
				if (target != null) Select(target, Direction.Backward, true);
			}
		}
		void Select(BaseWizardPage page, Direction direction, bool raise)
		{
			var prev = selected;
			if (raise)
			{
				var changing = new WizardPageChangingEventArgs(prev, page, direction);
				SelectedPageChanging?.Invoke(this, changing);
				if (changing.Cancel || changing.Page == null) return;
				page = changing.Page;
			}
			if (prev != null)
			{
				if (direction == Direction.Forward) history.Push(prev);
				else while (history.Count > 0 && history.Pop() != page) { }
			}
			selected = page;
			foreach (var p in Pages) p.Visible = p == page;
			if (page.Parent != this) Controls.Add(page);
			page.BringToFront();
			UpdateChrome();
			if (raise) SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
		}
		internal void UpdateChrome()
		{
			if (string.IsNullOrEmpty(next.Text)) { next.Text = "&Next >"; back.Text = "< &Back"; cancel.Text = "Cancel"; finish.Text = "&Finish"; help.Text = "&Help"; }
			int index = Pages.IndexOf(selected);
			bool last = index == Pages.Count - 1;
			title.Text = selected?.Text;
			description.Text = (selected as WizardPage)?.DescriptionText ?? (selected as CompletionWizardPage)?.FinishText;
			header.Visible = selected != null;
			back.Enabled = selected != null && index > 0;
			next.Visible = !last;
			next.Enabled = selected != null && selected.AllowNext;
			finish.Visible = last;
			cancel.Enabled = selected == null || selected.AllowCancel;
		}
	}
}

namespace DevExpress.XtraWaitForm
{
	public class ProgressPanel : Control
	{
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Control.DefaultFont.FontFamily, 12F) };
		readonly Label description = new Label { Dock = DockStyle.Top, Height = 18 };
		readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 10, Style = ProgressBarStyle.Marquee };
		public ProgressPanel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			Controls.Add(bar);
			Controls.Add(description);
			Controls.Add(caption);
			Size = new Size(246, 66);
			AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Font != null) caption.Font = AppearanceCaption.Font; };
			AppearanceDescription.Changed += (s, e) => { if (AppearanceDescription.Font != null) description.Font = AppearanceDescription.Font; };
			Appearance.Changed += (s, e) => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; };
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
		public string Caption { get { return caption.Text; } set { caption.Text = value; } }
		public string Description { get { return description.Text; } set { description.Text = value; } }
	}
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
