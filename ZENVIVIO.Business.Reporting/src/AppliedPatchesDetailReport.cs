namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Lists the patches applied on each agent.
    /// </summary>
    public partial class AppliedPatchesDetailReport : BaseReport
    {
        #region Constants

        /// <summary>
        /// Kept as a literal rather than a resource, so the identifier stays the same in whatever
        /// language REPORT_NAME is shown.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Applied Patches Detail";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_APPLIEDPATCHESDETAIL_REPORTNAME; }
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
                        new SortColumnData {Description = StringResources.SortColumnDescription_Product, ColumnName = "ProductName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_PatchTitle, ColumnName = "PatchTitle", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Severity, ColumnName = "PatchSeverityDescription", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_DateApplied, ColumnName = "AppliedAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_DateScanned, ColumnName = "ScannedAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            // Empty, so no sort column is preselected. Rows are still grouped by AgentName in
            // ascending order.
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public AppliedPatchesDetailReport()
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

            List<PatchesDetailReportData> reportData;
            if (!salc.GetAppliedPatchesDetailReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Five 200-wide columns (0 to 800) span exactly the 1000-wide agent label, which is why
        /// the page is set to landscape, 1100 wide. Each caption shares its value's x and width so
        /// they line up. ScannedAt shows "{0:g}", a short date and time. At Level 1, GroupHeader
        /// sits outside ColumnHeader, so the captions repeat under each agent.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.GroupHeader = new GroupHeaderBand();
            this.lblGroupValue = new XRLabel();
            this.lblGroupValue.Location = new Point(0, 0);
            this.lblGroupValue.Width = 1000;
            this.lblGroupValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "AgentName") });
            this.GroupHeader.Controls.AddRange(new XRControl[] { this.lblGroupValue });
            this.GroupHeader.GroupFields.AddRange(new GroupField[] { new GroupField("AgentName", XRColumnSortOrder.Ascending) });
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader";
            this.ColumnHeader = new GroupHeaderBand();
            this.ColumnHeader.Name = "ColumnHeader";
            this.ColumnHeader.RepeatEveryPage = true;
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Product, Location = new Point(0, 0), Width = 200 });
            XRLabel lblProductName = new XRLabel { Location = new Point(0, 0), Width = 200 };
            lblProductName.DataBindings.Add(new XRBinding("Text", null, "ProductName"));
            this.Detail.Controls.Add(lblProductName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_PatchTitle, Location = new Point(200, 0), Width = 200 });
            XRLabel lblPatchTitle = new XRLabel { Location = new Point(200, 0), Width = 200 };
            lblPatchTitle.DataBindings.Add(new XRBinding("Text", null, "PatchTitle"));
            this.Detail.Controls.Add(lblPatchTitle);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Severity, Location = new Point(400, 0), Width = 200 });
            XRLabel lblPatchSeverityDescription = new XRLabel { Location = new Point(400, 0), Width = 200 };
            lblPatchSeverityDescription.DataBindings.Add(new XRBinding("Text", null, "PatchSeverityDescription"));
            this.Detail.Controls.Add(lblPatchSeverityDescription);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_DateApplied, Location = new Point(600, 0), Width = 200 });
            XRLabel lblAppliedAt = new XRLabel { Location = new Point(600, 0), Width = 200 };
            lblAppliedAt.DataBindings.Add(new XRBinding("Text", null, "AppliedAt"));
            this.Detail.Controls.Add(lblAppliedAt);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_DateScanned, Location = new Point(800, 0), Width = 200 });
            XRLabel lblScannedAt = new XRLabel { Location = new Point(800, 0), Width = 200 };
            lblScannedAt.DataBindings.Add(new XRBinding("Text", null, "ScannedAt", "{0:g}"));
            this.Detail.Controls.Add(lblScannedAt);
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
