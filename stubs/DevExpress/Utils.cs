// Stand-in for the outside library DevExpress (DevExpress.Utils, LookAndFeel, Skins, Data), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }

	public class TextOptions
	{
		HorzAlignment hAlignment;
		VertAlignment vAlignment;
		internal event EventHandler Changed;
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public WordWrap WordWrap { get; set; }
		public Trimming Trimming { get; set; }
		internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
		{
			int bit = (int)Math.Log((int)fallback, 2);
			int column = hAlignment == HorzAlignment.Default ? bit % 4 : hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
			int row = vAlignment == VertAlignment.Default ? bit / 4 : vAlignment == VertAlignment.Center ? 1 : vAlignment == VertAlignment.Bottom ? 2 : 0;
			return (ContentAlignment)(1 << (row * 4 + column));
		}
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
		public bool HighPriority { get; set; }
	}

	public class AppearanceObject
	{
		Color foreColor = Color.Empty, backColor = Color.Empty;
		Font font;
		public AppearanceObject() { TextOptions.Changed += (s, e) => OnChanged(); }
		public event EventHandler Changed;
		void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }
		public Image Image { get; set; }
		public Image PressedImage { get; set; }
		public Image HoverImage { get; set; }
		public Image DisabledImage { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public TextOptions TextOptions { get; } = new TextOptions();
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public Font GetFont() { return font ?? Control.DefaultFont; }
		public SizeF CalcTextSize(Graphics g, string text, int width)
		{
			return width > 0 ? g.MeasureString(text, GetFont(), width) : g.MeasureString(text, GetFont());
		}
		public void Assign(AppearanceObject source)
		{
			foreColor = source.foreColor; backColor = source.backColor; font = source.font;
			BackColor2 = source.BackColor2; BorderColor = source.BorderColor; Image = source.Image;
			OnChanged();
		}
		public void Reset() { foreColor = Color.Empty; backColor = Color.Empty; font = null; OnChanged(); }
	}

	[Serializable]
	public class SerializableAppearanceObject : AppearanceObject { }

	public class GraphicsCache
	{
		public GraphicsCache(Graphics g) { Graphics = g; }
		public Graphics Graphics { get; }
	}

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	[Serializable]
	public class SuperToolTip { }

	[Serializable]
	public class ImageCollectionStreamer : ISerializable
	{
		public ImageCollectionStreamer() { }
		protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context) { }
		/// <summary>
		/// Writes no data in this stub, so a streamed image list comes back empty, unlike
		/// DevExpress, which stores the images.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) { }
	}

	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { }
		public ImageCollection(IContainer container) { container?.Add(this); }
		public ImageCollectionStreamer ImageStream { get; set; }
		public Color TransparentColor { get; set; }
		public ImageCollectionImages Images { get; } = new ImageCollectionImages();
		public void BeginInit() { }
		public void EndInit() { }
		internal ImageList ToImageList()
		{
			var list = new ImageList();
			foreach (var image in Images) list.Images.Add(image);
			return list;
		}
		internal static ImageList AsImageList(object images)
		{
			return images as ImageList ?? (images as ImageCollection)?.ToImageList();
		}
	}

	public class ImageCollectionImages : IEnumerable<Image>
	{
		readonly List<Image> images = new List<Image>();
		public List<string> Keys { get; } = new List<string>();
		public int Count { get { return images.Count; } }
		public Image this[int index] { get { Fill(index + 1); return images[index]; } }
		public void Add(Image image) { images.Add(image ?? new Bitmap(16, 16)); Keys.Add(string.Empty); }
		public void Clear() { images.Clear(); Keys.Clear(); }
		public void SetKeyName(int index, string name) { Fill(index + 1); Keys[index] = name; }
		void Fill(int count) { while (images.Count < count) Add(null); }
		public IEnumerator<Image> GetEnumerator() { return images.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class DXMouseEventArgs : MouseEventArgs
	{
		public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
		public bool Handled { get; set; }
		public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
		{
			return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
		}
	}
}

namespace DevExpress.Utils.Menu
{
	public class DXMenuItem
	{
		public DXMenuItem() { }
		public DXMenuItem(string caption) { Caption = caption; }
		public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public bool BeginGroup { get; set; }
		public object Tag { get; set; }
		public Image Image { get; set; }
		public event EventHandler Click;
		internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
	}

	public class DXSubMenuItem : DXMenuItem
	{
		public DXSubMenuItem() { }
		public DXSubMenuItem(string caption) : base(caption) { }
		public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
		internal ContextMenuStrip ToContextMenu()
		{
			var menu = new ContextMenuStrip();
			foreach (var item in Items)
			{
				if (!item.Visible) continue;
				if (item.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
				var target = item;
				var menuItem = new ToolStripMenuItem(item.Caption, item.Image, (s, e) => target.PerformClick()) { Enabled = item.Enabled };
				menu.Items.Add(menuItem);
			}
			return menu;
		}
	}

	public class DXPopupMenu : DXSubMenuItem { }
}

namespace DevExpress.Utils.Drawing
{
	public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}

}

namespace DevExpress.Skins
{

	public class Skin
	{
		public Color TranslateColor(Color color) { return color; }
	}

	public static class CommonSkins
	{
		static readonly Skin skin = new Skin();
		/// <summary>
		/// Returns one shared skin whatever look-and-feel is passed, unlike DevExpress, which
		/// returns the skin that look-and-feel uses.
		/// </summary>
		public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return skin; }
	}

	public static class SkinManager
	{
		public static void EnableFormSkins() { }
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		/// <summary>
		/// Registers nothing in this stub, unlike DevExpress, which makes the bonus skins available
		/// by name.
		/// </summary>
		public static void Register() { }
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs() { }
		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; }
		public CollectionChangeAction Action { get; }
	}
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
	public abstract class CriteriaOperator
	{
	}
}

namespace DevExpress.Data.Linq
{
	public class LinqServerModeSource : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
