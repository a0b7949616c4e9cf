namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Lists the patch management alerts of each policy.
    /// </summary>
    public partial class PatchManagementAlertsReport : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed text, so it does not vary with the localized REPORT_NAME.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Patch Management Alerts";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_PATCHMANAGEMENTALERTS_REPORTNAME; }
        }

        /// <summary>
        /// ColumnName "CreateAt" backs the Generated At description and must match the field bound
        /// in the detail band.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_PolicyName, ColumnName = "PolicyName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Alert, ColumnName = "Alert", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_GeneratedAt, ColumnName = "CreateAt", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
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

        public PatchManagementAlertsReport()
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
            // SortBy takes the x 276 slot on row 61 that the other reports give to Severity.
            this.ReportScreenLayout.SortBy.IsVisible = true;
            this.ReportScreenLayout.SortBy.Location = new Point(276, 61);
        }

        #endregion

        #region Methods

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // Returns false at the first failure and leaves DataSource as it was.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<PatchAlertsReportData> reportData;
            if (!salc.GetPatchManagementAlertsReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Rows group by SiteName, not by policy. Three 250-wide columns at x 0, 250 and 500 fill
        /// the 750-wide group label.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.GroupHeader = new GroupHeaderBand();
            this.lblGroupValue = new XRLabel();
            this.lblGroupValue.Location = new Point(0, 0);
            this.lblGroupValue.Width = 750;
            this.lblGroupValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "SiteName") });
            this.GroupHeader.Controls.AddRange(new XRControl[] { this.lblGroupValue });
            this.GroupHeader.GroupFields.AddRange(new GroupField[] { new GroupField("SiteName", XRColumnSortOrder.Ascending) });
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader";
            this.ColumnHeader = new GroupHeaderBand();
            this.ColumnHeader.Name = "ColumnHeader";
            this.ColumnHeader.RepeatEveryPage = true;
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_PolicyName, Location = new Point(0, 0), Width = 250 });
            XRLabel lblPolicyName = new XRLabel { Location = new Point(0, 0), Width = 250 };
            lblPolicyName.DataBindings.Add(new XRBinding("Text", null, "PolicyName"));
            this.Detail.Controls.Add(lblPolicyName);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Alert, Location = new Point(250, 0), Width = 250 });
            XRLabel lblAlert = new XRLabel { Location = new Point(250, 0), Width = 250 };
            lblAlert.DataBindings.Add(new XRBinding("Text", null, "Alert"));
            this.Detail.Controls.Add(lblAlert);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_GeneratedAt, Location = new Point(500, 0), Width = 250 });
            XRLabel lblCreateAt = new XRLabel { Location = new Point(500, 0), Width = 250 };
            lblCreateAt.DataBindings.Add(new XRBinding("Text", null, "CreateAt", "{0:g}"));
            this.Detail.Controls.Add(lblCreateAt);
            this.Bands.AddRange(new Band[] { this.ColumnHeader, this.GroupHeader });
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
