namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Counts the web content the firewall filtered per machine and day.
    /// </summary>
    public partial class FirewallWebFilteringReport : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed key for the report that is not localized; REPORT_NAME is the localized display
        /// name.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Firewall Daily Web Filtering";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_FIREWALLDAILYWEBFILTERING_REPORTNAME; }
        }

        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                // Each ColumnName must equal a property of FirewallWebFilteringReportData and the
                // field bound in InitializeComponent. "PrivateInfos" is plural to match that
                // property, although its description key is singular. A new list is built on each
                // call.
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_StatisticsDate, ColumnName = "StatisticsDate", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_CookiesPermanent, ColumnName = "CookiesPermanent", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_CookiesSession, ColumnName = "CookiesSession", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Advertisements, ColumnName = "Advertisements", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Popups, ColumnName = "Popups", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_PrivateInfo, ColumnName = "PrivateInfos", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_Referers, ColumnName = "Referers", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_JavaScript, ColumnName = "JavaScript", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_VBScript, ColumnName = "VbScript", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ActiveX, ColumnName = "ActiveX", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        /// <summary>
        /// Nothing is sorted by default, so within each machine group the rows keep the query's
        /// order.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public FirewallWebFilteringReport()
        {
            this.InitializeComponent();

            // The printed title and the layout name both take the localized name.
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
            // The base checks run first, and no query is made when they fail.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<FirewallWebFilteringReportData> reportData;
            // On failure DataSource keeps its previous value and errorMessage carries the query's
            // reason.
            if (!salc.GetFirewallWebFilteringReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Ten columns 100 wide sit at x = 100 × index and span 0 to 1000, the width of the machine
        /// label, on an 1100-wide landscape page. The column header keeps level 0, inside the
        /// machine-name group at level 1, and repeats on every page.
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
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_StatisticsDate, Location = new Point(0, 0), Width = 100 });
            XRLabel lblStatisticsDate = new XRLabel { Location = new Point(0, 0), Width = 100 };
            lblStatisticsDate.DataBindings.Add(new XRBinding("Text", null, "StatisticsDate", "{0:d}"));
            this.Detail.Controls.Add(lblStatisticsDate);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_CookiesPermanent, Location = new Point(100, 0), Width = 100 });
            XRLabel lblCookiesPermanent = new XRLabel { Location = new Point(100, 0), Width = 100 };
            lblCookiesPermanent.DataBindings.Add(new XRBinding("Text", null, "CookiesPermanent"));
            this.Detail.Controls.Add(lblCookiesPermanent);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_CookiesSession, Location = new Point(200, 0), Width = 100 });
            XRLabel lblCookiesSession = new XRLabel { Location = new Point(200, 0), Width = 100 };
            lblCookiesSession.DataBindings.Add(new XRBinding("Text", null, "CookiesSession"));
            this.Detail.Controls.Add(lblCookiesSession);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Advertisements, Location = new Point(300, 0), Width = 100 });
            XRLabel lblAdvertisements = new XRLabel { Location = new Point(300, 0), Width = 100 };
            lblAdvertisements.DataBindings.Add(new XRBinding("Text", null, "Advertisements"));
            this.Detail.Controls.Add(lblAdvertisements);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Popups, Location = new Point(400, 0), Width = 100 });
            XRLabel lblPopups = new XRLabel { Location = new Point(400, 0), Width = 100 };
            lblPopups.DataBindings.Add(new XRBinding("Text", null, "Popups"));
            this.Detail.Controls.Add(lblPopups);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_PrivateInfo, Location = new Point(500, 0), Width = 100 });
            XRLabel lblPrivateInfos = new XRLabel { Location = new Point(500, 0), Width = 100 };
            lblPrivateInfos.DataBindings.Add(new XRBinding("Text", null, "PrivateInfos"));
            this.Detail.Controls.Add(lblPrivateInfos);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_Referers, Location = new Point(600, 0), Width = 100 });
            XRLabel lblReferers = new XRLabel { Location = new Point(600, 0), Width = 100 };
            lblReferers.DataBindings.Add(new XRBinding("Text", null, "Referers"));
            this.Detail.Controls.Add(lblReferers);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_JavaScript, Location = new Point(700, 0), Width = 100 });
            XRLabel lblJavaScript = new XRLabel { Location = new Point(700, 0), Width = 100 };
            lblJavaScript.DataBindings.Add(new XRBinding("Text", null, "JavaScript"));
            this.Detail.Controls.Add(lblJavaScript);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_VBScript, Location = new Point(800, 0), Width = 100 });
            XRLabel lblVbScript = new XRLabel { Location = new Point(800, 0), Width = 100 };
            lblVbScript.DataBindings.Add(new XRBinding("Text", null, "VbScript"));
            this.Detail.Controls.Add(lblVbScript);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ActiveX, Location = new Point(900, 0), Width = 100 });
            XRLabel lblActiveX = new XRLabel { Location = new Point(900, 0), Width = 100 };
            lblActiveX.DataBindings.Add(new XRBinding("Text", null, "ActiveX"));
            this.Detail.Controls.Add(lblActiveX);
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
