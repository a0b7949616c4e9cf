namespace ZENVIVIO.Business.Reporting {
    using DevExpress.XtraReports.UI;
    
    
    /// <summary>
    /// Displays URLs Blocked by Agent - This is a report that displays all URLs blocked by 
    /// an agent, grouped by agent, site and policy, with the blocked category and the 
    /// number of times it was blocked.  
    /// </summary>
    public partial class URLBlockedPerAgentReport {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.BindingSource bindingSource;
        
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupPolicyHeader;
        
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupSiteHeader;
        
        private DevExpress.XtraReports.UI.XRLabel lblSite;
        
        private DevExpress.XtraReports.UI.XRLabel lblSiteValue;
        
        private DevExpress.XtraReports.UI.XRLabel lblPolicyValue;
        
        private DevExpress.XtraReports.UI.XRLabel lblPolicy;
        
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        
        private DevExpress.XtraReports.UI.DetailBand URLsDetail;
        
        private DevExpress.XtraReports.UI.XRLabel lblCategory;
        
        private DevExpress.XtraReports.UI.XRLabel lblNumberOfTimesBlocked;
        
        private DevExpress.XtraReports.UI.XRLabel lblCategoryValue;
        
        private DevExpress.XtraReports.UI.XRLabel lblNumberOfTimesBlockedValue;
        
        private DevExpress.XtraReports.UI.XRLabel lblURLValue;
        
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupAgentHeader;
        
        private DevExpress.XtraReports.UI.XRLabel lblAgentValue;
        
        private DevExpress.XtraReports.UI.XRLabel lblAgent;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(URLBlockedPerAgentReport));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.GroupPolicyHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblPolicyValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPolicy = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupSiteHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSite = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSiteValue = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.URLsDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblURLValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCategory = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfTimesBlocked = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCategoryValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfTimesBlockedValue = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupAgentHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblAgentValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgent = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblNumberOfTimesBlockedValue,
            this.lblCategoryValue});
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Category", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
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
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Enterprise.Arsenal.Reporting.URLsBlockedPerAgentReportData);
            // 
            // GroupPolicyHeader
            // 
            this.GroupPolicyHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPolicyValue,
            this.lblPolicy});
            this.GroupPolicyHeader.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("PolicyName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupPolicyHeader, "GroupPolicyHeader");
            this.GroupPolicyHeader.Level = 1;
            this.GroupPolicyHeader.Name = "GroupPolicyHeader";
            // 
            // lblPolicyValue
            // 
            this.lblPolicyValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PolicyName")});
            resources.ApplyResources(this.lblPolicyValue, "lblPolicyValue");
            this.lblPolicyValue.Name = "lblPolicyValue";
            this.lblPolicyValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicyValue.StylePriority.UseFont = false;
            this.lblPolicyValue.StylePriority.UseTextAlignment = false;
            // 
            // lblPolicy
            // 
            resources.ApplyResources(this.lblPolicy, "lblPolicy");
            this.lblPolicy.Name = "lblPolicy";
            this.lblPolicy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicy.StylePriority.UseFont = false;
            this.lblPolicy.StylePriority.UseTextAlignment = false;
            // 
            // GroupSiteHeader
            // 
            this.GroupSiteHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSite,
            this.lblSiteValue});
            this.GroupSiteHeader.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SiteName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupSiteHeader, "GroupSiteHeader");
            this.GroupSiteHeader.Level = 2;
            this.GroupSiteHeader.Name = "GroupSiteHeader";
            // 
            // lblSite
            // 
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            this.lblSite.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSite.StylePriority.UseFont = false;
            this.lblSite.StylePriority.UseTextAlignment = false;
            // 
            // lblSiteValue
            // 
            this.lblSiteValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SiteName")});
            resources.ApplyResources(this.lblSiteValue, "lblSiteValue");
            this.lblSiteValue.Name = "lblSiteValue";
            this.lblSiteValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSiteValue.StylePriority.UseFont = false;
            this.lblSiteValue.StylePriority.UseTextAlignment = false;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.URLsDetail});
            this.DetailReport.DataMember = "URLs";
            this.DetailReport.DataSource = this.bindingSource;
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            // 
            // URLsDetail
            // 
            this.URLsDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblURLValue});
            resources.ApplyResources(this.URLsDetail, "URLsDetail");
            this.URLsDetail.Name = "URLsDetail";
            // 
            // lblURLValue
            // 
            this.lblURLValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "URLs.URL")});
            this.lblURLValue.KeepTogether = true;
            resources.ApplyResources(this.lblURLValue, "lblURLValue");
            this.lblURLValue.Name = "lblURLValue";
            this.lblURLValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblURLValue.StylePriority.UseTextAlignment = false;
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCategory.StylePriority.UseBackColor = false;
            this.lblCategory.StylePriority.UseFont = false;
            // 
            // lblNumberOfTimesBlocked
            // 
            resources.ApplyResources(this.lblNumberOfTimesBlocked, "lblNumberOfTimesBlocked");
            this.lblNumberOfTimesBlocked.Name = "lblNumberOfTimesBlocked";
            this.lblNumberOfTimesBlocked.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumberOfTimesBlocked.StylePriority.UseBackColor = false;
            this.lblNumberOfTimesBlocked.StylePriority.UseFont = false;
            // 
            // lblCategoryValue
            // 
            this.lblCategoryValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Category")});
            this.lblCategoryValue.KeepTogether = true;
            resources.ApplyResources(this.lblCategoryValue, "lblCategoryValue");
            this.lblCategoryValue.Name = "lblCategoryValue";
            this.lblCategoryValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCategoryValue.StylePriority.UseTextAlignment = false;
            // 
            // lblNumberOfTimesBlockedValue
            // 
            this.lblNumberOfTimesBlockedValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NumberOfTimesBlocked")});
            this.lblNumberOfTimesBlockedValue.KeepTogether = true;
            resources.ApplyResources(this.lblNumberOfTimesBlockedValue, "lblNumberOfTimesBlockedValue");
            this.lblNumberOfTimesBlockedValue.Name = "lblNumberOfTimesBlockedValue";
            this.lblNumberOfTimesBlockedValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumberOfTimesBlockedValue.StylePriority.UseTextAlignment = false;
            // 
            // GroupAgentHeader
            // 
            this.GroupAgentHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblAgentValue,
            this.lblAgent,
            this.lblCategory,
            this.lblNumberOfTimesBlocked});
            this.GroupAgentHeader.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("AgentName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupAgentHeader, "GroupAgentHeader");
            this.GroupAgentHeader.Name = "GroupAgentHeader";
            // 
            // lblAgentValue
            // 
            this.lblAgentValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentName")});
            resources.ApplyResources(this.lblAgentValue, "lblAgentValue");
            this.lblAgentValue.Name = "lblAgentValue";
            this.lblAgentValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentValue.StylePriority.UseFont = false;
            this.lblAgentValue.StylePriority.UseTextAlignment = false;
            // 
            // lblAgent
            // 
            resources.ApplyResources(this.lblAgent, "lblAgent");
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgent.StylePriority.UseFont = false;
            this.lblAgent.StylePriority.UseTextAlignment = false;
            // 
            // URLBlockedPerAgentReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GroupPolicyHeader,
            this.GroupSiteHeader,
            this.DetailReport,
            this.GroupAgentHeader});
            this.DataSource = this.bindingSource;
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "11.2";
            this.Controls.SetChildIndex(this.GroupAgentHeader, 0);
            this.Controls.SetChildIndex(this.DetailReport, 0);
            this.Controls.SetChildIndex(this.GroupSiteHeader, 0);
            this.Controls.SetChildIndex(this.GroupPolicyHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
