namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Lists the threats found by severity, with the machines they were found on.
    /// </summary>
    public partial class ThreatSeverityDetail : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed key assigned to ReportScreenLayout.ReportIdentifier. The display title comes from
        /// REPORT_NAME's string resource instead.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Threat Severity Detail";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_THREATSEVERITYDETAIL_REPORTNAME; }
        }

        /// <summary>
        /// Each ColumnName must match a field bound in InitializeComponent, so renaming a data
        /// property means changing both places.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_ThreatName, ColumnName = "ThreatName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ThreatCategory, ColumnName = "CategoryName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_AgentName, ColumnName = "AgentName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Occurrences, ColumnName = "Occurrences", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_LastFound, ColumnName = "LastFoundAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        /// <summary>
        /// Empty, so within each severity group rows keep the order the query returned until the
        /// user picks sort columns.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public ThreatSeverityDetail()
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
        /// The base fill runs first. On any failure this returns false with errorMessage set by the
        /// callee, and DataSource is left as it was.
        /// </summary>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<ThreatFoundDetailReportData> reportData;
            if (!salc.GetThreatSeverityDetailReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Five 150-wide columns span 750, the width of the severity label. Each header label
        /// shares its X with the detail label under it, so titles line up with values. GroupHeader
        /// at Level 1 sits outside ColumnHeader, so column titles print under each severity heading
        /// and repeat on every page. Groups sort on the ThreatSeverityDesc text, so they come out
        /// alphabetically by description.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.GroupHeader = new GroupHeaderBand();
            this.lblGroupValue = new XRLabel();
            this.lblGroupValue.Location = new Point(0, 0);
            this.lblGroupValue.Width = 750;
            this.lblGroupValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ThreatSeverityDesc") });
            this.GroupHeader.Controls.AddRange(new XRControl[] { this.lblGroupValue });
            this.GroupHeader.GroupFields.AddRange(new GroupField[] { new GroupField("ThreatSeverityDesc", XRColumnSortOrder.Ascending) });
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader";
            this.ColumnHeader = new GroupHeaderBand();
            this.ColumnHeader.Name = "ColumnHeader";
            this.ColumnHeader.RepeatEveryPage = true;
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ThreatName, Location = new Point(0, 0), Width = 150 });
            XRLabel lblThreatName = new XRLabel { Location = new Point(0, 0), Width = 150 };
            lblThreatName.DataBindings.Add(new XRBinding("Text", null, "ThreatName"));
            this.Detail.Controls.Add(lblThreatName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ThreatCategory, Location = new Point(150, 0), Width = 150 });
            XRLabel lblCategoryName = new XRLabel { Location = new Point(150, 0), Width = 150 };
            lblCategoryName.DataBindings.Add(new XRBinding("Text", null, "CategoryName"));
            this.Detail.Controls.Add(lblCategoryName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_AgentName, Location = new Point(300, 0), Width = 150 });
            XRLabel lblAgentName = new XRLabel { Location = new Point(300, 0), Width = 150 };
            lblAgentName.DataBindings.Add(new XRBinding("Text", null, "AgentName"));
            this.Detail.Controls.Add(lblAgentName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Occurrences, Location = new Point(450, 0), Width = 150 });
            XRLabel lblOccurrences = new XRLabel { Location = new Point(450, 0), Width = 150 };
            lblOccurrences.DataBindings.Add(new XRBinding("Text", null, "Occurrences"));
            this.Detail.Controls.Add(lblOccurrences);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_LastFound, Location = new Point(600, 0), Width = 150 });
            XRLabel lblLastFoundAt = new XRLabel { Location = new Point(600, 0), Width = 150 };
            lblLastFoundAt.DataBindings.Add(new XRBinding("Text", null, "LastFoundAt", "{0:g}"));
            this.Detail.Controls.Add(lblLastFoundAt);
            this.Bands.AddRange(new Band[] { this.ColumnHeader, this.GroupHeader });
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
