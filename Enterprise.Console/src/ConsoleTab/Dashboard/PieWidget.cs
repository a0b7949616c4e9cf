namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraCharts;
    using Enterprise.Arsenal.Data;
    using Enterprise.Logging;

    /// <summary>
    /// Base of the dashboard pie widgets: a pie chart of the AgentsReportingThreats table of the
    /// dashboard data (first column the slice, second the count). Each widget fills that table
    /// from the site in FillData.
    /// </summary>
    public class PieWidget : WidgetControl
    {
        private IContainer components;
        protected ChartControl chart;
        protected Series series;
        protected DashboardData dashboardData;

        public PieWidget()
        {
            this.InitializeComponent();
        }

        public override void LoadControlsData()
        {
            base.LoadControlsData();
            // With no SALC there is nothing to query, and the chart keeps whatever it last showed.
            if (this.SALC == null)
            {
                return;
            }

            try
            {
                // Cleared first so a reload replaces the rows rather than appending to the
                // previous fill.
                this.dashboardData.AgentsReportingThreats.Clear();
                this.FillData(ref this.dashboardData);

                DataTable table = this.dashboardData.AgentsReportingThreats;
                this.series.DataSource = table;
                // Columns are bound by position. FillData must leave the slice name first and the
                // count second; fewer than two columns throws and ends up logged below.
                this.series.ArgumentDataMember = table.Columns[0].ColumnName;
                this.series.ValueDataMembersSerializable = table.Columns[1].ColumnName;
            }
            catch (Exception ex)
            {
                // Logged, not thrown, so a failed query leaves the widget on screen with its
                // earlier binding.
                Logger.Instance.Error(ex, "Failed to load the data of widget {0}.", this.Name);
            }
        }

        /// <summary>
        /// Fills dashData.AgentsReportingThreats for this widget.
        /// </summary>
        protected virtual void FillData(ref DashboardData dashData)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.chart = new ChartControl();
            this.series = new Series();
            this.dashboardData = new DashboardData();
            PieSeriesView pieSeriesView = new PieSeriesView();
            PieSeriesLabel pieSeriesLabel = new PieSeriesLabel();
            ((ISupportInitialize)(this.chart)).BeginInit();
            ((ISupportInitialize)(this.series)).BeginInit();
            ((ISupportInitialize)(this.dashboardData)).BeginInit();
            base.SuspendLayout();
            // 
            // dashboardData
            // 
            this.dashboardData.DataSetName = "DashboardData";
            // 
            // chart
            // 
            this.chart.BorderOptions.Visible = false;
            this.chart.Legend.Border.Visible = false;
            this.chart.Location = new System.Drawing.Point(4, 24);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(390, 240);
            pieSeriesLabel.LineVisible = true;
            this.series.Label = pieSeriesLabel;
            this.series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            pieSeriesView.RuntimeExploding = false;
            this.series.View = pieSeriesView;
            this.chart.SeriesSerializable = new Series[] { this.series };
            // 
            // PieWidget
            // 
            base.Controls.Add(this.chart);
            base.Size = new System.Drawing.Size(400, 270);
            ((ISupportInitialize)(this.dashboardData)).EndInit();
            ((ISupportInitialize)(this.series)).EndInit();
            ((ISupportInitialize)(this.chart)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
