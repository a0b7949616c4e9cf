// Stand-in for the outside library DevExpress (DevExpress.XtraEditors.Repository), not the project's code.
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

namespace DevExpress.XtraEditors.Repository
{
	public enum ExportMode { Default, Value, DisplayText }

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }
		/// <summary>
		/// FormatType is ignored in this stub. In DevExpress, a FormatType of None leaves the value
		/// unformatted, whatever FormatString holds.
		/// </summary>
		public string GetDisplayText(object value)
		{
			if (value == null) return string.Empty;
			var formattable = value as IFormattable;
			return formattable != null && !string.IsNullOrEmpty(FormatString) ? formattable.ToString(FormatString, null) : Convert.ToString(value);
		}
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		int updates;
		internal BaseEdit OwnerEdit;
		protected void Changed() { if (updates == 0) OwnerEdit?.OnPropertiesChanged(); }
		public void BeginUpdate() { updates++; }
		public void EndUpdate() { updates--; Changed(); }
		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }
		public string Name { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
		public bool AutoHeight { get; set; } = true;
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public string NullValuePrompt { get; set; }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public string NullText { get; set; }
		public bool AllowFocused { get; set; } = true;
		public DefaultBoolean AllowHtmlDraw { get; set; }
		public bool AllowMouseWheel { get; set; } = true;
		public ExportMode ExportMode { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public event EventHandler EditValueChanged;
		public event ConvertEditValueEventHandler ParseEditValue;
		internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
		public virtual string GetDisplayText(object value)
		{
			return DisplayFormat.GetDisplayText(value);
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		int maxLength;
		char passwordChar;
		bool useSystemPasswordChar;
		CharacterCasing characterCasing;
		public MaskProperties Mask { get; } = new MaskProperties();
		public int MaxLength { get { return maxLength; } set { maxLength = value; Changed(); } }
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; Changed(); } }
		public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; Changed(); } }
		public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; Changed(); } }
		public bool UseParentBackground { get; set; }
		public DefaultBoolean AllowNullInput { get; set; }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		ScrollBars scrollBars = ScrollBars.Vertical;
		bool wordWrap = true;
		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; Changed(); } }
		public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Changed(); } }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit()
		{
			Buttons.Changed += (s, e) => Changed();
		}
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; Changed(); } }
		public ShowDropDown ShowDropDown { get; set; }
		public bool ShowPopupShadow { get; set; } = true;
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
		public override string GetDisplayText(object value)
		{
			return TextEditStyle == TextEditStyles.HideTextEditor && Buttons.Count > 0 ? Buttons[0].Caption : base.GetDisplayText(value);
		}
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		int dropDownRows = 7;
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; Changed(); } }
		public event EventHandler SelectedIndexChanged;
		internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public object SmallImages { get; set; }
		public override string GetDisplayText(object value)
		{
			foreach (var item in Items)
			{
				var imageItem = item as ImageComboBoxItem;
				if (imageItem != null && Equals(imageItem.Value, value)) return imageItem.Description;
			}
			return base.GetDisplayText(value);
		}
	}

	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		object dataSource;
		public object DataSource { get { return dataSource; } set { dataSource = value; Changed(); } }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption = "Check";
		int radioGroupIndex = -1;
		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public CheckStyles CheckStyle { get; set; }
		public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; Changed(); } }
		public string DisplayValueChecked { get; set; }
		public string DisplayValueUnchecked { get; set; }
		public string DisplayValueGrayed { get; set; }
		public bool AutoWidth { get; set; }
		public Image PictureChecked { get; set; }
		public Image PictureUnchecked { get; set; }
		public Image PictureGrayed { get; set; }
		/// <summary>
		/// This event is never raised in this stub, since no member invokes it. DevExpress raises
		/// it when the check state changes.
		/// </summary>
		public event EventHandler CheckedChanged;
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal minValue, maxValue, increment = 1m;
		bool isFloatValue = true;
		public decimal MinValue { get { return minValue; } set { minValue = value; Changed(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; Changed(); } }
		public decimal Increment { get { return increment; } set { increment = value; Changed(); } }
		public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; Changed(); } }
	}

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		RepositoryItemTimeEdit vistaTimeProperties;
		public RepositoryItemDateEdit() { Mask.MaskType = MaskType.DateTime; }
		public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties ?? (vistaTimeProperties = new RepositoryItemTimeEdit()); } }
		public DateTime MinValue { get; set; }
		public DateTime MaxValue { get; set; }
	}

	public class RepositoryItemTimeEdit : RepositoryItemDateEdit { }

	public class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public bool ShowMenu { get; set; } = true;
	}

	public class RepositoryItemImageEdit : RepositoryItemButtonEdit
	{
		public bool ShowMenu { get; set; }
		public object Images { get; set; }
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		string caption;
		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public Image Image { get; set; }
		public HorzAlignment ImageAlignment { get; set; }
		public event EventHandler Click;
		internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
		public event OpenLinkEventHandler OpenLink;
		internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
		public override string GetDisplayText(object value) { return string.IsNullOrEmpty(Caption) ? base.GetDisplayText(value) : Caption; }
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		int minimum, maximum = 10, largeChange = 5;
		TickStyle tickStyle = TickStyle.BottomRight;
		public int Minimum { get { return minimum; } set { minimum = value; Changed(); } }
		public int Maximum { get { return maximum; } set { maximum = value; Changed(); } }
		public int LargeChange { get { return largeChange; } set { largeChange = value; Changed(); } }
		public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; Changed(); } }
	}

	public class RepositoryItemCollection : CollectionBase
	{
		public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
		public int Add(RepositoryItem item) { return List.Add(item); }
		public void AddRange(RepositoryItem[] items) { foreach (var item in items) List.Add(item); }
	}

}
