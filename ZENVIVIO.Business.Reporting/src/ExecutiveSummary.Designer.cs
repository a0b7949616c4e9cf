namespace ZENVIVIO.Business.Reporting
{
    partial class ExecutiveSummary
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions1 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel6 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions6 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions7 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel7 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView7 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle6 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions2 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel5 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions5 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView5 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions3 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel6 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram2 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions4 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel8 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions8 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions9 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView8 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel9 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView9 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions5 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel7 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions6 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView6 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions6 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel8 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions7 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel9 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions7 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView7 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions8 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel10 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions9 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel11 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions8 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView8 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions10 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel12 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecutiveSummary));
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.InfectedVsUninfectedChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenThreatsFoundChart = new DevExpress.XtraReports.UI.XRChart();
            this.SeverityOfThreatsChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenInfectedMachinesChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenThreatCategoriesChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenAPThreatsChart = new DevExpress.XtraReports.UI.XRChart();
            this.xrLblSeverityNoDataAvailable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLblThreatsFound = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLblInfectedMachines = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLblAPThreats = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLblThreatCategories = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfectedVsUninfectedChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenThreatsFoundChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeverityOfThreatsChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenInfectedMachinesChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenThreatCategoriesChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenAPThreatsChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLblThreatCategories,
            this.xrLblAPThreats,
            this.xrLblInfectedMachines,
            this.xrLblThreatsFound,
            this.xrLblSeverityNoDataAvailable,
            this.TopTenAPThreatsChart,
            this.TopTenThreatCategoriesChart,
            this.TopTenInfectedMachinesChart,
            this.SeverityOfThreatsChart,
            this.TopTenThreatsFoundChart,
            this.InfectedVsUninfectedChart});
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
            // 
            // pbElvetoLogo
            // 
            this.pbElvetoLogo.StylePriority.UseBackColor = false;
            this.pbElvetoLogo.StylePriority.UseBorders = false;
            this.pbElvetoLogo.StylePriority.UseFont = false;
            // 
            // xrPageOfPage
            // 
            this.xrPageOfPage.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle1
            // 
            this.lblTitle1.StylePriority.UseFont = false;
            this.lblTitle1.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle2
            // 
            this.lblTitle2.StylePriority.UseFont = false;
            this.lblTitle2.StylePriority.UseTextAlignment = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.ExecutiveSummaryReportData);
            // 
            // InfectedVsUninfectedChart
            // 
            resources.ApplyResources(this.InfectedVsUninfectedChart, "InfectedVsUninfectedChart");
            this.InfectedVsUninfectedChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.InfectedVsUninfectedChart.DataSource = this.bindingSource1;
            simpleDiagram1.EqualPieSize = false;
            this.InfectedVsUninfectedChart.Diagram = simpleDiagram1;
            ((DevExpress.XtraCharts.FillStyle2D)(this.InfectedVsUninfectedChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions1.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.InfectedVsUninfectedChart.FillStyle)).Options = rectangleGradientFillOptions1;
            this.InfectedVsUninfectedChart.Legend.BackColor = System.Drawing.Color.Transparent;
            this.InfectedVsUninfectedChart.Legend.Border.Visible = false;
            this.InfectedVsUninfectedChart.Legend.EquallySpacedItems = false;
            this.InfectedVsUninfectedChart.Legend.MarkerSize = new System.Drawing.Size(16, 16);
            this.InfectedVsUninfectedChart.Name = "InfectedVsUninfectedChart";
            this.InfectedVsUninfectedChart.PaletteName = "RedGreen";
            this.InfectedVsUninfectedChart.PaletteRepository.Add("RedGreen", new DevExpress.XtraCharts.Palette("RedGreen", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))), System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))))}));
            series6.ArgumentDataMember = "InfectedCounts.LabelName";
            pieSeriesLabel6.LineVisible = true;
            piePointOptions6.PercentOptions.PercentageAccuracy = 1;
            piePointOptions6.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions6.ValueNumericOptions.Precision = 0;
            pieSeriesLabel6.PointOptions = piePointOptions6;
            series6.Label = pieSeriesLabel6;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            piePointOptions7.PercentOptions.PercentageAccuracy = 3;
            piePointOptions7.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions7.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions7.ValueNumericOptions.Precision = 1;
            series6.LegendPointOptions = piePointOptions7;
            resources.ApplyResources(series6, "series6");
            series6.SynchronizePointOptions = false;
            series6.ValueDataMembersSerializable = "InfectedCounts.Count";
            pieSeriesView6.Rotation = 1;
            pieSeriesView6.RuntimeExploding = false;
            series6.View = pieSeriesView6;
            this.InfectedVsUninfectedChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series6};
            pieSeriesLabel7.LineVisible = true;
            this.InfectedVsUninfectedChart.SeriesTemplate.Label = pieSeriesLabel7;
            pieSeriesView7.RuntimeExploding = false;
            this.InfectedVsUninfectedChart.SeriesTemplate.View = pieSeriesView7;
            this.InfectedVsUninfectedChart.StylePriority.UseBorders = false;
            resources.ApplyResources(chartTitle6, "chartTitle6");
            chartTitle6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.InfectedVsUninfectedChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle6});
            // 
            // TopTenThreatsFoundChart
            // 
            resources.ApplyResources(this.TopTenThreatsFoundChart, "TopTenThreatsFoundChart");
            this.TopTenThreatsFoundChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenThreatsFoundChart.DataSource = this.bindingSource1;
            xyDiagram1.AxisX.Label.Visible = false;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.Visible = false;
            xyDiagram1.AxisX.Visible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Visible = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram1.DefaultPane.BorderVisible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(xyDiagram1.DefaultPane.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram1.PaneDistance = 10000;
            xyDiagram1.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram1.Rotated = true;
            this.TopTenThreatsFoundChart.Diagram = xyDiagram1;
            ((DevExpress.XtraCharts.FillStyle2D)(this.TopTenThreatsFoundChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions2.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions2.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.TopTenThreatsFoundChart.FillStyle)).Options = rectangleGradientFillOptions2;
            this.TopTenThreatsFoundChart.Legend.Visible = false;
            this.TopTenThreatsFoundChart.Name = "TopTenThreatsFoundChart";
            this.TopTenThreatsFoundChart.PaletteName = "Flow";
            series5.ArgumentDataMember = "TopTenThreats.LabelName";
            sideBySideBarSeriesLabel5.Border.Visible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesLabel5.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel5.LineVisible = false;
            pointOptions5.Pattern = "{A} : {V}";
            pointOptions5.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions5.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions5.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel5.PointOptions = pointOptions5;
            sideBySideBarSeriesLabel5.ShowForZeroValues = true;
            sideBySideBarSeriesLabel5.TextColor = System.Drawing.Color.Black;
            series5.Label = sideBySideBarSeriesLabel5;
            resources.ApplyResources(series5, "series5");
            series5.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series5.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series5.ValueDataMembersSerializable = "TopTenThreats.Count";
            sideBySideBarSeriesView5.Color = System.Drawing.Color.Transparent;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesView5.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions3.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions3.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomToTop;
            ((DevExpress.XtraCharts.FillStyleBase)(sideBySideBarSeriesView5.FillStyle)).Options = rectangleGradientFillOptions3;
            series5.View = sideBySideBarSeriesView5;
            this.TopTenThreatsFoundChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            sideBySideBarSeriesLabel6.LineVisible = true;
            this.TopTenThreatsFoundChart.SeriesTemplate.Label = sideBySideBarSeriesLabel6;
            resources.ApplyResources(chartTitle5, "chartTitle5");
            chartTitle5.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenThreatsFoundChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle5});
            // 
            // SeverityOfThreatsChart
            // 
            resources.ApplyResources(this.SeverityOfThreatsChart, "SeverityOfThreatsChart");
            this.SeverityOfThreatsChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.SeverityOfThreatsChart.DataSource = this.bindingSource1;
            simpleDiagram2.EqualPieSize = false;
            this.SeverityOfThreatsChart.Diagram = simpleDiagram2;
            ((DevExpress.XtraCharts.FillStyle2D)(this.SeverityOfThreatsChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions4.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions4.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.SeverityOfThreatsChart.FillStyle)).Options = rectangleGradientFillOptions4;
            this.SeverityOfThreatsChart.Legend.BackColor = System.Drawing.Color.Transparent;
            this.SeverityOfThreatsChart.Legend.Border.Visible = false;
            this.SeverityOfThreatsChart.Legend.EquallySpacedItems = false;
            this.SeverityOfThreatsChart.Legend.MarkerSize = new System.Drawing.Size(16, 16);
            this.SeverityOfThreatsChart.Name = "SeverityOfThreatsChart";
            this.SeverityOfThreatsChart.PaletteName = "ThreatSeverity";
            this.SeverityOfThreatsChart.PaletteRepository.Add("RedGreen", new DevExpress.XtraCharts.Palette("RedGreen", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))), System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))))}));
            this.SeverityOfThreatsChart.PaletteRepository.Add("ThreatSeverity", new DevExpress.XtraCharts.Palette("ThreatSeverity", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(168)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(168)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Gold, System.Drawing.Color.Gold),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(128))))))}));
            series4.ArgumentDataMember = "ThreatSeverityCounts.LabelName";
            pieSeriesLabel8.LineVisible = true;
            piePointOptions8.PercentOptions.PercentageAccuracy = 1;
            piePointOptions8.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions8.ValueNumericOptions.Precision = 0;
            pieSeriesLabel8.PointOptions = piePointOptions8;
            series4.Label = pieSeriesLabel8;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            piePointOptions9.PercentOptions.PercentageAccuracy = 3;
            piePointOptions9.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions9.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions9.ValueNumericOptions.Precision = 1;
            series4.LegendPointOptions = piePointOptions9;
            resources.ApplyResources(series4, "series4");
            series4.SynchronizePointOptions = false;
            series4.ValueDataMembersSerializable = "ThreatSeverityCounts.Count";
            pieSeriesView8.Rotation = 1;
            pieSeriesView8.RuntimeExploding = false;
            series4.View = pieSeriesView8;
            this.SeverityOfThreatsChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4};
            pieSeriesLabel9.LineVisible = true;
            this.SeverityOfThreatsChart.SeriesTemplate.Label = pieSeriesLabel9;
            pieSeriesView9.RuntimeExploding = false;
            this.SeverityOfThreatsChart.SeriesTemplate.View = pieSeriesView9;
            resources.ApplyResources(chartTitle4, "chartTitle4");
            chartTitle4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SeverityOfThreatsChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            // 
            // TopTenInfectedMachinesChart
            // 
            resources.ApplyResources(this.TopTenInfectedMachinesChart, "TopTenInfectedMachinesChart");
            this.TopTenInfectedMachinesChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenInfectedMachinesChart.DataSource = this.bindingSource1;
            xyDiagram2.AxisX.Label.Visible = false;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Tickmarks.Visible = false;
            xyDiagram2.AxisX.Visible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.GridLines.Visible = false;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Visible = false;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram2.DefaultPane.BorderVisible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(xyDiagram2.DefaultPane.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram2.PaneDistance = 10000;
            xyDiagram2.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram2.Rotated = true;
            this.TopTenInfectedMachinesChart.Diagram = xyDiagram2;
            ((DevExpress.XtraCharts.FillStyle2D)(this.TopTenInfectedMachinesChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions5.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions5.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.TopTenInfectedMachinesChart.FillStyle)).Options = rectangleGradientFillOptions5;
            this.TopTenInfectedMachinesChart.Legend.Visible = false;
            this.TopTenInfectedMachinesChart.Name = "TopTenInfectedMachinesChart";
            this.TopTenInfectedMachinesChart.PaletteName = "Flow";
            series3.ArgumentDataMember = "TopTenInfectedMachines.LabelName";
            sideBySideBarSeriesLabel7.Border.Visible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesLabel7.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel7.LineVisible = false;
            pointOptions6.Pattern = "{A} : {V}";
            pointOptions6.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions6.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions6.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel7.PointOptions = pointOptions6;
            sideBySideBarSeriesLabel7.ShowForZeroValues = true;
            sideBySideBarSeriesLabel7.TextColor = System.Drawing.Color.Black;
            series3.Label = sideBySideBarSeriesLabel7;
            resources.ApplyResources(series3, "series3");
            series3.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series3.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series3.ValueDataMembersSerializable = "TopTenInfectedMachines.Count";
            sideBySideBarSeriesView6.Color = System.Drawing.Color.Transparent;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesView6.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions6.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions6.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomToTop;
            ((DevExpress.XtraCharts.FillStyleBase)(sideBySideBarSeriesView6.FillStyle)).Options = rectangleGradientFillOptions6;
            series3.View = sideBySideBarSeriesView6;
            this.TopTenInfectedMachinesChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
            sideBySideBarSeriesLabel8.LineVisible = true;
            this.TopTenInfectedMachinesChart.SeriesTemplate.Label = sideBySideBarSeriesLabel8;
            resources.ApplyResources(chartTitle3, "chartTitle3");
            chartTitle3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenInfectedMachinesChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            // 
            // TopTenThreatCategoriesChart
            // 
            resources.ApplyResources(this.TopTenThreatCategoriesChart, "TopTenThreatCategoriesChart");
            this.TopTenThreatCategoriesChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenThreatCategoriesChart.DataSource = this.bindingSource1;
            xyDiagram3.AxisX.Label.Visible = false;
            xyDiagram3.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram3.AxisX.Tickmarks.Visible = false;
            xyDiagram3.AxisX.Visible = false;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.GridLines.Visible = false;
            xyDiagram3.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram3.AxisY.Visible = false;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram3.DefaultPane.BorderVisible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(xyDiagram3.DefaultPane.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram3.PaneDistance = 10000;
            xyDiagram3.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram3.Rotated = true;
            this.TopTenThreatCategoriesChart.Diagram = xyDiagram3;
            ((DevExpress.XtraCharts.FillStyle2D)(this.TopTenThreatCategoriesChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions7.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions7.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.TopTenThreatCategoriesChart.FillStyle)).Options = rectangleGradientFillOptions7;
            this.TopTenThreatCategoriesChart.Legend.Visible = false;
            this.TopTenThreatCategoriesChart.Name = "TopTenThreatCategoriesChart";
            this.TopTenThreatCategoriesChart.PaletteName = "Flow";
            series2.ArgumentDataMember = "TopTenCategories.LabelName";
            sideBySideBarSeriesLabel9.Border.Visible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesLabel9.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel9.LineVisible = false;
            pointOptions7.Pattern = "{A} : {V}";
            pointOptions7.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions7.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions7.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel9.PointOptions = pointOptions7;
            sideBySideBarSeriesLabel9.ShowForZeroValues = true;
            sideBySideBarSeriesLabel9.TextColor = System.Drawing.Color.Black;
            series2.Label = sideBySideBarSeriesLabel9;
            resources.ApplyResources(series2, "series2");
            series2.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series2.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series2.ValueDataMembersSerializable = "TopTenCategories.Count";
            sideBySideBarSeriesView7.Color = System.Drawing.Color.Transparent;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesView7.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions8.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions8.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomToTop;
            ((DevExpress.XtraCharts.FillStyleBase)(sideBySideBarSeriesView7.FillStyle)).Options = rectangleGradientFillOptions8;
            series2.View = sideBySideBarSeriesView7;
            this.TopTenThreatCategoriesChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel10.LineVisible = true;
            this.TopTenThreatCategoriesChart.SeriesTemplate.Label = sideBySideBarSeriesLabel10;
            resources.ApplyResources(chartTitle2, "chartTitle2");
            chartTitle2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenThreatCategoriesChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // TopTenAPThreatsChart
            // 
            resources.ApplyResources(this.TopTenAPThreatsChart, "TopTenAPThreatsChart");
            this.TopTenAPThreatsChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenAPThreatsChart.DataSource = this.bindingSource1;
            xyDiagram4.AxisX.Label.Visible = false;
            xyDiagram4.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram4.AxisX.Tickmarks.Visible = false;
            xyDiagram4.AxisX.Visible = false;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.GridLines.Visible = false;
            xyDiagram4.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram4.AxisY.Visible = false;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram4.DefaultPane.BorderVisible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(xyDiagram4.DefaultPane.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram4.PaneDistance = 10000;
            xyDiagram4.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram4.Rotated = true;
            this.TopTenAPThreatsChart.Diagram = xyDiagram4;
            ((DevExpress.XtraCharts.FillStyle2D)(this.TopTenAPThreatsChart.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions9.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions9.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeftToBottomRight;
            ((DevExpress.XtraCharts.FillStyleBase)(this.TopTenAPThreatsChart.FillStyle)).Options = rectangleGradientFillOptions9;
            this.TopTenAPThreatsChart.Legend.Visible = false;
            this.TopTenAPThreatsChart.Name = "TopTenAPThreatsChart";
            this.TopTenAPThreatsChart.PaletteName = "Flow";
            series1.ArgumentDataMember = "TopTenAPBlocked.LabelName";
            sideBySideBarSeriesLabel11.Border.Visible = false;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesLabel11.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel11.LineVisible = false;
            pointOptions8.Pattern = "{A} : {V}";
            pointOptions8.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions8.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions8.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel11.PointOptions = pointOptions8;
            sideBySideBarSeriesLabel11.ShowForZeroValues = true;
            sideBySideBarSeriesLabel11.TextColor = System.Drawing.Color.Black;
            series1.Label = sideBySideBarSeriesLabel11;
            resources.ApplyResources(series1, "series1");
            series1.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series1.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series1.ValueDataMembersSerializable = "TopTenAPBlocked.Count";
            sideBySideBarSeriesView8.Color = System.Drawing.Color.Transparent;
            ((DevExpress.XtraCharts.FillStyle2D)(sideBySideBarSeriesView8.FillStyle)).FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions10.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions10.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomToTop;
            ((DevExpress.XtraCharts.FillStyleBase)(sideBySideBarSeriesView8.FillStyle)).Options = rectangleGradientFillOptions10;
            series1.View = sideBySideBarSeriesView8;
            this.TopTenAPThreatsChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel12.LineVisible = true;
            this.TopTenAPThreatsChart.SeriesTemplate.Label = sideBySideBarSeriesLabel12;
            resources.ApplyResources(chartTitle1, "chartTitle1");
            chartTitle1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenAPThreatsChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // xrLblSeverityNoDataAvailable
            // 
            resources.ApplyResources(this.xrLblSeverityNoDataAvailable, "xrLblSeverityNoDataAvailable");
            this.xrLblSeverityNoDataAvailable.Name = "xrLblSeverityNoDataAvailable";
            this.xrLblSeverityNoDataAvailable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLblSeverityNoDataAvailable.StylePriority.UseFont = false;
            this.xrLblSeverityNoDataAvailable.StylePriority.UseTextAlignment = false;
            // 
            // xrLblThreatsFound
            // 
            resources.ApplyResources(this.xrLblThreatsFound, "xrLblThreatsFound");
            this.xrLblThreatsFound.Name = "xrLblThreatsFound";
            this.xrLblThreatsFound.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLblThreatsFound.StylePriority.UseFont = false;
            this.xrLblThreatsFound.StylePriority.UseTextAlignment = false;
            // 
            // xrLblInfectedMachines
            // 
            resources.ApplyResources(this.xrLblInfectedMachines, "xrLblInfectedMachines");
            this.xrLblInfectedMachines.Name = "xrLblInfectedMachines";
            this.xrLblInfectedMachines.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLblInfectedMachines.StylePriority.UseFont = false;
            this.xrLblInfectedMachines.StylePriority.UseTextAlignment = false;
            // 
            // xrLblAPThreats
            // 
            resources.ApplyResources(this.xrLblAPThreats, "xrLblAPThreats");
            this.xrLblAPThreats.Name = "xrLblAPThreats";
            this.xrLblAPThreats.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLblAPThreats.StylePriority.UseFont = false;
            this.xrLblAPThreats.StylePriority.UseTextAlignment = false;
            // 
            // xrLblThreatCategories
            // 
            resources.ApplyResources(this.xrLblThreatCategories, "xrLblThreatCategories");
            this.xrLblThreatCategories.Name = "xrLblThreatCategories";
            this.xrLblThreatCategories.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLblThreatCategories.StylePriority.UseFont = false;
            this.xrLblThreatCategories.StylePriority.UseTextAlignment = false;
            // 
            // ExecutiveSummary
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.DataSource = this.bindingSource1;
            this.ShowHyperVPolicies = true;
            this.ShowMacPolicies = true;
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfectedVsUninfectedChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenThreatsFoundChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeverityOfThreatsChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenInfectedMachinesChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenThreatCategoriesChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenAPThreatsChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRChart InfectedVsUninfectedChart;
        private DevExpress.XtraReports.UI.XRChart TopTenThreatsFoundChart;
        private DevExpress.XtraReports.UI.XRChart SeverityOfThreatsChart;
        private DevExpress.XtraReports.UI.XRChart TopTenInfectedMachinesChart;
        private DevExpress.XtraReports.UI.XRChart TopTenAPThreatsChart;
        private DevExpress.XtraReports.UI.XRChart TopTenThreatCategoriesChart;
        private DevExpress.XtraReports.UI.XRLabel xrLblSeverityNoDataAvailable;
        private DevExpress.XtraReports.UI.XRLabel xrLblThreatCategories;
        private DevExpress.XtraReports.UI.XRLabel xrLblAPThreats;
        private DevExpress.XtraReports.UI.XRLabel xrLblInfectedMachines;
        private DevExpress.XtraReports.UI.XRLabel xrLblThreatsFound;
    }
}
