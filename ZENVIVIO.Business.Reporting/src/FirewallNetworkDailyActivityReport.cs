namespace ZENVIVIO.Business.Reporting
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using Enterprise.Arsenal.Reporting;
    using Enterprise.Arsenal.Reporting.UI;
    using ZENVIVIO.Business.Reporting.Reports;

    /// <summary>
    /// Sums the network traffic per protocol, machine and day.
    /// </summary>
    public partial class FirewallNetworkDailyActivityReport : BaseReport
    {
        #region Constants

        /// <summary>
        /// Fixed key for the report that is not localized, unlike REPORT_NAME, which follows the UI
        /// language.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Firewall Daily Network Activity";

        #endregion

        #region Properties

        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_FIREWALLDAILYNETWORKACTIVITY_REPORTNAME; }
        }

        /// <summary>
        /// Each ColumnName must equal a property of FirewallNetworkDailyActivityReportData and the
        /// field bound in InitializeComponent. A new list is built on each call, so callers may
        /// change it without affecting later calls.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = StringResources.SortColumnDescription_StatisticsDate, ColumnName = "StatisticsDate", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_TCPInbound, ColumnName = "TcpInBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_TCPOutbound, ColumnName = "TcpOutBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_UDPInbound, ColumnName = "UdpInBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_UDPOutbound, ColumnName = "UdpOutBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ICMPInbound, ColumnName = "IcmpInBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ICMPOutbound, ColumnName = "IcmpOutBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ARPInbound, ColumnName = "ArpInBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_ARPOutbound, ColumnName = "ArpOutBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_OtherInbound, ColumnName = "OtherInBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = StringResources.SortColumnDescription_OtherOutbound, ColumnName = "OtherOutBytes", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false}
                    };
            }
        }

        /// <summary>
        /// Nothing is sorted by default, so within each machine group the rows keep the order the
        /// query returns.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get { return new List<SortColumnData>(); }
        }

        #endregion

        #region Constructor

        public FirewallNetworkDailyActivityReport()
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
            // The sort picker sits on the same row (y 61) as the site, policy and agent picker, to
            // its right.
            this.ReportScreenLayout.SortBy.Location = new Point(276, 61);
        }

        #endregion

        #region Methods

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // The base checks run first, and no query is made when they fail.
            if (!base.Fill(ref errorMessage, salc)) return false;

            List<FirewallNetworkDailyActivityReportData> reportData;
            // On failure DataSource keeps its previous value and errorMessage carries the query's
            // reason.
            if (!salc.GetFirewallNetworkActivityDailyActivityReportData(this.Criteria, out reportData, ref errorMessage)) return false;

            this.DataSource = reportData;
            return true;
        }

        #endregion

        #region Designer generated code

        private GroupHeaderBand GroupHeader;
        private XRLabel lblGroupValue;
        private GroupHeaderBand ColumnHeader;

        /// <summary>
        /// Eleven columns 90 wide sit at x = 90 × index, so the last one ends at 990. That is
        /// inside the 1000-wide machine label and the 1100-wide landscape page. The column header
        /// keeps level 0, so it sits nearer the detail band than the machine-name group at level 1.
        /// It repeats on every page.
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
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_StatisticsDate, Location = new Point(0, 0), Width = 90 });
            XRLabel lblStatisticsDate = new XRLabel { Location = new Point(0, 0), Width = 90 };
            lblStatisticsDate.DataBindings.Add(new XRBinding("Text", null, "StatisticsDate", "{0:d}"));
            this.Detail.Controls.Add(lblStatisticsDate);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_TCPInbound, Location = new Point(90, 0), Width = 90 });
            XRLabel lblTcpInBytes = new XRLabel { Location = new Point(90, 0), Width = 90 };
            lblTcpInBytes.DataBindings.Add(new XRBinding("Text", null, "TcpInBytes"));
            this.Detail.Controls.Add(lblTcpInBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_TCPOutbound, Location = new Point(180, 0), Width = 90 });
            XRLabel lblTcpOutBytes = new XRLabel { Location = new Point(180, 0), Width = 90 };
            lblTcpOutBytes.DataBindings.Add(new XRBinding("Text", null, "TcpOutBytes"));
            this.Detail.Controls.Add(lblTcpOutBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_UDPInbound, Location = new Point(270, 0), Width = 90 });
            XRLabel lblUdpInBytes = new XRLabel { Location = new Point(270, 0), Width = 90 };
            lblUdpInBytes.DataBindings.Add(new XRBinding("Text", null, "UdpInBytes"));
            this.Detail.Controls.Add(lblUdpInBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_UDPOutbound, Location = new Point(360, 0), Width = 90 });
            XRLabel lblUdpOutBytes = new XRLabel { Location = new Point(360, 0), Width = 90 };
            lblUdpOutBytes.DataBindings.Add(new XRBinding("Text", null, "UdpOutBytes"));
            this.Detail.Controls.Add(lblUdpOutBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ICMPInbound, Location = new Point(450, 0), Width = 90 });
            XRLabel lblIcmpInBytes = new XRLabel { Location = new Point(450, 0), Width = 90 };
            lblIcmpInBytes.DataBindings.Add(new XRBinding("Text", null, "IcmpInBytes"));
            this.Detail.Controls.Add(lblIcmpInBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ICMPOutbound, Location = new Point(540, 0), Width = 90 });
            XRLabel lblIcmpOutBytes = new XRLabel { Location = new Point(540, 0), Width = 90 };
            lblIcmpOutBytes.DataBindings.Add(new XRBinding("Text", null, "IcmpOutBytes"));
            this.Detail.Controls.Add(lblIcmpOutBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ARPInbound, Location = new Point(630, 0), Width = 90 });
            XRLabel lblArpInBytes = new XRLabel { Location = new Point(630, 0), Width = 90 };
            lblArpInBytes.DataBindings.Add(new XRBinding("Text", null, "ArpInBytes"));
            this.Detail.Controls.Add(lblArpInBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_ARPOutbound, Location = new Point(720, 0), Width = 90 });
            XRLabel lblArpOutBytes = new XRLabel { Location = new Point(720, 0), Width = 90 };
            lblArpOutBytes.DataBindings.Add(new XRBinding("Text", null, "ArpOutBytes"));
            this.Detail.Controls.Add(lblArpOutBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_OtherInbound, Location = new Point(810, 0), Width = 90 });
            XRLabel lblOtherInBytes = new XRLabel { Location = new Point(810, 0), Width = 90 };
            lblOtherInBytes.DataBindings.Add(new XRBinding("Text", null, "OtherInBytes"));
            this.Detail.Controls.Add(lblOtherInBytes);
            this.ColumnHeader.Controls.Add(new XRLabel { Text = StringResources.SortColumnDescription_OtherOutbound, Location = new Point(900, 0), Width = 90 });
            XRLabel lblOtherOutBytes = new XRLabel { Location = new Point(900, 0), Width = 90 };
            lblOtherOutBytes.DataBindings.Add(new XRBinding("Text", null, "OtherOutBytes"));
            this.Detail.Controls.Add(lblOtherOutBytes);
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
