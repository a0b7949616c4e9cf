namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Counts the intrusions the firewall blocked per machine and day.
    /// </summary>
    public partial class FirewallDailyIntrusionsBlockedReport : BaseReport
    {
        #region Constants

        /// <summary>
        /// Kept as a literal rather than a resource, so the identifier stays the same in whatever
        /// language REPORT_NAME is shown.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Firewall Daily Intrusions Blocked";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_FIREWALLDAILYINTRUSIONSBLOCKED_REPORTNAME; }
        }

        /// <summary>
        /// Each ColumnName must match a field bound in InitializeComponent. Every read builds a new
        /// list, so callers may change it.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_StatisticsDate, ColumnName = "StatisticsDate", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_HighIntrusions, ColumnName = "HighIntrusions", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_MediumIntrusions, ColumnName = "MediumIntrusions", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_LowIntrusions, ColumnName = "LowIntrusions", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_PortScans, ColumnName = "PortScanIntrusions", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_CodeInjectionAttempts, ColumnName = "CodeInjectionAttempts", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ProcessTerminationAttempts, ColumnName = "ProcessTerminationAttempts", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            // Empty, so no sort column is preselected. Rows are still grouped by MachineName in
            // ascending order.
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public FirewallDailyIntrusionsBlockedReport()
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
            this.ReportScreenLayout.SortBy.IsVisible = true;
            this.ReportScreenLayout.SortBy.Location = new Point(276, 61);
        }

        #endregion

        #region Methods

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // Base criteria are checked first. On any failure, DataSource keeps its previous
            // value.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<FirewallDailyIntrusionsBlockedReportData> reportData;
            if (!salc.GetFirewallDailyIntrusionsBlockedData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Seven 142-wide columns start at 0, 142 and so on up to 852, and end at 994. That keeps
        /// them within the 1000-wide machine label and the landscape page, which is 1100 wide.
        /// StatisticsDate uses "{0:d}" to show the date only, one row per day. At Level 1,
        /// GroupHeader sits outside ColumnHeader, so the captions repeat under each machine and on
        /// every page.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.GroupHeader = new GroupHeaderBand();
            this.lblGroupValue = new XRLabel();
            this.lblGroupValue.Location = new Point(0, 0);
            this.lblGroupValue.Width = 1000;
            this.lblGroupValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "MachineName") });
            this.GroupHeader.Controls.AddRange(new XRControl[] { this.lblGroupValue });
            this.GroupHeader.GroupFields.AddRange(new GroupField[] { new GroupField("MachineName", XRColumnSortOrder.Ascending) });
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader";
            this.ColumnHeader = new GroupHeaderBand();
            this.ColumnHeader.Name = "ColumnHeader";
            this.ColumnHeader.RepeatEveryPage = true;
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_StatisticsDate, Location = new Point(0, 0), Width = 142 });
            XRLabel lblStatisticsDate = new XRLabel { Location = new Point(0, 0), Width = 142 };
            lblStatisticsDate.DataBindings.Add(new XRBinding("Text", null, "StatisticsDate", "{0:d}"));
            this.Detail.Controls.Add(lblStatisticsDate);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_HighIntrusions, Location = new Point(142, 0), Width = 142 });
            XRLabel lblHighIntrusions = new XRLabel { Location = new Point(142, 0), Width = 142 };
            lblHighIntrusions.DataBindings.Add(new XRBinding("Text", null, "HighIntrusions"));
            this.Detail.Controls.Add(lblHighIntrusions);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_MediumIntrusions, Location = new Point(284, 0), Width = 142 });
            XRLabel lblMediumIntrusions = new XRLabel { Location = new Point(284, 0), Width = 142 };
            lblMediumIntrusions.DataBindings.Add(new XRBinding("Text", null, "MediumIntrusions"));
            this.Detail.Controls.Add(lblMediumIntrusions);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_LowIntrusions, Location = new Point(426, 0), Width = 142 });
            XRLabel lblLowIntrusions = new XRLabel { Location = new Point(426, 0), Width = 142 };
            lblLowIntrusions.DataBindings.Add(new XRBinding("Text", null, "LowIntrusions"));
            this.Detail.Controls.Add(lblLowIntrusions);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_PortScans, Location = new Point(568, 0), Width = 142 });
            XRLabel lblPortScanIntrusions = new XRLabel { Location = new Point(568, 0), Width = 142 };
            lblPortScanIntrusions.DataBindings.Add(new XRBinding("Text", null, "PortScanIntrusions"));
            this.Detail.Controls.Add(lblPortScanIntrusions);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_CodeInjectionAttempts, Location = new Point(710, 0), Width = 142 });
            XRLabel lblCodeInjectionAttempts = new XRLabel { Location = new Point(710, 0), Width = 142 };
            lblCodeInjectionAttempts.DataBindings.Add(new XRBinding("Text", null, "CodeInjectionAttempts"));
            this.Detail.Controls.Add(lblCodeInjectionAttempts);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ProcessTerminationAttempts, Location = new Point(852, 0), Width = 142 });
            XRLabel lblProcessTerminationAttempts = new XRLabel { Location = new Point(852, 0), Width = 142 };
            lblProcessTerminationAttempts.DataBindings.Add(new XRBinding("Text", null, "ProcessTerminationAttempts"));
            this.Detail.Controls.Add(lblProcessTerminationAttempts);
            this.Bands.AddRange(new Band[] { this.ColumnHeader, this.GroupHeader });
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
