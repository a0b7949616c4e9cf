// Stand-in for the outside library DevExpress (DevExpress.XtraEditors), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum LabelLineOrientation { Default, Horizontal, Vertical }
	public enum LineLocation { Default, Top, Bottom, Center, Left, Right }
	public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
	public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

	static class Appearances
	{
		public static void Apply(Control control, AppearanceObject appearance)
		{
			if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
			if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
			if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
			var label = control as Label;
			if (label != null) label.TextAlign = appearance.TextOptions.ToContentAlignment(label.TextAlign);
			var button = control as ButtonBase;
			if (button != null) button.TextAlign = appearance.TextOptions.ToContentAlignment(button.TextAlign);
		}
		public static void Bind(Control control, AppearanceObject appearance)
		{
			appearance.Changed += (s, e) => Apply(control, appearance);
		}
	}

	public class XtraForm : Form
	{
		public XtraForm() { Appearances.Bind(this, Appearance); }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class XtraUserControl : UserControl
	{
		public XtraUserControl() { Appearances.Bind(this, Appearance); }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(string text) { return MessageBox.Show(text); }
		public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
		public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
		public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
	}

	public class LabelControl : Label
	{
		LabelAutoSizeMode autoSizeMode;
		public LabelControl() { AutoSize = true; Appearances.Bind(this, Appearance); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// Vertical turns AutoSize off in this stub, so the label does not grow in height, whereas
		/// in DevExpress it wraps the text and grows downwards at a fixed width.
		/// </summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
		}
		/// <summary>
		/// Only stored: the text is shown as typed, tags included, unlike DevExpress, which renders
		/// the HTML formatting when this is true.
		/// </summary>
		public bool AllowHtmlString { get; set; }
		public bool LineVisible { get; set; }
		public LineLocation LineLocation { get; set; }
		public LabelLineOrientation LineOrientation { get; set; }
		public new BorderStyles BorderStyle { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public string ToolTip { get; set; }
		public string ToolTipTitle { get; set; }
	}

	public class BaseButton : Button
	{
		public BaseButton() { Appearances.Bind(this, Appearance); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public bool AutoWidthInLayoutControl { get; set; }
		public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
		public string ToolTip { get; set; }
	}

	public class SimpleButton : BaseButton
	{
		public new ImageLocation ImageLocation { get; set; }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public GroupControl() { Appearances.Bind(this, Appearance); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		/// <summary>
		/// Only stored: the group box always shows its Text in this stub, whereas DevExpress hides
		/// the caption when this is false.
		/// </summary>
		public bool ShowCaption { get; set; } = true;
		public BorderStyles BorderStyle { get; set; }
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public PanelControl() { Appearances.Bind(this, Appearance); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		/// <summary>
		/// Only two states here: any style other than NoBorder becomes a single fixed line and
		/// reads back as Default, unlike DevExpress, which keeps and draws the style that was set.
		/// </summary>
		public new BorderStyles BorderStyle
		{
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		public bool ShowCaption { get; set; }
	}

	public enum SplitFixedPanel { None, Panel1, Panel2 }
	public enum SplitPanelVisibility { Both, Panel1, Panel2 }

	public class SplitGroupPanel : Panel
	{
		// The caption is painted, not a child control: the code walks the panel's Controls.
		bool showCaption;
		public SplitGroupPanel()
		{
			Dock = DockStyle.Fill;
		}
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public bool ShowCaption { get { return showCaption; } set { showCaption = value; Padding = new Padding(0, value ? 20 : 0, 0, 0); Invalidate(); } }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (showCaption) TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, new Rectangle(0, 0, Width, 20), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}

	public class SplitContainerControl : SplitContainer, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		int pendingPosition = -1;
		public SplitContainerControl()
		{
			base.Panel1.Controls.Add(Panel1);
			base.Panel2.Controls.Add(Panel2);
			base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (pendingPosition >= 0) SplitterPosition = pendingPosition;
		}
		public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
		public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
		public bool Horizontal
		{
			get { return Orientation == Orientation.Vertical; }
			set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		}
		public int SplitterPosition { get { return SplitterDistance; } set { pendingPosition = value; try { if (value < (Orientation == Orientation.Vertical ? Width : Height)) { SplitterDistance = value; pendingPosition = -1; } } catch (Exception) { } } }
		public new SplitFixedPanel FixedPanel
		{
			get { return (SplitFixedPanel)(int)base.FixedPanel; }
			set { base.FixedPanel = (System.Windows.Forms.FixedPanel)(int)value; }
		}
		public SplitPanelVisibility PanelVisibility
		{
			get { return Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
			set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
		}
		public bool Collapsed { get { return Panel1Collapsed || Panel2Collapsed; } set { if (FixedPanel == SplitFixedPanel.Panel2) Panel2Collapsed = value; else Panel1Collapsed = value; } }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}


	public class BaseControl : Control
	{
		public BaseControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public string ToolTip { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public bool AutoSizeInLayoutControl { get; set; }
		public Size CalcBestSize() { return GetPreferredSize(Size.Empty); }
	}

	public class BaseEdit : BaseControl, ISupportInitialize
	{
		protected Control inner;
		RepositoryItem properties;
		object editValue;
		bool syncing;
		public BaseEdit()
		{
			properties = CreateRepositoryItem();
			properties.OwnerEdit = this;
			inner = CreateInner();
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			Size = new Size(100, 20);
			inner.GotFocus += (s, e) => OnGotFocus(e);
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.KeyPress += (s, e) => OnKeyPress(e);
			inner.KeyUp += (s, e) => OnKeyUp(e);
			inner.MouseDown += (s, e) => OnMouseDown(e);
			inner.MouseUp += (s, e) => OnMouseUp(e);
			inner.Click += (s, e) => OnClick(e);
			inner.DoubleClick += (s, e) => OnDoubleClick(e);
			inner.Enter += (s, e) => OnEnter(e);
			inner.Leave += (s, e) => OnLeave(e);
			Appearances.Bind(inner, properties.Appearance);
			OnPropertiesChanged();
		}
		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
		protected virtual Control CreateInner() { return new TextBox(); }
		public RepositoryItem Properties { get { return properties; } }
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler Modified;
		public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				var changing = new ChangingEventArgs(editValue, value);
				EditValueChanging?.Invoke(this, changing);
				// A refused change leaves the editor showing its previous value, typed or not.
				if (changing.Cancel) { PushToInner(true); return; }
				editValue = changing.NewValue;
				PushToInner(false);
				RaiseEditValueChanged();
			}
		}
		protected virtual void RaiseEditValueChanged()
		{
			Modified?.Invoke(this, EventArgs.Empty);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this);
		}
		void PushToInner(bool refused)
		{
			if (syncing && !refused) return;
			bool wasSyncing = syncing;
			syncing = true;
			try { ShowValue(editValue); } finally { syncing = wasSyncing; }
		}
		protected virtual void ShowValue(object value) { inner.Text = value == null ? string.Empty : Convert.ToString(value); }
		protected void InnerChanged(object value)
		{
			if (syncing) return;
			syncing = true;
			try { EditValue = value; } finally { syncing = false; }
		}
		public override string Text
		{
			get { return inner == null ? base.Text : inner.Text; }
			set { if (inner == null) base.Text = value; else EditValue = value; }
		}
		public new bool Focus() { return inner.Focus(); }
		public override bool Focused { get { return inner != null && inner.Focused || base.Focused; } }
		protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (inner != null) inner.BackColor = BackColor.A == 255 ? BackColor : SystemColors.Window; }
		protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (inner != null) inner.ForeColor = ForeColor; }
		public override ContextMenuStrip ContextMenuStrip { get { return inner == null ? base.ContextMenuStrip : inner.ContextMenuStrip; } set { if (inner == null) base.ContextMenuStrip = value; else inner.ContextMenuStrip = value; } }
		public override ContextMenu ContextMenu { get { return inner == null ? base.ContextMenu : inner.ContextMenu; } set { if (inner == null) base.ContextMenu = value; else inner.ContextMenu = value; } }
		public void SelectAll() { (inner as TextBoxBase)?.SelectAll(); }
		public void BeginInit() { }
		public void EndInit() { OnPropertiesChanged(); }
		protected internal virtual void OnPropertiesChanged()
		{
			var textBox = inner as TextBoxBase;
			if (textBox != null) textBox.ReadOnly = properties.ReadOnly;
			else inner.Enabled = !properties.ReadOnly;
		}
	}

	public class TextEdit : BaseEdit
	{
		public TextEdit()
		{
			inner.TextChanged += (s, e) => { if (inner is TextBox) InnerChanged(inner.Text); OnTextChanged(e); };
		}
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
		protected TextBox TextBox { get { return (TextBox)inner; } }
		public int TextLength { get { return TextBox.TextLength; } }
		public void Select(int start, int length) { TextBox.Select(start, length); }
		public void Copy() { TextBox.Copy(); }
		public void Paste() { TextBox.Paste(); }
		public void Cut() { TextBox.Cut(); }
		public bool AllowHtmlString { get; set; }
		public override object EditValue
		{
			get
			{
				var value = base.EditValue;
				if (Properties.Mask.MaskType == MaskType.Numeric && value is string)
				{
					decimal number;
					if (decimal.TryParse((string)value, out number)) return number;
				}
				return value;
			}
			set { base.EditValue = value; }
		}
		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			var p = Properties;
			TextBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			TextBox.PasswordChar = p.PasswordChar;
			TextBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
			TextBox.CharacterCasing = p.CharacterCasing;
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() { TextBox.Multiline = true; TextBox.AutoSize = false; TextBox.ScrollBars = ScrollBars.Vertical; TextBox.AcceptsReturn = true; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
		public string[] Lines { get { return TextBox.Lines; } set { TextBox.Lines = value; } }
		public void ScrollToCaret() { TextBox.ScrollToCaret(); }
		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			TextBox.ScrollBars = Properties.ScrollBars;
			TextBox.WordWrap = Properties.WordWrap;
		}
	}

	public class ButtonEdit : TextEdit
	{
		readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
		public ButtonEdit()
		{
			Controls.Add(buttonPanel);
			buttonPanel.SendToBack();
		}
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
		public event ButtonPressedEventHandler ButtonClick;
		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if (this is ComboBoxEdit || this is DateEdit || this is TimeEdit || this is ColorEdit || this is SpinEdit || this is LookUpEdit) return;
			buttonPanel.Controls.Clear();
			int width = 0;
			foreach (EditorButton button in Properties.Buttons)
			{
				if (!button.Visible) continue;
				var target = button;
				// Every visible button is a plain text button in this stub, with its Kind, Image
				// and Width ignored, whereas DevExpress draws the glyph for the kind.
				var b = new Button { Text = string.IsNullOrEmpty(button.Caption) ? "..." : button.Caption, Dock = DockStyle.Left, Width = 24, Enabled = button.Enabled };
				b.Click += (s, e) => { var args = new ButtonPressedEventArgs(target); ButtonClick?.Invoke(this, args); Properties.RaiseButtonClick(this, args); };
				buttonPanel.Controls.Add(b);
				width += b.Width;
			}
			buttonPanel.Width = width;
			TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
		}
	}

	public class ComboBoxEdit : ButtonEdit
	{
		public ComboBoxEdit()
		{
			Combo.SelectedIndexChanged += (s, e) => { InnerChanged(Combo.SelectedItem); OnSelectedIndexChanged(e); SelectedValueChanged?.Invoke(this, e); };
			Combo.TextChanged += (s, e) => { if (Combo.SelectedIndex < 0) InnerChanged(Combo.Text); };
			Properties.Items.Changed += (s, e) => SyncItems();
		}
		protected override Control CreateInner() { return new ComboBox(); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
		ComboBox Combo { get { return (ComboBox)inner; } }
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		protected virtual void OnSelectedIndexChanged(EventArgs e) { SelectedIndexChanged?.Invoke(this, e); Properties.RaiseSelectedIndexChanged(this); }
		public int SelectedIndex { get { return Combo.SelectedIndex; } set { if (Combo.Items.Count != Properties.Items.Count) SyncItems(); Combo.SelectedIndex = value; } }
		public object SelectedItem
		{
			get { return Combo.SelectedItem ?? (Combo.SelectedIndex < 0 && !string.IsNullOrEmpty(Combo.Text) ? (object)Combo.Text : null); }
			set { int i = Combo.Items.IndexOf(value); if (i >= 0) Combo.SelectedIndex = i; else EditValue = value; }
		}
		protected override void ShowValue(object value)
		{
			int i = value == null ? -1 : Combo.Items.IndexOf(value);
			if (i >= 0) Combo.SelectedIndex = i;
			else { Combo.SelectedIndex = -1; Combo.Text = value == null ? string.Empty : Convert.ToString(value); }
		}
		void SyncItems()
		{
			var value = EditValue;
			Combo.BeginUpdate();
			Combo.Items.Clear();
			foreach (var item in Properties.Items) Combo.Items.Add(item);
			Combo.EndUpdate();
			int i = value == null ? -1 : Combo.Items.IndexOf(value);
			if (i >= 0) Combo.SelectedIndex = i;
		}
		protected internal override void OnPropertiesChanged()
		{
			Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			Combo.Enabled = !Properties.ReadOnly;
			if (Properties.DropDownRows > 0) Combo.MaxDropDownItems = Properties.DropDownRows;
		}
		public void ShowPopup() { Combo.DroppedDown = true; }
	}


	public class LookUpEdit : ButtonEdit
	{
		public LookUpEdit()
		{
			Combo.SelectedIndexChanged += (s, e) => InnerChanged(Combo.SelectedValue ?? Combo.SelectedItem);
		}
		protected override Control CreateInner() { return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
		ComboBox Combo { get { return (ComboBox)inner; } }
		protected internal override void OnPropertiesChanged()
		{
			var p = Properties;
			if (!ReferenceEquals(Combo.DataSource, p.DataSource))
			{
				Combo.DisplayMember = p.DisplayMember ?? string.Empty;
				Combo.ValueMember = p.ValueMember ?? string.Empty;
				Combo.DataSource = p.DataSource;
			}
			Combo.Enabled = !p.ReadOnly;
		}
		protected override void ShowValue(object value)
		{
			if (Combo.DataSource != null && !string.IsNullOrEmpty(Combo.ValueMember)) { if (value != null) Combo.SelectedValue = value; else Combo.SelectedIndex = -1; }
			else Combo.SelectedItem = value;
		}
		public int ItemIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }
	}

	public class CheckEdit : BaseEdit
	{
		bool updating;
		public CheckEdit()
		{
			EventHandler changed = (s, e) => { if (!updating) InnerChanged(ValueOf(Box.CheckState)); };
			Box.CheckStateChanged += changed;
			Box.CheckedChanged += changed;
			Box.Click += (s, e) => { if (!Box.AutoCheck && !Properties.ReadOnly) Box.Checked = true; };
			EditValue = ValueOf(CheckState.Unchecked);
		}
		protected override Control CreateInner() { return new CheckBox(); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
		CheckBox Box { get { return (CheckBox)inner; } }
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		static object ValueOf(CheckState state)
		{
			return state == CheckState.Checked ? true : state == CheckState.Unchecked ? (object)false : null;
		}
		protected override void RaiseEditValueChanged()
		{
			if (Box.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
				foreach (Control sibling in Parent.Controls)
				{
					var other = sibling as CheckEdit;
					if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
				}
			base.RaiseEditValueChanged();
			CheckStateChanged?.Invoke(this, EventArgs.Empty);
			CheckedChanged?.Invoke(this, EventArgs.Empty);
		}
		public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
		public CheckState CheckState { get { return Box.CheckState; } set { Box.CheckState = value; } }
		protected override void ShowValue(object value)
		{
			updating = true;
			try
			{
				if (value is bool && (bool)value) Box.CheckState = CheckState.Checked;
				else if (value is bool) Box.CheckState = CheckState.Unchecked;
				else Box.CheckState = CheckState.Indeterminate;
			}
			finally { updating = false; }
		}
		public override string Text { get { return Properties.Caption ?? string.Empty; } set { Properties.Caption = value; } }
		protected internal override void OnPropertiesChanged()
		{
			Box.Text = Properties.Caption;
			Box.Enabled = !Properties.ReadOnly;
			Box.AutoCheck = Properties.RadioGroupIndex < 0;
		}
	}

	public class SpinEdit : ButtonEdit
	{
		public SpinEdit()
		{
			Spin.ValueChanged += (s, e) => InnerChanged(Spin.Value);
			Spin.Minimum = decimal.MinValue; Spin.Maximum = decimal.MaxValue;
			EditValue = 0m;
		}
		protected override Control CreateInner() { return new NumericUpDown(); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
		NumericUpDown Spin { get { return (NumericUpDown)inner; } }
		public event EventHandler ValueChanged;
		protected override void RaiseEditValueChanged() { base.RaiseEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
		public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }
		protected override void ShowValue(object value)
		{
			decimal d = value == null || value is string && (string)value == string.Empty ? 0m : Convert.ToDecimal(value);
			Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, d));
		}
		protected internal override void OnPropertiesChanged()
		{
			var p = Properties;
			bool unlimited = p.MinValue == 0 && p.MaxValue == 0;
			Spin.Minimum = unlimited ? decimal.MinValue : p.MinValue;
			Spin.Maximum = unlimited ? decimal.MaxValue : Math.Max(p.MinValue, p.MaxValue);
			Spin.Increment = p.Increment;
			Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
			Spin.ReadOnly = p.ReadOnly;
		}
	}

	public class DateEdit : ButtonEdit
	{
		public DateEdit()
		{
			Picker.ValueChanged += (s, e) => InnerChanged(Picker.Value);
			Picker.Format = DateTimePickerFormat.Short;
		}
		protected override Control CreateInner() { return new DateTimePicker(); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
		protected DateTimePicker Picker { get { return (DateTimePicker)inner; } }
		public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
		// The editor's text is its value in the picker's (mask's) format, shown or not.
		public override string Text
		{
			get { return EditValue is DateTime ? ((DateTime)EditValue).ToString(Picker.Format == DateTimePickerFormat.Custom ? Picker.CustomFormat : Picker.Format == DateTimePickerFormat.Time ? "T" : Picker.Format == DateTimePickerFormat.Long ? "D" : "d") : string.Empty; }
			set { base.Text = value; }
		}
		/// <summary>
		/// A value that is not a DateTime, null included, leaves the picker on the date it already
		/// showed, unlike DevExpress, where a null edit value shows an empty editor.
		/// </summary>
		protected override void ShowValue(object value)
		{
			if (value is DateTime)
			{
				var d = (DateTime)value;
				if (d < DateTimePicker.MinimumDateTime) d = DateTimePicker.MinimumDateTime;
				if (d > DateTimePicker.MaximumDateTime) d = DateTimePicker.MaximumDateTime;
				Picker.Value = d;
			}
		}
		protected internal override void OnPropertiesChanged()
		{
			Picker.Enabled = !Properties.ReadOnly;
			// A DateTime edit mask ("HH:mm", or a standard one such as "d", "G") is the text the editor shows and gives back.
			var mask = Properties.Mask;
			if ((mask.MaskType == MaskType.DateTime || mask.MaskType == MaskType.DateTimeAdvancingCaret) && !string.IsNullOrEmpty(mask.EditMask))
			{
				Picker.CustomFormat = mask.EditMask.Length == 1 ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(mask.EditMask[0])[0] : mask.EditMask;
				Picker.Format = DateTimePickerFormat.Custom;
			}
		}
	}

	public class TimeEdit : DateEdit
	{
		public TimeEdit() { Picker.Format = DateTimePickerFormat.Time; Picker.ShowUpDown = true; EditValue = DateTime.Today; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
		public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
		public DateTime Time { get { return DateTime; } set { DateTime = value; } }
	}

	public class ColorEdit : ButtonEdit
	{
		public ColorEdit()
		{
			inner.Click += (s, e) =>
			{
				if (Properties.ReadOnly) return;
				using (var dialog = new ColorDialog { Color = Color })
					if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
			};
			EditValue = Color.Black;
		}
		protected override Control CreateInner() { return new Button { FlatStyle = FlatStyle.Flat }; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }
		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
		public Color Color { get { return EditValue is Color ? (Color)EditValue : Color.Empty; } set { EditValue = value; } }
		protected override void ShowValue(object value) { if (value is Color) inner.BackColor = (Color)value; }
		protected internal override void OnPropertiesChanged() { }
	}

	public class PictureEdit : BaseEdit
	{
		protected override Control CreateInner() { return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }; }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
		public Image Image { get { return EditValue as Image; } set { EditValue = value; } }
		protected override void ShowValue(object value) { ((PictureBox)inner).Image = value as Image; }
	}

	public class HyperLinkEdit : TextEdit
	{
		readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Fill };
		public HyperLinkEdit()
		{
			inner.Visible = false;
			Controls.Add(link);
			link.LinkClicked += (s, e) => ShowBrowser();
		}
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
		public event OpenLinkEventHandler OpenLink;
		internal void ShowBrowser()
		{
			var args = new OpenLinkEventArgs(EditValue);
			OpenLink?.Invoke(this, args);
			Properties.RaiseOpenLink(this, args);
			if (!args.Handled && args.EditValue != null)
				try { System.Diagnostics.Process.Start(Convert.ToString(args.EditValue)); } catch (Exception) { }
		}
		protected override void ShowValue(object value) { base.ShowValue(value); link.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(value) : Properties.Caption; }
		protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); link.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(EditValue) : Properties.Caption; }
	}

	public class TrackBarControl : BaseEdit
	{
		public TrackBarControl()
		{
			Bar.ValueChanged += (s, e) => InnerChanged(Bar.Value);
			EditValue = 0;
		}
		protected override Control CreateInner() { return new TrackBar(); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTrackBar(); }
		public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
		TrackBar Bar { get { return (TrackBar)inner; } }
		public event EventHandler ValueChanged;
		protected override void RaiseEditValueChanged() { base.RaiseEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
		public int Value { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = value; } }
		protected override void ShowValue(object value) { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Convert.ToInt32(value ?? 0))); }
		protected internal override void OnPropertiesChanged()
		{
			var p = Properties;
			Bar.Minimum = p.Minimum; Bar.Maximum = Math.Max(p.Minimum, p.Maximum);
			Bar.TickStyle = p.TickStyle; Bar.LargeChange = p.LargeChange;
		}
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public ListBoxControl() { Appearances.Bind(this, Appearance); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public int ItemCount { get { FollowList(); return Items.Count; } }
		// An index past the items selects nothing, as the DevExpress list does (no exception). In a
		// multiple selection the new index set by the code becomes the whole selection (the binding
		// sets the index it already has, which keeps the others).
		public override int SelectedIndex
		{
			get { return base.SelectedIndex; }
			set
			{
				int current = base.SelectedIndex;
				base.SelectedIndex = value < Items.Count ? value : -1;
				if (value != current && value >= 0 && value < Items.Count && (SelectionMode == SelectionMode.MultiSimple || SelectionMode == SelectionMode.MultiExtended))
					foreach (int i in SelectedIndicesNow()) if (i != value) base.SetSelected(i, false);
			}
		}
		public new BorderStyles BorderStyle { get; set; }
		public int FindItem(object value) { FollowList(); return Items.IndexOf(value); }
		public object GetItemValue(int index) { var item = Items[index]; return string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember); }
		public void UnSelectAll() { FollowList(); ClearSelected(); }
		public void SelectAll() { FollowList(); for (int i = 0; i < Items.Count; i++) SetSelected(i, true); }
		// As SelectedIndex: an index outside the items (-1 once a list is emptied) selects nothing.
		public new void SetSelected(int index, bool value) { FollowList(); if (index >= 0 && index < Items.Count) base.SetSelected(index, value); }
		public override void Refresh() { FollowList(); base.Refresh(); }
		// The DevExpress list box shows its data source as it is now; a plain list (List<T>) tells
		// nobody of its changes, so the items are read from it again, the selected indices kept.
		void FollowList()
		{
			var list = DataSource as IList;
			if (list == null || DataManager == null) return;
			bool same = list.Count == Items.Count;
			for (int i = 0; same && i < list.Count; i++) same = Equals(list[i], Items[i]);
			if (same) return;
			var selected = SelectedIndicesNow();
			DataManager.Refresh();
			ClearSelected();
			foreach (int i in selected) if (i < Items.Count) base.SetSelected(i, true);
		}
		List<int> SelectedIndicesNow() { var indices = new List<int>(); foreach (int i in SelectedIndices) indices.Add(i); return indices; }
		public new System.Windows.Forms.SortOrder SortOrder { get { return Sorted ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.None; } set { Sorted = value != System.Windows.Forms.SortOrder.None; } }
	}

	public class BaseCheckedListBoxControl : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		protected readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
		readonly CheckedListBoxItemCollection items;
		bool syncing;
		public BaseCheckedListBoxControl()
		{
			items = new CheckedListBoxItemCollection(this);
			Controls.Add(list);
			Size = new Size(120, 95);
			list.ItemCheck += (s, e) =>
			{
				if (syncing) return;
				items[e.Index].CheckState = e.NewValue;
				var args = new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue);
				BeginInvokeIfCreated(() => ItemCheck?.Invoke(this, args));
			};
			list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
			list.DoubleClick += (s, e) => OnDoubleClick(e);
			list.MouseDown += (s, e) => OnMouseDown(e);
			list.MouseUp += (s, e) => OnMouseUp(e);
			list.KeyDown += (s, e) => OnKeyDown(e);
		}
		void BeginInvokeIfCreated(Action action) { if (IsHandleCreated) BeginInvoke(action); else action(); }
		public CheckedListBoxItemCollection Items { get { return items; } }
		public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
		public event EventHandler SelectedIndexChanged;
		public bool CheckOnClick { get { return list.CheckOnClick; } set { list.CheckOnClick = value; } }
		public int ItemCount { get { return items.Count; } }
		public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
		public object SelectedItem { get { return list.SelectedIndex < 0 ? null : items[list.SelectedIndex]; } }
		public string Title { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public List<object> CheckedItems
		{
			get { var result = new List<object>(); foreach (CheckedListBoxItem item in items) if (item.CheckState == CheckState.Checked) result.Add(item); return result; }
		}
		public List<int> CheckedIndices
		{
			get { var result = new List<int>(); for (int i = 0; i < items.Count; i++) if (items[i].CheckState == CheckState.Checked) result.Add(i); return result; }
		}
		public bool GetItemChecked(int index) { return items[index].CheckState == CheckState.Checked; }
		public object GetItemValue(int index) { return items[index].Value; }
		internal void Sync()
		{
			syncing = true;
			try
			{
				list.BeginUpdate();
				list.Items.Clear();
				foreach (CheckedListBoxItem item in items) list.Items.Add(item, item.CheckState);
				list.EndUpdate();
			}
			finally { syncing = false; }
		}
		internal void SyncState(CheckedListBoxItem item)
		{
			int i = items.IndexOf(item);
			if (i < 0 || i >= list.Items.Count) return;
			syncing = true;
			try { list.SetItemCheckState(i, item.CheckState); } finally { syncing = false; }
		}
	}

	public class CheckedListBoxControl : BaseCheckedListBoxControl { }
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Undo, Redo, Delete, OK, Plus, Minus, DropDown, Search, Clear }
	public enum CheckStyles { Standard, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, Radio, UserDefined }
	public enum ShowDropDown { Never, SingleClick, DoubleClick }

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class ConvertEditValueEventArgs : EventArgs
	{
		public ConvertEditValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
		public int Index { get; }
		public CheckState State { get; }
	}
	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

	public class EditorButton
	{
		public EditorButton() { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		/// <summary>
		/// isLeft, imageLocation, shortcut, superTip and enableImageTransparency are ignored in
		/// this stub, whereas DevExpress keeps them on the button.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
		{
			Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag;
			if (appearance != null) Appearance.Assign(appearance);
		}
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public Image Image { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		public int Index { get; internal set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class EditorButtonCollection : CollectionBase
	{
		internal event EventHandler Changed;
		public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
		public int Add(EditorButton button) { button.Index = Count; int i = List.Add(button); Changed?.Invoke(this, EventArgs.Empty); return i; }
		public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) { b.Index = Count; List.Add(b); } Changed?.Invoke(this, EventArgs.Empty); }
		public int IndexOf(EditorButton button) { return List.IndexOf(button); }
		protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class ComboBoxItemCollection : CollectionBase
	{
		int updates;
		internal event EventHandler Changed;
		public object this[int index] { get { return List[index]; } set { List[index] = value; } }
		public int Add(object item) { int i = List.Add(item); Notify(); return i; }
		public void AddRange(object[] items) { updates++; foreach (var item in items) List.Add(item); updates--; Notify(); }
		public void AddRange(ICollection items) { updates++; foreach (var item in items) List.Add(item); updates--; Notify(); }
		public void Insert(int index, object item) { List.Insert(index, item); Notify(); }
		public void Remove(object item) { List.Remove(item); Notify(); }
		public bool Contains(object item) { return List.Contains(item); }
		public int IndexOf(object item) { return List.IndexOf(item); }
		public void BeginUpdate() { updates++; }
		public void EndUpdate() { updates--; Notify(); }
		void Notify() { if (updates == 0) Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnClearComplete() { Notify(); }
		protected override void OnRemoveComplete(int index, object value) { }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() { }
		public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
		public ImageComboBoxItem(object value, int imageIndex) : this(Convert.ToString(value), value, imageIndex) { }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() { return Description; }
		public override bool Equals(object obj) { var other = obj as ImageComboBoxItem; return other != null ? Equals(Value, other.Value) : Equals(Value, obj); }
		public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
	}

	public class ListBoxItem
	{
		public ListBoxItem() { }
		public ListBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public override string ToString() { return Convert.ToString(Value); }
	}

	public class CheckedListBoxItem : ListBoxItem
	{
		CheckState state;
		internal BaseCheckedListBoxControl Owner;
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object value) { Value = value; }
		public CheckedListBoxItem(object value, bool isChecked) { Value = value; state = isChecked ? CheckState.Checked : CheckState.Unchecked; }
		public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
		public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; Description = description; state = checkState; }
		public string Description { get; set; }
		/// <summary>
		/// Only stored: a disabled item can still be checked in this stub, whereas DevExpress does
		/// not let the user change a disabled item.
		/// </summary>
		public bool Enabled { get; set; } = true;
		public CheckState CheckState { get { return state; } set { state = value; Owner?.SyncState(this); } }
		public override string ToString() { return Description ?? Convert.ToString(Value); }
	}

	public class CheckedListBoxItemCollection : CollectionBase
	{
		readonly BaseCheckedListBoxControl owner;
		int updates;
		internal CheckedListBoxItemCollection(BaseCheckedListBoxControl owner) { this.owner = owner; }
		public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
		public int Add(CheckedListBoxItem item) { item.Owner = owner; int i = List.Add(item); Notify(); return i; }
		public int Add(object value) { return Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
		public int Add(object value, bool isChecked) { return Add(new CheckedListBoxItem(value, isChecked)); }
		public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description)); }
		public int Add(object value, CheckState state, bool enabled) { return Add(new CheckedListBoxItem(value, null, state) { Enabled = enabled }); }
		public void AddRange(CheckedListBoxItem[] items) { updates++; foreach (var item in items) Add(item); updates--; Notify(); }
		public void AddRange(object[] items) { updates++; foreach (var item in items) Add(item); updates--; Notify(); }
		public void Remove(object item) { List.Remove(item); Notify(); }
		public int IndexOf(object item) { return List.IndexOf(item); }
		public void BeginUpdate() { updates++; }
		public void EndUpdate() { updates--; Notify(); }
		void Notify() { if (updates == 0) owner.Sync(); }
		protected override void OnClearComplete() { Notify(); }
		protected override void OnRemoveComplete(int index, object value) { Notify(); }
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo() { }
		public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
		public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
		public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
		/// <summary>
		/// formatType, formatString and alignment are dropped here, whereas DevExpress keeps them
		/// to format and align the column.
		/// </summary>
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
		{ FieldName = fieldName; Caption = caption; Width = width; Visible = visible; }
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
	{
		public void AddRange(LookUpColumnInfo[] columns) { base.AddRange(columns); }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	/// <summary>
	/// Only DateEdit reads these, plus TextEdit for a Numeric EditValue. Typing is never checked
	/// against the mask in this stub, unlike DevExpress, which restricts input to it.
	/// </summary>
	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;
		public bool SaveLiteral { get; set; } = true;
		public bool IgnoreMaskBlank { get; set; } = true;
		public char PlaceHolder { get; set; } = '_';
		public bool BeepOnError { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Default, Information, Warning, Critical }
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public class BaseEditViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing
{
	public class BaseEditPainter { }
}
