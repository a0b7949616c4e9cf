namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Lists each threat found on each machine with its trace and the action taken.
    /// </summary>
    public partial class InfectedMachineDetail : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed text, unlike the localized REPORT_NAME, so the identifier stays the same in every
        /// language.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Infected Machine Detail";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_INFECTEDMACHINEDETAIL_REPORTNAME; }
        }

        /// <summary>
        /// Each ColumnName must match a field the detail labels bind. Renaming only one side breaks
        /// that sort.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_ThreatName, ColumnName = "ThreatName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ThreatCategory, ColumnName = "ThreatCategory", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Severity, ColumnName = "ThreatSeverity", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_LastFound, ColumnName = "ThreatFoundAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        /// <summary>
        /// Empty, so no sort is preselected.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public InfectedMachineDetail()
        {
            this.InitializeComponent();

            this.lblTitle1.Text = this.ReportScreenLayout.ReportName = REPORT_NAME;
            this.ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            this.ReportScreenLayout.StartDate.IsVisible = true;
            // The dates stack at y 12 and 38. The filters share row 61, with Severity at x 276.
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

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // Stops at the first failure. DataSource is replaced only when both calls succeed.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<InfectedMachineDetailReportData> reportData;
            if (!salc.GetInfectedMachineDetailReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Four 250-wide columns from x 0 to 750 span 1000, the width of the machine label, inside
        /// the 1100-wide landscape page. Rows group by AgentName in ascending order.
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
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ThreatName, Location = new Point(0, 0), Width = 250 });
            XRLabel lblThreatName = new XRLabel { Location = new Point(0, 0), Width = 250 };
            lblThreatName.DataBindings.Add(new XRBinding("Text", null, "ThreatName"));
            this.Detail.Controls.Add(lblThreatName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ThreatCategory, Location = new Point(250, 0), Width = 250 });
            XRLabel lblThreatCategory = new XRLabel { Location = new Point(250, 0), Width = 250 };
            lblThreatCategory.DataBindings.Add(new XRBinding("Text", null, "ThreatCategory"));
            this.Detail.Controls.Add(lblThreatCategory);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Severity, Location = new Point(500, 0), Width = 250 });
            XRLabel lblThreatSeverity = new XRLabel { Location = new Point(500, 0), Width = 250 };
            lblThreatSeverity.DataBindings.Add(new XRBinding("Text", null, "ThreatSeverity"));
            this.Detail.Controls.Add(lblThreatSeverity);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_LastFound, Location = new Point(750, 0), Width = 250 });
            XRLabel lblThreatFoundAt = new XRLabel { Location = new Point(750, 0), Width = 250 };
            lblThreatFoundAt.DataBindings.Add(new XRBinding("Text", null, "ThreatFoundAt", "{0:g}"));
            this.Detail.Controls.Add(lblThreatFoundAt);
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
