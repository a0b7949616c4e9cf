namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Lists the 25 machines with the most threats found.
    /// </summary>
    public partial class Top25InfectedMachines : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed key assigned to ReportScreenLayout.ReportIdentifier. The display title comes from
        /// REPORT_NAME's string resource.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Top 25 Infected Machines";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_TOP25INFECTEDMACHINES_REPORTNAME; }
        }

        /// <summary>
        /// Each ColumnName must match a field bound in InitializeComponent. Changing a data
        /// property name means updating both places.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_AgentName, ColumnName = "AgentName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Domain, ColumnName = "AgentDomain", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_PolicyName, ColumnName = "PolicyName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ThreatCount, ColumnName = "ThreatCount", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_LastScanDate, ColumnName = "LastScanAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        /// <summary>
        /// No default sort, so rows appear in the order the query returned them.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public Top25InfectedMachines()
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
            this.ReportScreenLayout.Severity.IsVisible = true;
            this.ReportScreenLayout.Severity.Location = new Point(276, 61);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Base fill first. A failure returns false with errorMessage from the callee. The list is
        /// bound exactly as returned, and this class applies no row limit of its own.
        /// </summary>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<Top25InfectedMachinesReportData> reportData;
            if (!salc.GetTop25InfectedMachinesReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// There is no group band, so ColumnHeader is the only header and repeats on every page.
        /// Five 150-wide columns span 750. Header and detail labels share X offsets so titles sit
        /// over their values. LastScanAt uses the general short-time date format.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ColumnHeader = new GroupHeaderBand();
            this.ColumnHeader.Name = "ColumnHeader";
            this.ColumnHeader.RepeatEveryPage = true;
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_AgentName, Location = new Point(0, 0), Width = 150 });
            XRLabel lblAgentName = new XRLabel { Location = new Point(0, 0), Width = 150 };
            lblAgentName.DataBindings.Add(new XRBinding("Text", null, "AgentName"));
            this.Detail.Controls.Add(lblAgentName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Domain, Location = new Point(150, 0), Width = 150 });
            XRLabel lblAgentDomain = new XRLabel { Location = new Point(150, 0), Width = 150 };
            lblAgentDomain.DataBindings.Add(new XRBinding("Text", null, "AgentDomain"));
            this.Detail.Controls.Add(lblAgentDomain);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_PolicyName, Location = new Point(300, 0), Width = 150 });
            XRLabel lblPolicyName = new XRLabel { Location = new Point(300, 0), Width = 150 };
            lblPolicyName.DataBindings.Add(new XRBinding("Text", null, "PolicyName"));
            this.Detail.Controls.Add(lblPolicyName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ThreatCount, Location = new Point(450, 0), Width = 150 });
            XRLabel lblThreatCount = new XRLabel { Location = new Point(450, 0), Width = 150 };
            lblThreatCount.DataBindings.Add(new XRBinding("Text", null, "ThreatCount"));
            this.Detail.Controls.Add(lblThreatCount);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_LastScanDate, Location = new Point(600, 0), Width = 150 });
            XRLabel lblLastScanAt = new XRLabel { Location = new Point(600, 0), Width = 150 };
            lblLastScanAt.DataBindings.Add(new XRBinding("Text", null, "LastScanAt", "{0:g}"));
            this.Detail.Controls.Add(lblLastScanAt);
            this.Bands.AddRange(new Band[] { this.ColumnHeader });
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
