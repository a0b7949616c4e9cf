/*
 * Builds a one-page patch summary report from five charts and five empty-text labels, all bound to
 * one dataset. The constructor runs the designer setup, then sets the title, shows the sites,
 * policies and agents selector, swaps the palettes of the two pie charts and loads localized chart
 * titles. Fill runs the base fill, then has the query object replace the dataset through an out
 * parameter. From the patched, unpatched and unknown computer counts it then decides, for each
 * chart, whether to bind it to the new data or show its empty-text label.
 */
using System.Collections.Generic;
using ZENVIVIO.Business.Reporting.Reports;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting;

namespace ZENVIVIO.Business.Reporting
{
    public class PatchManagementSummaryReport : BaseReport
    {
        /// <summary>
        /// Fixed identifier written to ReportScreenLayout.ReportIdentifier; unlike REPORT_NAME it
        /// does not come from string resources.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Patch Management Summary";
        /// <summary>
        /// Localized display name, read from string resources on every access; the constructor uses
        /// it for both the layout name and the visible title.
        /// </summary>
        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_PATCHMANAGEMENTSUMMARY_REPORTNAME; }
        }
        #region Constructors
        /// <summary>
        /// The report offers no sort columns, in either the available or the selected list.
        /// </summary>
        public override List<Enterprise.Arsenal.Reporting.UI.SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<Enterprise.Arsenal.Reporting.UI.SortColumnData>();
            }
        }
        public override List<Enterprise.Arsenal.Reporting.UI.SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                return new List<Enterprise.Arsenal.Reporting.UI.SortColumnData>();
            }
        }
        public PatchManagementSummaryReport()
        {
            // Must run first, because it creates or configures every chart, label and inherited
            // band that the lines below touch.
            this.InitializeComponent();

            // Chained assignment: the name goes into the layout first, and the same value is then
            // copied to the title label.
            lblTitle1.Text = ReportScreenLayout.ReportName = REPORT_NAME;
            lblTitle2.Visible = false;
            ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;

            ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);

            // The palette is registered under a name before being selected, since PaletteName
            // resolves against the repository; this replaces the designer's RedGreen choice.
            UnpatchedVsFullyPatchedChart.PaletteRepository.Add("UnpatchedToPatchedComputersPalette", Enterprise.Arsenal.UI.Constants.UnpatchedToPatchedPalette);
            UnpatchedVsFullyPatchedChart.PaletteName = "UnpatchedToPatchedComputersPalette";

            // Same registration pattern as above, replacing the designer's "Nature Colors"
            // selection for the severity pie.
            this.MissingPatchesBySeverityChart.PaletteRepository.Add("SeverityOfUnappliedPatchesPalette", Enterprise.Arsenal.UI.Constants.SeverityOfUnappliedPatchesPalette);
            this.MissingPatchesBySeverityChart.PaletteName = "SeverityOfUnappliedPatchesPalette";

            // Titles come from string resources only at run time so the designer keeps its own
            // placeholder titles.
            if (!DesignMode)
            {
                // Titles[0] relies on the designer adding exactly one title to each chart, which
                // it does through Titles.AddRange.
                this.UnpatchedVsFullyPatchedChart.Titles[0].Text = StringResources.ReportChartTitle_UnpatchedVsFullyPatched;
                this.MissingPatchesBySeverityChart.Titles[0].Text = StringResources.ReportChartTitle_MissingPatchesBySeverity;
                this.TopTenPatchedProductsChart.Titles[0].Text = StringResources.ReportChartTitle_TopTenPatchedProducts;
                this.TopTenUnpatchedMachinesChart.Titles[0].Text = StringResources.ReportChartTitle_TopTenUnpatchedMachines;
                this.TopTenMissingPatchesChart.Titles[0].Text = StringResources.ReportChartTitle_TopTenMissingPatches;
            }
        }
        #endregion Constructors

        #region Methods

        public override void Initialize()
        {
            // Adds nothing beyond the base initialization.
            base.Initialize();
        }

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // The base fill must succeed first; on failure its error message is returned unchanged
            // and no query runs.
            if (!base.Fill(ref errorMessage, salc))
            {
                return false;
            }

            // clear out any old data from the dataset
            patchManagementSummaryData.Clear();

            // The query writes a new dataset into the field and reports success by its return
            // value; on false no chart or label is touched.
            if (salc.GetPatchManagementSummaryReportData(Criteria,
                                                         out this.patchManagementSummaryData,
                                                         ref errorMessage))
            {
                // Bound before the checks below so that only the branch that finds no computers at
                // all clears it again.
                UnpatchedVsFullyPatchedChart.DataSource = patchManagementSummaryData;

                // Row 0 holds the fully patched count and row 1 the unpatched count, so the query
                // must always return at least these two rows in this order; with fewer rows the
                // indexer throws.
                int patchedComputerCount = patchManagementSummaryData.UnpatchedVsPatched[0].ComputersCount;
                int unpatchedComputerCount = patchManagementSummaryData.UnpatchedVsPatched[1].ComputersCount;

                // Trace: patched 5 and unpatched 0 with no third row gives unknown 0 and the all
                // up to date text; patched 0, unpatched 0 and unknown 3 gives the no computers
                // scanned text while the pie keeps its data.
                if (unpatchedComputerCount == 0)
                {
                    int unknownComputerCount = 0;

                    // A third row, when present, holds computers whose patch level is unknown;
                    // without it the unknown count stays zero.
                    if (patchManagementSummaryData.UnpatchedVsPatched.Rows.Count > 2)
                    {
                        // When both the patched and unknown counts are above zero, neither text
                        // branch below runs and the severity label keeps its text from resources.
                        unknownComputerCount = patchManagementSummaryData.UnpatchedVsPatched[2].ComputersCount;
                    }

                    // No unpatched and no unknown computers but some patched ones selects the all
                    // up to date text for the severity panel.
                    if (unknownComputerCount == 0 && patchedComputerCount > 0)
                    {
                        this.xrEmptyTextSeverityOfMissingPatches.Text = StringResources.RES_SeverityOfUnappliedPatches_AllUpToDateChartText;
                    }
                    else if (patchedComputerCount == 0)
                    {
                        this.xrEmptyTextSeverityOfMissingPatches.Text = StringResources.RES_SeverityOfUnappliedPatches_NoComputersScannedChartText;

                        // The pie is unbound and its empty label shown only when patched,
                        // unpatched and unknown are all zero.
                        if (unknownComputerCount == 0)
                        {
                            this.xrEmptyTextUnpachedVsPatched.Visible = true;
                            this.UnpatchedVsFullyPatchedChart.DataSource = null;
                        }
                    }

                    // With no unpatched computers the severity, unpatched machines and missing
                    // patches charts keep the designer data source and show their empty text
                    // labels instead of the else branch's rebinding.
                    this.xrEmptyTextSeverityOfMissingPatches.Visible = true;
                    this.xrEmptyTextTop10UnpatchedMachines.Visible = true;
                    this.xrEmptyTextTop10MissingPatches.Visible = true;
                }
                else
                {
                    // These three charts are rebound here because the out parameter replaced the
                    // dataset instance the designer bound them to.
                    MissingPatchesBySeverityChart.DataSource = patchManagementSummaryData;
                    TopTenUnpatchedMachinesChart.DataSource = patchManagementSummaryData;
                    TopTenMissingPatchesChart.DataSource = patchManagementSummaryData;
                }

                // The patched products chart is judged on its own table, independent of the
                // patched count, so it can be empty while the other charts have data.
                if (this.patchManagementSummaryData.Top10PatchedProducts.Count != 0)
                {
                    this.TopTenPatchedProductsChart.DataSource = patchManagementSummaryData;
                }
                else
                {
                    this.xrEmptyTextTop10PatchedProducts.Visible = true;
                }

                // Returns true even when every chart shows empty text, because an empty result is
                // not treated as a failure.
                return true;
            }
            else
            {
                // errorMessage carries whatever the query wrote into it.
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent; it is released only on
            // an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Pie chart bound to the UnpatchedVsPatched table, with PatchLevelDesc as the argument and
        /// ComputersCount as the value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart UnpatchedVsFullyPatchedChart;
        /// <summary>
        /// Horizontal bar chart over Top10PatchedProducts, plotting ProductInfo against
        /// InstalledPatchesCount in ascending value order.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart TopTenPatchedProductsChart;
        /// <summary>
        /// Pie chart over MissingPatchesBySeverity, plotting SeverityDesc against PatchCount.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart MissingPatchesBySeverityChart;
        /// <summary>
        /// Horizontal bar chart over Top10UnpatchedMachines, plotting ComputerName against
        /// MissingPatchesCount.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart TopTenUnpatchedMachinesChart;
        /// <summary>
        /// Dataset shared by all five charts; it is the designer's instance until Fill replaces it
        /// with the one the query returns.
        /// </summary>
        private Enterprise.Arsenal.Data.PatchManagementSummaryData patchManagementSummaryData;
        /// <summary>
        /// Horizontal bar chart over Top10MissingPatches; its label shows the value before the
        /// argument and is limited to one line.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart TopTenMissingPatchesChart;
        /// <summary>
        /// Fill only ever sets these labels visible and never hides them again.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrEmptyTextTop10MissingPatches;
        private DevExpress.XtraReports.UI.XRLabel xrEmptyTextSeverityOfMissingPatches;
        private DevExpress.XtraReports.UI.XRLabel xrEmptyTextTop10PatchedProducts;
        private DevExpress.XtraReports.UI.XRLabel xrEmptyTextTop10UnpatchedMachines;
        private DevExpress.XtraReports.UI.XRLabel xrEmptyTextUnpachedVsPatched;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions4 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel13 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions25 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions26 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView13 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel14 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView14 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions6 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel7 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions7 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView5 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions5 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel8 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram2 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions7 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel15 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions27 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions28 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView15 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel16 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView16 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions8 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel9 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions8 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView6 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions9 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel10 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram6 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions10 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel11 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions9 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView7 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions11 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel12 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchManagementSummaryReport));
            this.patchManagementSummaryData = new Enterprise.Arsenal.Data.PatchManagementSummaryData();
            this.UnpatchedVsFullyPatchedChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenPatchedProductsChart = new DevExpress.XtraReports.UI.XRChart();
            this.MissingPatchesBySeverityChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenUnpatchedMachinesChart = new DevExpress.XtraReports.UI.XRChart();
            this.TopTenMissingPatchesChart = new DevExpress.XtraReports.UI.XRChart();
            this.xrEmptyTextTop10MissingPatches = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmptyTextTop10UnpatchedMachines = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmptyTextTop10PatchedProducts = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmptyTextSeverityOfMissingPatches = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmptyTextUnpachedVsPatched = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchManagementSummaryData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnpatchedVsFullyPatchedChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenPatchedProductsChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MissingPatchesBySeverityChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenUnpatchedMachinesChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenMissingPatchesChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrEmptyTextUnpachedVsPatched,
            this.xrEmptyTextSeverityOfMissingPatches,
            this.xrEmptyTextTop10PatchedProducts,
            this.xrEmptyTextTop10UnpatchedMachines,
            this.xrEmptyTextTop10MissingPatches,
            this.TopTenMissingPatchesChart,
            this.TopTenUnpatchedMachinesChart,
            this.MissingPatchesBySeverityChart,
            this.TopTenPatchedProductsChart,
            this.UnpatchedVsFullyPatchedChart});
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.pbElvetoLogo.StylePriority.UseBackColor = false;
            this.pbElvetoLogo.StylePriority.UseBorders = false;
            this.pbElvetoLogo.StylePriority.UseFont = false;
            this.xrPageOfPage.StylePriority.UseTextAlignment = false;
            this.lblTitle1.StylePriority.UseFont = false;
            this.lblTitle1.StylePriority.UseTextAlignment = false;
            this.lblTitle2.StylePriority.UseFont = false;
            this.lblTitle2.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.lblTitle2, "lblTitle2");
            // 
            // patchManagementSummaryData
            // 
            this.patchManagementSummaryData.DataSetName = "PatchManagementSummaryData";
            this.patchManagementSummaryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UnpatchedVsFullyPatchedChart
            // 
            resources.ApplyResources(this.UnpatchedVsFullyPatchedChart, "UnpatchedVsFullyPatchedChart");
            this.UnpatchedVsFullyPatchedChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.UnpatchedVsFullyPatchedChart.DataMember = "UnpatchedVsPatched";
            this.UnpatchedVsFullyPatchedChart.DataSource = this.patchManagementSummaryData;
            simpleDiagram1.EqualPieSize = false;
            this.UnpatchedVsFullyPatchedChart.Diagram = simpleDiagram1;
            this.UnpatchedVsFullyPatchedChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions4.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions4.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomRight;
            this.UnpatchedVsFullyPatchedChart.FillStyle.Options = rectangleGradientFillOptions4;
            this.UnpatchedVsFullyPatchedChart.Legend.BackColor = System.Drawing.Color.Transparent;
            this.UnpatchedVsFullyPatchedChart.Legend.Border.Visible = false;
            this.UnpatchedVsFullyPatchedChart.Legend.EquallySpacedItems = false;
            this.UnpatchedVsFullyPatchedChart.Legend.MarkerSize = new System.Drawing.Size(16, 16);
            this.UnpatchedVsFullyPatchedChart.Name = "UnpatchedVsFullyPatchedChart";
            this.UnpatchedVsFullyPatchedChart.PaletteName = "RedGreen";
            this.UnpatchedVsFullyPatchedChart.PaletteRepository.Add("RedGreen", new DevExpress.XtraCharts.Palette("RedGreen", DevExpress.XtraCharts.PaletteScaleMode.Repetitive, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))), System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))))}));
            series5.ArgumentDataMember = "PatchLevelDesc";
            pieSeriesLabel13.LineVisible = true;
            piePointOptions25.PercentOptions.PercentageAccuracy = 1;
            piePointOptions25.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions25.ValueNumericOptions.Precision = 0;
            pieSeriesLabel13.PointOptions = piePointOptions25;
            series5.Label = pieSeriesLabel13;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            piePointOptions26.PercentOptions.PercentageAccuracy = 3;
            piePointOptions26.PercentOptions.ValueAsPercent = false;
            piePointOptions26.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions26.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            piePointOptions26.ValueNumericOptions.Precision = 0;
            series5.LegendPointOptions = piePointOptions26;
            resources.ApplyResources(series5, "series5");
            series5.SynchronizePointOptions = false;
            series5.ValueDataMembersSerializable = "ComputersCount";
            pieSeriesView13.Rotation = 1;
            pieSeriesView13.RuntimeExploding = false;
            series5.View = pieSeriesView13;
            this.UnpatchedVsFullyPatchedChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            pieSeriesLabel14.LineVisible = true;
            this.UnpatchedVsFullyPatchedChart.SeriesTemplate.Label = pieSeriesLabel14;
            pieSeriesView14.RuntimeExploding = false;
            this.UnpatchedVsFullyPatchedChart.SeriesTemplate.View = pieSeriesView14;
            this.UnpatchedVsFullyPatchedChart.StylePriority.UseBorders = false;
            resources.ApplyResources(chartTitle5, "chartTitle5");
            chartTitle5.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.UnpatchedVsFullyPatchedChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle5});
            // 
            // TopTenPatchedProductsChart
            // 
            resources.ApplyResources(this.TopTenPatchedProductsChart, "TopTenPatchedProductsChart");
            this.TopTenPatchedProductsChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenPatchedProductsChart.DataMember = "Top10PatchedProducts";
            this.TopTenPatchedProductsChart.DataSource = this.patchManagementSummaryData;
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
            xyDiagram4.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            xyDiagram4.PaneDistance = 10000;
            xyDiagram4.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram4.Rotated = true;
            this.TopTenPatchedProductsChart.Diagram = xyDiagram4;
            this.TopTenPatchedProductsChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions6.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions6.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomRight;
            this.TopTenPatchedProductsChart.FillStyle.Options = rectangleGradientFillOptions6;
            this.TopTenPatchedProductsChart.Legend.Visible = false;
            this.TopTenPatchedProductsChart.Name = "TopTenPatchedProductsChart";
            this.TopTenPatchedProductsChart.PaletteName = "Flow";
            series4.ArgumentDataMember = "ProductInfo";
            sideBySideBarSeriesLabel7.Border.Visible = false;
            sideBySideBarSeriesLabel7.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel7.LineVisible = false;
            pointOptions7.Pattern = "{A} : {V}";
            pointOptions7.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions7.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions7.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel7.PointOptions = pointOptions7;
            sideBySideBarSeriesLabel7.ShowForZeroValues = true;
            sideBySideBarSeriesLabel7.TextColor = System.Drawing.Color.Black;
            series4.Label = sideBySideBarSeriesLabel7;
            resources.ApplyResources(series4, "series4");
            series4.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series4.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series4.ValueDataMembersSerializable = "InstalledPatchesCount";
            sideBySideBarSeriesView5.Color = System.Drawing.Color.Transparent;
            sideBySideBarSeriesView5.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions5.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions5.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeft;
            sideBySideBarSeriesView5.FillStyle.Options = rectangleGradientFillOptions5;
            series4.View = sideBySideBarSeriesView5;
            this.TopTenPatchedProductsChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4};
            sideBySideBarSeriesLabel8.LineVisible = true;
            this.TopTenPatchedProductsChart.SeriesTemplate.Label = sideBySideBarSeriesLabel8;
            resources.ApplyResources(chartTitle4, "chartTitle4");
            chartTitle4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenPatchedProductsChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            // 
            // MissingPatchesBySeverityChart
            // 
            resources.ApplyResources(this.MissingPatchesBySeverityChart, "MissingPatchesBySeverityChart");
            this.MissingPatchesBySeverityChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.MissingPatchesBySeverityChart.DataMember = "MissingPatchesBySeverity";
            this.MissingPatchesBySeverityChart.DataSource = this.patchManagementSummaryData;
            simpleDiagram2.EqualPieSize = false;
            this.MissingPatchesBySeverityChart.Diagram = simpleDiagram2;
            this.MissingPatchesBySeverityChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions7.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions7.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomRight;
            this.MissingPatchesBySeverityChart.FillStyle.Options = rectangleGradientFillOptions7;
            this.MissingPatchesBySeverityChart.Legend.BackColor = System.Drawing.Color.Transparent;
            this.MissingPatchesBySeverityChart.Legend.Border.Visible = false;
            this.MissingPatchesBySeverityChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            this.MissingPatchesBySeverityChart.Legend.EquallySpacedItems = false;
            this.MissingPatchesBySeverityChart.Legend.MarkerSize = new System.Drawing.Size(16, 16);
            this.MissingPatchesBySeverityChart.Name = "MissingPatchesBySeverityChart";
            this.MissingPatchesBySeverityChart.PaletteName = "Nature Colors";
            this.MissingPatchesBySeverityChart.PaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repetitive, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Silver, System.Drawing.Color.Silver)}));
            this.MissingPatchesBySeverityChart.PaletteRepository.Add("RedGreen", new DevExpress.XtraCharts.Palette("RedGreen", DevExpress.XtraCharts.PaletteScaleMode.Repetitive, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(86)))), ((int)(((byte)(37)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))), System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(172)))), ((int)(((byte)(19))))))}));
            this.MissingPatchesBySeverityChart.PaletteRepository.Add("ThreatSeverity", new DevExpress.XtraCharts.Palette("ThreatSeverity", DevExpress.XtraCharts.PaletteScaleMode.Repetitive, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(168)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(168)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Gold, System.Drawing.Color.Gold),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(128))))))}));
            series3.ArgumentDataMember = "SeverityDesc";
            pieSeriesLabel15.LineVisible = true;
            piePointOptions27.PercentOptions.PercentageAccuracy = 1;
            piePointOptions27.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions27.ValueNumericOptions.Precision = 0;
            pieSeriesLabel15.PointOptions = piePointOptions27;
            series3.Label = pieSeriesLabel15;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            piePointOptions28.PercentOptions.PercentageAccuracy = 3;
            piePointOptions28.PercentOptions.ValueAsPercent = false;
            piePointOptions28.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions28.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            piePointOptions28.ValueNumericOptions.Precision = 0;
            series3.LegendPointOptions = piePointOptions28;
            resources.ApplyResources(series3, "series3");
            series3.SynchronizePointOptions = false;
            series3.ValueDataMembersSerializable = "PatchCount";
            pieSeriesView15.Rotation = 1;
            pieSeriesView15.RuntimeExploding = false;
            series3.View = pieSeriesView15;
            this.MissingPatchesBySeverityChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
            pieSeriesLabel16.LineVisible = true;
            this.MissingPatchesBySeverityChart.SeriesTemplate.Label = pieSeriesLabel16;
            pieSeriesView16.RuntimeExploding = false;
            this.MissingPatchesBySeverityChart.SeriesTemplate.View = pieSeriesView16;
            resources.ApplyResources(chartTitle3, "chartTitle3");
            chartTitle3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.MissingPatchesBySeverityChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            // 
            // TopTenUnpatchedMachinesChart
            // 
            resources.ApplyResources(this.TopTenUnpatchedMachinesChart, "TopTenUnpatchedMachinesChart");
            this.TopTenUnpatchedMachinesChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenUnpatchedMachinesChart.DataMember = "Top10UnpatchedMachines";
            this.TopTenUnpatchedMachinesChart.DataSource = this.patchManagementSummaryData;
            xyDiagram5.AxisX.Label.Visible = false;
            xyDiagram5.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram5.AxisX.Tickmarks.Visible = false;
            xyDiagram5.AxisX.Visible = false;
            xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisY.GridLines.Visible = false;
            xyDiagram5.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram5.AxisY.Visible = false;
            xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram5.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram5.DefaultPane.BorderVisible = false;
            xyDiagram5.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            xyDiagram5.PaneDistance = 10000;
            xyDiagram5.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram5.Rotated = true;
            this.TopTenUnpatchedMachinesChart.Diagram = xyDiagram5;
            this.TopTenUnpatchedMachinesChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions8.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions8.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomRight;
            this.TopTenUnpatchedMachinesChart.FillStyle.Options = rectangleGradientFillOptions8;
            this.TopTenUnpatchedMachinesChart.Legend.Visible = false;
            this.TopTenUnpatchedMachinesChart.Name = "TopTenUnpatchedMachinesChart";
            this.TopTenUnpatchedMachinesChart.PaletteName = "Flow";
            series2.ArgumentDataMember = "ComputerName";
            sideBySideBarSeriesLabel9.Border.Visible = false;
            sideBySideBarSeriesLabel9.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel9.LineVisible = false;
            pointOptions8.Pattern = "{A} : {V}";
            pointOptions8.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions8.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions8.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel9.PointOptions = pointOptions8;
            sideBySideBarSeriesLabel9.ShowForZeroValues = true;
            sideBySideBarSeriesLabel9.TextColor = System.Drawing.Color.Black;
            series2.Label = sideBySideBarSeriesLabel9;
            resources.ApplyResources(series2, "series2");
            series2.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series2.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series2.ValueDataMembersSerializable = "MissingPatchesCount";
            sideBySideBarSeriesView6.Color = System.Drawing.Color.Transparent;
            sideBySideBarSeriesView6.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions9.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions9.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeft;
            sideBySideBarSeriesView6.FillStyle.Options = rectangleGradientFillOptions9;
            series2.View = sideBySideBarSeriesView6;
            this.TopTenUnpatchedMachinesChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel10.LineVisible = true;
            this.TopTenUnpatchedMachinesChart.SeriesTemplate.Label = sideBySideBarSeriesLabel10;
            resources.ApplyResources(chartTitle2, "chartTitle2");
            chartTitle2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenUnpatchedMachinesChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // TopTenMissingPatchesChart
            // 
            resources.ApplyResources(this.TopTenMissingPatchesChart, "TopTenMissingPatchesChart");
            this.TopTenMissingPatchesChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TopTenMissingPatchesChart.DataMember = "Top10MissingPatches";
            this.TopTenMissingPatchesChart.DataSource = this.patchManagementSummaryData;
            xyDiagram6.AxisX.Label.Visible = false;
            xyDiagram6.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram6.AxisX.Tickmarks.Visible = false;
            xyDiagram6.AxisX.Visible = false;
            xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisY.GridLines.Visible = false;
            xyDiagram6.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram6.AxisY.Visible = false;
            xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram6.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram6.DefaultPane.BorderVisible = false;
            xyDiagram6.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            xyDiagram6.PaneDistance = 10000;
            xyDiagram6.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Vertical;
            xyDiagram6.Rotated = true;
            this.TopTenMissingPatchesChart.Diagram = xyDiagram6;
            this.TopTenMissingPatchesChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions10.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(207)))), ((int)(((byte)(236)))));
            rectangleGradientFillOptions10.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomRight;
            this.TopTenMissingPatchesChart.FillStyle.Options = rectangleGradientFillOptions10;
            this.TopTenMissingPatchesChart.Legend.Visible = false;
            this.TopTenMissingPatchesChart.Name = "TopTenMissingPatchesChart";
            this.TopTenMissingPatchesChart.PaletteName = "Flow";
            series1.ArgumentDataMember = "PatchInformation";
            sideBySideBarSeriesLabel11.Border.Visible = false;
            sideBySideBarSeriesLabel11.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel11.LineVisible = false;
            sideBySideBarSeriesLabel11.MaxLineCount = 1;
            sideBySideBarSeriesLabel11.MaxWidth = 650;
            pointOptions9.Pattern = "{V} : {A}";
            pointOptions9.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            pointOptions9.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            pointOptions9.ValueNumericOptions.Precision = 0;
            sideBySideBarSeriesLabel11.PointOptions = pointOptions9;
            sideBySideBarSeriesLabel11.Position = DevExpress.XtraCharts.BarSeriesLabelPosition.Top;
            sideBySideBarSeriesLabel11.ShowForZeroValues = true;
            sideBySideBarSeriesLabel11.TextColor = System.Drawing.Color.Black;
            series1.Label = sideBySideBarSeriesLabel11;
            resources.ApplyResources(series1, "series1");
            series1.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series1.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series1.ValueDataMembersSerializable = "MissingPatchesCount";
            sideBySideBarSeriesView7.Color = System.Drawing.Color.Transparent;
            sideBySideBarSeriesView7.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions11.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(185)))), ((int)(((byte)(26)))));
            rectangleGradientFillOptions11.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.TopLeft;
            sideBySideBarSeriesView7.FillStyle.Options = rectangleGradientFillOptions11;
            series1.View = sideBySideBarSeriesView7;
            this.TopTenMissingPatchesChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel12.LineVisible = true;
            this.TopTenMissingPatchesChart.SeriesTemplate.Label = sideBySideBarSeriesLabel12;
            resources.ApplyResources(chartTitle1, "chartTitle1");
            chartTitle1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TopTenMissingPatchesChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // xrEmptyTextTop10MissingPatches
            // 
            resources.ApplyResources(this.xrEmptyTextTop10MissingPatches, "xrEmptyTextTop10MissingPatches");
            this.xrEmptyTextTop10MissingPatches.Name = "xrEmptyTextTop10MissingPatches";
            this.xrEmptyTextTop10MissingPatches.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmptyTextTop10MissingPatches.StylePriority.UseFont = false;
            this.xrEmptyTextTop10MissingPatches.StylePriority.UseTextAlignment = false;
            // 
            // xrEmptyTextTop10UnpatchedMachines
            // 
            resources.ApplyResources(this.xrEmptyTextTop10UnpatchedMachines, "xrEmptyTextTop10UnpatchedMachines");
            this.xrEmptyTextTop10UnpatchedMachines.Name = "xrEmptyTextTop10UnpatchedMachines";
            this.xrEmptyTextTop10UnpatchedMachines.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmptyTextTop10UnpatchedMachines.StylePriority.UseFont = false;
            this.xrEmptyTextTop10UnpatchedMachines.StylePriority.UseTextAlignment = false;
            // 
            // xrEmptyTextTop10PatchedProducts
            // 
            resources.ApplyResources(this.xrEmptyTextTop10PatchedProducts, "xrEmptyTextTop10PatchedProducts");
            this.xrEmptyTextTop10PatchedProducts.Name = "xrEmptyTextTop10PatchedProducts";
            this.xrEmptyTextTop10PatchedProducts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmptyTextTop10PatchedProducts.StylePriority.UseFont = false;
            this.xrEmptyTextTop10PatchedProducts.StylePriority.UseTextAlignment = false;
            // 
            // xrEmptyTextSeverityOfMissingPatches
            // 
            resources.ApplyResources(this.xrEmptyTextSeverityOfMissingPatches, "xrEmptyTextSeverityOfMissingPatches");
            this.xrEmptyTextSeverityOfMissingPatches.Name = "xrEmptyTextSeverityOfMissingPatches";
            this.xrEmptyTextSeverityOfMissingPatches.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmptyTextSeverityOfMissingPatches.StylePriority.UseFont = false;
            this.xrEmptyTextSeverityOfMissingPatches.StylePriority.UseTextAlignment = false;
            // 
            // xrEmptyTextUnpachedVsPatched
            // 
            resources.ApplyResources(this.xrEmptyTextUnpachedVsPatched, "xrEmptyTextUnpachedVsPatched");
            this.xrEmptyTextUnpachedVsPatched.Name = "xrEmptyTextUnpachedVsPatched";
            this.xrEmptyTextUnpachedVsPatched.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmptyTextUnpachedVsPatched.StylePriority.UseFont = false;
            this.xrEmptyTextUnpachedVsPatched.StylePriority.UseTextAlignment = false;
            // 
            // PatchManagementSummaryReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchManagementSummaryData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnpatchedVsFullyPatchedChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenPatchedProductsChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MissingPatchesBySeverityChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenUnpatchedMachinesChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopTenMissingPatchesChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion Methods
    }
}
