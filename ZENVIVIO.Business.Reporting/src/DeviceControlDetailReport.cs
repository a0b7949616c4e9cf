/*
 * Defines a landscape DevExpress report of device control events, built on the shared base report.
 * The constructor builds the bands and labels through InitializeComponent, then sets the title and
 * places the date, scope and sort selectors on the parameter screen. The two sort properties give
 * the default sort columns. Fill runs the base Fill, then asks IReportQueries for rows matching
 * Criteria and makes that list the report's data source. Each row is printed by the detail labels,
 * under column headings in one group band, inside an outer group for each agent.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;

namespace ZENVIVIO.Business.Reporting
{
	/// <summary>
    /// Device Control Detail Report
	/// </summary>
	public class DeviceControlDetailReport : Reports.BaseReport
    {
        /// <summary>
        /// The identifier is a fixed string, while the display name comes from localized resources,
        /// so only the identifier stays stable across languages.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Device Control Detail";

        /// <summary>
        /// The property reads the resource on every access and keeps no copy here, so the name
        /// follows whatever the resources return at that moment.
        /// </summary>
        public static string REPORT_NAME { get { return StringResources.Const_String_DEVICECONTROLDETAIL_REPORTNAME; } }

        /// <summary>
        /// These columns can be added to the sort but are not selected by default. A new list is
        /// built on every read, so callers may change it freely.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                // Three of these column names carry a "{0}" placeholder, which this class never
                // fills in; EVENTTYPE has none.
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = "Time", ColumnName = "{0}SCANAT", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = "Event Type", ColumnName = "EVENTTYPE", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = "Logged in User", ColumnName = "{0}USERNAME", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = "Device Type", ColumnName = "{0}DEVICETYPE", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                    };
            }
        }

        /// <summary>
        /// The default sort runs site, then policy, then machine, and the order of these entries
        /// sets that sequence.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                // Unlike the available columns, these names have no "{0}" placeholder.
                return new List<SortColumnData>
                    {
                        new SortColumnData {Description = "Site Name", ColumnName = "SITENAME", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = "Policy Name", ColumnName = "POLICYNAME", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                        new SortColumnData {Description = "Machine Name", ColumnName = "AGENTNAME", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false},
                    };
            }
        }


        /// <summary>
        /// Calls the base constructor first, then builds its own bands before it touches any label
        /// or layout setting.
        /// </summary>
        public DeviceControlDetailReport()
			: base()
		{
			// Must run first, because the lines below set lblTitle1 and lblTitle2, and those
			// labels only have their designer settings once this call has run.
			InitializeComponent();

			// The printed title and the layout's report name are given the same localized text in
			// one chained assignment.
			lblTitle1.Text = ReportScreenLayout.ReportName = REPORT_NAME;
            // The second title line is deliberately left blank.
            lblTitle2.Text = "";

            // Set apart from the localized name, so the layout keeps a key that is the same in
            // every language.
            ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;

			// The date pickers are stacked at x 7, with y 12 and y 38.
			ReportScreenLayout.StartDate.IsVisible = true;
            ReportScreenLayout.StartDate.Location = new System.Drawing.Point(7, 12);
			ReportScreenLayout.EndDate.IsVisible = true;
            ReportScreenLayout.EndDate.Location = new System.Drawing.Point(7, 38);
            // The scope selector and the sort selector share row y 61, with the sort selector
            // placed to the right at x 276.
            ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);
            ReportScreenLayout.SortBy.IsVisible = true;
            ReportScreenLayout.SortBy.Location = new System.Drawing.Point(276, 61);
		}

        /// <summary>
        /// Adds nothing to the base initialization and stays as an override point.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
        }

		/// <summary>
		/// Populate the report definition with data.
		/// </summary>
		/// <param name="salc">SQL data access class instance</param>
		/// <returns></returns>
		public override bool Fill( ref string errorMessage, IReportQueries salc )
		{
            // The base Fill runs first, so when it fails no query is issued and its error message
            // is returned unchanged.
            if (!base.Fill(ref errorMessage, salc))
                return false;

            // This list is replaced by the out argument, so its only role is to give the variable
            // a value before the call.
            List<DeviceControlDetailReportData> deviceControlDetailData = new List<DeviceControlDetailReportData>();
            // On failure the method returns before DataSource is set, so the report keeps whatever
            // source it already had.
            if (!salc.GetDeviceControlDetailReportData(Criteria, out deviceControlDetailData, ref errorMessage))
                return false;

            // This replaces the designer's bindingSource1, which only carries the row type used
            // for the field bindings.
            DataSource = deviceControlDetailData;

            // An empty result list still counts as success, so a report with no rows returns true.
            return true;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is null if InitializeComponent never ran, so it is disposed only when
            // present.
            if (disposing && (components != null))
            {
                // This also releases bindingSource1, because InitializeComponent created it inside
                // this container.
                components.Dispose();
            }
            // The base report is disposed after this class's own components.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControlDetailReport));
            this.lblTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPolicyName = new DevExpress.XtraReports.UI.XRLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblDetailTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSiteName = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblMachineName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUniqueID = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeviceType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLoggedInUser = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEventType = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblAgentName = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.lblDetailMachineID = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailUniqueID = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailDeviceType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailLoggedInUser = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailEventType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailPolicyName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDetailSiteName = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDetailSiteName,
            this.lblDetailPolicyName,
            this.lblDetailEventType,
            this.lblDetailLoggedInUser,
            this.lblDetailDeviceType,
            this.lblDetailUniqueID,
            this.lblDetailTime,
            this.lblDetailMachineID});
            resources.ApplyResources(this.Detail, "Detail");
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
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTime.StylePriority.UseBackColor = false;
            this.lblTime.StylePriority.UseFont = false;
            // 
            // lblPolicyName
            // 
            resources.ApplyResources(this.lblPolicyName, "lblPolicyName");
            this.lblPolicyName.Name = "lblPolicyName";
            this.lblPolicyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicyName.StylePriority.UseBackColor = false;
            this.lblPolicyName.StylePriority.UseFont = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.DeviceControlDetailReportData);
            // 
            // lblDetailTime
            // 
            this.lblDetailTime.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ScanAt")});
            resources.ApplyResources(this.lblDetailTime, "lblDetailTime");
            this.lblDetailTime.Multiline = true;
            this.lblDetailTime.Name = "lblDetailTime";
            this.lblDetailTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailTime.StylePriority.UseTextAlignment = false;
            // 
            // lblSiteName
            // 
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSiteName.StylePriority.UseBackColor = false;
            this.lblSiteName.StylePriority.UseFont = false;
            this.lblSiteName.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CodeInjectionAttempts", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeader
            // 
            this.GroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblMachineName,
            this.lblUniqueID,
            this.lblDeviceType,
            this.lblLoggedInUser,
            this.lblEventType,
            this.lblTime,
            this.lblPolicyName,
            this.lblSiteName});
            this.GroupHeader.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("ProductName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupHeader, "GroupHeader");
            this.GroupHeader.Name = "GroupHeader";
            // 
            // lblMachineName
            // 
            resources.ApplyResources(this.lblMachineName, "lblMachineName");
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMachineName.StylePriority.UseBackColor = false;
            this.lblMachineName.StylePriority.UseFont = false;
            // 
            // lblUniqueID
            // 
            resources.ApplyResources(this.lblUniqueID, "lblUniqueID");
            this.lblUniqueID.Name = "lblUniqueID";
            this.lblUniqueID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUniqueID.StylePriority.UseBackColor = false;
            this.lblUniqueID.StylePriority.UseFont = false;
            // 
            // lblDeviceType
            // 
            resources.ApplyResources(this.lblDeviceType, "lblDeviceType");
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeviceType.StylePriority.UseBackColor = false;
            this.lblDeviceType.StylePriority.UseFont = false;
            // 
            // lblLoggedInUser
            // 
            resources.ApplyResources(this.lblLoggedInUser, "lblLoggedInUser");
            this.lblLoggedInUser.Name = "lblLoggedInUser";
            this.lblLoggedInUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLoggedInUser.StylePriority.UseBackColor = false;
            this.lblLoggedInUser.StylePriority.UseFont = false;
            // 
            // lblEventType
            // 
            resources.ApplyResources(this.lblEventType, "lblEventType");
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEventType.StylePriority.UseBackColor = false;
            this.lblEventType.StylePriority.UseFont = false;
            // 
            // GroupHeader3
            // 
            this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblAgentName});
            this.GroupHeader3.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("AgentName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupHeader3, "GroupHeader3");
            this.GroupHeader3.Level = 1;
            this.GroupHeader3.Name = "GroupHeader3";
            // 
            // lblAgentName
            // 
            this.lblAgentName.AutoWidth = true;
            this.lblAgentName.CanShrink = true;
            this.lblAgentName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentName", "{0:MM/dd/yyyy hh:mm tt}")});
            resources.ApplyResources(this.lblAgentName, "lblAgentName");
            this.lblAgentName.Name = "lblAgentName";
            this.lblAgentName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentName.StylePriority.UseTextAlignment = false;
            // 
            // GroupFooter
            // 
            this.GroupFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2});
            resources.ApplyResources(this.GroupFooter, "GroupFooter");
            this.GroupFooter.Level = 1;
            this.GroupFooter.Name = "GroupFooter";
            // 
            // xrLine2
            // 
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.Name = "xrLine2";
            // 
            // lblDetailMachineID
            // 
            this.lblDetailMachineID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MachineName", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailMachineID, "lblDetailMachineID");
            this.lblDetailMachineID.Multiline = true;
            this.lblDetailMachineID.Name = "lblDetailMachineID";
            this.lblDetailMachineID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailMachineID.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailUniqueID
            // 
            this.lblDetailUniqueID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "UniqueID", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailUniqueID, "lblDetailUniqueID");
            this.lblDetailUniqueID.Multiline = true;
            this.lblDetailUniqueID.Name = "lblDetailUniqueID";
            this.lblDetailUniqueID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailUniqueID.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailDeviceType
            // 
            this.lblDetailDeviceType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "DeviceType", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailDeviceType, "lblDetailDeviceType");
            this.lblDetailDeviceType.Multiline = true;
            this.lblDetailDeviceType.Name = "lblDetailDeviceType";
            this.lblDetailDeviceType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailDeviceType.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailLoggedInUser
            // 
            this.lblDetailLoggedInUser.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LoggedInUser", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailLoggedInUser, "lblDetailLoggedInUser");
            this.lblDetailLoggedInUser.Multiline = true;
            this.lblDetailLoggedInUser.Name = "lblDetailLoggedInUser";
            this.lblDetailLoggedInUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailLoggedInUser.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailEventType
            // 
            this.lblDetailEventType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "EventType", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailEventType, "lblDetailEventType");
            this.lblDetailEventType.Multiline = true;
            this.lblDetailEventType.Name = "lblDetailEventType";
            this.lblDetailEventType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailEventType.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailPolicyName
            // 
            this.lblDetailPolicyName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PolicyName", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailPolicyName, "lblDetailPolicyName");
            this.lblDetailPolicyName.Multiline = true;
            this.lblDetailPolicyName.Name = "lblDetailPolicyName";
            this.lblDetailPolicyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailPolicyName.StylePriority.UseTextAlignment = false;
            // 
            // lblDetailSiteName
            // 
            this.lblDetailSiteName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SiteName", "{0:#,##0}")});
            resources.ApplyResources(this.lblDetailSiteName, "lblDetailSiteName");
            this.lblDetailSiteName.Multiline = true;
            this.lblDetailSiteName.Name = "lblDetailSiteName";
            this.lblDetailSiteName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDetailSiteName.StylePriority.UseTextAlignment = false;
            // 
            // DeviceControlDetailReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter,
            this.GroupHeader,
            this.GroupHeader3,
            this.GroupFooter});
            this.DataSource = this.bindingSource1;
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "11.2";
            this.Controls.SetChildIndex(this.GroupFooter, 0);
            this.Controls.SetChildIndex(this.GroupHeader3, 0);
            this.Controls.SetChildIndex(this.GroupHeader, 0);
            this.Controls.SetChildIndex(this.ReportFooter, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Created at the start of InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.XRLabel lblTime;
        private DevExpress.XtraReports.UI.XRLabel lblPolicyName;
        /// <summary>
        /// Its DataSource is only the DeviceControlDetailReportData type, so the designer bindings
        /// can be resolved. Fill replaces the report's DataSource with the real list.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRLabel lblDetailTime;
        private DevExpress.XtraReports.UI.XRLabel lblSiteName;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Shows CodeInjectionAttempts with the "#,##0" format, so 12345 prints as "12,345".
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        /// <summary>
        /// Holds the column heading labels and groups rows by ProductName in ascending order. It
        /// keeps the default group level.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader;
        /// <summary>
        /// Set to Level 1 and grouped by AgentName. It shows that name through lblAgentName, which
        /// sizes itself to its text and can shrink.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRLabel lblAgentName;
        /// <summary>
        /// Shares Level 1 with GroupHeader3, so the xrLine2 rule is drawn after each AgentName
        /// group.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        /// <summary>
        /// The heading labels here have no data bindings. Their text comes only from the resources
        /// applied in InitializeComponent.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblEventType;
        private DevExpress.XtraReports.UI.XRLabel lblLoggedInUser;
        private DevExpress.XtraReports.UI.XRLabel lblDeviceType;
        private DevExpress.XtraReports.UI.XRLabel lblUniqueID;
        private DevExpress.XtraReports.UI.XRLabel lblMachineName;
        /// <summary>
        /// The lblDetail labels are bound to the row fields SiteName, PolicyName, EventType,
        /// LoggedInUser, DeviceType, UniqueID, ScanAt and MachineName. They sit in the Detail band
        /// and allow several lines of text.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblDetailSiteName;
        private DevExpress.XtraReports.UI.XRLabel lblDetailPolicyName;
        private DevExpress.XtraReports.UI.XRLabel lblDetailEventType;
        private DevExpress.XtraReports.UI.XRLabel lblDetailLoggedInUser;
        private DevExpress.XtraReports.UI.XRLabel lblDetailDeviceType;
        private DevExpress.XtraReports.UI.XRLabel lblDetailUniqueID;
        private DevExpress.XtraReports.UI.XRLabel lblDetailMachineID;
    }
}
