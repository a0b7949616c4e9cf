using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Reporting;
using ZENVIVIO.Business.Reporting.Reports;
using Enterprise.Arsenal.Reporting.UI;

namespace ZENVIVIO.Business.Reporting
{
    public class ManagedProductReport : BaseReport
    {
        public const string REPORT_IDENTIFIER = "Managed Products";
		#region Component Designer generated code
		
		//Required by the Microsoft Visual Designer
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.XRLabel lblEventAt;
        private DevExpress.XtraReports.UI.XRLabel lblManufacturer;
        private DevExpress.XtraReports.UI.XRLabel lblPolicyColumn;
        private DevExpress.XtraReports.UI.XRLabel lblProcessTerm;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRLabel lblMachine;
        private DevExpress.XtraReports.UI.XRLabel lblPolicy;
        private DevExpress.XtraReports.UI.XRLabel lblSubSystem;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel lblProcessTernAttempts;
        private DevExpress.XtraReports.UI.XRLabel lblHinghIntrusion;
        private DevExpress.XtraReports.UI.XRLabel lblHigh;
        private DevExpress.XtraReports.UI.XRLabel lblMedium;
        private DevExpress.XtraReports.UI.XRLabel lblLow;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private XRLabel lblCodeInjectionAttempts;
        private XRLabel xrLabel6;
		#endregion
        public static string REPORT_NAME
        {
            get { return StringResources.Const_String_MANAGEDPRODUCTS_REPORTNAME; }
        }

        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>() { new SortColumnData { Description = StringResources.SortColumnDescription_Automatic, ColumnName = "Automatic", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
                    new SortColumnData { Description = StringResources.SortColumnDescription_Manual, ColumnName = "Manual", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
                    new SortColumnData { Description = StringResources.SortColumnDescription_NotManaged, ColumnName = "NotManaged", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
                    new SortColumnData { Description = StringResources.SortColumnDescription_Applied, ColumnName = "Applied", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
                    new SortColumnData { Description = StringResources.SortColumnDescription_Missing, ColumnName = "Missing", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false }
                };
            }
        }

        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                return new List<SortColumnData>() { new SortColumnData { Description = StringResources.SortColumnDescription_Manufacturer, ColumnName = "ManufacturerName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
                    new SortColumnData { Description = StringResources.SortColumnDescription_Product, ColumnName = "ProductName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false }
                };
            }
        }

        public ManagedProductReport()
        {
            InitializeComponent();
            this.lblTitle1.Text = ReportScreenLayout.ReportName = REPORT_NAME;
            this.lblTitle2.Text = "";
            ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            ReportScreenLayout.SitesPoliciesAgents.Location = new Point(4, 61);
            ReportScreenLayout.ManufacturerProduct.IsVisible = true;
            ReportScreenLayout.ManufacturerProduct.Location = new Point(276, 236);
            ReportScreenLayout.SortBy.IsVisible = true;
            ReportScreenLayout.SortBy.Location = new Point(276, 61);

        }
        public override void Initialize()
        {
            base.Initialize();
        }

        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            bool retVal = base.Fill(ref errorMessage, salc);

            if (retVal == false)
                return retVal;

            List<ManagedProductsReportData> data;

            if (salc.GetManagedProductsReportData(Criteria, out data, ref errorMessage))
            {
                DataSource = data;
                return true;
            }

            return false;
        }

        private void ManagedProductReport_BeforePrint(object sender, PrintEventArgs e)
        {
            foreach (SortColumnData sortCol in Criteria.SelectedColumns)
            {
                if (sortCol.SortStyle == SortColumnData.SortStyleEnum.ASC)
                {
                    Detail.SortFields.Add(new GroupField(sortCol.ColumnName, XRColumnSortOrder.Ascending));
                }
                else
                {
                    Detail.SortFields.Add(new GroupField(sortCol.ColumnName, XRColumnSortOrder.Descending));
                }
            }
        }


		//Component overrides dispose to clean up the component list.  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//NOTE: The following procedure is required by the Designer 
		//It can be modified using the Designer.  
		//Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagedProductReport));
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.lblEventAt = new DevExpress.XtraReports.UI.XRLabel();
            this.lblProcessTerm = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPolicyColumn = new DevExpress.XtraReports.UI.XRLabel();
            this.lblManufacturer = new DevExpress.XtraReports.UI.XRLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.lblSubSystem = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPolicy = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMachine = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLow = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMedium = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHigh = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHinghIntrusion = new DevExpress.XtraReports.UI.XRLabel();
            this.lblProcessTernAttempts = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.lblCodeInjectionAttempts = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrLabel10,
            this.xrLabel9,
            this.lblManufacturer,
            this.lblSubSystem,
            this.lblPolicy,
            this.lblMachine});
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCodeInjectionAttempts,
            this.lblProcessTernAttempts,
            this.lblHinghIntrusion,
            this.lblHigh,
            this.lblMedium,
            this.lblLow,
            this.lblEventAt,
            this.lblProcessTerm,
            this.lblPolicyColumn});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Controls.SetChildIndex(this.lblPolicyColumn, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblProcessTerm, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblEventAt, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblLow, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblMedium, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblHigh, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblHinghIntrusion, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblProcessTernAttempts, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblCodeInjectionAttempts, 0);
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
            // lblEventAt
            // 
            resources.ApplyResources(this.lblEventAt, "lblEventAt");
            this.lblEventAt.Name = "lblEventAt";
            this.lblEventAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEventAt.StylePriority.UseBackColor = false;
            this.lblEventAt.StylePriority.UseFont = false;
            // 
            // lblProcessTerm
            // 
            resources.ApplyResources(this.lblProcessTerm, "lblProcessTerm");
            this.lblProcessTerm.Name = "lblProcessTerm";
            this.lblProcessTerm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProcessTerm.StylePriority.UseBackColor = false;
            this.lblProcessTerm.StylePriority.UseFont = false;
            this.lblProcessTerm.StylePriority.UseTextAlignment = false;
            // 
            // lblPolicyColumn
            // 
            resources.ApplyResources(this.lblPolicyColumn, "lblPolicyColumn");
            this.lblPolicyColumn.Name = "lblPolicyColumn";
            this.lblPolicyColumn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicyColumn.StylePriority.UseBackColor = false;
            this.lblPolicyColumn.StylePriority.UseFont = false;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ManufacturerName", "{0:MM/dd/yyyy hh:mm tt}")});
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblManufacturer.StylePriority.UseTextAlignment = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.ManagedProductsReportData);
            // 
            // lblSubSystem
            // 
            this.lblSubSystem.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Applied", "{0:#,##0}")});
            resources.ApplyResources(this.lblSubSystem, "lblSubSystem");
            this.lblSubSystem.Name = "lblSubSystem";
            this.lblSubSystem.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubSystem.StylePriority.UseTextAlignment = false;
            // 
            // lblPolicy
            // 
            this.lblPolicy.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProductName")});
            this.lblPolicy.KeepTogether = true;
            resources.ApplyResources(this.lblPolicy, "lblPolicy");
            this.lblPolicy.Name = "lblPolicy";
            this.lblPolicy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPolicy.StylePriority.UseTextAlignment = false;
            // 
            // lblMachine
            // 
            this.lblMachine.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Missing", "{0:#,##0}")});
            this.lblMachine.KeepTogether = true;
            resources.ApplyResources(this.lblMachine, "lblMachine");
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMachine.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel9
            // 
            this.xrLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NotManaged", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel9, "xrLabel9");
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel10
            // 
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Manual", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel10, "xrLabel10");
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel11
            // 
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Automatic", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel11, "xrLabel11");
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            // 
            // xrSummary1
            // 
            resources.ApplyResources(xrSummary1, "xrSummary1");
            this.xrLabel11.Summary = xrSummary1;
            // 
            // lblLow
            // 
            resources.ApplyResources(this.lblLow, "lblLow");
            this.lblLow.Name = "lblLow";
            this.lblLow.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLow.StylePriority.UseBackColor = false;
            this.lblLow.StylePriority.UseFont = false;
            this.lblLow.StylePriority.UseTextAlignment = false;
            // 
            // lblMedium
            // 
            resources.ApplyResources(this.lblMedium, "lblMedium");
            this.lblMedium.Name = "lblMedium";
            this.lblMedium.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMedium.StylePriority.UseBackColor = false;
            this.lblMedium.StylePriority.UseFont = false;
            this.lblMedium.StylePriority.UseTextAlignment = false;
            // 
            // lblHigh
            // 
            resources.ApplyResources(this.lblHigh, "lblHigh");
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHigh.StylePriority.UseBackColor = false;
            this.lblHigh.StylePriority.UseFont = false;
            this.lblHigh.StylePriority.UseTextAlignment = false;
            // 
            // lblHinghIntrusion
            // 
            resources.ApplyResources(this.lblHinghIntrusion, "lblHinghIntrusion");
            this.lblHinghIntrusion.Name = "lblHinghIntrusion";
            this.lblHinghIntrusion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHinghIntrusion.StylePriority.UseBackColor = false;
            this.lblHinghIntrusion.StylePriority.UseFont = false;
            this.lblHinghIntrusion.StylePriority.UseTextAlignment = false;
            // 
            // lblProcessTernAttempts
            // 
            resources.ApplyResources(this.lblProcessTernAttempts, "lblProcessTernAttempts");
            this.lblProcessTernAttempts.Name = "lblProcessTernAttempts";
            this.lblProcessTernAttempts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProcessTernAttempts.StylePriority.UseBackColor = false;
            this.lblProcessTernAttempts.StylePriority.UseFont = false;
            this.lblProcessTernAttempts.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            // 
            // lblCodeInjectionAttempts
            // 
            resources.ApplyResources(this.lblCodeInjectionAttempts, "lblCodeInjectionAttempts");
            this.lblCodeInjectionAttempts.Name = "lblCodeInjectionAttempts";
            this.lblCodeInjectionAttempts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCodeInjectionAttempts.StylePriority.UseBackColor = false;
            this.lblCodeInjectionAttempts.StylePriority.UseFont = false;
            this.lblCodeInjectionAttempts.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CodeInjectionAttempts", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter});
            this.DataSource = this.bindingSource1;
            this.IsLandscape = true;
            this.Landscape = true;
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "11.2";
            this.Controls.SetChildIndex(this.ReportFooter, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ManagedProductReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
