namespace Enterprise.Arsenal.Reporting.Reports
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting;

    using Enterprise.Arsenal.Reporting.UI;
    using Enterprise.Arsenal.Reporting.Reports.ReportQueriesTableAdapters;

    #endregion Using Directives

    public class Top25InfectedMachines : BaseReport
    {
        #region Constants

        public const string REPORT_NAME = "Const_String_TOP25INFECTEDMACHINES_REPORTNAME";
        public const string REPORT_IDENTIFIER = "Top 25 Infected Machines";

        #endregion Constants

        #region Properties

        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                List<SortColumnData> sortColumnData = new List<SortColumnData>()
				{	
					new SortColumnData()
					{
						Description = StringResources.SortColumnDescription_AgentName,
						ColumnName = "AgentName",
						SortStyle = SortColumnData.SortStyleEnum.ASC,
						Locked = false
					},
					new SortColumnData()
					{
						Description = StringResources.SortColumnDescription_Domain,
						ColumnName = "AgentDomain",
						SortStyle = SortColumnData.SortStyleEnum.ASC,
						Locked = false
					},
					new SortColumnData()
					{
						Description = StringResources.SortColumnDescription_PolicyName,
						ColumnName = "PolicyName",
						SortStyle = SortColumnData.SortStyleEnum.ASC,
						Locked = false
					}
				};
                return sortColumnData;
            }
        }

        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                List<SortColumnData> sortColumnData = new List<SortColumnData>()
				{	
					new SortColumnData()
					{
						Description = StringResources.SortColumnDescription_ThreatCount,
						ColumnName = "COUNT(ThreatId)",
						SortStyle = SortColumnData.SortStyleEnum.DESC,
						Locked = true
					},
					new SortColumnData()
					{
						Description = StringResources.SortColumnDescription_LastScanDate,
						ColumnName = "MAX(AE.ScanAt)",
						SortStyle = SortColumnData.SortStyleEnum.DESC,
						Locked = false
					}
				};
                return sortColumnData;
            }
        }
        #endregion Properties

        #region Constructors

        public Top25InfectedMachines()
        {
            InitializeComponent();

            this.top25InfectedMachinesReportTableAdapter.ClearBeforeFill = true;

            // Set the name of the report displayed to the end-user.
            this.lblTitle1.Text = this.ReportScreenLayout.ReportName = Resource.ResourceManager[REPORT_NAME];
            this.lblTitle2.Text = string.Empty;

            // Set the identifier string which represents this report type
            this.ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;

            // Enable the standard parameters and add special setup for the specific report
            this.ReportScreenLayout.StartDate.IsVisible = true;
            this.ReportScreenLayout.StartDate.Location = new System.Drawing.Point(7, 12);
            this.ReportScreenLayout.EndDate.IsVisible = true;
            this.ReportScreenLayout.EndDate.Location = new System.Drawing.Point(7, 38);

            this.ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            this.ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);

            this.ReportScreenLayout.Severity.IsVisible = true;
            // Move the Severity choices into an open space next to the date settings, since there
            // isn't enough room next to the Agents tree control
            this.ReportScreenLayout.Severity.Location = new System.Drawing.Point(276, 236);

            this.ReportScreenLayout.SortBy.IsVisible = true;
            this.ReportScreenLayout.SortBy.Location = new System.Drawing.Point(276, 61);
        }

        #endregion Constructors

        #region Function overrides

        public override void Initialize()
        {
            base.Initialize();
        }

        public override BaseReport CopyReport()
        {
            Top25InfectedMachines newInstance = new Top25InfectedMachines();
            // Any modification to the way this report is instantiated will
            // need the same change here.

            return newInstance;
        }

        /// <summary>
        /// Overridden Fill event.  This called when report is to be filled with 
        /// data for report generation.  
        /// The data source is set here.
        /// </summary>
        /// <param name="errorMessage">Error message string.</param>
        /// <returns>Success or failure</returns>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // Call base implementation first
            if (!base.Fill(ref errorMessage, salc))
            {
                return false;
            }

            List<Top25InfectedMachinesReportData> data;
            if (salc.GetTop25InfectedMachinesReportData(this.Criteria, out data, ref errorMessage))
            {
                this.DataSource = data;
                return true;
            }

            return false;
        }


        #endregion Function overrides

        #region Windows Specific

        private System.ComponentModel.IContainer components;

        private XRLabel xrLabel2;
        private XRLabel xrLabel1;

        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel lblAgent;
        private XRLabel lblLastScan;
        private XRLabel lblCount;
        private XRLabel lblPolicy;
        private XRLabel lblDomain;
        private ReportQueriesTableAdapters.Top25InfectedMachinesReportTableAdapter top25InfectedMachinesReportTableAdapter;
        
		
		private System.Windows.Forms.BindingSource bindingSource1;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Top25InfectedMachines));
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDomain = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPolicy = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCount = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLastScan = new DevExpress.XtraReports.UI.XRLabel();
            this.top25InfectedMachinesReportTableAdapter = new Enterprise.Arsenal.Reporting.Reports.ReportQueriesTableAdapters.Top25InfectedMachinesReportTableAdapter();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel2,
            this.xrLabel1});
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblLastScan,
            this.lblCount,
            this.lblPolicy,
            this.lblDomain,
            this.lblAgent});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.StylePriority.UseTextAlignment = false;
            this.PageHeader.Controls.SetChildIndex(this.lblAgent, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblDomain, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblPolicy, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblCount, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblLastScan, 0);
            this.PageHeader.Controls.SetChildIndex(this.pbElvetoLogo, 0);
            this.PageHeader.Controls.SetChildIndex(this.pbCompanyLogo, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblTitle1, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblTitle2, 0);
            // 
            // pbElvetoLogo
            // 
            resources.ApplyResources(this.pbElvetoLogo, "pbElvetoLogo");
            this.pbElvetoLogo.StylePriority.UseBackColor = false;
            this.pbElvetoLogo.StylePriority.UseBorders = false;
            this.pbElvetoLogo.StylePriority.UseFont = false;
            // 
            // rtxtDisclaimer
            // 
            resources.ApplyResources(this.rtxtDisclaimer, "rtxtDisclaimer");
            // 
            // xrPageOfPage
            // 
            resources.ApplyResources(this.xrPageOfPage, "xrPageOfPage");
            this.xrPageOfPage.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle1
            // 
            resources.ApplyResources(this.lblTitle1, "lblTitle1");
            this.lblTitle1.StylePriority.UseFont = false;
            this.lblTitle1.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle2
            // 
            resources.ApplyResources(this.lblTitle2, "lblTitle2");
            this.lblTitle2.StylePriority.UseFont = false;
            this.lblTitle2.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentDomain")});
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentName")});
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PolicyName")});
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ThreatCount")});
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastScanAt")});
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblAgent
            // 
            resources.ApplyResources(this.lblAgent, "lblAgent");
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgent.StylePriority.UseBackColor = false;
            this.lblAgent.StylePriority.UseFont = false;
            this.lblAgent.StylePriority.UseTextAlignment = false;
            // 
            // lblDomain
            // 
            resources.ApplyResources(this.lblDomain, "lblDomain");
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDomain.StylePriority.UseBackColor = false;
            this.lblDomain.StylePriority.UseFont = false;
            this.lblDomain.StylePriority.UseTextAlignment = false;
            // 
            // lblPolicy
            // 
            resources.ApplyResources(this.lblPolicy, "lblPolicy");
            this.lblPolicy.Name = "lblPolicy";
            this.lblPolicy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicy.StylePriority.UseBackColor = false;
            this.lblPolicy.StylePriority.UseFont = false;
            this.lblPolicy.StylePriority.UseTextAlignment = false;
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            this.lblCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCount.StylePriority.UseBackColor = false;
            this.lblCount.StylePriority.UseFont = false;
            this.lblCount.StylePriority.UseTextAlignment = false;
            // 
            // lblLastScan
            // 
            resources.ApplyResources(this.lblLastScan, "lblLastScan");
            this.lblLastScan.Name = "lblLastScan";
            this.lblLastScan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLastScan.StylePriority.UseBackColor = false;
            this.lblLastScan.StylePriority.UseFont = false;
            this.lblLastScan.StylePriority.UseTextAlignment = false;
            // 
            // top25InfectedMachinesReportTableAdapter
            // 
            this.top25InfectedMachinesReportTableAdapter.ClearBeforeFill = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.Reports.Top25InfectedMachinesReportData);
            // 
            // Top25InfectedMachines
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.DataSource = this.bindingSource1;
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.ShowMacPolicies = true;
            this.ShowHyperVPolicies = true;
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion Windows Specific
    }
}
