namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Licensing;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// The executive summary figures of a site with its license state, for the weekly health
    /// e-mail and the report viewer.
    /// </summary>
    public partial class HealthSummary : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed key for the report that is not localized; REPORT_NAME is the localized display
        /// name.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Health Summary";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_HEALTHSUMMARY_REPORTNAME; }
        }

        /// <summary>
        /// This report offers no sort columns.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        /// <summary>
        /// With no sort columns offered, nothing can be selected by default.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// No sort picker is shown, which matches the empty sort lists.
        /// </summary>
        public HealthSummary()
        {
            this.InitializeComponent();

            this.lblTitle1.Text = this.ReportScreenLayout.ReportName = REPORT_NAME;
            this.ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            this.ReportScreenLayout.StartDate.IsVisible = true;
            this.ReportScreenLayout.StartDate.Location = new Point(7, 12);
            this.ReportScreenLayout.EndDate.IsVisible = true;
            this.ReportScreenLayout.EndDate.Location = new Point(7, 38);
            this.ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            this.ReportScreenLayout.SitesPoliciesAgents.Location = new Point(4, 61);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the health summary from the executive summary query and the license; returns
        /// null when the query fails, with errorMessage set.
        /// </summary>
        public HealthSummaryReportData GetReportData(ref string errorMessage, IReportQueries salc)
        {
            List<ExecutiveSummaryReportData> execSummaryReportData;
            // Count is read only after the query has succeeded. An empty result also returns null,
            // leaving errorMessage as the query left it.
            if (!salc.GetExecutiveSummaryReportData(this.Criteria, out execSummaryReportData, ref errorMessage) || execSummaryReportData.Count == 0)
            {
                return null;
            }

            // Only the first row is used, and any further rows are ignored.
            ExecutiveSummaryReportData summary = execSummaryReportData[0];
            // The dates become short-date strings in the current culture here, so the data carry
            // text rather than dates.
            HealthSummaryReportData data = new HealthSummaryReportData
                {
                    InfectedCounts = summary.InfectedCounts,
                    ThreatSeverityCounts = summary.ThreatSeverityCounts,
                    TopTenInfectedMachines = summary.TopTenInfectedMachines,
                    TopTenThreats = summary.TopTenThreats,
                    TopTenCategories = summary.TopTenCategories,
                    TopTenAPBlocked = summary.TopTenAPBlocked,
                    TotalAgentsCount = summary.TotalAgentsCount,
                    InfectedAgentsCount = summary.InfectedAgentsCount,
                    ProtectedWorkstationsCount = summary.ProtectedWorkstationsCount,
                    ProtectedLaptopsCount = summary.ProtectedLaptopsCount,
                    ProtectedServersCount = summary.ProtectedServersCount,
                    ProtectedUnknownCount = summary.ProtectedUnknownCount,
                    OutdatedAgentsCount = summary.OutdatedAgentsCount,
                    UniqueThreatsFound = summary.UniqueThreatsFound,
                    ThreatsQuarantined = summary.ThreatsQuarantined,
                    QuarantinedOnCount = summary.QuarantinedOnCount,
                    SiteName = summary.SiteName,
                    StartDate = this.Criteria.StartDate.ToShortDateString(),
                    EndDate = this.Criteria.EndDate.ToShortDateString(),
                    TimeFrame = string.Format(StringResources.ReportLabel_DateRangeTitle, this.Criteria.StartDate.ToShortDateString(), this.Criteria.EndDate.ToShortDateString())
                };

            // Without license information every license field keeps its default value.
            ICseLicense license = salc.GetLicenseInformation();
            if (license != null)
            {
                data.IsLicenseAutoRenew = license.IsAutoRenew;
                data.LicenseExpirationDate = license.ExpirationDate.ToShortDateString();
                data.AgentLicenses = license.NumberOfLicensedSeats;
                data.AgentLicensesUsedGlobally = license.NumberOfSeatsInUse;
                // The local figure comes from the active agents query, and the global figure comes
                // from the license.
                data.AgentLicensesUsedLocally = salc.GetActiveAgentsCount();
                // This value is not clamped: 50 seats with 38 in use leaves 12, but 50 seats with
                // 53 in use gives -3.
                data.AgentLicensesRemaining = license.NumberOfLicensedSeats - license.NumberOfSeatsInUse;
            }

            return data;
        }

        /// <summary>
        /// Shows the given health summary.
        /// </summary>
        public bool Fill(ref string errorMessage, List<HealthSummaryReportData> reportData)
        {
            // No query object is passed to the base, so the given rows are shown as they are,
            // without querying again.
            if (!base.Fill(ref errorMessage, null)) return false;

            this.DataSource = reportData;
            return true;
        }

        /// <summary>
        /// This builds the single summary row and then shows it through the list overload.
        /// </summary>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            HealthSummaryReportData reportData = GetReportData(ref errorMessage, salc);
            // When the query failed, errorMessage already holds its reason.
            if (reportData == null) return false;

            return Fill(ref errorMessage, new List<HealthSummaryReportData> { reportData });
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Nine rows 25 high place row i at y = 25 × i, so the last row starts at 200. Each caption
        /// is 300 wide, and its value runs from x 300 to 700. The captions are fixed English text,
        /// and each second entry must name a property of HealthSummaryReportData.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            string[,] rows = new string[,]
                {
                    { "Site", "SiteName" },
                    { "Total agents", "TotalAgentsCount" },
                    { "Infected agents", "InfectedAgentsCount" },
                    { "Outdated agents", "OutdatedAgentsCount" },
                    { "Unique threats found", "UniqueThreatsFound" },
                    { "Threats quarantined", "ThreatsQuarantined" },
                    { "Agent licenses", "AgentLicenses" },
                    { "Agent licenses remaining", "AgentLicensesRemaining" },
                    { "License expiration date", "LicenseExpirationDate" }
                };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                this.Detail.Controls.Add(new XRLabel { Text = rows[i, 0], Location = new Point(0, i * 25), Width = 300 });
                XRLabel value = new XRLabel { Location = new Point(300, i * 25), Width = 400 };
                value.DataBindings.Add(new XRBinding("Text", null, rows[i, 1]));
                this.Detail.Controls.Add(value);
            }
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
