/*
 * Prints a landscape summary of applied patch counts. Each detail row shows a manufacturer and
 * product, one count column per severity and a total, and footer labels summarize those counts
 * across the whole report. The constructor builds the designer layout and places the criteria
 * panels on the report screen. Fill runs the base criteria checks, asks the query object for rows
 * matching Criteria and binds them as the DataSource. At print time, the BeforePrint handler
 * attached in InitializeComponent turns the selected sort columns into detail sort fields. It also
 * hides the severity columns that the severity filter leaves out and moves the remaining labels to
 * close the gap.
 */
using DevExpress.XtraReports.UI;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZENVIVIO.Business.Reporting.Reports;

namespace ZENVIVIO.Business.Reporting
{
	/// <summary>
	/// Detail, PageHeader, PageFooter, the title labels, Criteria and ReportScreenLayout are
	/// inherited from BaseReport; only the columns and behaviour specific to this report are
	/// declared here.
	/// </summary>
	public class AppliedPatchesSummaryReport : BaseReport
	{
		/// <summary>
		/// Report identifier
		/// </summary>
		public const string REPORT_IDENTIFIER = "Applied Patches Summary";

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Report name
		/// </summary>
		public static string REPORT_NAME
		{
			// Reads the same resource string the constructor writes into the title and the layout
			// name, so all three stay in step when that resource changes.
			get { return StringResources.Const_String_APPLIEDPATCHESSUMMARY_REPORTNAME; }
		}
		/// <summary>
		/// Sort columns offered to the user beyond the defaults; ColumnName must match the bound
		/// data field names used in the detail labels.
		/// </summary>
		public override List<SortColumnData> DefaultAvailableSortColumns
		{
			get
			{
				// Each read builds a new list, so a caller that edits or re-sorts it cannot change
				// what the next caller receives.
				return new List<SortColumnData>()
				{
					new SortColumnData() { Description = StringResources.SortColumnDescription_Critical, ColumnName = "Critical", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Important, ColumnName = "Important", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Moderate, ColumnName = "Moderate", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Low, ColumnName = "Low", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Unknown, ColumnName = "Unknown", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Total, ColumnName = "Total", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
				};
			}
		}

		/// <summary>
		/// Sorting starts by manufacturer, then product, both ascending, which gives the
		/// per-manufacturer grouping.
		/// </summary>
		public override List<SortColumnData> DefaultSelectedSortColumns
		{
			get
			{
				// Same fresh-list rule as above; entry order matters because the first selected
				// column becomes the primary sort key in BeforePrint.
				return new List<SortColumnData>()
				{
					new SortColumnData() { Description = StringResources.SortColumnDescription_Manufacturer, ColumnName = "ManufacturerName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
					new SortColumnData() { Description = StringResources.SortColumnDescription_Product, ColumnName = "ProductName", SortStyle = SortColumnData.SortStyleEnum.ASC, Locked = false },
				};
			}
		}

		public AppliedPatchesSummaryReport()
		{
			// Must run first: it creates the labels used below and applies resource text to
			// lblTitle1 and lblTitle2, which the assignments that follow then overwrite.
			InitializeComponent();

			// The same resource string serves as the printed title and the layout name.
			lblTitle1.Text = ReportScreenLayout.ReportName = StringResources.Const_String_APPLIEDPATCHESSUMMARY_REPORTNAME;
			// Set to empty, so the second title line prints blank whatever the resources gave it.
			lblTitle2.Text = "";

			// Screen Layout
			ReportScreenLayout.ReportIdentifier = REPORT_IDENTIFIER;
			// Criteria panels shown on the report screen, placed at fixed pixel positions.
			ReportScreenLayout.SitesPoliciesAgents.IsVisible = true;
			ReportScreenLayout.SitesPoliciesAgents.Location = new Point(4, 61);
			ReportScreenLayout.ManufacturerProduct.IsVisible = true;
			// SortBy, ManufacturerProduct and PatchSeverity share X 276 and stack downward at Y
			// 61, 236 and 402, while SitesPoliciesAgents sits at the left edge; keep that stacking
			// when moving one of them.
			ReportScreenLayout.ManufacturerProduct.Location = new Point(276, 236);
			ReportScreenLayout.PatchSeverity.IsVisible = true;
			ReportScreenLayout.PatchSeverity.Location = new Point(276, 402);
			ReportScreenLayout.SortBy.IsVisible = true;
			ReportScreenLayout.SortBy.Location = new Point(276, 61);
		}

		/// <summary>
		/// Adds nothing beyond the base initialization.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
		}

		/// <summary>
		/// Base criteria are checked first; on failure the data query is skipped and the error
		/// message is left as the base set it. The report binds to the returned list only when the
		/// query succeeds.
		/// </summary>
		public override bool Fill(ref string errorMessage, IReportQueries salc)
		{
			if (!base.Fill(ref errorMessage, salc))
			{
				return false;
			}

			List<AppliedPatchesSummaryReportData> data;
			// Criteria is passed unchanged. When this returns false, errorMessage carries what the
			// query set and DataSource stays the designer's bindingSource1, so no rows are bound.
			if (salc.GetAppliedPatchesSummaryReportData(Criteria, out data, ref errorMessage))
			{
				//Fill Data Source
				this.DataSource = data;

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Runs before printing to apply the chosen sort order and to collapse columns for
		/// severities that were filtered out. The label positions are changed in place, so each
		/// shift assumes the labels still sit at their designer positions.
		/// </summary>
		private void AppliedPatchesSummaryReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Selected columns become detail sort fields in list order, so the first selected
			// column is the primary sort key. Any style other than Ascending sorts descending.
			var reportableSortFields = Criteria.SelectedColumns;

			// For example, selecting ManufacturerName ASC then Total DESC sorts rows by
			// manufacturer A to Z and, within one manufacturer, from the largest total down. An
			// empty selection adds no sort fields, leaving rows in list order. Fields are appended
			// to Detail.SortFields rather than replacing any already there.
			foreach (var selectedField in reportableSortFields)
			{
				if (selectedField.SortStyle == SortColumnData.SortStyleEnum.ASC)
				{
					this.Detail.SortFields.Add(new GroupField(selectedField.ColumnName, XRColumnSortOrder.Ascending));
				}
				else
				{
					this.Detail.SortFields.Add(new GroupField(selectedField.ColumnName, XRColumnSortOrder.Descending));
				}
			}

			// adjust the width if some of the health levels are not listed
			string patchSeverity;
			// When every severity is selected the designer layout is used unchanged.
			if (!Criteria.AllPatchSeverity)
			{
				// The clause string is only searched here, never run. Manufacturer, product and
				// total labels are never hidden; only the five severity columns can disappear. If
				// the clause contains every code, no block fires and the designer layout stays as
				// it is.
				patchSeverity = Criteria.GetPatchSeverityWhereClause("PP");
				// The severity filter is read as text: each block hides a column when its code is
				// absent from the where clause. Unknown is matched as a whole number so that the 10
				// inside 100 does not count as present.
				if (!Regex.IsMatch(patchSeverity, @"\b10\b"))
				{
					lblUnknown.Visible = false;
					lblUnknownData.Visible = false;
					lblUnknownSum.Visible = false;
					// Columns to the right of a hidden one shift right by its width and the
					// product column widens by the same amount, so the right edge of the row stays
					// put. Header, detail and footer labels must all move together or the columns
					// stop lining up.
					float width = lblUnknown.WidthF;
					// For example, with lblUnknown 60 wide and lblLow at X 400, lblLow moves to
					// 460 and a 200-wide lblProduct grows to 260. The Unknown labels themselves
					// are hidden, not moved.
					lblLow.LocationF = new PointF(lblLow.LocationFloat.X + width, lblLow.LocationFloat.Y);
					lblModerate.LocationF = new PointF(lblModerate.LocationFloat.X + width, lblModerate.LocationFloat.Y);
					lblImportant.LocationF = new PointF(lblImportant.LocationFloat.X + width, lblImportant.LocationFloat.Y);
					lblCritical.LocationF = new PointF(lblCritical.LocationFloat.X + width, lblCritical.LocationFloat.Y);
					lblProduct.WidthF += width;
					lblLowData.LocationF = new PointF(lblLowData.LocationFloat.X + width, lblLowData.LocationFloat.Y);
					lblModerateData.LocationF = new PointF(lblModerateData.LocationFloat.X + width, lblModerateData.LocationFloat.Y);
					lblImportantData.LocationF = new PointF(lblImportantData.LocationFloat.X + width, lblImportantData.LocationFloat.Y);
					lblCriticalData.LocationF = new PointF(lblCriticalData.LocationFloat.X + width, lblCriticalData.LocationFloat.Y);
					lblProductData.WidthF += width;
					lblLowSum.LocationF = new PointF(lblLowSum.LocationFloat.X + width, lblLowSum.LocationFloat.Y);
					lblModerateSum.LocationF = new PointF(lblModerateSum.LocationFloat.X + width, lblModerateSum.LocationFloat.Y);
					lblImportantSum.LocationF = new PointF(lblImportantSum.LocationFloat.X + width, lblImportantSum.LocationFloat.Y);
					lblCriticalSum.LocationF = new PointF(lblCriticalSum.LocationFloat.X + width, lblCriticalSum.LocationFloat.Y);
				}

				// Low, Moderate, Important and Critical are matched by plain substring, so a code
				// is taken as present wherever its digits appear anywhere in the clause text.
				if (!patchSeverity.Contains(20.ToString()))
				{
					// The Unknown labels are not touched here; only Moderate, Important, Critical
					// and the product width change.
					lblLow.Visible = false;
					lblLowData.Visible = false;
					lblLowSum.Visible = false;
					// Offsets add up: with Unknown and Low both hidden, Critical moves right by
					// the sum of both widths, and the product column grows by the same sum.
					float width = lblLow.WidthF;
					lblModerate.LocationF = new PointF(lblModerate.LocationFloat.X + width, lblModerate.LocationFloat.Y);
					lblImportant.LocationF = new PointF(lblImportant.LocationFloat.X + width, lblImportant.LocationFloat.Y);
					lblCritical.LocationF = new PointF(lblCritical.LocationFloat.X + width, lblCritical.LocationFloat.Y);
					lblProduct.WidthF += width;
					lblModerateData.LocationF = new PointF(lblModerateData.LocationFloat.X + width, lblModerateData.LocationFloat.Y);
					lblImportantData.LocationF = new PointF(lblImportantData.LocationFloat.X + width, lblImportantData.LocationFloat.Y);
					lblCriticalData.LocationF = new PointF(lblCriticalData.LocationFloat.X + width, lblCriticalData.LocationFloat.Y);
					lblProductData.WidthF += width;
					lblModerateSum.LocationF = new PointF(lblModerateSum.LocationFloat.X + width, lblModerateSum.LocationFloat.Y);
					lblImportantSum.LocationF = new PointF(lblImportantSum.LocationFloat.X + width, lblImportantSum.LocationFloat.Y);
					lblCriticalSum.LocationF = new PointF(lblCriticalSum.LocationFloat.X + width, lblCriticalSum.LocationFloat.Y);
				}

				if (!patchSeverity.Contains(40.ToString()))
				{
					lblModerate.Visible = false;
					lblModerateData.Visible = false;
					lblModerateSum.Visible = false;
					// The width comes from the header label but is applied to the header, detail
					// and footer rows alike, so all three labels of a column need the same width
					// in the designer. Low and Unknown do not move here.
					float width = lblModerate.WidthF;
					lblImportant.LocationF = new PointF(lblImportant.LocationFloat.X + width, lblImportant.LocationFloat.Y);
					lblCritical.LocationF = new PointF(lblCritical.LocationFloat.X + width, lblCritical.LocationFloat.Y);
					lblProduct.WidthF += width;
					lblImportantData.LocationF = new PointF(lblImportantData.LocationFloat.X + width, lblImportantData.LocationFloat.Y);
					lblCriticalData.LocationF = new PointF(lblCriticalData.LocationFloat.X + width, lblCriticalData.LocationFloat.Y);
					lblProductData.WidthF += width;
					lblImportantSum.LocationF = new PointF(lblImportantSum.LocationFloat.X + width, lblImportantSum.LocationFloat.Y);
					lblCriticalSum.LocationF = new PointF(lblCriticalSum.LocationFloat.X + width, lblCriticalSum.LocationFloat.Y);
				}

				if (!patchSeverity.Contains(60.ToString()))
				{
					lblImportant.Visible = false;
					lblImportantData.Visible = false;
					lblImportantSum.Visible = false;
					// Because the blocks run in sequence, Critical has already moved by the width
					// of every earlier hidden column. For example, Unknown 60, Moderate 50 and
					// Important 55 all hidden move it 165 in total.
					float width = lblImportant.WidthF;
					lblCritical.LocationF = new PointF(lblCritical.LocationFloat.X + width, lblCritical.LocationFloat.Y);
					lblProduct.WidthF += width;
					lblCriticalData.LocationF = new PointF(lblCriticalData.LocationFloat.X + width, lblCriticalData.LocationFloat.Y);
					lblProductData.WidthF += width;
					lblCriticalSum.LocationF = new PointF(lblCriticalSum.LocationFloat.X + width, lblCriticalSum.LocationFloat.Y);
				}

				if (!patchSeverity.Contains(100.ToString()))
				{
					lblCritical.Visible = false;
					lblCriticalData.Visible = false;
					lblCriticalSum.Visible = false;
					// Critical is the rightmost severity column, so nothing shifts; only the
					// product column takes up its width.
					float width = lblCritical.WidthF;
					lblProduct.WidthF += width;
					lblProductData.WidthF += width;
				}
			}
		}

		/// <summary>
		/// Releases designer components before the base report is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose(true); the base call runs in both
			// cases, so the base cleanup always happens.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the bands and labels, applies sizes, positions and texts from the resource file,
		/// binds the detail and footer labels to fields of AppliedPatchesSummaryReportData, and
		/// hooks up BeforePrint. Detail count labels use the format {0:#,##0}, so 12345 prints as
		/// 12,345. Each footer label carries a summary with Running set to Report, so it aggregates
		/// over all rows rather than per group or per page.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppliedPatchesSummaryReport));
			DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
			this.lblEventAt = new DevExpress.XtraReports.UI.XRLabel();
			this.lblProduct = new DevExpress.XtraReports.UI.XRLabel();
			this.lblManufacturer = new DevExpress.XtraReports.UI.XRLabel();
			this.bindingSource1 = new System.Windows.Forms.BindingSource();
			this.lblUnknownData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblProductData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblLowData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblModerateData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblImportantData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblLow = new DevExpress.XtraReports.UI.XRLabel();
			this.lblModerate = new DevExpress.XtraReports.UI.XRLabel();
			this.lblImportant = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotal = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.lblCriticalSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblImportantSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblModerateSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblLowSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblUnknownSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblUnknown = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCriticalData = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCritical = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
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
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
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
			this.bindingSource1.DataSource = typeof(Enterprise.Arsenal.Reporting.AppliedPatchesSummaryReportData);
			// 
			// lblUnknownData
			// 
			this.lblUnknownData.CanGrow = false;
			this.lblUnknownData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Unknown", "{0:#,##0}")});
			resources.ApplyResources(this.lblUnknownData, "lblUnknownData");
			this.lblUnknownData.Name = "lblUnknownData";
			this.lblUnknownData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblUnknownData.StylePriority.UseTextAlignment = false;
			// 
			// lblProductData
			// 
			this.lblProductData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProductName")});
			this.lblProductData.KeepTogether = true;
			resources.ApplyResources(this.lblProductData, "lblProductData");
			this.lblProductData.Name = "lblProductData";
			this.lblProductData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblProductData.StylePriority.UseTextAlignment = false;
			// 
			// lblTotalData
			// 
			this.lblTotalData.CanGrow = false;
			this.lblTotalData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Total", "{0:#,##0}")});
			this.lblTotalData.KeepTogether = true;
			resources.ApplyResources(this.lblTotalData, "lblTotalData");
			this.lblTotalData.Name = "lblTotalData";
			this.lblTotalData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblTotalData.StylePriority.UseTextAlignment = false;
			// 
			// lblLowData
			// 
			this.lblLowData.CanGrow = false;
			this.lblLowData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Low", "{0:#,##0}")});
			resources.ApplyResources(this.lblLowData, "lblLowData");
			this.lblLowData.Name = "lblLowData";
			this.lblLowData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblLowData.StylePriority.UseTextAlignment = false;
			// 
			// lblModerateData
			// 
			this.lblModerateData.CanGrow = false;
			this.lblModerateData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Moderate", "{0:#,##0}")});
			resources.ApplyResources(this.lblModerateData, "lblModerateData");
			this.lblModerateData.Name = "lblModerateData";
			this.lblModerateData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblModerateData.StylePriority.UseTextAlignment = false;
			// 
			// lblImportantData
			// 
			this.lblImportantData.CanGrow = false;
			this.lblImportantData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Important", "{0:#,##0}")});
			resources.ApplyResources(this.lblImportantData, "lblImportantData");
			this.lblImportantData.Name = "lblImportantData";
			this.lblImportantData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblImportantData.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrSummary2, "xrSummary2");
			this.lblImportantData.Summary = xrSummary2;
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
			// lblModerate
			// 
			resources.ApplyResources(this.lblModerate, "lblModerate");
			this.lblModerate.Name = "lblModerate";
			this.lblModerate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblModerate.StylePriority.UseBackColor = false;
			this.lblModerate.StylePriority.UseFont = false;
			this.lblModerate.StylePriority.UseTextAlignment = false;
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
			// lblTotal
			// 
			resources.ApplyResources(this.lblTotal, "lblTotal");
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblTotal.StylePriority.UseBackColor = false;
			this.lblTotal.StylePriority.UseFont = false;
			this.lblTotal.StylePriority.UseTextAlignment = false;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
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
			this.lblCriticalSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblCriticalSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblCriticalSum.CanGrow = false;
			this.lblCriticalSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Critical")});
			resources.ApplyResources(this.lblCriticalSum, "lblCriticalSum");
			this.lblCriticalSum.Name = "lblCriticalSum";
			this.lblCriticalSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCriticalSum.StylePriority.UseBorderDashStyle = false;
			this.lblCriticalSum.StylePriority.UseBorders = false;
			this.lblCriticalSum.StylePriority.UseTextAlignment = false;
			xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblCriticalSum.Summary = xrSummary4;
			this.lblCriticalSum.WordWrap = false;
			// 
			// lblImportantSum
			// 
			this.lblImportantSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblImportantSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblImportantSum.CanGrow = false;
			this.lblImportantSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Important")});
			resources.ApplyResources(this.lblImportantSum, "lblImportantSum");
			this.lblImportantSum.Name = "lblImportantSum";
			this.lblImportantSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblImportantSum.StylePriority.UseBorderDashStyle = false;
			this.lblImportantSum.StylePriority.UseBorders = false;
			this.lblImportantSum.StylePriority.UseTextAlignment = false;
			xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblImportantSum.Summary = xrSummary5;
			this.lblImportantSum.WordWrap = false;
			// 
			// lblModerateSum
			// 
			this.lblModerateSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblModerateSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblModerateSum.CanGrow = false;
			this.lblModerateSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Moderate")});
			resources.ApplyResources(this.lblModerateSum, "lblModerateSum");
			this.lblModerateSum.Name = "lblModerateSum";
			this.lblModerateSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblModerateSum.StylePriority.UseBorderDashStyle = false;
			this.lblModerateSum.StylePriority.UseBorders = false;
			this.lblModerateSum.StylePriority.UseTextAlignment = false;
			xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblModerateSum.Summary = xrSummary6;
			this.lblModerateSum.WordWrap = false;
			// 
			// lblLowSum
			// 
			this.lblLowSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblLowSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblLowSum.CanGrow = false;
			this.lblLowSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Low")});
			resources.ApplyResources(this.lblLowSum, "lblLowSum");
			this.lblLowSum.Name = "lblLowSum";
			this.lblLowSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblLowSum.StylePriority.UseBorderDashStyle = false;
			this.lblLowSum.StylePriority.UseBorders = false;
			this.lblLowSum.StylePriority.UseTextAlignment = false;
			xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblLowSum.Summary = xrSummary3;
			this.lblLowSum.WordWrap = false;
			// 
			// lblUnknownSum
			// 
			this.lblUnknownSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblUnknownSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblUnknownSum.CanGrow = false;
			this.lblUnknownSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Unknown")});
			resources.ApplyResources(this.lblUnknownSum, "lblUnknownSum");
			this.lblUnknownSum.Name = "lblUnknownSum";
			this.lblUnknownSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblUnknownSum.StylePriority.UseBorderDashStyle = false;
			this.lblUnknownSum.StylePriority.UseBorders = false;
			this.lblUnknownSum.StylePriority.UseTextAlignment = false;
			xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblUnknownSum.Summary = xrSummary8;
			this.lblUnknownSum.WordWrap = false;
			// 
			// lblTotalSum
			// 
			this.lblTotalSum.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.lblTotalSum.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lblTotalSum.CanGrow = false;
			this.lblTotalSum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Total")});
			this.lblTotalSum.KeepTogether = true;
			resources.ApplyResources(this.lblTotalSum, "lblTotalSum");
			this.lblTotalSum.Name = "lblTotalSum";
			this.lblTotalSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblTotalSum.StylePriority.UseBorderDashStyle = false;
			this.lblTotalSum.StylePriority.UseBorders = false;
			this.lblTotalSum.StylePriority.UseTextAlignment = false;
			xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblTotalSum.Summary = xrSummary7;
			this.lblTotalSum.WordWrap = false;
			// 
			// lblUnknown
			// 
			resources.ApplyResources(this.lblUnknown, "lblUnknown");
			this.lblUnknown.Name = "lblUnknown";
			this.lblUnknown.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblUnknown.StylePriority.UseBackColor = false;
			this.lblUnknown.StylePriority.UseFont = false;
			this.lblUnknown.StylePriority.UseTextAlignment = false;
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
			// lblCriticalData
			// 
			this.lblCriticalData.CanGrow = false;
			this.lblCriticalData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Critical", "{0:#,##0}")});
			resources.ApplyResources(this.lblCriticalData, "lblCriticalData");
			this.lblCriticalData.Name = "lblCriticalData";
			this.lblCriticalData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCriticalData.StylePriority.UseTextAlignment = false;
			resources.ApplyResources(xrSummary1, "xrSummary1");
			this.lblCriticalData.Summary = xrSummary1;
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
			// AppliedPatchesSummaryReport
			// 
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
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.AppliedPatchesSummaryReport_BeforePrint);
			this.Controls.SetChildIndex(this.ReportFooter, 0);
			this.Controls.SetChildIndex(this.PageFooter, 0);
			this.Controls.SetChildIndex(this.PageHeader, 0);
			this.Controls.SetChildIndex(this.Detail, 0);
			((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		private DevExpress.XtraReports.UI.XRLabel lblEventAt;
		private DevExpress.XtraReports.UI.XRLabel lblManufacturer;
		private DevExpress.XtraReports.UI.XRLabel lblProduct;
		/// <summary>
		/// Typed to AppliedPatchesSummaryReportData so the designer knows the field names; Fill
		/// replaces DataSource with the fetched list when the query succeeds.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
		private DevExpress.XtraReports.UI.XRLabel lblTotalData;
		private DevExpress.XtraReports.UI.XRLabel lblProductData;
		/// <summary>
		/// Detail-row severity counts, together with lblCriticalData below; BeforePrint hides or
		/// moves each one along with its header and footer label.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel lblUnknownData;
		private DevExpress.XtraReports.UI.XRLabel lblImportantData;
		private DevExpress.XtraReports.UI.XRLabel lblModerateData;
		private DevExpress.XtraReports.UI.XRLabel lblLowData;
		private DevExpress.XtraReports.UI.XRLabel lblTotal;
		private DevExpress.XtraReports.UI.XRLabel lblImportant;
		private DevExpress.XtraReports.UI.XRLabel lblModerate;
		private DevExpress.XtraReports.UI.XRLabel lblLow;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRLabel lblUnknown;
		private DevExpress.XtraReports.UI.XRLabel xrLabel6;
		private DevExpress.XtraReports.UI.XRLabel lblCriticalData;
		private DevExpress.XtraReports.UI.XRLabel lblCritical;
		/// <summary>
		/// Footer summaries for the five severity columns; BeforePrint hides or moves them together
		/// with the matching header and detail labels, while lblTotalSum never changes.
		/// </summary>
		private DevExpress.XtraReports.UI.XRLabel lblCriticalSum;
		private DevExpress.XtraReports.UI.XRLabel lblImportantSum;
		private DevExpress.XtraReports.UI.XRLabel lblModerateSum;
		private DevExpress.XtraReports.UI.XRLabel lblLowSum;
		private DevExpress.XtraReports.UI.XRLabel lblUnknownSum;
		private DevExpress.XtraReports.UI.XRLabel lblTotalSum;
		private DevExpress.XtraReports.UI.XRLine xrLine1;



		#endregion
	}
}
