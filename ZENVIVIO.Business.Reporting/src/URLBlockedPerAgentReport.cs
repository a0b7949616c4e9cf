#region Using

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Enterprise.Arsenal.Reporting;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIO.Business.Reporting.Reports;
using Enterprise.Arsenal.Reporting.UI;

#endregion

namespace ZENVIVIO.Business.Reporting
{
    /// <summary>
    /// Displays URLs Blocked by Agent - This is a report that displays all URLs blocked by 
    /// an agent, grouped by agent, site and policy, with the blocked category and the 
    /// number of times it was blocked.  
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Designer created"),
    SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Tightly coupled to BaseReport.cs")]
    public partial class URLBlockedPerAgentReport : Reports.BaseReport
    {
        #region <Const>

        #region <Reports>

        public const string REPORT_IDENTIFIER = "URLs Blocked Per Agent";

        #endregion

        #endregion

        #region <Readonly Public Properties>

        #region <Report-related Properties>

        /// <summary>
        /// Gets report's friendly name
        /// </summary>
        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_BLOCKEDURLDETAIL_REPORTNAME; }
        }

        /// <summary>
        /// Gets available sorting columns
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                // A new list is built on every read, so callers can reorder or change SortStyle on
                // their copy without altering the defaults seen by the next caller.
                return new List<SortColumnData>()
                       {
                            new SortColumnData
                                {
                                    Description = "Blocked Category",
                                    ColumnName = "BLOCKEDBYCATEGORY", 
                                    SortStyle = SortColumnData.SortStyleEnum.ASC, 
                                    Locked = false
                                }, 
                            new SortColumnData
                                {
                                    Description = "Number of Times Blocked",
                                    ColumnName = "NUMBEROFTIMESBLOCKED", 
                                    SortStyle = SortColumnData.SortStyleEnum.ASC, 
                                    Locked = false
                                }, 
                            new SortColumnData
                                {
                                    Description = "Blocked URLs", ColumnName = "BLOCKEDURLS", 
                                    SortStyle = SortColumnData.SortStyleEnum.ASC, 
                                    Locked = false
                                }
                       };
            }
        }

        /// <summary>
        /// Gets the default set of sortable columns
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                // Starts with no sort columns chosen, leaving order to the designer's ascending
                // Category sort inside each agent, site and policy group.
                return new List<SortColumnData>();
            }
        }

        #endregion <Report-related Properties>

        #endregion <Readonly Public Properties>

        #region <Constructors>

        /// <summary>
        /// This constructor is the only constructor in the class, and is the only constructor
        /// that will ever be called.  It uses the Visual Studio Windows Form designer to layout
        /// the page and create the individual controls.
        /// </summary>
        public URLBlockedPerAgentReport()
        {
            this.InitializeComponent();

            // One assignment sets both the printed title and the name shown on the report screen,
            // keeping them identical; lblTitle2 is cleared because this report has no subtitle.
            this.lblTitle1.Text = this.ReportScreenLayout.ReportName = REPORT_NAME;
            this.lblTitle2.Text = String.Empty;

            // The identifier is a fixed string, unlike the localized REPORT_NAME, so it stays the
            // same whatever the display language.
            this.ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;

            // Start and end date sit one row apart at x 7, and the site, policy and agent picker
            // shares the y 61 row with the sort selector placed to its right at x 276.
            this.ReportScreenLayout.StartDate.IsVisible = true;
            this.ReportScreenLayout.StartDate.Location = new Point(7, 12);

            this.ReportScreenLayout.EndDate.IsVisible = true;
            this.ReportScreenLayout.EndDate.Location = new Point(7, 38);
            this.ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            this.ReportScreenLayout.SitesPoliciesAgents.Location = new Point(4, 61);

            this.ReportScreenLayout.SortBy.IsVisible = true;
            this.ReportScreenLayout.SortBy.Location = new Point(276, 61);
        }

        #endregion <Constructors>

        #region <Public Methods>

        /// <summary>
        /// Report's Initialize function.
        /// </summary>
        public override void Initialize()
        {
            // No setup beyond the base report is needed here.
            base.Initialize();
        }

        /// <summary>
        /// Report's Fill function.
        /// </summary>
        /// <param name="errorMessage">The error message</param>
        /// <param name="salc">The SALC instance</param>
        /// <returns>True if Fill is successful, otherwise false</returns>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // Base Fill runs first so its own checks can stop the report before the query is
            // issued; a false result is passed straight back with errorMessage as base set it.
            if (!base.Fill(ref errorMessage, salc))
            {
                return false;
            }

            var ret = new List<URLsBlockedPerAgentReportData>();
            // The query fills ret through its out parameter, so the empty list created here is
            // replaced; on failure errorMessage carries the reason and DataSource is left
            // untouched.
            if (!salc.GetURLsBlockedPerAgentReportData(this.Criteria, out ret, ref errorMessage))
            {
                return false;
            }

            this.DataSource = ret;
            return true;
        }

        #endregion <Public Methods>
    }
}
