/*
 * Builds the executive summary report. The constructor sets up the filter controls on the report
 * screen and the localized chart titles. Fill loads data through the query interface and binds it
 * to the report and to its six charts. Each chart series reads member paths set in the designer
 * part, such as InfectedCounts.Count. Only the first element of the returned list is relabeled and
 * checked for empty collections.
 */
namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    public partial class ExecutiveSummary : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed identifier stored on the screen layout, separate from the localized display name
        /// returned by REPORT_NAME.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Executive Summary";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get
            {
                return StringResources.Const_String_EXECUTIVESUMMARY_REPORTNAME;
            }
        }

        /// <summary>
        /// Builds a new empty list on each call, so this report offers no sort columns.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>();
            }
        }

        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                return new List<SortColumnData>();
            }
        }

        #endregion

        #region Constructor

        public ExecutiveSummary()
        {
            this.InitializeComponent();

            // Chained assignment: the same localized name goes to both the title label and the
            // screen layout.
            this.lblTitle1.Text = this.ReportScreenLayout.ReportName = REPORT_NAME;
            this.ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            // Locations are pixel offsets: the start and end dates stack at y 12 and 38, and
            // sites/policies/agents and severity share row 61 at x 4 and 276.
            this.ReportScreenLayout.StartDate.IsVisible = true;
            this.ReportScreenLayout.StartDate.Location = new System.Drawing.Point(7, 12);
            this.ReportScreenLayout.EndDate.IsVisible = true;
            this.ReportScreenLayout.EndDate.Location = new System.Drawing.Point(7, 38);
            this.ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            this.ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);
            this.ReportScreenLayout.Severity.IsVisible = true;
            this.ReportScreenLayout.Severity.Location = new System.Drawing.Point(276, 61);

            // set the chart titles
            if (!this.DesignMode)
            {
                // Runs only outside design mode; Titles[0] is the single title each chart receives
                // in InitializeComponent.
                this.InfectedVsUninfectedChart.Titles[0].Text = StringResources.ReportChartTitle_InfectedVSUninfectedScans;
                this.TopTenThreatsFoundChart.Titles[0].Text = StringResources.ReportChartTitle_Top10ThreatsFound;
                this.SeverityOfThreatsChart.Titles[0].Text = StringResources.ReportChartTitle_SeverityOfThreatsFound;
                this.TopTenInfectedMachinesChart.Titles[0].Text = StringResources.ReportChartTitle_Top10InfectedMachines;
                this.TopTenThreatCategoriesChart.Titles[0].Text = StringResources.ReportChartTitle_Top10ThreatCategories;
                this.TopTenAPThreatsChart.Titles[0].Text = StringResources.ReportChartTitle_Top10APThreats;
            }
        }

        #endregion

        #region Methods

        public override void Initialize()
        {
            base.Initialize();
        }

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // If the base Fill fails, this returns at once and leaves its message in errorMessage.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<ExecutiveSummaryReportData> execSummaryReportData;
            var success = salc.GetExecutiveSummaryReportData(
                this.Criteria, out execSummaryReportData, ref errorMessage);

            if (success)
            {
                // Needs a non-empty list with at least two InfectedCounts entries: entry 0 becomes
                // the infected slice and entry 1 the uninfected one, replacing the names the query
                // supplied.
                execSummaryReportData[0].InfectedCounts[0].LabelName = StringResources.ExecutiveSummary_InfectedLabel;
                execSummaryReportData[0].InfectedCounts[1].LabelName = StringResources.ExecutiveSummary_UninfectedLabel;

                // Each chart is bound straight to the list, replacing the bindingSource1 binding
                // made in the designer.
                this.DataSource = execSummaryReportData;
                this.InfectedVsUninfectedChart.DataSource = execSummaryReportData;
                this.TopTenThreatsFoundChart.DataSource = execSummaryReportData;
                this.SeverityOfThreatsChart.DataSource = execSummaryReportData;
                this.TopTenInfectedMachinesChart.DataSource = execSummaryReportData;
                this.TopTenThreatCategoriesChart.DataSource = execSummaryReportData;
                this.TopTenAPThreatsChart.DataSource = execSummaryReportData;

                // Each message label shows only when its collection is empty; for example, zero
                // TopTenAPBlocked items makes xrLblAPThreats visible. InfectedCounts has no such
                // label.
                this.xrLblSeverityNoDataAvailable.Visible = (execSummaryReportData[0].ThreatSeverityCounts.Count == 0);
                this.xrLblAPThreats.Visible = (execSummaryReportData[0].TopTenAPBlocked.Count == 0);
                this.xrLblInfectedMachines.Visible = (execSummaryReportData[0].TopTenInfectedMachines.Count == 0);
                this.xrLblThreatCategories.Visible = (execSummaryReportData[0].TopTenCategories.Count == 0);
                this.xrLblThreatsFound.Visible = (execSummaryReportData[0].TopTenThreats.Count == 0);

                return true;
            }

            // When the query fails, nothing is bound, and errorMessage holds whatever the query
            // wrote.
            return false;
        }

        #endregion
    }
}
