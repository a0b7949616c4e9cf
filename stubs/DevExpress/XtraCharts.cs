// Stand-in for the outside library DevExpress (DevExpress.XtraCharts), not the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }
	public enum PointView { Argument, Values, ArgumentAndValues, SeriesName, Undefined }
	public enum SortingMode { None, Ascending, Descending }
	public enum SeriesPointKey { Argument, Value_1, Value_2, Value_3, Value_4 }
	public enum PaneLayoutDirection { Vertical, Horizontal }
	public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
	public enum BarSeriesLabelPosition { Top, Center, TopInside, BottomInside }
	public enum PaletteScaleMode { Repeat, Extrapolate, Repetitive }
	public enum FillMode { Empty, Solid, Gradient, Hatch }
	public enum RectangleGradientMode { TopToBottom, BottomToTop, LeftToRight, RightToLeft, TopLeftToBottomRight, BottomRightToTopLeft, TopRightToBottomLeft, BottomLeftToTopRight, FromCenterHorizontal, ToCenterHorizontal, FromCenterVertical, ToCenterVertical, TopLeft, BottomRight }

	public class ChartElement : ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class VisibleElement { public bool Visible { get; set; } = true; }

	public class NumericOptions
	{
		public NumericFormat Format { get; set; }
		public int Precision { get; set; } = 2;
		public string Apply(double value)
		{
			switch (Format)
			{
				case NumericFormat.FixedPoint: return value.ToString("F" + Precision);
				case NumericFormat.Percent: return value.ToString("P" + Precision);
				case NumericFormat.Number: return value.ToString("N" + Precision);
				case NumericFormat.Currency: return value.ToString("C" + Precision);
				default: return value.ToString();
			}
		}
	}

	public class PercentOptions
	{
		public bool ValueAsPercent { get; set; } = true;
		public int PercentageAccuracy { get; set; } = 2;
	}

	public class PointOptions : ChartElement
	{
		public PointView PointView { get; set; }
		public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
		public string Pattern { get; set; }
	}

	public class PiePointOptions : PointOptions
	{
		public PercentOptions PercentOptions { get; } = new PercentOptions();
	}

	public class FillOptionsBase { }

	public class RectangleGradientFillOptions : FillOptionsBase
	{
		public RectangleGradientMode GradientMode { get; set; }
		public Color Color2 { get; set; }
	}

	public class FillStyleBase
	{
		public FillMode FillMode { get; set; }
		public FillOptionsBase Options { get; set; }
	}

	public class FillStyle2D : FillStyleBase { }

	public class SeriesLabelBase : ChartElement
	{
		public bool LineVisible { get; set; }
		public bool Visible { get; set; } = true;
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public Font Font { get; set; }
		public PointOptions PointOptions { get; set; } = new PointOptions();
		public bool ShowForZeroValues { get; set; }
		public int MaxLineCount { get; set; }
		public int MaxWidth { get; set; }
		public VisibleElement Border { get; } = new VisibleElement();
		public FillStyle2D FillStyle { get; } = new FillStyle2D();
	}

	public class PieSeriesLabel : SeriesLabelBase { }

	public class SideBySideBarSeriesLabel : SeriesLabelBase
	{
		public BarSeriesLabelPosition Position { get; set; }
	}

	public class SeriesViewBase : ChartElement
	{
		public Color Color { get; set; }
		public FillStyle2D FillStyle { get; } = new FillStyle2D();
		public VisibleElement Border { get; } = new VisibleElement();
	}

	public class PieSeriesView : SeriesViewBase
	{
		public bool RuntimeExploding { get; set; }
		public int Rotation { get; set; }
	}

	public class SideBySideBarSeriesView : SeriesViewBase
	{
	}

	public class SeriesPoint
	{
		public SeriesPoint(object argument, params double[] values) { Argument = Convert.ToString(argument); Values = values; }
		public SeriesPoint(object argument, params object[] values) { Argument = Convert.ToString(argument); Values = values.Select(Convert.ToDouble).ToArray(); }
		public string Argument { get; set; }
		public double[] Values { get; set; }
		public object Tag { get; set; }
	}


	public class ValueDataMemberCollection : List<string>
	{
		public void AddRange(string[] members) { base.AddRange(members); }
	}

	public class SeriesBase : ChartElement
	{
		public string ArgumentDataMember { get; set; }
		internal ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
		public string ValueDataMembersSerializable
		{
			get { return string.Join(";", ValueDataMembers); }
			set { ValueDataMembers.Clear(); if (!string.IsNullOrEmpty(value)) ValueDataMembers.AddRange(value.Split(';')); }
		}
		public SeriesLabelBase Label { get; set; } = new SeriesLabelBase();
		public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
		public PointOptions PointOptions { get; set; } = new PointOptions();
		public PointOptions LegendPointOptions { get; set; } = new PointOptions();
		public DefaultBoolean LabelsVisibility { get; set; }
		public SortingMode SeriesPointsSorting { get; set; }
		public SeriesPointKey SeriesPointsSortingKey { get; set; }
		public bool SynchronizePointOptions { get; set; } = true;
		public bool ShowForZeroValues { get; set; }
	}

	public class SeriesTemplate : SeriesBase { }

	public class Series : SeriesBase
	{
		public string Name { get; set; }
		public object DataSource { get; set; }
		public bool Visible { get; set; } = true;
		internal IEnumerable<SeriesPoint> ResolvePoints()
		{
			var result = new List<SeriesPoint>();
			if (DataSource == null || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0) return result;
			foreach (var row in DataRows.Of(DataSource, ArgumentDataMember))
			{
				var argument = DataRows.Field(row, DataRows.Last(ArgumentDataMember));
				var value = DataRows.Field(row, DataRows.Last(ValueDataMembers[0]));
				double number;
				if (value != null && double.TryParse(Convert.ToString(value), out number)) result.Add(new SeriesPoint(argument, number));
			}
			return result;
		}
	}

	static class DataRows
	{
		public static string Last(string member) { int i = member.LastIndexOf('.'); return i < 0 ? member : member.Substring(i + 1); }
		public static IEnumerable Of(object source, string member)
		{
			var set = source as System.Data.DataSet;
			int i = member.IndexOf('.');
			if (set != null) return i > 0 && set.Tables.Contains(member.Substring(0, i)) ? set.Tables[member.Substring(0, i)].Rows : set.Tables.Count > 0 ? set.Tables[0].Rows : (IEnumerable)new object[0];
			var table = source as System.Data.DataTable;
			if (table != null) return table.Rows;
			var listSource = source as IListSource;
			if (listSource != null) return listSource.GetList();
			return source as IEnumerable ?? new object[0];
		}
		public static object Field(object row, string name)
		{
			var dataRow = row as System.Data.DataRow;
			if (dataRow != null) return dataRow.Table.Columns.Contains(name) ? dataRow[name] : null;
			return row == null ? null : TypeDescriptor.GetProperties(row).Find(name, true)?.GetValue(row);
		}
	}

	public class SeriesCollection : List<Series>
	{
		public void AddRange(Series[] series) { base.AddRange(series); }
	}

	public class ChartTitle : ChartElement
	{
		public string Text { get; set; }
		public string[] Lines { get { return (Text ?? string.Empty).Split('\n'); } set { Text = string.Join("\n", value ?? new string[0]); } }
		public Font Font { get; set; }
		public Color TextColor { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class ChartTitleCollection : List<ChartTitle>
	{
		public void AddRange(ChartTitle[] titles) { base.AddRange(titles); }
	}

	public class Legend
	{
		public bool Visible { get; set; } = true;
		public VisibleElement Border { get; } = new VisibleElement();
		public Color BackColor { get; set; }
		public Size MarkerSize { get; set; }
		public bool EquallySpacedItems { get; set; } = true;
		public LegendDirection Direction { get; set; }
	}

	public class PaletteEntry
	{
		public PaletteEntry(Color color) : this(color, color) { }
		public PaletteEntry(Color color, Color color2) { Color = color; Color2 = color2; }
		public Color Color { get; set; }
		public Color Color2 { get; set; }
	}

	public class Palette : List<PaletteEntry>
	{
		public Palette(string name) { Name = name; }
		/// <summary>
		/// The scale mode argument is ignored in this stub, unlike DevExpress, where the palette
		/// keeps it as its ScaleMode.
		/// </summary>
		public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries) { Name = name; AddRange(entries); }
		public string Name { get; }
		public void AddRange(PaletteEntry[] entries) { base.AddRange(entries); }
	}

	public class PaletteRepository : Dictionary<string, Palette>
	{
		public new void Add(string name, Palette palette) { this[name] = palette; }
	}

	public class Diagram : ChartElement { }

	public class SimpleDiagram : Diagram
	{
		public bool EqualPieSize { get; set; } = true;
	}

	public class AxisRange { public bool SideMarginsEnabled { get; set; } = true; }

	public class Axis
	{
		public bool Visible { get; set; } = true;
		public VisibleElement Label { get; } = new VisibleElement();
		public VisibleElement Tickmarks { get; } = new VisibleElement();
		public VisibleElement GridLines { get; } = new VisibleElement();
		public AxisRange Range { get; } = new AxisRange();
		public string VisibleInPanesSerializable { get; set; }
	}

	public class XYDiagramPane
	{
		public Color BackColor { get; set; }
		public bool BorderVisible { get; set; } = true;
		public FillStyle2D FillStyle { get; } = new FillStyle2D();
	}

	public class XYDiagram : Diagram
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public bool Rotated { get; set; }
		public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
		public PaneLayoutDirection PaneLayoutDirection { get; set; }
		public int PaneDistance { get; set; } = 10;
	}

	internal class ChartModel
	{
		public SeriesCollection Series { get; } = new SeriesCollection();
		public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
		public Diagram Diagram { get; set; }
		public Legend Legend { get; } = new Legend();
		public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
		public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
		public string PaletteName { get; set; }
		/// <summary>
		/// This stub draws only the visible titles and one horizontal bar per point, coloured from
		/// the palette. The diagram, series view, labels and legend are never drawn, whereas the
		/// DevExpress chart renders all of them.
		/// </summary>
		public void Paint(Graphics g, Rectangle bounds, Font font)
		{
			int y = bounds.Top + 4;
			foreach (var title in Titles.Where(t => t.Visible))
			{
				g.DrawString(title.Text ?? string.Empty, title.Font ?? font, Brushes.Black, bounds.Left + 4, y);
				y += (int)g.MeasureString(title.Text ?? " ", title.Font ?? font).Height;
			}
			Palette palette;
			var colors = PaletteName != null && PaletteRepository.TryGetValue(PaletteName, out palette) && palette.Count > 0 ? palette.Select(p => p.Color).ToArray() : new[] { Color.SteelBlue, Color.IndianRed, Color.Goldenrod, Color.SeaGreen, Color.SlateGray };
			foreach (var series in Series.Where(s => s.Visible))
			{
				var points = series.ResolvePoints().ToList();
				double max = points.Count == 0 ? 1 : Math.Max(1, points.Max(p => p.Values.Length > 0 ? p.Values[0] : 0));
				int i = 0;
				foreach (var point in points)
				{
					double value = point.Values.Length > 0 ? point.Values[0] : 0;
					int width = (int)((bounds.Width - 160) * value / max);
					using (var brush = new SolidBrush(colors[i++ % colors.Length])) g.FillRectangle(brush, bounds.Left + 150, y + 2, Math.Max(0, width), 12);
					g.DrawString(point.Argument + ": " + value, font, Brushes.Black, bounds.Left + 4, y);
					y += 18;
				}
			}
		}
	}

	public class ChartControl : Control, ISupportInitialize
	{
		readonly ChartModel model = new ChartModel();
		public ChartControl() { DoubleBuffered = true; BackColor = Color.White; }
		public SeriesCollection Series { get { return model.Series; } }
		public Series[] SeriesSerializable { get { return model.Series.ToArray(); } set { model.Series.Clear(); model.Series.AddRange(value); Invalidate(); } }
		public SeriesTemplate SeriesTemplate { get { return model.SeriesTemplate; } }
		public Diagram Diagram { get { return model.Diagram; } set { model.Diagram = value; } }
		public Legend Legend { get { return model.Legend; } }
		public ChartTitleCollection Titles { get { return model.Titles; } }
		public PaletteRepository PaletteRepository { get { return model.PaletteRepository; } }
		public string PaletteName { get { return model.PaletteName; } set { model.PaletteName = value; } }
		public VisibleElement BorderOptions { get; } = new VisibleElement();
		/// <summary>
		/// Ignored in this stub: points come only from each series' own DataSource, whereas in
		/// DevExpress a series without one takes the chart's.
		/// </summary>
		public object DataSource { get; set; }
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }
		public void RefreshData() { Invalidate(); }
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); model.Paint(e.Graphics, ClientRectangle, Font); }
	}
}
