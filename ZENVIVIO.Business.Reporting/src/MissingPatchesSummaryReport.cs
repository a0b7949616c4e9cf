/*
 * Builds a landscape report of missing-patch counts per manufacturer and product, with one column
 * per severity, a total column and footer grand totals. The constructor runs the component setup
 * and then sets which criteria panels the selection screen shows. Fill lets the base class fill
 * first, then asks the supplied query object for rows and binds them as the data source.
 * BeforePrint runs just before rendering. It appends sort fields in the order of
 * Criteria.SelectedColumns, so the first selected column is the primary key. Unless all severities
 * were chosen, it also hides the left-out severity columns and closes the gaps in the header,
 * detail and footer rows together.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Reporting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Enterprise.Arsenal.Reporting.UI;
using ZENVIVIO.Business.Reporting.Reports;

namespace ZENVIVIO.Business.Reporting
{
    /// <summary>
    /// Landscape summary of missing patches per manufacturer and product, with one count column per
    /// severity plus a total and a grand-total footer.
    /// </summary>
    public class MissingPatchesSummaryReport : BaseReport
    {
        /// <summary>
        /// Fixed identifier given to the screen layout. The display name, by contrast, comes from
        /// localized resources.
        /// </summary>
        public const string REPORT_IDENTIFIER = "Missing Patches Summary";

        /// <summary>
        /// Disposed along with the report when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Page-header caption that nothing in this class changes at run time.
        /// </summary>
        private XRLabel lblEventAt;
        /// <summary>
        /// lblManufacturer sits in the Detail band and is bound to ManufacturerName, while
        /// lblProduct is a page-header caption that BeforePrint widens when columns are hidden.
        /// </summary>
        private XRLabel lblManufacturer;
        private XRLabel lblProduct;
        /// <summary>
        /// Data source typed to AppliedPatchesSummaryReportData at design time; Fill replaces it
        /// with the query's list.
        /// </summary>
        private BindingSource bindingSource1;
        /// <summary>
        /// Detail-band labels bound to Total, ProductName and the severity fields; the counts use
        /// the format #,##0, so 1234 prints as 1,234.
        /// </summary>
        private XRLabel lblTotalData;
        private XRLabel lblProductData;
        private XRLabel lblUnknownData;
        private XRLabel lblImportantData;
        private XRLabel lblModerateData;
        private XRLabel lblLowData;
        /// <summary>
        /// Page-header captions for the count columns. BeforePrint hides a caption together with
        /// its detail and footer labels, so all three rows change as one column.
        /// </summary>
        private XRLabel lblTotal;
        private XRLabel lblImportant;
        private XRLabel lblModerate;
        private XRLabel lblLow;
        /// <summary>
        /// Prints once after all detail rows and holds the grand-total labels and a line.
        /// </summary>
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// Caption of the Unknown column; its width is the first shift applied when that column is
        /// hidden.
        /// </summary>
        private XRLabel lblUnknown;
        private XRLabel xrLabel6;
        /// <summary>
        /// Critical is the leftmost severity column, directly right of the product column, so
        /// hiding it only widens the product labels.
        /// </summary>
        private XRLabel lblCriticalData;
        private XRLabel lblCritical;
        /// <summary>
        /// Footer grand totals. Each has a summary running over the whole report, so it sums its
        /// bound field across all rows; rows with Critical 3 and 5 give 8.
        /// </summary>
        private XRLabel lblCriticalSum;
        private XRLabel lblImportantSum;
        private XRLabel lblModerateSum;
        private XRLabel lblLowSum;
        private XRLabel lblUnknownSum;
        private XRLabel lblTotalSum;
        private XRLine xrLine1;

        /// <summary>
        /// Read from localized resources on each access; the constructor copies it into the printed
        /// title and the screen layout.
        /// </summary>
        public static String REPORT_NAME
        {
            get
            {
                return StringResources.Const_String_MISSINGPATCHESSUMMARY_REPORTNAME;
            }
        }
        /// <summary>
        /// Severity and total columns the user may add as sort keys. A new list is built on each
        /// call, so callers can change it freely.
        /// </summary>
        public override List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                return new List<SortColumnData>
                           {
                               new SortColumnData
                                   {
                                       // ColumnName values match the field names the detail labels
                                       // bind to, and BeforePrint passes them unchanged to
                                       // GroupField.
                                       Description = StringResources.SortColumnDescription_Critical,
                                       ColumnName = "Critical",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Important,
                                       ColumnName = "Important",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Moderate,
                                       ColumnName = "Moderate",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Low,
                                       ColumnName = "Low",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Unknown,
                                       ColumnName = "Unknown",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Total,
                                       ColumnName = "Total",
                                       SortStyle = SortColumnData.SortStyleEnum.ASC,
                                       Locked = false
                                   }
                           };
            }
        }

        /// <summary>
        /// By default the report sorts by manufacturer, then product. With the mapping in
        /// BeforePrint, this style sorts both ascending.
        /// </summary>
        public override List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                return new List<SortColumnData>
                           {
                               new SortColumnData
                                   {
                                       // List order is the sort priority, so ManufacturerName
                                       // groups first and ProductName orders rows within each
                                       // manufacturer.
                                       Description = StringResources.SortColumnDescription_Manufacturer,
                                       ColumnName = "ManufacturerName",
                                       SortStyle = SortColumnData.SortStyleEnum.DESC,
                                       Locked = false
                                   },
                               new SortColumnData
                                   {
                                       Description = StringResources.SortColumnDescription_Product,
                                       ColumnName = "ProductName",
                                       SortStyle = SortColumnData.SortStyleEnum.DESC,
                                       Locked = false
                                   }
                           };
            }
        }

        /// <summary>
        /// Chooses which criteria panels the selection screen shows and where. The points are
        /// screen coordinates of those panels.
        /// </summary>
        public MissingPatchesSummaryReport()
        {
            // Must run first because it creates the labels and bands that the rest of the class,
            // including BeforePrint, works on.
            InitializeComponent();
            // The chained assignment gives the printed title and the screen layout the same
            // localized name.
            lblTitle1.Text = ReportScreenLayout.ReportName = REPORT_NAME;
            // The second title line is left empty for this report.
            lblTitle2.Text = "";
            ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
            // The sites, policies and agents panel sits alone at X 4. Sort order,
            // manufacturer/product and severity share X 276 and are stacked at Y 61, 236 and 402.
            ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
            ReportScreenLayout.SitesPoliciesAgents.Location = new System.Drawing.Point(4, 61);
            ReportScreenLayout.ManufacturerProduct.IsVisible = true;
            ReportScreenLayout.ManufacturerProduct.Location = new System.Drawing.Point(276, 236);
            ReportScreenLayout.PatchSeverity.IsVisible = true;
            ReportScreenLayout.PatchSeverity.Location = new System.Drawing.Point(276, 402);
            ReportScreenLayout.SortBy.IsVisible = true;
            ReportScreenLayout.SortBy.Location = new System.Drawing.Point(276, 61);
        }
        /// <summary>
        /// Only defers to the base class; nothing is added for this report.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// The base class fills first. If it fails, its error message is returned and the query
        /// never runs.
        /// </summary>
        public override bool Fill(ref string errorMessage, IReportQueries salc)
        {
            if (!base.Fill(ref errorMessage, salc))
                return false;

            List<AppliedPatchesSummaryReportData> data;

            // The data source is replaced only when the query succeeds. On failure the report
            // keeps its design-time binding source, and errorMessage carries the reason.
            var result = salc.GetMissingPatchesSummaryReportData(Criteria, out data, ref errorMessage);
            // The out list is used only when the query reports success.
            if (result)
            {
                // The list replaces the binding source directly, and the bound labels read fields
                // by name from each item.
                this.DataSource = data;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sorting and the column layout are applied here, right before rendering, so they reflect
        /// the criteria chosen for this run. Layout changes are made to the live label positions.
        /// They build on whatever positions those labels already have.
        /// </summary>
        private void MissingPatchesSummaryReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //This part adds the sorting fields to the detail section
            foreach (var x in Criteria.SelectedColumns)
                if (x.SortStyle == SortColumnData.SortStyleEnum.DESC)
                    Detail.SortFields.Add(new GroupField(x.ColumnName, XRColumnSortOrder.Ascending));
                else
                    Detail.SortFields.Add(new GroupField(x.ColumnName, XRColumnSortOrder.Descending));

            //default behavior is to show all columns, but the user may choose to show selected column or not to show columns
            //will do the necessary calculation
            if (!Criteria.AllPatchSeverity)
            {
                // The clause text is only searched below and is never run here; "PP" is passed
                // through as given.
                var where = Criteria.GetPatchSeverityWhereClause("PP");


                // The severity filter is read from the generated where clause text, not from a
                // list. A code missing from that text hides the matching column. The code 10
                // drives the Unknown column, 20 Low, 40 Moderate, 60 Important and 100 Critical.
                if (!Regex.IsMatch(where, @"\b10\b"))
                {
                    //shift other columns to the right
                    lblUnknown.Visible = false;
                    // All three labels of a column are hidden together so the header, detail and
                    // footer rows stay aligned.
                    lblUnknownData.Visible = false;
                    lblUnknownSum.Visible = false;

                    // The header width is used for the data and footer labels too, so all three
                    // rows must keep equal column widths. Otherwise the shifted rows stop lining
                    // up.
                    var shift = lblUnknown.WidthF;

                    // Every column left of the hidden one moves right by its width, and the
                    // product column widens by the same amount. The gap is closed from the left
                    // and the right-hand edge stays put.
                    lblLow.LocationF = new System.Drawing.PointF(lblLow.LocationFloat.X + shift, lblLow.LocationFloat.Y);
                    // Every moved column shifts by the same amount, so the spacing between the
                    // remaining columns is kept.
                    lblModerate.LocationF = new System.Drawing.PointF(lblModerate.LocationFloat.X + shift, lblModerate.LocationFloat.Y);
                    lblImportant.LocationF = new System.Drawing.PointF(lblImportant.LocationFloat.X + shift, lblImportant.LocationFloat.Y);
                    lblCritical.LocationF = new System.Drawing.PointF(lblCritical.LocationFloat.X + shift, lblCritical.LocationFloat.Y);

                    // The product caption absorbs the freed space. For example, a product caption
                    // 200 wide and an Unknown column 60 wide give a caption 260 wide, and Low
                    // moves from x to x+60.
                    lblProduct.WidthF = lblProduct.WidthF + shift;
                    // The detail row takes the same shift so each count stays under its caption.
                    lblLowData.LocationF = new System.Drawing.PointF(lblLowData.LocationFloat.X + shift, lblLowData.LocationFloat.Y);
                    lblModerateData.LocationF = new System.Drawing.PointF(lblModerateData.LocationFloat.X + shift, lblModerateData.LocationFloat.Y);
                    lblImportantData.LocationF = new System.Drawing.PointF(lblImportantData.LocationFloat.X + shift, lblImportantData.LocationFloat.Y);
                    lblCriticalData.LocationF = new System.Drawing.PointF(lblCriticalData.LocationFloat.X + shift, lblCriticalData.LocationFloat.Y);

                    // lblProductData grows with lblProduct so the product data and caption keep
                    // the same width.
                    lblProductData.WidthF = lblProductData.WidthF + shift;
                    // The footer has no product label, so only its sums move.
                    lblLowSum.LocationF = new System.Drawing.PointF(lblLowSum.LocationFloat.X + shift, lblLowSum.LocationFloat.Y);
                    lblModerateSum.LocationF = new System.Drawing.PointF(lblModerateSum.LocationFloat.X + shift, lblModerateSum.LocationFloat.Y);
                    lblImportantSum.LocationF = new System.Drawing.PointF(lblImportantSum.LocationFloat.X + shift, lblImportantSum.LocationFloat.Y);
                    lblCriticalSum.LocationF = new System.Drawing.PointF(lblCriticalSum.LocationFloat.X + shift, lblCriticalSum.LocationFloat.Y);
                }

                // The blocks run from the rightmost severity column to the leftmost, and each
                // shift adds to the earlier ones. For example, if Unknown and Low are both hidden
                // and each is 60 wide, Critical moves right by 120 and the product columns grow by
                // 120.
                if (!where.Contains(20.ToString()))
                {
                    //shift other columns to the right
                    lblLow.Visible = false;
                    lblLowData.Visible = false;
                    lblLowSum.Visible = false;

                    // shift is declared anew in each block and takes the width of the column that
                    // block hides, here the Low caption.
                    var shift = lblLow.WidthF;

                    // Unknown and Total are not moved here, since neither lies left of Low.
                    lblModerate.LocationF = new System.Drawing.PointF(lblModerate.LocationFloat.X + shift, lblModerate.LocationFloat.Y);
                    lblImportant.LocationF = new System.Drawing.PointF(lblImportant.LocationFloat.X + shift, lblImportant.LocationFloat.Y);
                    lblCritical.LocationF = new System.Drawing.PointF(lblCritical.LocationFloat.X + shift, lblCritical.LocationFloat.Y);

                    lblProduct.WidthF = lblProduct.WidthF + shift;
                    lblModerateData.LocationF = new System.Drawing.PointF(lblModerateData.LocationFloat.X + shift, lblModerateData.LocationFloat.Y);
                    lblImportantData.LocationF = new System.Drawing.PointF(lblImportantData.LocationFloat.X + shift, lblImportantData.LocationFloat.Y);
                    lblCriticalData.LocationF = new System.Drawing.PointF(lblCriticalData.LocationFloat.X + shift, lblCriticalData.LocationFloat.Y);

                    lblProductData.WidthF = lblProductData.WidthF + shift;
                    lblModerateSum.LocationF = new System.Drawing.PointF(lblModerateSum.LocationFloat.X + shift, lblModerateSum.LocationFloat.Y);
                    lblImportantSum.LocationF = new System.Drawing.PointF(lblImportantSum.LocationFloat.X + shift, lblImportantSum.LocationFloat.Y);
                    lblCriticalSum.LocationF = new System.Drawing.PointF(lblCriticalSum.LocationFloat.X + shift, lblCriticalSum.LocationFloat.Y);
                }

                // Same pattern for Moderate: only Important and Critical lie to its left, so just
                // those move.
                if (!where.Contains(40.ToString()))
                {
                    //shift other columns to the right
                    lblModerate.Visible = false;
                    lblModerateData.Visible = false;
                    lblModerateSum.Visible = false;

                    var shift = lblModerate.WidthF;

                    // If only Moderate is hidden and it is 60 wide, Important and Critical each
                    // move right by 60 and both product labels grow by 60.
                    lblImportant.LocationF = new System.Drawing.PointF(lblImportant.LocationFloat.X + shift, lblImportant.LocationFloat.Y);
                    lblCritical.LocationF = new System.Drawing.PointF(lblCritical.LocationFloat.X + shift, lblCritical.LocationFloat.Y);

                    lblProduct.WidthF = lblProduct.WidthF + shift;
                    lblImportantData.LocationF = new System.Drawing.PointF(lblImportantData.LocationFloat.X + shift, lblImportantData.LocationFloat.Y);
                    lblCriticalData.LocationF = new System.Drawing.PointF(lblCriticalData.LocationFloat.X + shift, lblCriticalData.LocationFloat.Y);

                    lblProductData.WidthF = lblProductData.WidthF + shift;
                    lblImportantSum.LocationF = new System.Drawing.PointF(lblImportantSum.LocationFloat.X + shift, lblImportantSum.LocationFloat.Y);
                    lblCriticalSum.LocationF = new System.Drawing.PointF(lblCriticalSum.LocationFloat.X + shift, lblCriticalSum.LocationFloat.Y);
                }

                // Only Critical lies left of Important, so it is the only column this block moves.
                if (!where.Contains(60.ToString()))
                {
                    //shift other columns to the right
                    lblImportant.Visible = false;
                    lblImportantData.Visible = false;
                    lblImportantSum.Visible = false;

                    var shift = lblImportant.WidthF;

                    // Any earlier shifts are already in Critical's position, so this move adds to
                    // them.
                    lblCritical.LocationF = new System.Drawing.PointF(lblCritical.LocationFloat.X + shift, lblCritical.LocationFloat.Y);

                    lblProduct.WidthF = lblProduct.WidthF + shift;
                    lblCriticalData.LocationF = new System.Drawing.PointF(lblCriticalData.LocationFloat.X + shift, lblCriticalData.LocationFloat.Y);

                    lblProductData.WidthF = lblProductData.WidthF + shift;
                    lblCriticalSum.LocationF = new System.Drawing.PointF(lblCriticalSum.LocationFloat.X + shift, lblCriticalSum.LocationFloat.Y);
                }

                // Only the product columns sit left of Critical, so hiding it just widens them and
                // moves nothing.
                if (!where.Contains(100.ToString()))
                {
                    //widen the product columns
                    lblCritical.Visible = false;
                    lblCriticalData.Visible = false;
                    lblCriticalSum.Visible = false;

                    // If all five codes are missing, the product labels grow by the sum of all
                    // five widths and Total is the only count column left visible.
                    var shift = lblCritical.WidthF;

                    lblProduct.WidthF = lblProduct.WidthF + shift;
                    lblProductData.WidthF = lblProductData.WidthF + shift;
                }
            }
        }

        /// <summary>
        /// Releases the component container when disposing from code, then always calls the base
        /// class so it can dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets the base call still run when no container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Footer sums use report-wide running summaries. The detail row summaries for Critical and
        /// Important take their settings from resources.
        /// </summary>
        private void InitializeComponent()
        {
            XRSummary xrSummary2 = new XRSummary();
            XRSummary xrSummary3 = new XRSummary();
            XRSummary xrSummary4 = new XRSummary();
            XRSummary xrSummary5 = new XRSummary();
            XRSummary xrSummary6 = new XRSummary();
            XRSummary xrSummary7 = new XRSummary();
            XRSummary xrSummary8 = new XRSummary();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingPatchesSummaryReport));
            XRSummary xrSummary1 = new XRSummary();
            this.lblEventAt = new XRLabel();
            this.lblProduct = new XRLabel();
            this.lblManufacturer = new XRLabel();
            this.bindingSource1 = new BindingSource();
            this.lblUnknownData = new XRLabel();
            this.lblProductData = new XRLabel();
            this.lblTotalData = new XRLabel();
            this.lblLowData = new XRLabel();
            this.lblModerateData = new XRLabel();
            this.lblImportantData = new XRLabel();
            this.lblLow = new XRLabel();
            this.lblModerate = new XRLabel();
            this.lblImportant = new XRLabel();
            this.lblTotal = new XRLabel();
            this.ReportFooter = new ReportFooterBand();
            this.xrLine1 = new XRLine();
            this.lblCriticalSum = new XRLabel();
            this.lblImportantSum = new XRLabel();
            this.lblModerateSum = new XRLabel();
            this.lblLowSum = new XRLabel();
            this.lblUnknownSum = new XRLabel();
            this.lblTotalSum = new XRLabel();
            this.lblUnknown = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.lblCriticalData = new XRLabel();
            this.lblCritical = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.lblCriticalData,
            this.lblImportantData,
            this.lblModerateData,
            this.lblLowData,
            this.lblManufacturer,
            this.lblUnknownData,
            this.lblProductData,
            this.lblTotalData});
            resources.ApplyResources(this.Detail, "Detail");
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.lblCritical,
            this.lblUnknown,
            this.lblTotal,
            this.lblImportant,
            this.lblModerate,
            this.lblLow,
            this.lblEventAt,
            this.lblProduct});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Controls.SetChildIndex(this.lblProduct, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblEventAt, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblLow, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblModerate, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblImportant, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblTotal, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblUnknown, 0);
            this.PageHeader.Controls.SetChildIndex(this.pbElvetoLogo, 0);
            this.PageHeader.Controls.SetChildIndex(this.pbCompanyLogo, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblTitle1, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblTitle2, 0);
            this.PageHeader.Controls.SetChildIndex(this.lblCritical, 0);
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
            this.lblEventAt.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEventAt.StylePriority.UseBackColor = false;
            this.lblEventAt.StylePriority.UseFont = false;
            // 
            // lblProduct
            // 
            resources.ApplyResources(this.lblProduct, "lblProduct");
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProduct.StylePriority.UseBackColor = false;
            this.lblProduct.StylePriority.UseFont = false;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "ManufacturerName", "{0:MM/dd/yyyy hh:mm tt}")});
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblManufacturer.StylePriority.UseTextAlignment = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AppliedPatchesSummaryReportData);
            // 
            // lblUnknownData
            // 
            this.lblUnknownData.CanGrow = false;
            this.lblUnknownData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Unknown", "{0:#,##0}")});
            resources.ApplyResources(this.lblUnknownData, "lblUnknownData");
            this.lblUnknownData.Name = "lblUnknownData";
            this.lblUnknownData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnknownData.StylePriority.UseTextAlignment = false;
            // 
            // lblProductData
            // 
            this.lblProductData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "ProductName")});
            this.lblProductData.KeepTogether = true;
            resources.ApplyResources(this.lblProductData, "lblProductData");
            this.lblProductData.Name = "lblProductData";
            this.lblProductData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblProductData.StylePriority.UseTextAlignment = false;
            // 
            // lblTotalData
            // 
            this.lblTotalData.CanGrow = false;
            this.lblTotalData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Total", "{0:#,##0}")});
            this.lblTotalData.KeepTogether = true;
            resources.ApplyResources(this.lblTotalData, "lblTotalData");
            this.lblTotalData.Name = "lblTotalData";
            this.lblTotalData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalData.StylePriority.UseTextAlignment = false;
            // 
            // lblLowData
            // 
            this.lblLowData.CanGrow = false;
            this.lblLowData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Low", "{0:#,##0}")});
            resources.ApplyResources(this.lblLowData, "lblLowData");
            this.lblLowData.Name = "lblLowData";
            this.lblLowData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLowData.StylePriority.UseTextAlignment = false;
            // 
            // lblModerateData
            // 
            this.lblModerateData.CanGrow = false;
            this.lblModerateData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Moderate", "{0:#,##0}")});
            resources.ApplyResources(this.lblModerateData, "lblModerateData");
            this.lblModerateData.Name = "lblModerateData";
            this.lblModerateData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModerateData.StylePriority.UseTextAlignment = false;
            // 
            // lblImportantData
            // 
            this.lblImportantData.CanGrow = false;
            this.lblImportantData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Important", "{0:#,##0}")});
            resources.ApplyResources(this.lblImportantData, "lblImportantData");
            this.lblImportantData.Name = "lblImportantData";
            this.lblImportantData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImportantData.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrSummary2, "xrSummary2");
            this.lblImportantData.Summary = xrSummary2;
            // 
            // lblLow
            // 
            resources.ApplyResources(this.lblLow, "lblLow");
            this.lblLow.Name = "lblLow";
            this.lblLow.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLow.StylePriority.UseBackColor = false;
            this.lblLow.StylePriority.UseFont = false;
            this.lblLow.StylePriority.UseTextAlignment = false;
            // 
            // lblModerate
            // 
            resources.ApplyResources(this.lblModerate, "lblModerate");
            this.lblModerate.Name = "lblModerate";
            this.lblModerate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModerate.StylePriority.UseBackColor = false;
            this.lblModerate.StylePriority.UseFont = false;
            this.lblModerate.StylePriority.UseTextAlignment = false;
            // 
            // lblImportant
            // 
            resources.ApplyResources(this.lblImportant, "lblImportant");
            this.lblImportant.Name = "lblImportant";
            this.lblImportant.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImportant.StylePriority.UseBackColor = false;
            this.lblImportant.StylePriority.UseFont = false;
            this.lblImportant.StylePriority.UseTextAlignment = false;
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotal.StylePriority.UseBackColor = false;
            this.lblTotal.StylePriority.UseFont = false;
            this.lblTotal.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
            this.xrLine1,
            this.lblCriticalSum,
            this.lblImportantSum,
            this.lblModerateSum,
            this.lblLowSum,
            this.lblUnknownSum,
            this.lblTotalSum});
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLine1
            // 
            resources.ApplyResources(this.xrLine1, "xrLine1");
            this.xrLine1.Name = "xrLine1";
            // 
            // lblCriticalSum
            // 
            this.lblCriticalSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblCriticalSum.Borders = BorderSide.None;
            this.lblCriticalSum.CanGrow = false;
            this.lblCriticalSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Critical")});
            resources.ApplyResources(this.lblCriticalSum, "lblCriticalSum");
            this.lblCriticalSum.Name = "lblCriticalSum";
            this.lblCriticalSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCriticalSum.StylePriority.UseBorderDashStyle = false;
            this.lblCriticalSum.StylePriority.UseBorders = false;
            this.lblCriticalSum.StylePriority.UseTextAlignment = false;
            xrSummary3.Running = SummaryRunning.Report;
            this.lblCriticalSum.Summary = xrSummary3;
            this.lblCriticalSum.WordWrap = false;
            // 
            // lblImportantSum
            // 
            this.lblImportantSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblImportantSum.Borders = BorderSide.None;
            this.lblImportantSum.CanGrow = false;
            this.lblImportantSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Important")});
            resources.ApplyResources(this.lblImportantSum, "lblImportantSum");
            this.lblImportantSum.Name = "lblImportantSum";
            this.lblImportantSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImportantSum.StylePriority.UseBorderDashStyle = false;
            this.lblImportantSum.StylePriority.UseBorders = false;
            this.lblImportantSum.StylePriority.UseTextAlignment = false;
            xrSummary4.Running = SummaryRunning.Report;
            this.lblImportantSum.Summary = xrSummary4;
            this.lblImportantSum.WordWrap = false;
            // 
            // lblModerateSum
            // 
            this.lblModerateSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblModerateSum.Borders = BorderSide.None;
            this.lblModerateSum.CanGrow = false;
            this.lblModerateSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Moderate")});
            resources.ApplyResources(this.lblModerateSum, "lblModerateSum");
            this.lblModerateSum.Name = "lblModerateSum";
            this.lblModerateSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModerateSum.StylePriority.UseBorderDashStyle = false;
            this.lblModerateSum.StylePriority.UseBorders = false;
            this.lblModerateSum.StylePriority.UseTextAlignment = false;
            xrSummary5.Running = SummaryRunning.Report;
            this.lblModerateSum.Summary = xrSummary5;
            this.lblModerateSum.WordWrap = false;
            // 
            // lblLowSum
            // 
            this.lblLowSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblLowSum.Borders = BorderSide.None;
            this.lblLowSum.CanGrow = false;
            this.lblLowSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Low")});
            resources.ApplyResources(this.lblLowSum, "lblLowSum");
            this.lblLowSum.Name = "lblLowSum";
            this.lblLowSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLowSum.StylePriority.UseBorderDashStyle = false;
            this.lblLowSum.StylePriority.UseBorders = false;
            this.lblLowSum.StylePriority.UseTextAlignment = false;
            xrSummary6.Running = SummaryRunning.Report;
            this.lblLowSum.Summary = xrSummary6;
            this.lblLowSum.WordWrap = false;
            // 
            // lblUnknownSum
            // 
            this.lblUnknownSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblUnknownSum.Borders = BorderSide.None;
            this.lblUnknownSum.CanGrow = false;
            this.lblUnknownSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Unknown")});
            resources.ApplyResources(this.lblUnknownSum, "lblUnknownSum");
            this.lblUnknownSum.Name = "lblUnknownSum";
            this.lblUnknownSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnknownSum.StylePriority.UseBorderDashStyle = false;
            this.lblUnknownSum.StylePriority.UseBorders = false;
            this.lblUnknownSum.StylePriority.UseTextAlignment = false;
            xrSummary7.Running = SummaryRunning.Report;
            this.lblUnknownSum.Summary = xrSummary7;
            this.lblUnknownSum.WordWrap = false;
            // 
            // lblTotalSum
            // 
            this.lblTotalSum.BorderDashStyle = BorderDashStyle.Double;
            this.lblTotalSum.Borders = BorderSide.None;
            this.lblTotalSum.CanGrow = false;
            this.lblTotalSum.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Total")});
            this.lblTotalSum.KeepTogether = true;
            resources.ApplyResources(this.lblTotalSum, "lblTotalSum");
            this.lblTotalSum.Name = "lblTotalSum";
            this.lblTotalSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalSum.StylePriority.UseBorderDashStyle = false;
            this.lblTotalSum.StylePriority.UseBorders = false;
            this.lblTotalSum.StylePriority.UseTextAlignment = false;
            xrSummary8.Running = SummaryRunning.Report;
            this.lblTotalSum.Summary = xrSummary8;
            this.lblTotalSum.WordWrap = false;
            // 
            // lblUnknown
            // 
            resources.ApplyResources(this.lblUnknown, "lblUnknown");
            this.lblUnknown.Name = "lblUnknown";
            this.lblUnknown.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnknown.StylePriority.UseBackColor = false;
            this.lblUnknown.StylePriority.UseFont = false;
            this.lblUnknown.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "CodeInjectionAttempts", "{0:#,##0}")});
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            // 
            // lblCriticalData
            // 
            this.lblCriticalData.CanGrow = false;
            this.lblCriticalData.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Critical", "{0:#,##0}")});
            resources.ApplyResources(this.lblCriticalData, "lblCriticalData");
            this.lblCriticalData.Name = "lblCriticalData";
            this.lblCriticalData.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCriticalData.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrSummary1, "xrSummary1");
            this.lblCriticalData.Summary = xrSummary1;
            // 
            // lblCritical
            // 
            resources.ApplyResources(this.lblCritical, "lblCritical");
            this.lblCritical.Name = "lblCritical";
            this.lblCritical.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCritical.StylePriority.UseBackColor = false;
            this.lblCritical.StylePriority.UseFont = false;
            this.lblCritical.StylePriority.UseTextAlignment = false;
            // 
            // MissingPatchesSummaryReport
            // 
            this.Bands.AddRange(new Band[] {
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
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.MissingPatchesSummaryReport_BeforePrint);
            this.Controls.SetChildIndex(this.ReportFooter, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
