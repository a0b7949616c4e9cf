using System.Collections.Generic;
using Enterprise.Arsenal.Reporting;
namespace ZENVIVIO.Business.Reporting
{
	public class MissingPatchesDetailReport : ZENVIVIO.Business.Reporting.Reports.BaseReport
	{
        public const string REPORT_IDENTIFIER = "Missing Patches Detail";
        private const string AGENTNAME_COLUMN_NAME = "AgentName";
        private const string MANUFACTURERNAME_COLUMN_NAME = "ManufacturerName";
        private const string PRODUCTNAME_COLUMN_NAME = "ProductName";
        private const string SCANNEDAT_COLUMN_NAME = "ScannedAt";


		private System.ComponentModel.IContainer components = null;


        public static string REPORT_NAME
        {
            get
            {
                return StringResources.Const_String_MISSINGPATCHESDETAIL_REPORTNAME;
            }
        }

        public override System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData> list = new System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData>();

                // Sort by Patch Title
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_PatchTitle,
                    ColumnName = "PATCHTITLE_EN",
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = false
                });

                // Sort by Severity
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_Severity,
                    ColumnName = "PATCH_SEVERITY_EN",
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = false
                });

                // Sort by Status
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_Status,
                    ColumnName = "PATCH_STATUS_EN",
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = false
                });

                return list;
            }
        }

        public override System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData> list = new System.Collections.Generic.List<Enterprise.Arsenal.Reporting.UI.SortColumnData>();

                // Sort by Agent Name
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_AgentName,
                    ColumnName = AGENTNAME_COLUMN_NAME,
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = true
                });

                // Sort by Manufacturer
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_Manufacturer,
                    ColumnName = MANUFACTURERNAME_COLUMN_NAME,
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = true
                });

                // Sort by Product
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_Product,
                    ColumnName = PRODUCTNAME_COLUMN_NAME,
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = true
                });

                // Sort by Time Stamp
                list.Add(new Enterprise.Arsenal.Reporting.UI.SortColumnData()
                {
                    Description = StringResources.SortColumnDescription_DateScanned,
                    ColumnName = SCANNEDAT_COLUMN_NAME,
                    SortStyle = Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC,
                    Locked = false
                });

                return list;
            }
        }

        public MissingPatchesDetailReport()
        {
            InitializeComponent();

            lblTitle1.Text = ReportScreenLayout.ReportName = REPORT_NAME;
            lblTitle2.Text = "";

            ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);

            ReportScreenLayout.ManufacturerProduct.IsVisible = true;
            ReportScreenLayout.ManufacturerProduct.Location = new System.Drawing.Point(276, 236);
            ReportScreenLayout.PatchSeverity.IsVisible = true;
            ReportScreenLayout.PatchSeverity.Location = new System.Drawing.Point(276, 402);
            ReportScreenLayout.SortBy.IsVisible = true;
            ReportScreenLayout.SortBy.Location = new System.Drawing.Point(276, 61);
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override bool Fill(ref string errorMessage, Enterprise.Arsenal.Reporting.IReportQueries salc)
        {
            if (false == base.Fill(ref errorMessage, salc))
            {
                return false;
            }

            foreach (Enterprise.Arsenal.Reporting.UI.SortColumnData selectedColumn in Criteria.SelectedColumns)
            {
                if (selectedColumn.ColumnName == AGENTNAME_COLUMN_NAME)
                {
                    GroupHeader3.GroupFields[0].SortOrder = (selectedColumn.SortStyle == Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC) ? DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending : DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
                }
                else if (selectedColumn.ColumnName == MANUFACTURERNAME_COLUMN_NAME)
                {
                    GroupHeader2.GroupFields[0].SortOrder = (selectedColumn.SortStyle == Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC) ? DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending : DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
                }
                else if (selectedColumn.ColumnName == PRODUCTNAME_COLUMN_NAME)
                {
                    GroupHeader1.GroupFields[0].SortOrder = (selectedColumn.SortStyle == Enterprise.Arsenal.Reporting.UI.SortColumnData.SortStyleEnum.ASC) ? DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending : DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
                }
            }

            List<PatchesDetailReportData> data = null;

            if (salc.GetMissingPatchesDetailReportData(Criteria, out data, ref errorMessage))
            {
                DataSource = data;

                return true;
            }
            
            return false;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingPatchesDetailReport));
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.lblEventAt = new DevExpress.XtraReports.UI.XRLabel();
            this.lblProduct = new DevExpress.XtraReports.UI.XRLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblPatchStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScannedAt = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPatchSeverity = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPatchTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImportant = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCritical = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblProductName = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblManufacturerName = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblAgentName = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter3 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPatchTitle,
            this.lblPatchSeverity,
            this.lblPatchStatus,
            this.lblScannedAt});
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
            // lblEventAt
            // 
            resources.ApplyResources(this.lblEventAt, "lblEventAt");
            this.lblEventAt.Name = "lblEventAt";
            this.lblEventAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEventAt.StylePriority.UseBackColor = false;
            this.lblEventAt.StylePriority.UseFont = false;
            // 
            // lblProduct
            // 
            resources.ApplyResources(this.lblProduct, "lblProduct");
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProduct.StylePriority.UseBackColor = false;
            this.lblProduct.StylePriority.UseFont = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.PatchesDetailReportData);
            // 
            // lblPatchStatus
            // 
            this.lblPatchStatus.CanGrow = false;
            this.lblPatchStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PatchStatusDescription", "{0:#,##0}")});
            resources.ApplyResources(this.lblPatchStatus, "lblPatchStatus");
            this.lblPatchStatus.Name = "lblPatchStatus";
            this.lblPatchStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPatchStatus.StylePriority.UseTextAlignment = false;
            // 
            // lblScannedAt
            // 
            this.lblScannedAt.CanGrow = false;
            this.lblScannedAt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ScannedAt")});
            this.lblScannedAt.KeepTogether = true;
            resources.ApplyResources(this.lblScannedAt, "lblScannedAt");
            this.lblScannedAt.Name = "lblScannedAt";
            this.lblScannedAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblScannedAt.StylePriority.UseTextAlignment = false;
            // 
            // lblPatchSeverity
            // 
            this.lblPatchSeverity.CanGrow = false;
            this.lblPatchSeverity.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PatchSeverityDescription", "{0:#,##0}")});
            resources.ApplyResources(this.lblPatchSeverity, "lblPatchSeverity");
            this.lblPatchSeverity.Name = "lblPatchSeverity";
            this.lblPatchSeverity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPatchSeverity.StylePriority.UseTextAlignment = false;
            // 
            // lblPatchTitle
            // 
            this.lblPatchTitle.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PatchTitle", "{0:#,##0}")});
            resources.ApplyResources(this.lblPatchTitle, "lblPatchTitle");
            this.lblPatchTitle.Multiline = true;
            this.lblPatchTitle.Name = "lblPatchTitle";
            this.lblPatchTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPatchTitle.StylePriority.UseTextAlignment = false;
            // 
            // lblImportant
            // 
            resources.ApplyResources(this.lblImportant, "lblImportant");
            this.lblImportant.Name = "lblImportant";
            this.lblImportant.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImportant.StylePriority.UseBackColor = false;
            this.lblImportant.StylePriority.UseFont = false;
            this.lblImportant.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel13,
            this.xrLabel12});
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel13
            // 
            resources.ApplyResources(this.xrLabel13, "xrLabel13");
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel12
            // 
            this.xrLabel12.CanGrow = false;
            this.xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PatchTitle")});
            resources.ApplyResources(this.xrLabel12, "xrLabel12");
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel12.Summary = xrSummary2;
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
            // lblCritical
            // 
            resources.ApplyResources(this.lblCritical, "lblCritical");
            this.lblCritical.Name = "lblCritical";
            this.lblCritical.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCritical.StylePriority.UseBackColor = false;
            this.lblCritical.StylePriority.UseFont = false;
            this.lblCritical.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblProductName,
            this.lblEventAt,
            this.lblProduct,
            this.lblCritical,
            this.lblImportant});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("ProductName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoWidth = true;
            this.lblProductName.CanShrink = true;
            this.lblProductName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProductName")});
            this.lblProductName.KeepTogether = true;
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProductName.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblManufacturerName});
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("ManufacturerName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupHeader2, "GroupHeader2");
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // lblManufacturerName
            // 
            this.lblManufacturerName.AutoWidth = true;
            this.lblManufacturerName.CanShrink = true;
            this.lblManufacturerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ManufacturerName", "{0:MM/dd/yyyy hh:mm tt}")});
            resources.ApplyResources(this.lblManufacturerName, "lblManufacturerName");
            this.lblManufacturerName.Name = "lblManufacturerName";
            this.lblManufacturerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblManufacturerName.StylePriority.UseTextAlignment = false;
            // 
            // GroupHeader3
            // 
            this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblAgentName});
            this.GroupHeader3.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("AgentName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            resources.ApplyResources(this.GroupHeader3, "GroupHeader3");
            this.GroupHeader3.Level = 2;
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
            // GroupFooter3
            // 
            this.GroupFooter3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2});
            resources.ApplyResources(this.GroupFooter3, "GroupFooter3");
            this.GroupFooter3.Level = 2;
            this.GroupFooter3.Name = "GroupFooter3";
            // 
            // xrLine2
            // 
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.Name = "xrLine2";
            // 
            // MissingPatchesDetailReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupHeader3,
            this.GroupFooter3});
            this.DataSource = this.bindingSource1;
            resources.ApplyResources(this, "$this");
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "11.2";
            this.Controls.SetChildIndex(this.GroupFooter3, 0);
            this.Controls.SetChildIndex(this.GroupHeader3, 0);
            this.Controls.SetChildIndex(this.GroupHeader2, 0);
            this.Controls.SetChildIndex(this.GroupHeader1, 0);
            this.Controls.SetChildIndex(this.ReportFooter, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        private DevExpress.XtraReports.UI.XRLabel lblEventAt;
        private DevExpress.XtraReports.UI.XRLabel lblProduct;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRLabel lblScannedAt;
        private DevExpress.XtraReports.UI.XRLabel lblPatchStatus;
        private DevExpress.XtraReports.UI.XRLabel lblPatchTitle;
        private DevExpress.XtraReports.UI.XRLabel lblPatchSeverity;
        private DevExpress.XtraReports.UI.XRLabel lblImportant;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel lblCritical;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel lblProductName;
        private DevExpress.XtraReports.UI.XRLabel lblManufacturerName;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRLabel lblAgentName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter3;
        private DevExpress.XtraReports.UI.XRLine xrLine2;

	}
}
