/*
 * Base class for the reports. It supplies a shared page header (two title labels and two logos)
 * and a page footer (date-time, page-of-page and a rich-text disclaimer), plus the criteria object
 * that report screens fill in. The constructor builds the layout and then seeds the criteria's
 * sort columns from two virtual properties that derived reports override. A caller then runs
 * Initialize to load the logos and disclaimer from the install folder, Fill to load data, and
 * Preview to display the result. GetBaseReportByReportName maps a display name to a new concrete
 * report instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraReports.UI;
using Enterprise;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using System.Data.Common;
using DevExpress.XtraPrinting;

namespace ZENVIVIO.Business.Reporting.Reports
{
    /// <summary>
    /// Derived reports add their own bands and data. They reach the shared header and footer
    /// controls through the protected fields near the end of the class.
    /// </summary>
    public class BaseReport : XtraReport
    {
        #region Fields
        /// <summary>
        /// Stored and returned unchanged. Nothing in this class reads it.
        /// </summary>
        string _imageName;
        bool _isLandscape;
        /// <summary>
        /// These three flags live on the report. They reach the criteria only when the Criteria
        /// getter copies them.
        /// </summary>
        bool _showMacPolicies;
        bool _showAndroidPolicies;
        bool _showHyperVPolicies;
        #endregion

        #region Properties
        [Description("Show Mac policies on criteria screen")]
        [Category("Behavior")]
        [DefaultValue("false")]
        public bool ShowMacPolicies
        {
            get { return _showMacPolicies; }
            set { _showMacPolicies = value; }
        }

        [Category("Behavior")]
        [DefaultValue("false")]
        [Description("Show Android policies on criteria screen")]
        public bool ShowAndroidPolicies
        {
            get { return _showAndroidPolicies; }
            set { _showAndroidPolicies = value; }
        }

        [Category("Behavior")]
        [Description("Show Hyper-V policies on criteria screen")]
        [DefaultValue("false")]
        public bool ShowHyperVPolicies
        {
            get { return _showHyperVPolicies; }
            set { _showHyperVPolicies = value; }
        }

        [Category("Appearance")]
        [DefaultValue("false")]
        [Description("Set this in addition to the Landscape property in order to get the report to layout the header and footer properly in the designer and at runtime")]
        public bool IsLandscape
        {
            get { return _isLandscape; }
            set
            {
                // The setter moves header and footer controls but does not change the page
                // orientation. In landscape the logo and page counter sit 250 units further right
                // (600 to 850, 675 to 925) and the titles are 250 wider (433 to 683).
                _isLandscape = value;
                if (_isLandscape)
                {
                    pbElvetoLogo.Location = new System.Drawing.Point(850, 8);
                    rtxtDisclaimer.Width = 983;
                    xrPageOfPage.Location = new System.Drawing.Point(925, 8);
                    lblTitle1.Width = 683;
                    lblTitle2.Width = 683;
                }
                else
                {
                    pbElvetoLogo.Location = new System.Drawing.Point(600, 8);
                    rtxtDisclaimer.Width = 433;
                    xrPageOfPage.Location = new System.Drawing.Point(675, 8);
                    lblTitle1.Width = 433;
                    lblTitle2.Width = 433;
                }
            }
        }
        
        [Category("Appearance"),
        DefaultValue(""),
        Description("The name of the icon in the resource file associated with this report")]
        public string ImageName
        {
            get { return _imageName;}
            set { _imageName = value;}
        }

        [Description("Contains the settings used by the Report Criteria Control to lay itself out.")]
        [Category("Behavior")]
        [DefaultValue("")]
        public ReportCriteriaScreenLayout ReportScreenLayout
        {
            get { return _reportCriteriaScreenLayout; }
            set { _reportCriteriaScreenLayout = value; }
        }

        /// <summary>
        /// Created with the report, so the property is never null unless a caller assigns null.
        /// </summary>
        ReportCriteriaScreenLayout _reportCriteriaScreenLayout = new ReportCriteriaScreenLayout();

        public ReportCriteria Criteria
        {
            get
            {
                // Reading Criteria copies the current policy flags onto the criteria object each
                // time. A criteria object assigned through the setter is overwritten with the
                // report's flags on its next read.
                _criteria.ShowAndroidPolicies = this.ShowAndroidPolicies;
                _criteria.ShowMacPolicies = this.ShowMacPolicies;
                _criteria.ShowHyperVPolicies = this.ShowHyperVPolicies;
                return _criteria;
            }
            set
            {
                _criteria = value;
            }
        }

        /// <summary>
        /// The constructor writes to this field directly rather than through Criteria, so no flags
        /// are copied at that point.
        /// </summary>
        ReportCriteria _criteria = new ReportCriteria();

        #endregion

        #region Constructors

        public BaseReport()
        {
            // The designer controls must exist first, because the IsLandscape setter and
            // Initialize use them.
            InitializeComponent();
                        
            //Add Generic Sort Options to each report 
            //Start the sort columns with sort column related to the sort boxes on the report criteria control
            _criteria.AvailableColumns = DefaultAvailableSortColumns;
            // These virtual getters run inside the base constructor, before any derived
            // constructor body. An override must not depend on fields that the derived constructor
            // sets.
            _criteria.SelectedColumns = DefaultSelectedSortColumns;
        }

        #endregion

        #region Virtual Methods
        /// <summary>
        /// A report that does not override this getter gets null here. The base getter throws and
        /// then catches its own exception, so it always falls through to return null. The setter
        /// always throws.
        /// </summary>
        public virtual List<SortColumnData> DefaultAvailableSortColumns
        {
            get
            {
                try 
                {
                    throw new NotImplementedException("You must implment DefaultAvailableSortColumns Get()");
                }
                catch
                { 
                    return null;
                }
            }
            set
            {
                throw new NotImplementedException("You must implment DefaultAvailableSortColumns Set()");
            }
        }

        /// <summary>
        /// Same pattern as DefaultAvailableSortColumns: the base getter returns null and the base
        /// setter always throws.
        /// </summary>
        public virtual List<SortColumnData> DefaultSelectedSortColumns
        {
            get
            {
                try
                {
                    throw new NotImplementedException("You must implment DefaultSelectedSortColumns Get()");
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                throw new NotImplementedException("You must implment DefaultSelectedSortColumns Set()");
            }
        }

        /// <summary>
        /// Initialize all of the report resourses: Controls, Images etc..
        /// </summary>
        public virtual void Initialize()
        {
            // The branded logo is always set. The company logo is only replaced when
            // CompanyLogo.bmp exists in the install folder; otherwise whatever the designer placed
            // there stays.
            pbElvetoLogo.Image = Enterprise.Brand.BrandedReportLogo;
            string strPath = Path.Combine(Enterprise.Arsenal.Utility.GetInstallPath(), "CompanyLogo.bmp");
            if (File.Exists(strPath))
            {
                pbCompanyLogo.Image = Image.FromFile(strPath);
            }

            // When Disclaimer.rtf exists it is read as RTF and replaces the designer disclaimer
            // from the resources. The file is opened read-only and closed by the using block.
            string strDisclaimerPath = Path.Combine(Enterprise.Arsenal.Utility.GetInstallPath(), "Disclaimer.rtf");
            if (File.Exists(strDisclaimerPath))
            {
                using (FileStream stream = new FileStream(strDisclaimerPath,
                    FileMode.Open, FileAccess.Read))
                {
                    rtxtDisclaimer.LoadFile(stream, DevExpress.XtraReports.UI.XRRichTextStreamType.RtfText);
                }
            }
            else
            {
                // Without the file, the disclaimer from the resources is blanked, so the footer
                // shows no disclaimer text.
                this.rtxtDisclaimer.Text = "";
            }
        }

        /// <summary>
        /// This is a virtual method that derived classes override, it is the main method 
        /// that will be called to get report specific data for its respective report
        /// </summary>
        /// <param name="errorMessage">Parameter to be passed in to retreive status messages</param>
        /// <param name="salc">The report queries object used to retrieve the report data</param>
        /// <returns>returns whether the fill operation was successful or not</returns>
        public virtual bool Fill(ref string errorMessage, IReportQueries salc)
        {
            // The subtitle shows the criteria's start and end dates in short-date form, inserted
            // into the resource format string. Reading Criteria here also copies the policy flags
            // onto it. Here salc is not used, errorMessage is left unchanged and the result is
            // always true.
            lblTitle2.Text = string.Format(StringResources.ReportLabel_DateRangeTitle, Criteria.StartDate.ToShortDateString(), Criteria.EndDate.ToShortDateString());

            return true;
        }

        /// <summary>
        /// Show a preview of the report
        /// </summary>
        public void Preview()
        {
            // Opens the print preview for this report instance, including whatever Fill has
            // already placed in it.
            ReportPrintTool tool = new ReportPrintTool(this);
            tool.ShowPreview();
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Each match creates a new report, which runs the full constructor, so the caller owns the
        /// returned instance. Matching is exact and case-sensitive against the display names below.
        /// </summary>
        public static BaseReport GetBaseReportByReportName(string ReportName)
        {
            switch (ReportName)
            {
                case "Agents scanned by Policy":
                    return new AgentListByPolicy();
                case "Applied Patches Detail":
                    return new AppliedPatchesDetailReport();
                case "Applied Patches Summary":
                    return new AppliedPatchesSummaryReport();
                case "Executive Summary":
                    return new ExecutiveSummary();
                case "Firewall Daily Intrusions Blocked":
                    return new FirewallDailyIntrusionsBlockedReport();
                case "Firewall Daily Network Activity":
                    return new FirewallNetworkDailyActivityReport();
                case "Firewall Daily Web Filtering":
                    return new FirewallWebFilteringReport();
                case "Health Summary":
                    return new HealthSummary();
                case "Infected Machine Detail":
                    return new InfectedMachineDetail();
                case "Infected Machine Summary":
                    return new InfectedMachineSummary();
                case "Managed Products":
                    return new ManagedProductReport();
                case "Patch Management Alerts":
                    return new PatchManagementAlertsReport();
                case "Missing Patches Summary":
                    return new MissingPatchesSummaryReport();
                case "Missing Patches Detail":
                    return new MissingPatchesDetailReport();
                case "Patch Management Summary":
                    return new PatchManagementSummaryReport();
                case "Threat Count by Machine":
                    return new ThreatCountByMachine();
                case "Threat Found Detail":
                    return new ThreatFoundDetail();
                case "Threat Severity Detail":
                    return new ThreatSeverityDetail();
                case "Threat Severity Summary":
                    return new ThreatSeveritySummary();
                case "Top 25 Infected Machines":
                    return new Top25InfectedMachines();
                case "Device Control Detail":
                    return new DeviceControlDetailReport();
                case "URLs Blocked Per Agent":
                    return new URLBlockedPerAgentReport();
                // Any name not listed, including null, which a string switch sends to the default
                // case, throws NotSupportedException with the name in the message.
                default:
                    throw new NotSupportedException(String.Format("Invalid report name: {0}", ReportName));
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose. The base report is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// These band and control fields are protected so derived reports can reposition, resize or
        /// fill them, as IsLandscape, Initialize and Fill do here.
        /// </summary>
        protected DevExpress.XtraReports.UI.DetailBand Detail;
        protected DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        protected DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        protected DevExpress.XtraReports.UI.XRPictureBox pbElvetoLogo;
        /// <summary>
        /// Footer date-time stamp. It is private, so derived reports cannot reach it and
        /// IsLandscape does not move it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        protected DevExpress.XtraReports.UI.XRPictureBox pbCompanyLogo;
        protected DevExpress.XtraReports.UI.XRRichText rtxtDisclaimer;
        protected DevExpress.XtraReports.UI.XRPageInfo xrPageOfPage;
        protected DevExpress.XtraReports.UI.XRLabel lblTitle1;
        protected DevExpress.XtraReports.UI.XRLabel lblTitle2;
        /// <summary>
        /// The margin bands are private and are set only from the resources in InitializeComponent.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblTitle2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle1 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbElvetoLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrPageOfPage = new DevExpress.XtraReports.UI.XRPageInfo();
            this.rtxtDisclaimer = new DevExpress.XtraReports.UI.XRRichText();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTitle2,
            this.lblTitle1,
            this.pbCompanyLogo,
            this.pbElvetoLogo});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblTitle2
            // 
            resources.ApplyResources(this.lblTitle2, "lblTitle2");
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle2.StylePriority.UseFont = false;
            this.lblTitle2.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle1
            // 
            resources.ApplyResources(this.lblTitle1, "lblTitle1");
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle1.StylePriority.UseFont = false;
            this.lblTitle1.StylePriority.UseTextAlignment = false;
            // 
            // pbCompanyLogo
            // 
            resources.ApplyResources(this.pbCompanyLogo, "pbCompanyLogo");
            this.pbCompanyLogo.Name = "pbCompanyLogo";
            this.pbCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbElvetoLogo
            // 
            resources.ApplyResources(this.pbElvetoLogo, "pbElvetoLogo");
            this.pbElvetoLogo.Name = "pbElvetoLogo";
            this.pbElvetoLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.pbElvetoLogo.StylePriority.UseBackColor = false;
            this.pbElvetoLogo.StylePriority.UseBorders = false;
            this.pbElvetoLogo.StylePriority.UseFont = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo2,
            this.xrPageOfPage,
            this.rtxtDisclaimer});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrPageInfo2
            // 
            resources.ApplyResources(this.xrPageInfo2, "xrPageInfo2");
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            // 
            // xrPageOfPage
            // 
            resources.ApplyResources(this.xrPageOfPage, "xrPageOfPage");
            this.xrPageOfPage.Name = "xrPageOfPage";
            this.xrPageOfPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageOfPage.StylePriority.UseTextAlignment = false;
            // 
            // rtxtDisclaimer
            // 
            resources.ApplyResources(this.rtxtDisclaimer, "rtxtDisclaimer");
            this.rtxtDisclaimer.Name = "rtxtDisclaimer";
            this.rtxtDisclaimer.SerializableRtfString = resources.GetString("rtxtDisclaimer.SerializableRtfString");
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // BaseReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            resources.ApplyResources(this, "$this");
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.rtxtDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
        #endregion
    }

}
