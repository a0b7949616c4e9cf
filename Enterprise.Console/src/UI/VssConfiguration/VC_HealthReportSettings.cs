using DevExpress.XtraCharts;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Configuration;

namespace Enterprise.Console.UI.VssConfiguration
{
    public partial class VC_HealthReportSettings : VC_BaseConfigurationControl
    {
        /// <summary>
        /// A report-settings page showing the site's single weekly scheduled health report.
        /// </summary>
        private Arsenal.Reporting.ScheduledReport emptyReport = new Arsenal.Reporting.ScheduledReport();

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_HEALTH_REPORT_SETTINGS; }
        }

        public VC_HealthReportSettings()
        {
            InitializeComponent();
            // Setting the title here fires TextChanged in the base class, which records it as the
            // original title used for the read-only suffix.
            this.lblPageTitle.Text = StringResources.RES_HealthReportSettings;
        }

        /// <summary>
        /// This will load the specific config values onto the controls
        /// </summary>
        public override void LoadConfigValues()
        {
            // Loading and resetting are the same step. Both re-read the report from the site.
            ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            base.ResetConfigValues();

            // get the weekly reports for the site
            Arsenal.Reporting.ScheduledReport report = this._salc.GetScheduledReportsByType(false, ScheduledReportTypeEnum.Weekly).FirstOrDefault();

            // no report at the moment? Make one.
            if (report == null)
            {
                Logger.Instance.Verbose("No weekly report schedule exists, creating for the first time");

                report = new ScheduledReport();
                // A new report gets defaults here. It is stored only when SaveConfigValues is
                // called.
                this.healthReportSettings.SetHealthReportDefaults(report);
            }

            // set our form using the report config
            this.healthReportSettings.ScheduledReport = report;

            // Runs after ScheduledReport is assigned, so the controls show the report that was
            // just fetched or made.
            this.healthReportSettings.UpdateControls();

            // Runs last, so the read-only state applies to the values just loaded.
            this.EnableControls();
        }

        /// <summary>
        /// This will save the specific config values from the controls. 
        /// </summary>
        /// <returns></returns>
        public override bool SaveConfigValues()
        {
            // Audit entries are taken before ReportToSave, while the control still reflects the
            // edits being compared.
            List<Arsenal.Audit.AuditXmlData> audits = this.healthReportSettings.GetAuditEntries(this._salc.SiteName);
            Arsenal.Reporting.ScheduledReport reportToSave = this.healthReportSettings.ReportToSave();

            // Any recipient shorter than 5 characters is rejected and nothing is saved. Longer
            // text is not checked further here.
            if (reportToSave.Recipient.Length < 5)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ZENVIVIO.Business.CommonUI.PublicStringResources.RES_HealthReportSettings_InvalidEmailPrompt, this._salc.VssConfig.SiteName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (false);
            }
            else
            {
                // Audits are written before the report. If the report save throws, the audits are
                // already stored.
                this._salc.SaveAudits(audits);
                this._salc.SaveScheduledReport(reportToSave);
                return (true);
            }
        }

        /// <summary>
        /// This will enable and disable controls as necessary based on the permissions available. 
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // Set after base.EnableControls, so the icon is applied every time permissions are
            // refreshed.
            this.pb32x32.Image = Brand.ReportViewer32;
        }

        /// <summary>
        /// There has been a change event made. You need to rewrite this in your class for this to work.
        /// </summary>
        /// <returns></returns>
        public override bool IsDirty()
        {
            return this.healthReportSettings.IsDirty();
        }
    }
}
