/*
 * Edits one scheduled report in a WinForms panel built from DevExpress editors: which report runs,
 * its output format, its job name, the data date range and how often it runs. Assigning
 * CurrentScheduledReportR stores the record, looks up its BaseReport and calls LoadReportValues,
 * which fills both combo boxes, copies every field into the editors, then sets enabled states and
 * panel layout. SaveReportValues runs ValidateControl and, if it passes, writes the editors into
 * the base class's LocalScheduledReportR. IsDirty compares the editors with the loaded record. The
 * setter must run before load, save, validate or layout, because all of them read
 * _currentScheduledReport and _previousBaseReport.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZENVIVIO.Business.Reporting;
using ZENVIVIO.Business.Reporting.Reports;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.Common;

using Enterprise;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting;
using Enterprise.ReportViewer;


namespace Enterprise.ReportViewer
{
    /// <summary>
    /// Scheduling page that also drives two sibling controls: a change of report pushes a screen
    /// layout to ReportCriteriaControlReference, and a change of output format turns email controls
    /// on or off in ReportOutputControlReference.
    /// </summary>
    public class ReportScheduleControl : BaseReportSchedulerControl
    {
        /// <summary>
        /// Report definition for the loaded record, found by its ReportName in the setter and
        /// assigned nowhere else, so picking another report in the combo does not change it. Its
        /// EndDate visibility decides the panel layout and whether range flags are saved as true.
        /// </summary>
        BaseReport _previousBaseReport = null;
        /// <summary>
        /// The record as it was loaded. IsDirty uses it as the baseline, ValidateControl uses it
        /// for the run-once comparison and the duplicate-name guid, and SaveReportValues does not
        /// write to it.
        /// </summary>
        ScheduledReport _currentScheduledReport = null;

        #region constructors
        public ReportScheduleControl()
            : base()
        {
            InitializeComponent();
            // An empty ContextMenuStrip replaces the time editor's default menu.
            this.txtRunAt.ContextMenuStrip = new ContextMenuStrip(); //Fix the DA not showing time button            
        }
        #endregion

        #region public methods
        /// <summary>
        /// Rebuilds both combo lists on every call, so calling it twice never duplicates items,
        /// then copies the record into the editors.
        /// </summary>
        public override void LoadReportValues()
        {
            this.cboOutputFormat.Properties.Items.Clear();
            // Items are added in Enum.GetValues order, sorted by underlying value, so a combo
            // index is a position in that order and not the enum's numeric value; OutputFormat is
            // stored and restored as this index.
            foreach (ReportExportFormatEnum format in Enum.GetValues(typeof(ReportExportFormatEnum)))
            {
                cboOutputFormat.Properties.Items.Add(Utility.GetEnumDescription(format));
            }

            //Load combobox items
            this.cboSelectedReport.Properties.Items.Clear();
            // The first ReportPair argument is the text the combo shows (through ToString); the
            // second is what GetReportIdentifier returns and what is compared with and saved to
            // ReportName.
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(AgentListByPolicy.REPORT_NAME, "Agents scanned by Policy"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(ExecutiveSummary.REPORT_NAME, "Executive Summary"));

            // These reports are offered only when SALC.IsPremiumOrBetter is true. A record whose
            // ReportName matches none of the listed items leaves the report combo with no
            // selection after the Clear above.
            if (SALC.IsPremiumOrBetter)
            {
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(AppliedPatchesSummaryReport.REPORT_NAME, "Applied Patches Summary"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(ManagedProductReport.REPORT_NAME, "Managed Products"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(MissingPatchesSummaryReport.REPORT_NAME, "Missing Patches Summary"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(FirewallDailyIntrusionsBlockedReport.REPORT_NAME, "Firewall Daily Intrusions Blocked"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(FirewallNetworkDailyActivityReport.REPORT_NAME, "Firewall Daily Network Activity"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(FirewallWebFilteringReport.REPORT_NAME, "Firewall Daily Web Filtering"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(MissingPatchesDetailReport.REPORT_NAME, "Missing Patches Detail"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(AppliedPatchesDetailReport.REPORT_NAME, "Applied Patches Detail"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(PatchManagementAlertsReport.REPORT_NAME, "Patch Management Alerts"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(PatchManagementSummaryReport.REPORT_NAME, "Patch Management Summary"));
                this.cboSelectedReport.Properties.Items.Add(new ReportPair(DeviceControlDetailReport.REPORT_NAME, "Device Control Detail"));
            }
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(HealthSummary.REPORT_NAME, "Health Summary"));

            this.cboSelectedReport.Properties.Items.Add(new ReportPair(InfectedMachineDetail.REPORT_NAME, "Infected Machine Detail"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(InfectedMachineSummary.REPORT_NAME, "Infected Machine Summary"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(ThreatCountByMachine.REPORT_NAME, "Threat Count by Machine"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(ThreatFoundDetail.REPORT_NAME, "Threat Found Detail"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(ThreatSeverityDetail.REPORT_NAME, "Threat Severity Detail"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(ThreatSeveritySummary.REPORT_NAME, "Threat Severity Summary"));
            this.cboSelectedReport.Properties.Items.Add(new ReportPair(Top25InfectedMachines.REPORT_NAME, "Top 25 Infected Machines"));

            rbUseHoursRange.Checked = _currentScheduledReport.UseHoursRange;
            rbUseDaysRange.Checked = _currentScheduledReport.UseDaysRange;
            rbUseMonthsRange.Checked = _currentScheduledReport.UseMonthsRange;
            rbUseMonthToDate.Checked = _currentScheduledReport.UseMonthToDate;
            rbUseYearToDate.Checked = _currentScheduledReport.UseYearToDate;
            txtNumberOfHours.Value = _currentScheduledReport.NumberOfHours;
            txtNumberOfDays.Value = _currentScheduledReport.NumberOfDays;
            txtNumberOfMonths.Value = _currentScheduledReport.NumberOfMonths;
            txtJobName.Text = _currentScheduledReport.JobName;

            // The handler is detached while selecting so that loading does not push a layout to
            // ReportCriteriaControlReference, then reattached so that later user picks do. The
            // loop does not stop at the first match, so if two items matched, the last one would
            // stay selected.
            this.cboSelectedReport.SelectedValueChanged -= new System.EventHandler(this.cboSelectedReport_SelectedValueChanged);
            foreach (ReportPair pair in cboSelectedReport.Properties.Items)
            {
                if (pair.GetReportIdentifier() == _currentScheduledReport.ReportName)
                {
                    cboSelectedReport.SelectedItem = pair;
                }
            }
            this.cboSelectedReport.SelectedValueChanged += new System.EventHandler(this.cboSelectedReport_SelectedValueChanged);

            // Setting SelectedIndex after the Clear fires cboOutputFormat_SelectedIndexChanged, so
            // loading an HTML schedule shows its message boxes, and ReportOutputControlReference
            // is used during the load.
            cboOutputFormat.SelectedIndex = _currentScheduledReport.OutputFormat;

            rbRunMonthly.Checked = _currentScheduledReport.RunMonthly;
            // The day of month is loaded through Text, but SaveReportValues and IsDirty read it
            // back through Value.
            txtDayOfMonth.Text = _currentScheduledReport.DayOfMonth.ToString();
            rbRunWeekly.Checked = _currentScheduledReport.RunWeekly;
            cbRunSunday.Checked = _currentScheduledReport.RunSunday;
            cbRunMonday.Checked = _currentScheduledReport.RunMonday;
            cbRunTuesday.Checked = _currentScheduledReport.RunTuesday;
            cbRunWednesday.Checked = _currentScheduledReport.RunWednesday;
            cbRunThursday.Checked = _currentScheduledReport.RunThursday;
            cbRunFriday.Checked = _currentScheduledReport.RunFriday;
            cbRunSaturday.Checked = _currentScheduledReport.RunSaturday;
            rbRunOnce.Checked = _currentScheduledReport.RunOnce;
            // The date editor receives the full stored date and time, and txtRunAt receives the
            // separate RunAt value.
            dteRunOnceDate.DateTime = _currentScheduledReport.RunOnceDate;
            txtRunAt.Time = _currentScheduledReport.RunAt;

            // Runs after every radio button has its value, so the enabled states match the loaded
            // choices; the layout then follows _previousBaseReport.
            EnableControls();
            SetControlPositionAndVisibility();
        }

        /// <summary>
        /// Uses two fixed layouts. If the report's EndDate is hidden, the date range panel is
        /// hidden, the name and format panel moves to x=23 and the frequency panel to y=174.
        /// Otherwise the date range panel is shown and the two panels go to x=348 and y=256. Only
        /// one coordinate of each panel changes; the other keeps its current value.
        /// </summary>
        public void SetControlPositionAndVisibility()
        {
            if (!_previousBaseReport.ReportScreenLayout.EndDate.IsVisible)
            {
                this.panelDateRange.Visible = false;
                this.panelReportNameAndFormat.Location = new System.Drawing.Point(23, this.panelReportNameAndFormat.Location.Y);
                this.panelReportFrequency.Location = new System.Drawing.Point(this.panelReportFrequency.Location.X, 174);
            }
            else
            {
                this.panelDateRange.Visible = true;
                this.panelReportNameAndFormat.Location = new System.Drawing.Point(348, this.panelReportNameAndFormat.Location.Y);
                this.panelReportFrequency.Location = new System.Drawing.Point(this.panelReportFrequency.Location.X, 256);
            }            
        }

        /// <summary>
        /// Returns false and changes nothing when validation fails or LocalScheduledReportR is
        /// null. ValidateControl is evaluated first, so its warnings can appear even when there is
        /// no record to write.
        /// </summary>
        public override bool SaveReportValues()
        {
            if (ValidateControl() && LocalScheduledReportR != null)
            {
                // The five range flags are saved as true only when the report shows an end date.
                // With the date panel hidden all five are saved false, while the three counts
                // below are still saved.
                LocalScheduledReportR.UseHoursRange = rbUseHoursRange.Checked && (_previousBaseReport.ReportScreenLayout.EndDate.IsVisible);
                LocalScheduledReportR.UseDaysRange = rbUseDaysRange.Checked && (_previousBaseReport.ReportScreenLayout.EndDate.IsVisible);
                LocalScheduledReportR.UseMonthsRange = rbUseMonthsRange.Checked && (_previousBaseReport.ReportScreenLayout.EndDate.IsVisible);
                LocalScheduledReportR.UseMonthToDate = rbUseMonthToDate.Checked && (_previousBaseReport.ReportScreenLayout.EndDate.IsVisible);
                LocalScheduledReportR.UseYearToDate = rbUseYearToDate.Checked && (_previousBaseReport.ReportScreenLayout.EndDate.IsVisible);
                LocalScheduledReportR.NumberOfHours = Convert.ToInt32(txtNumberOfHours.Value);
                LocalScheduledReportR.NumberOfDays = Convert.ToInt32(txtNumberOfDays.Value);
                LocalScheduledReportR.NumberOfMonths = Convert.ToInt32(txtNumberOfMonths.Value);
                LocalScheduledReportR.JobName = txtJobName.Text;

                // The selected item is cast to ReportPair and its identifier, the second
                // constructor argument, is stored as ReportName.
                ReportPair reportPair = (ReportPair)this.cboSelectedReport.SelectedItem;
                LocalScheduledReportR.ReportName = reportPair.GetReportIdentifier();

                // The index refers to the enum-ordered list that LoadReportValues builds.
                LocalScheduledReportR.OutputFormat = cboOutputFormat.SelectedIndex;

                LocalScheduledReportR.RunMonthly = rbRunMonthly.Checked;
                LocalScheduledReportR.DayOfMonth = Convert.ToInt32(txtDayOfMonth.Value);
                LocalScheduledReportR.RunWeekly = rbRunWeekly.Checked;
                LocalScheduledReportR.RunSunday = cbRunSunday.Checked;
                LocalScheduledReportR.RunMonday = cbRunMonday.Checked;
                LocalScheduledReportR.RunTuesday = cbRunTuesday.Checked;
                LocalScheduledReportR.RunWednesday = cbRunWednesday.Checked;
                LocalScheduledReportR.RunThursday = cbRunThursday.Checked;
                LocalScheduledReportR.RunFriday = cbRunFriday.Checked;
                LocalScheduledReportR.RunSaturday = cbRunSaturday.Checked;
                LocalScheduledReportR.RunOnce = rbRunOnce.Checked;
                // Joins the calendar day from the date editor with the hour and minute from
                // txtRunAt and sets seconds to zero. Example: a date editor holding some day at
                // 00:00 and txtRunAt at 14:30:45 gives that day at 14:30:00. ValidateControl
                // builds the same value.
                LocalScheduledReportR.RunOnceDate = new DateTime(dteRunOnceDate.DateTime.Year, dteRunOnceDate.DateTime.Month, dteRunOnceDate.DateTime.Day, txtRunAt.Time.Hour, txtRunAt.Time.Minute, 0);
                LocalScheduledReportR.RunAt = txtRunAt.Time;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure: run-once time in the past,
        /// empty job name, job name already in use, no frequency chosen, weekly schedule with no
        /// days. Each failure shows a warning, moves focus to the related editor and returns false.
        /// </summary>
        protected override bool ValidateControl()
        {
            //Check Run Once start date
            DateTime inputDate = new DateTime(dteRunOnceDate.DateTime.Year, dteRunOnceDate.DateTime.Month, dteRunOnceDate.DateTime.Day, txtRunAt.Time.Hour, txtRunAt.Time.Minute, 0);

            if (rbRunOnce.Checked) 
            {
                // The past-time check applies only when the date and time or the run-once choice
                // differ from the loaded record. Example: a loaded run-once schedule at a past
                // time passes if left untouched, but changing its minute makes it fail while it is
                // still in the past.
                if ((inputDate != _currentScheduledReport.RunOnceDate) || (rbRunOnce.Checked != _currentScheduledReport.RunOnce))
                {
                    if (inputDate < DateTime.Now)
                    {
                        XtraMessageBox.Show(this, StringResources.RES_ReportScheduleControl_InvalidDateMessage, StringResources.RES_DataEntryError
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dteRunOnceDate.Focus();
                        return false;
                    }
                }
            }

            //Check the JobName for empty
            if (txtJobName.Text.Length < 1)
            {
                XtraMessageBox.Show(this, StringResources.RES_ReportScheduleControl_InvalidJobNameMessage, StringResources.RES_DataEntryError
                , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtJobName.Focus();
                return false;
            }

            //Check if the schedule report name exists
            if (SALC.ScheduledReportNameInUse(_currentScheduledReport.ScheduledReportGuid, txtJobName.Text))
            {
                // SALC receives the loaded record's guid together with the typed name; a true
                // result blocks the save.
                XtraMessageBox.Show(this, StringResources.RES_ReportScheduleControl_DuplicateNameMessage, StringResources.RES_DataEntryError
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtJobName.Focus();
                return false;
            }

            //Check the Frequency to make sure the user has setup sufficient data for us to schedule the report
            if (!rbRunMonthly.Checked && !rbRunWeekly.Checked && !rbRunOnce.Checked)
            {
                // A new or cleared record can have all three frequency radios unchecked, because
                // nothing else forces one of them on.
                XtraMessageBox.Show(this, StringResources.RES_ReportScheduleControl_InvalidFrequencyMessagePartI + Environment.NewLine 
                    + StringResources.RES_ReportScheduleControl_InvalidFrequencyMessagePartII, StringResources.RES_DataEntryError
                , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.rbRunMonthly.Focus();
                return false;
            }

            //Check Days of the Week if RunWeekly is selected
            if (rbRunWeekly.Checked)
            {
                // A weekly schedule needs at least one day checked; focus goes to the Sunday box.
                if (!cbRunSunday.Checked && !cbRunMonday.Checked && !cbRunTuesday.Checked
                    && !cbRunWednesday.Checked && !cbRunThursday.Checked && !cbRunFriday.Checked && !cbRunSaturday.Checked)
                {
                    XtraMessageBox.Show(this, StringResources.RES_ReportScheduleControl_NoDaysSelectedMessagePartI 
                        + Environment.NewLine + StringResources.RES_ReportScheduleControl_NoDaysSelectedMessagePartII, StringResources.RES_DataEntryError
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cbRunSunday.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each count editor is enabled only while its range radio is checked. Month-to-date and
        /// year-to-date have no editor. The day boxes follow the weekly radio, and txtRunAt is
        /// never disabled, so every frequency keeps a run time.
        /// </summary>
        public override void EnableControls()
        {            
            this.txtNumberOfHours.Enabled = rbUseHoursRange.Checked;
            this.txtNumberOfDays.Enabled = rbUseDaysRange.Checked;
            this.txtNumberOfMonths.Enabled = rbUseMonthsRange.Checked;
            this.txtDayOfMonth.Enabled = rbRunMonthly.Checked;
            this.cbRunSunday.Enabled = rbRunWeekly.Checked;
            this.cbRunMonday.Enabled = rbRunWeekly.Checked;
            this.cbRunTuesday.Enabled = rbRunWeekly.Checked;
            this.cbRunWednesday.Enabled = rbRunWeekly.Checked;
            this.cbRunThursday.Enabled = rbRunWeekly.Checked;
            this.cbRunFriday.Enabled = rbRunWeekly.Checked;
            this.cbRunSaturday.Enabled = rbRunWeekly.Checked;
            this.dteRunOnceDate.Enabled = rbRunOnce.Checked;
        }

        /// <summary>
        /// Returns false when no record has been loaded. Otherwise it returns true as soon as any
        /// editor differs from the record.
        /// </summary>
        public override bool IsDirty()
        {

            if (_currentScheduledReport != null)
            {
                ReportPair reportPair = (ReportPair)this.cboSelectedReport.SelectedItem;
                            
                // Range flags are compared without the EndDate mask that SaveReportValues applies.
                // RunOnceDate is compared with the date editor's raw value, not with the
                // date-plus-txtRunAt value that save builds.
                return (_currentScheduledReport.UseHoursRange != rbUseHoursRange.Checked
                    || _currentScheduledReport.UseDaysRange != rbUseDaysRange.Checked
                    || _currentScheduledReport.UseMonthsRange != rbUseMonthsRange.Checked
                    || _currentScheduledReport.UseMonthToDate != rbUseMonthToDate.Checked
                    || _currentScheduledReport.UseYearToDate != rbUseYearToDate.Checked
                    || _currentScheduledReport.NumberOfHours != Convert.ToInt32(txtNumberOfHours.Value)
                    || _currentScheduledReport.NumberOfDays != Convert.ToInt32(txtNumberOfDays.Value)
                    || _currentScheduledReport.NumberOfMonths != Convert.ToInt32(txtNumberOfMonths.Value)
                    || _currentScheduledReport.JobName != txtJobName.Text
                    || _currentScheduledReport.ReportName != reportPair.GetReportIdentifier()
                    || _currentScheduledReport.OutputFormat != cboOutputFormat.SelectedIndex
                    || _currentScheduledReport.RunMonthly != rbRunMonthly.Checked  
                    || _currentScheduledReport.DayOfMonth != Convert.ToInt32(txtDayOfMonth.Value)                    
                    || _currentScheduledReport.RunWeekly != rbRunWeekly.Checked
                    || _currentScheduledReport.RunSunday != cbRunSunday.Checked
                    || _currentScheduledReport.RunMonday != cbRunMonday.Checked
                    || _currentScheduledReport.RunTuesday != cbRunTuesday.Checked
                    || _currentScheduledReport.RunWednesday != cbRunWednesday.Checked
                    || _currentScheduledReport.RunThursday != cbRunThursday.Checked
                    || _currentScheduledReport.RunFriday != cbRunFriday.Checked
                    || _currentScheduledReport.RunSaturday != cbRunSaturday.Checked
                    || _currentScheduledReport.RunOnce != rbRunOnce.Checked
                    || _currentScheduledReport.RunOnceDate != dteRunOnceDate.DateTime
                    || _currentScheduledReport.RunAt != txtRunAt.Time);
            } 
            else
            {
                return false;
            }
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Shared by all eight radio-style CheckEdits. It fires on both checking and unchecking, so
        /// enabled states stay in step with whichever radio becomes active.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableControls();
        }

        /// <summary>
        /// Looks up the newly picked report and sends its layout and default sort columns to the
        /// criteria control. It changes neither _previousBaseReport nor this control's own panels.
        /// </summary>
        private void cboSelectedReport_SelectedValueChanged(object sender, EventArgs e)
        {
            ReportPair reportPair = (ReportPair) this.cboSelectedReport.SelectedItem;
            BaseReport newBaseReport = BaseReport.GetBaseReportByReportName(reportPair.GetReportIdentifier());
            ReportCriteriaControlReference.SetScreenLayout(newBaseReport.ReportScreenLayout, newBaseReport.DefaultAvailableSortColumns, newBaseReport.DefaultSelectedSortColumns);
        }

        private void cboOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // HTML is recognized by comparing display text with the enum description, so it relies
            // on the items being built with the same Utility.GetEnumDescription call.
            if (cboOutputFormat.SelectedItem.ToString() == Utility.GetEnumDescription(ReportExportFormatEnum.HTML))
            {
                XtraMessageBox.Show(StringResources.RES_ReportScheduleControl_NoHTMLEmailMessage, Brand.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Email controls are disabled for HTML, and a second message is shown only when
                // DisableEmailControls returns true. Any other format calls EnableEmailControls.
                if (ReportOutputControlReference.DisableEmailControls())
                {
                    XtraMessageBox.Show(StringResources.RES_ReportScheduleControl_EmailAttachmentMessage, Brand.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
            }
            else 
            {
                ReportOutputControlReference.EnableEmailControls();
            }
            this.EnableControls();
        }
        #endregion

        /// <summary>
        /// Set-only. The base report is resolved before LoadReportValues because that method ends
        /// by reading _previousBaseReport for the layout.
        /// </summary>
        public override ScheduledReport CurrentScheduledReportR
        {
            set
            {
                _currentScheduledReport = value;
                _previousBaseReport = BaseReport.GetBaseReportByReportName(_currentScheduledReport.ReportName);
                this.LoadReportValues();
            }
        }

        /// <summary>
        /// Set by the host; used only when the user picks a different report.
        /// </summary>
        public ReportCriteriaControl ReportCriteriaControlReference { get; set; }
        /// <summary>
        /// Set by the host. It must be assigned before a record is loaded, since the output format
        /// is set during the load.
        /// </summary>
        public ReportOutputControl ReportOutputControlReference { get; set; }

        /// <summary>
        /// Combo item that pairs the display text (first argument, returned by ToString) with the
        /// identifier (second argument) that is persisted and used for lookups.
        /// </summary>
        public class ReportPair
        {
            private string _reportName;
            private string _reportIdentifier;

            public ReportPair(string reportName, string reportIdentifier)
            {
                _reportName = reportName;
                _reportIdentifier = reportIdentifier;
            }

            public override string ToString()
            {
                return _reportName;
            }

            public string GetReportIdentifier()
            {
                return _reportIdentifier;
            }
        }

        #region component designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then hands off
        /// to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the editors from localized resources. The radio-style CheckEdits share
        /// RadioGroupIndex 0 for the range choices (hours, days, months, month-to-date,
        /// year-to-date) and 1 for the frequencies (monthly, weekly, once). The spin editors are
        /// integer-only with bounds days 1–365, day of month 1–31, months 1–120 and hours 1–1072,
        /// and the change handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportScheduleControl));
            this.dteRunOnceDate = new DevExpress.XtraEditors.DateEdit();
            this.rbRunOnce = new DevExpress.XtraEditors.CheckEdit();
            this.rbRunWeekly = new DevExpress.XtraEditors.CheckEdit();
            this.txtNumberOfDays = new DevExpress.XtraEditors.SpinEdit();
            this.rbUseMonthsRange = new DevExpress.XtraEditors.CheckEdit();
            this.rbUseDaysRange = new DevExpress.XtraEditors.CheckEdit();
            this.txtDayOfMonth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtRunAt = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rbRunMonthly = new DevExpress.XtraEditors.CheckEdit();
            this.cboOutputFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboSelectedReport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtJobName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtNumberOfMonths = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbRunSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunFriday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunThursday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunMonday = new DevExpress.XtraEditors.CheckEdit();
            this.cbRunSunday = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbUseHoursRange = new DevExpress.XtraEditors.CheckEdit();
            this.rbUseMonthToDate = new DevExpress.XtraEditors.CheckEdit();
            this.txtNumberOfHours = new DevExpress.XtraEditors.SpinEdit();
            this.rbUseYearToDate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panelReportNameAndFormat = new DevExpress.XtraEditors.PanelControl();
            this.panelDateRange = new DevExpress.XtraEditors.PanelControl();
            this.panelReportFrequency = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dteRunOnceDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRunOnceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunWeekly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseMonthsRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseDaysRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayOfMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRunAt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutputFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectedReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfMonths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunSaturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunMonday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunSunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseHoursRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseMonthToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseYearToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportNameAndFormat)).BeginInit();
            this.panelReportNameAndFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDateRange)).BeginInit();
            this.panelDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportFrequency)).BeginInit();
            this.panelReportFrequency.SuspendLayout();
            this.SuspendLayout();
            // 
            // dteRunOnceDate
            // 
            resources.ApplyResources(this.dteRunOnceDate, "dteRunOnceDate");
            this.dteRunOnceDate.Name = "dteRunOnceDate";
            this.dteRunOnceDate.Properties.AccessibleDescription = resources.GetString("dteRunOnceDate.Properties.AccessibleDescription");
            this.dteRunOnceDate.Properties.AccessibleName = resources.GetString("dteRunOnceDate.Properties.AccessibleName");
            this.dteRunOnceDate.Properties.AutoHeight = ((bool)(resources.GetObject("dteRunOnceDate.Properties.AutoHeight")));
            this.dteRunOnceDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteRunOnceDate.Properties.Buttons"))))});
            this.dteRunOnceDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dteRunOnceDate.Properties.Mask.AutoComplete")));
            this.dteRunOnceDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dteRunOnceDate.Properties.Mask.BeepOnError")));
            this.dteRunOnceDate.Properties.Mask.EditMask = resources.GetString("dteRunOnceDate.Properties.Mask.EditMask");
            this.dteRunOnceDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteRunOnceDate.Properties.Mask.IgnoreMaskBlank")));
            this.dteRunOnceDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteRunOnceDate.Properties.Mask.MaskType")));
            this.dteRunOnceDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dteRunOnceDate.Properties.Mask.PlaceHolder")));
            this.dteRunOnceDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteRunOnceDate.Properties.Mask.SaveLiteral")));
            this.dteRunOnceDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteRunOnceDate.Properties.Mask.ShowPlaceHolders")));
            this.dteRunOnceDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dteRunOnceDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dteRunOnceDate.Properties.NullValuePrompt = resources.GetString("dteRunOnceDate.Properties.NullValuePrompt");
            this.dteRunOnceDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dteRunOnceDate.Properties.NullValuePromptShowForEmptyValue")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.AccessibleDescription = resources.GetString("dteRunOnceDate.Properties.VistaTimeProperties.AccessibleDescription");
            this.dteRunOnceDate.Properties.VistaTimeProperties.AccessibleName = resources.GetString("dteRunOnceDate.Properties.VistaTimeProperties.AccessibleName");
            this.dteRunOnceDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.AutoHeight")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dteRunOnceDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.dteRunOnceDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dteRunOnceDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.dteRunOnceDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dteRunOnceDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // rbRunOnce
            // 
            resources.ApplyResources(this.rbRunOnce, "rbRunOnce");
            this.rbRunOnce.Name = "rbRunOnce";
            this.rbRunOnce.Properties.AccessibleDescription = resources.GetString("rbRunOnce.Properties.AccessibleDescription");
            this.rbRunOnce.Properties.AccessibleName = resources.GetString("rbRunOnce.Properties.AccessibleName");
            this.rbRunOnce.Properties.AutoHeight = ((bool)(resources.GetObject("rbRunOnce.Properties.AutoHeight")));
            this.rbRunOnce.Properties.Caption = resources.GetString("rbRunOnce.Properties.Caption");
            this.rbRunOnce.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRunOnce.Properties.DisplayValueChecked = resources.GetString("rbRunOnce.Properties.DisplayValueChecked");
            this.rbRunOnce.Properties.DisplayValueGrayed = resources.GetString("rbRunOnce.Properties.DisplayValueGrayed");
            this.rbRunOnce.Properties.DisplayValueUnchecked = resources.GetString("rbRunOnce.Properties.DisplayValueUnchecked");
            this.rbRunOnce.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbRunOnce.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbRunOnce.Properties.RadioGroupIndex = 1;
            this.rbRunOnce.TabStop = false;
            this.rbRunOnce.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbRunWeekly
            // 
            resources.ApplyResources(this.rbRunWeekly, "rbRunWeekly");
            this.rbRunWeekly.Name = "rbRunWeekly";
            this.rbRunWeekly.Properties.AccessibleDescription = resources.GetString("rbRunWeekly.Properties.AccessibleDescription");
            this.rbRunWeekly.Properties.AccessibleName = resources.GetString("rbRunWeekly.Properties.AccessibleName");
            this.rbRunWeekly.Properties.AutoHeight = ((bool)(resources.GetObject("rbRunWeekly.Properties.AutoHeight")));
            this.rbRunWeekly.Properties.Caption = resources.GetString("rbRunWeekly.Properties.Caption");
            this.rbRunWeekly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRunWeekly.Properties.DisplayValueChecked = resources.GetString("rbRunWeekly.Properties.DisplayValueChecked");
            this.rbRunWeekly.Properties.DisplayValueGrayed = resources.GetString("rbRunWeekly.Properties.DisplayValueGrayed");
            this.rbRunWeekly.Properties.DisplayValueUnchecked = resources.GetString("rbRunWeekly.Properties.DisplayValueUnchecked");
            this.rbRunWeekly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbRunWeekly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbRunWeekly.Properties.RadioGroupIndex = 1;
            this.rbRunWeekly.TabStop = false;
            this.rbRunWeekly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // txtNumberOfDays
            // 
            resources.ApplyResources(this.txtNumberOfDays, "txtNumberOfDays");
            this.txtNumberOfDays.Name = "txtNumberOfDays";
            this.txtNumberOfDays.Properties.AccessibleDescription = resources.GetString("txtNumberOfDays.Properties.AccessibleDescription");
            this.txtNumberOfDays.Properties.AccessibleName = resources.GetString("txtNumberOfDays.Properties.AccessibleName");
            this.txtNumberOfDays.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumberOfDays.Properties.AutoHeight")));
            this.txtNumberOfDays.Properties.IsFloatValue = false;
            this.txtNumberOfDays.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumberOfDays.Properties.Mask.AutoComplete")));
            this.txtNumberOfDays.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumberOfDays.Properties.Mask.BeepOnError")));
            this.txtNumberOfDays.Properties.Mask.EditMask = resources.GetString("txtNumberOfDays.Properties.Mask.EditMask");
            this.txtNumberOfDays.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumberOfDays.Properties.Mask.IgnoreMaskBlank")));
            this.txtNumberOfDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumberOfDays.Properties.Mask.MaskType")));
            this.txtNumberOfDays.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumberOfDays.Properties.Mask.PlaceHolder")));
            this.txtNumberOfDays.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumberOfDays.Properties.Mask.SaveLiteral")));
            this.txtNumberOfDays.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumberOfDays.Properties.Mask.ShowPlaceHolders")));
            this.txtNumberOfDays.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumberOfDays.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNumberOfDays.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtNumberOfDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumberOfDays.Properties.NullValuePrompt = resources.GetString("txtNumberOfDays.Properties.NullValuePrompt");
            this.txtNumberOfDays.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumberOfDays.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // rbUseMonthsRange
            // 
            resources.ApplyResources(this.rbUseMonthsRange, "rbUseMonthsRange");
            this.rbUseMonthsRange.Name = "rbUseMonthsRange";
            this.rbUseMonthsRange.Properties.AccessibleDescription = resources.GetString("rbUseMonthsRange.Properties.AccessibleDescription");
            this.rbUseMonthsRange.Properties.AccessibleName = resources.GetString("rbUseMonthsRange.Properties.AccessibleName");
            this.rbUseMonthsRange.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseMonthsRange.Properties.AutoHeight")));
            this.rbUseMonthsRange.Properties.Caption = resources.GetString("rbUseMonthsRange.Properties.Caption");
            this.rbUseMonthsRange.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseMonthsRange.Properties.DisplayValueChecked = resources.GetString("rbUseMonthsRange.Properties.DisplayValueChecked");
            this.rbUseMonthsRange.Properties.DisplayValueGrayed = resources.GetString("rbUseMonthsRange.Properties.DisplayValueGrayed");
            this.rbUseMonthsRange.Properties.DisplayValueUnchecked = resources.GetString("rbUseMonthsRange.Properties.DisplayValueUnchecked");
            this.rbUseMonthsRange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseMonthsRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseMonthsRange.Properties.RadioGroupIndex = 0;
            this.rbUseMonthsRange.TabStop = false;
            this.rbUseMonthsRange.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbUseDaysRange
            // 
            resources.ApplyResources(this.rbUseDaysRange, "rbUseDaysRange");
            this.rbUseDaysRange.Name = "rbUseDaysRange";
            this.rbUseDaysRange.Properties.AccessibleDescription = resources.GetString("rbUseDaysRange.Properties.AccessibleDescription");
            this.rbUseDaysRange.Properties.AccessibleName = resources.GetString("rbUseDaysRange.Properties.AccessibleName");
            this.rbUseDaysRange.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseDaysRange.Properties.AutoHeight")));
            this.rbUseDaysRange.Properties.Caption = resources.GetString("rbUseDaysRange.Properties.Caption");
            this.rbUseDaysRange.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseDaysRange.Properties.DisplayValueChecked = resources.GetString("rbUseDaysRange.Properties.DisplayValueChecked");
            this.rbUseDaysRange.Properties.DisplayValueGrayed = resources.GetString("rbUseDaysRange.Properties.DisplayValueGrayed");
            this.rbUseDaysRange.Properties.DisplayValueUnchecked = resources.GetString("rbUseDaysRange.Properties.DisplayValueUnchecked");
            this.rbUseDaysRange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseDaysRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseDaysRange.Properties.RadioGroupIndex = 0;
            this.rbUseDaysRange.TabStop = false;
            this.rbUseDaysRange.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // txtDayOfMonth
            // 
            resources.ApplyResources(this.txtDayOfMonth, "txtDayOfMonth");
            this.txtDayOfMonth.Name = "txtDayOfMonth";
            this.txtDayOfMonth.Properties.AccessibleDescription = resources.GetString("txtDayOfMonth.Properties.AccessibleDescription");
            this.txtDayOfMonth.Properties.AccessibleName = resources.GetString("txtDayOfMonth.Properties.AccessibleName");
            this.txtDayOfMonth.Properties.AutoHeight = ((bool)(resources.GetObject("txtDayOfMonth.Properties.AutoHeight")));
            this.txtDayOfMonth.Properties.IsFloatValue = false;
            this.txtDayOfMonth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDayOfMonth.Properties.Mask.AutoComplete")));
            this.txtDayOfMonth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDayOfMonth.Properties.Mask.BeepOnError")));
            this.txtDayOfMonth.Properties.Mask.EditMask = resources.GetString("txtDayOfMonth.Properties.Mask.EditMask");
            this.txtDayOfMonth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDayOfMonth.Properties.Mask.IgnoreMaskBlank")));
            this.txtDayOfMonth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDayOfMonth.Properties.Mask.MaskType")));
            this.txtDayOfMonth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDayOfMonth.Properties.Mask.PlaceHolder")));
            this.txtDayOfMonth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDayOfMonth.Properties.Mask.SaveLiteral")));
            this.txtDayOfMonth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDayOfMonth.Properties.Mask.ShowPlaceHolders")));
            this.txtDayOfMonth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDayOfMonth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDayOfMonth.Properties.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.txtDayOfMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDayOfMonth.Properties.NullValuePrompt = resources.GetString("txtDayOfMonth.Properties.NullValuePrompt");
            this.txtDayOfMonth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDayOfMonth.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.Name = "labelControl6";
            // 
            // txtRunAt
            // 
            resources.ApplyResources(this.txtRunAt, "txtRunAt");
            this.txtRunAt.Name = "txtRunAt";
            this.txtRunAt.Properties.AccessibleDescription = resources.GetString("txtRunAt.Properties.AccessibleDescription");
            this.txtRunAt.Properties.AccessibleName = resources.GetString("txtRunAt.Properties.AccessibleName");
            this.txtRunAt.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtRunAt.Properties.Appearance.GradientMode")));
            this.txtRunAt.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtRunAt.Properties.Appearance.Image")));
            this.txtRunAt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRunAt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtRunAt.Properties.AutoHeight = ((bool)(resources.GetObject("txtRunAt.Properties.AutoHeight")));
            this.txtRunAt.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRunAt.Properties.Mask.AutoComplete")));
            this.txtRunAt.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRunAt.Properties.Mask.BeepOnError")));
            this.txtRunAt.Properties.Mask.EditMask = resources.GetString("txtRunAt.Properties.Mask.EditMask");
            this.txtRunAt.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRunAt.Properties.Mask.IgnoreMaskBlank")));
            this.txtRunAt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRunAt.Properties.Mask.MaskType")));
            this.txtRunAt.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRunAt.Properties.Mask.PlaceHolder")));
            this.txtRunAt.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRunAt.Properties.Mask.SaveLiteral")));
            this.txtRunAt.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRunAt.Properties.Mask.ShowPlaceHolders")));
            this.txtRunAt.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRunAt.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRunAt.Properties.NullValuePrompt = resources.GetString("txtRunAt.Properties.NullValuePrompt");
            this.txtRunAt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRunAt.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Name = "labelControl5";
            // 
            // rbRunMonthly
            // 
            resources.ApplyResources(this.rbRunMonthly, "rbRunMonthly");
            this.rbRunMonthly.Name = "rbRunMonthly";
            this.rbRunMonthly.Properties.AccessibleDescription = resources.GetString("rbRunMonthly.Properties.AccessibleDescription");
            this.rbRunMonthly.Properties.AccessibleName = resources.GetString("rbRunMonthly.Properties.AccessibleName");
            this.rbRunMonthly.Properties.AutoHeight = ((bool)(resources.GetObject("rbRunMonthly.Properties.AutoHeight")));
            this.rbRunMonthly.Properties.Caption = resources.GetString("rbRunMonthly.Properties.Caption");
            this.rbRunMonthly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRunMonthly.Properties.DisplayValueChecked = resources.GetString("rbRunMonthly.Properties.DisplayValueChecked");
            this.rbRunMonthly.Properties.DisplayValueGrayed = resources.GetString("rbRunMonthly.Properties.DisplayValueGrayed");
            this.rbRunMonthly.Properties.DisplayValueUnchecked = resources.GetString("rbRunMonthly.Properties.DisplayValueUnchecked");
            this.rbRunMonthly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbRunMonthly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbRunMonthly.Properties.RadioGroupIndex = 1;
            this.rbRunMonthly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // cboOutputFormat
            // 
            resources.ApplyResources(this.cboOutputFormat, "cboOutputFormat");
            this.cboOutputFormat.Name = "cboOutputFormat";
            this.cboOutputFormat.Properties.AccessibleDescription = resources.GetString("cboOutputFormat.Properties.AccessibleDescription");
            this.cboOutputFormat.Properties.AccessibleName = resources.GetString("cboOutputFormat.Properties.AccessibleName");
            this.cboOutputFormat.Properties.AutoHeight = ((bool)(resources.GetObject("cboOutputFormat.Properties.AutoHeight")));
            this.cboOutputFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboOutputFormat.Properties.Buttons"))))});
            this.cboOutputFormat.Properties.NullValuePrompt = resources.GetString("cboOutputFormat.Properties.NullValuePrompt");
            this.cboOutputFormat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboOutputFormat.Properties.NullValuePromptShowForEmptyValue")));
            this.cboOutputFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cboOutputFormat_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cboSelectedReport
            // 
            resources.ApplyResources(this.cboSelectedReport, "cboSelectedReport");
            this.cboSelectedReport.Name = "cboSelectedReport";
            this.cboSelectedReport.Properties.AccessibleDescription = resources.GetString("cboSelectedReport.Properties.AccessibleDescription");
            this.cboSelectedReport.Properties.AccessibleName = resources.GetString("cboSelectedReport.Properties.AccessibleName");
            this.cboSelectedReport.Properties.AutoHeight = ((bool)(resources.GetObject("cboSelectedReport.Properties.AutoHeight")));
            this.cboSelectedReport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSelectedReport.Properties.Buttons"))))});
            this.cboSelectedReport.Properties.NullValuePrompt = resources.GetString("cboSelectedReport.Properties.NullValuePrompt");
            this.cboSelectedReport.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboSelectedReport.Properties.NullValuePromptShowForEmptyValue")));
            this.cboSelectedReport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSelectedReport.SelectedValueChanged += new System.EventHandler(this.cboSelectedReport_SelectedValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtJobName
            // 
            resources.ApplyResources(this.txtJobName, "txtJobName");
            this.txtJobName.Name = "txtJobName";
            this.txtJobName.Properties.AccessibleDescription = resources.GetString("txtJobName.Properties.AccessibleDescription");
            this.txtJobName.Properties.AccessibleName = resources.GetString("txtJobName.Properties.AccessibleName");
            this.txtJobName.Properties.AutoHeight = ((bool)(resources.GetObject("txtJobName.Properties.AutoHeight")));
            this.txtJobName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtJobName.Properties.Mask.AutoComplete")));
            this.txtJobName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtJobName.Properties.Mask.BeepOnError")));
            this.txtJobName.Properties.Mask.EditMask = resources.GetString("txtJobName.Properties.Mask.EditMask");
            this.txtJobName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtJobName.Properties.Mask.IgnoreMaskBlank")));
            this.txtJobName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtJobName.Properties.Mask.MaskType")));
            this.txtJobName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtJobName.Properties.Mask.PlaceHolder")));
            this.txtJobName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtJobName.Properties.Mask.SaveLiteral")));
            this.txtJobName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtJobName.Properties.Mask.ShowPlaceHolders")));
            this.txtJobName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtJobName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtJobName.Properties.NullValuePrompt = resources.GetString("txtJobName.Properties.NullValuePrompt");
            this.txtJobName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtJobName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.DisabledImage")));
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.HoverImage")));
            this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
            this.labelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.PressedImage")));
            this.labelControl7.Name = "labelControl7";
            // 
            // txtNumberOfMonths
            // 
            resources.ApplyResources(this.txtNumberOfMonths, "txtNumberOfMonths");
            this.txtNumberOfMonths.Name = "txtNumberOfMonths";
            this.txtNumberOfMonths.Properties.AccessibleDescription = resources.GetString("txtNumberOfMonths.Properties.AccessibleDescription");
            this.txtNumberOfMonths.Properties.AccessibleName = resources.GetString("txtNumberOfMonths.Properties.AccessibleName");
            this.txtNumberOfMonths.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.AutoHeight")));
            this.txtNumberOfMonths.Properties.IsFloatValue = false;
            this.txtNumberOfMonths.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumberOfMonths.Properties.Mask.AutoComplete")));
            this.txtNumberOfMonths.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.Mask.BeepOnError")));
            this.txtNumberOfMonths.Properties.Mask.EditMask = resources.GetString("txtNumberOfMonths.Properties.Mask.EditMask");
            this.txtNumberOfMonths.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.Mask.IgnoreMaskBlank")));
            this.txtNumberOfMonths.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumberOfMonths.Properties.Mask.MaskType")));
            this.txtNumberOfMonths.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumberOfMonths.Properties.Mask.PlaceHolder")));
            this.txtNumberOfMonths.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.Mask.SaveLiteral")));
            this.txtNumberOfMonths.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.Mask.ShowPlaceHolders")));
            this.txtNumberOfMonths.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNumberOfMonths.Properties.MaxValue = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.txtNumberOfMonths.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumberOfMonths.Properties.NullValuePrompt = resources.GetString("txtNumberOfMonths.Properties.NullValuePrompt");
            this.txtNumberOfMonths.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumberOfMonths.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // cbRunSaturday
            // 
            resources.ApplyResources(this.cbRunSaturday, "cbRunSaturday");
            this.cbRunSaturday.Name = "cbRunSaturday";
            this.cbRunSaturday.Properties.AccessibleDescription = resources.GetString("cbRunSaturday.Properties.AccessibleDescription");
            this.cbRunSaturday.Properties.AccessibleName = resources.GetString("cbRunSaturday.Properties.AccessibleName");
            this.cbRunSaturday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunSaturday.Properties.AutoHeight")));
            this.cbRunSaturday.Properties.Caption = resources.GetString("cbRunSaturday.Properties.Caption");
            this.cbRunSaturday.Properties.DisplayValueChecked = resources.GetString("cbRunSaturday.Properties.DisplayValueChecked");
            this.cbRunSaturday.Properties.DisplayValueGrayed = resources.GetString("cbRunSaturday.Properties.DisplayValueGrayed");
            this.cbRunSaturday.Properties.DisplayValueUnchecked = resources.GetString("cbRunSaturday.Properties.DisplayValueUnchecked");
            // 
            // cbRunFriday
            // 
            resources.ApplyResources(this.cbRunFriday, "cbRunFriday");
            this.cbRunFriday.Name = "cbRunFriday";
            this.cbRunFriday.Properties.AccessibleDescription = resources.GetString("cbRunFriday.Properties.AccessibleDescription");
            this.cbRunFriday.Properties.AccessibleName = resources.GetString("cbRunFriday.Properties.AccessibleName");
            this.cbRunFriday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunFriday.Properties.AutoHeight")));
            this.cbRunFriday.Properties.Caption = resources.GetString("cbRunFriday.Properties.Caption");
            this.cbRunFriday.Properties.DisplayValueChecked = resources.GetString("cbRunFriday.Properties.DisplayValueChecked");
            this.cbRunFriday.Properties.DisplayValueGrayed = resources.GetString("cbRunFriday.Properties.DisplayValueGrayed");
            this.cbRunFriday.Properties.DisplayValueUnchecked = resources.GetString("cbRunFriday.Properties.DisplayValueUnchecked");
            // 
            // cbRunThursday
            // 
            resources.ApplyResources(this.cbRunThursday, "cbRunThursday");
            this.cbRunThursday.Name = "cbRunThursday";
            this.cbRunThursday.Properties.AccessibleDescription = resources.GetString("cbRunThursday.Properties.AccessibleDescription");
            this.cbRunThursday.Properties.AccessibleName = resources.GetString("cbRunThursday.Properties.AccessibleName");
            this.cbRunThursday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunThursday.Properties.AutoHeight")));
            this.cbRunThursday.Properties.Caption = resources.GetString("cbRunThursday.Properties.Caption");
            this.cbRunThursday.Properties.DisplayValueChecked = resources.GetString("cbRunThursday.Properties.DisplayValueChecked");
            this.cbRunThursday.Properties.DisplayValueGrayed = resources.GetString("cbRunThursday.Properties.DisplayValueGrayed");
            this.cbRunThursday.Properties.DisplayValueUnchecked = resources.GetString("cbRunThursday.Properties.DisplayValueUnchecked");
            // 
            // cbRunWednesday
            // 
            resources.ApplyResources(this.cbRunWednesday, "cbRunWednesday");
            this.cbRunWednesday.Name = "cbRunWednesday";
            this.cbRunWednesday.Properties.AccessibleDescription = resources.GetString("cbRunWednesday.Properties.AccessibleDescription");
            this.cbRunWednesday.Properties.AccessibleName = resources.GetString("cbRunWednesday.Properties.AccessibleName");
            this.cbRunWednesday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunWednesday.Properties.AutoHeight")));
            this.cbRunWednesday.Properties.Caption = resources.GetString("cbRunWednesday.Properties.Caption");
            this.cbRunWednesday.Properties.DisplayValueChecked = resources.GetString("cbRunWednesday.Properties.DisplayValueChecked");
            this.cbRunWednesday.Properties.DisplayValueGrayed = resources.GetString("cbRunWednesday.Properties.DisplayValueGrayed");
            this.cbRunWednesday.Properties.DisplayValueUnchecked = resources.GetString("cbRunWednesday.Properties.DisplayValueUnchecked");
            // 
            // cbRunTuesday
            // 
            resources.ApplyResources(this.cbRunTuesday, "cbRunTuesday");
            this.cbRunTuesday.Name = "cbRunTuesday";
            this.cbRunTuesday.Properties.AccessibleDescription = resources.GetString("cbRunTuesday.Properties.AccessibleDescription");
            this.cbRunTuesday.Properties.AccessibleName = resources.GetString("cbRunTuesday.Properties.AccessibleName");
            this.cbRunTuesday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunTuesday.Properties.AutoHeight")));
            this.cbRunTuesday.Properties.Caption = resources.GetString("cbRunTuesday.Properties.Caption");
            this.cbRunTuesday.Properties.DisplayValueChecked = resources.GetString("cbRunTuesday.Properties.DisplayValueChecked");
            this.cbRunTuesday.Properties.DisplayValueGrayed = resources.GetString("cbRunTuesday.Properties.DisplayValueGrayed");
            this.cbRunTuesday.Properties.DisplayValueUnchecked = resources.GetString("cbRunTuesday.Properties.DisplayValueUnchecked");
            // 
            // cbRunMonday
            // 
            resources.ApplyResources(this.cbRunMonday, "cbRunMonday");
            this.cbRunMonday.Name = "cbRunMonday";
            this.cbRunMonday.Properties.AccessibleDescription = resources.GetString("cbRunMonday.Properties.AccessibleDescription");
            this.cbRunMonday.Properties.AccessibleName = resources.GetString("cbRunMonday.Properties.AccessibleName");
            this.cbRunMonday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunMonday.Properties.AutoHeight")));
            this.cbRunMonday.Properties.Caption = resources.GetString("cbRunMonday.Properties.Caption");
            this.cbRunMonday.Properties.DisplayValueChecked = resources.GetString("cbRunMonday.Properties.DisplayValueChecked");
            this.cbRunMonday.Properties.DisplayValueGrayed = resources.GetString("cbRunMonday.Properties.DisplayValueGrayed");
            this.cbRunMonday.Properties.DisplayValueUnchecked = resources.GetString("cbRunMonday.Properties.DisplayValueUnchecked");
            // 
            // cbRunSunday
            // 
            resources.ApplyResources(this.cbRunSunday, "cbRunSunday");
            this.cbRunSunday.Name = "cbRunSunday";
            this.cbRunSunday.Properties.AccessibleDescription = resources.GetString("cbRunSunday.Properties.AccessibleDescription");
            this.cbRunSunday.Properties.AccessibleName = resources.GetString("cbRunSunday.Properties.AccessibleName");
            this.cbRunSunday.Properties.AutoHeight = ((bool)(resources.GetObject("cbRunSunday.Properties.AutoHeight")));
            this.cbRunSunday.Properties.Caption = resources.GetString("cbRunSunday.Properties.Caption");
            this.cbRunSunday.Properties.DisplayValueChecked = resources.GetString("cbRunSunday.Properties.DisplayValueChecked");
            this.cbRunSunday.Properties.DisplayValueGrayed = resources.GetString("cbRunSunday.Properties.DisplayValueGrayed");
            this.cbRunSunday.Properties.DisplayValueUnchecked = resources.GetString("cbRunSunday.Properties.DisplayValueUnchecked");
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbUseHoursRange
            // 
            resources.ApplyResources(this.rbUseHoursRange, "rbUseHoursRange");
            this.rbUseHoursRange.Name = "rbUseHoursRange";
            this.rbUseHoursRange.Properties.AccessibleDescription = resources.GetString("rbUseHoursRange.Properties.AccessibleDescription");
            this.rbUseHoursRange.Properties.AccessibleName = resources.GetString("rbUseHoursRange.Properties.AccessibleName");
            this.rbUseHoursRange.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseHoursRange.Properties.AutoHeight")));
            this.rbUseHoursRange.Properties.Caption = resources.GetString("rbUseHoursRange.Properties.Caption");
            this.rbUseHoursRange.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseHoursRange.Properties.DisplayValueChecked = resources.GetString("rbUseHoursRange.Properties.DisplayValueChecked");
            this.rbUseHoursRange.Properties.DisplayValueGrayed = resources.GetString("rbUseHoursRange.Properties.DisplayValueGrayed");
            this.rbUseHoursRange.Properties.DisplayValueUnchecked = resources.GetString("rbUseHoursRange.Properties.DisplayValueUnchecked");
            this.rbUseHoursRange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseHoursRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseHoursRange.Properties.RadioGroupIndex = 0;
            this.rbUseHoursRange.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbUseMonthToDate
            // 
            resources.ApplyResources(this.rbUseMonthToDate, "rbUseMonthToDate");
            this.rbUseMonthToDate.Name = "rbUseMonthToDate";
            this.rbUseMonthToDate.Properties.AccessibleDescription = resources.GetString("rbUseMonthToDate.Properties.AccessibleDescription");
            this.rbUseMonthToDate.Properties.AccessibleName = resources.GetString("rbUseMonthToDate.Properties.AccessibleName");
            this.rbUseMonthToDate.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseMonthToDate.Properties.AutoHeight")));
            this.rbUseMonthToDate.Properties.Caption = resources.GetString("rbUseMonthToDate.Properties.Caption");
            this.rbUseMonthToDate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseMonthToDate.Properties.DisplayValueChecked = resources.GetString("rbUseMonthToDate.Properties.DisplayValueChecked");
            this.rbUseMonthToDate.Properties.DisplayValueGrayed = resources.GetString("rbUseMonthToDate.Properties.DisplayValueGrayed");
            this.rbUseMonthToDate.Properties.DisplayValueUnchecked = resources.GetString("rbUseMonthToDate.Properties.DisplayValueUnchecked");
            this.rbUseMonthToDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseMonthToDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseMonthToDate.Properties.RadioGroupIndex = 0;
            this.rbUseMonthToDate.TabStop = false;
            this.rbUseMonthToDate.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // txtNumberOfHours
            // 
            resources.ApplyResources(this.txtNumberOfHours, "txtNumberOfHours");
            this.txtNumberOfHours.Name = "txtNumberOfHours";
            this.txtNumberOfHours.Properties.AccessibleDescription = resources.GetString("txtNumberOfHours.Properties.AccessibleDescription");
            this.txtNumberOfHours.Properties.AccessibleName = resources.GetString("txtNumberOfHours.Properties.AccessibleName");
            this.txtNumberOfHours.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumberOfHours.Properties.AutoHeight")));
            this.txtNumberOfHours.Properties.IsFloatValue = false;
            this.txtNumberOfHours.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumberOfHours.Properties.Mask.AutoComplete")));
            this.txtNumberOfHours.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumberOfHours.Properties.Mask.BeepOnError")));
            this.txtNumberOfHours.Properties.Mask.EditMask = resources.GetString("txtNumberOfHours.Properties.Mask.EditMask");
            this.txtNumberOfHours.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumberOfHours.Properties.Mask.IgnoreMaskBlank")));
            this.txtNumberOfHours.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumberOfHours.Properties.Mask.MaskType")));
            this.txtNumberOfHours.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumberOfHours.Properties.Mask.PlaceHolder")));
            this.txtNumberOfHours.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumberOfHours.Properties.Mask.SaveLiteral")));
            this.txtNumberOfHours.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumberOfHours.Properties.Mask.ShowPlaceHolders")));
            this.txtNumberOfHours.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumberOfHours.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNumberOfHours.Properties.MaxValue = new decimal(new int[] {
            1072,
            0,
            0,
            0});
            this.txtNumberOfHours.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumberOfHours.Properties.NullValuePrompt = resources.GetString("txtNumberOfHours.Properties.NullValuePrompt");
            this.txtNumberOfHours.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumberOfHours.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // rbUseYearToDate
            // 
            resources.ApplyResources(this.rbUseYearToDate, "rbUseYearToDate");
            this.rbUseYearToDate.Name = "rbUseYearToDate";
            this.rbUseYearToDate.Properties.AccessibleDescription = resources.GetString("rbUseYearToDate.Properties.AccessibleDescription");
            this.rbUseYearToDate.Properties.AccessibleName = resources.GetString("rbUseYearToDate.Properties.AccessibleName");
            this.rbUseYearToDate.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseYearToDate.Properties.AutoHeight")));
            this.rbUseYearToDate.Properties.Caption = resources.GetString("rbUseYearToDate.Properties.Caption");
            this.rbUseYearToDate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseYearToDate.Properties.DisplayValueChecked = resources.GetString("rbUseYearToDate.Properties.DisplayValueChecked");
            this.rbUseYearToDate.Properties.DisplayValueGrayed = resources.GetString("rbUseYearToDate.Properties.DisplayValueGrayed");
            this.rbUseYearToDate.Properties.DisplayValueUnchecked = resources.GetString("rbUseYearToDate.Properties.DisplayValueUnchecked");
            this.rbUseYearToDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseYearToDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseYearToDate.Properties.RadioGroupIndex = 0;
            this.rbUseYearToDate.TabStop = false;
            this.rbUseYearToDate.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl15.Appearance.DisabledImage")));
            this.labelControl15.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl15.Appearance.GradientMode")));
            this.labelControl15.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl15.Appearance.HoverImage")));
            this.labelControl15.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl15.Appearance.Image")));
            this.labelControl15.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl15.Appearance.PressedImage")));
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl15.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // panelReportNameAndFormat
            // 
            resources.ApplyResources(this.panelReportNameAndFormat, "panelReportNameAndFormat");
            this.panelReportNameAndFormat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelReportNameAndFormat.Controls.Add(this.labelControl1);
            this.panelReportNameAndFormat.Controls.Add(this.txtJobName);
            this.panelReportNameAndFormat.Controls.Add(this.labelControl2);
            this.panelReportNameAndFormat.Controls.Add(this.cboSelectedReport);
            this.panelReportNameAndFormat.Controls.Add(this.labelControl4);
            this.panelReportNameAndFormat.Controls.Add(this.cboOutputFormat);
            this.panelReportNameAndFormat.Name = "panelReportNameAndFormat";
            // 
            // panelDateRange
            // 
            resources.ApplyResources(this.panelDateRange, "panelDateRange");
            this.panelDateRange.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDateRange.Controls.Add(this.labelControl8);
            this.panelDateRange.Controls.Add(this.rbUseDaysRange);
            this.panelDateRange.Controls.Add(this.rbUseMonthsRange);
            this.panelDateRange.Controls.Add(this.txtNumberOfDays);
            this.panelDateRange.Controls.Add(this.labelControl14);
            this.panelDateRange.Controls.Add(this.txtNumberOfMonths);
            this.panelDateRange.Controls.Add(this.labelControl13);
            this.panelDateRange.Controls.Add(this.rbUseHoursRange);
            this.panelDateRange.Controls.Add(this.labelControl12);
            this.panelDateRange.Controls.Add(this.rbUseMonthToDate);
            this.panelDateRange.Controls.Add(this.rbUseYearToDate);
            this.panelDateRange.Controls.Add(this.txtNumberOfHours);
            this.panelDateRange.Name = "panelDateRange";
            // 
            // panelReportFrequency
            // 
            resources.ApplyResources(this.panelReportFrequency, "panelReportFrequency");
            this.panelReportFrequency.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelReportFrequency.Controls.Add(this.groupBox2);
            this.panelReportFrequency.Controls.Add(this.rbRunMonthly);
            this.panelReportFrequency.Controls.Add(this.labelControl5);
            this.panelReportFrequency.Controls.Add(this.labelControl15);
            this.panelReportFrequency.Controls.Add(this.txtRunAt);
            this.panelReportFrequency.Controls.Add(this.labelControl3);
            this.panelReportFrequency.Controls.Add(this.labelControl6);
            this.panelReportFrequency.Controls.Add(this.groupBox1);
            this.panelReportFrequency.Controls.Add(this.txtDayOfMonth);
            this.panelReportFrequency.Controls.Add(this.rbRunWeekly);
            this.panelReportFrequency.Controls.Add(this.labelControl11);
            this.panelReportFrequency.Controls.Add(this.rbRunOnce);
            this.panelReportFrequency.Controls.Add(this.cbRunSaturday);
            this.panelReportFrequency.Controls.Add(this.dteRunOnceDate);
            this.panelReportFrequency.Controls.Add(this.cbRunFriday);
            this.panelReportFrequency.Controls.Add(this.labelControl7);
            this.panelReportFrequency.Controls.Add(this.cbRunThursday);
            this.panelReportFrequency.Controls.Add(this.labelControl10);
            this.panelReportFrequency.Controls.Add(this.cbRunWednesday);
            this.panelReportFrequency.Controls.Add(this.cbRunSunday);
            this.panelReportFrequency.Controls.Add(this.cbRunTuesday);
            this.panelReportFrequency.Controls.Add(this.cbRunMonday);
            this.panelReportFrequency.Name = "panelReportFrequency";
            // 
            // ReportScheduleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelReportFrequency);
            this.Controls.Add(this.panelDateRange);
            this.Controls.Add(this.panelReportNameAndFormat);
            this.Controls.Add(this.labelControl9);
            this.Name = "ReportScheduleControl";
            ((System.ComponentModel.ISupportInitialize)(this.dteRunOnceDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRunOnceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunWeekly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseMonthsRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseDaysRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayOfMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRunAt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutputFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectedReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfMonths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunSaturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunMonday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunSunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseHoursRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseMonthToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseYearToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportNameAndFormat)).EndInit();
            this.panelReportNameAndFormat.ResumeLayout(false);
            this.panelReportNameAndFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDateRange)).EndInit();
            this.panelDateRange.ResumeLayout(false);
            this.panelDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelReportFrequency)).EndInit();
            this.panelReportFrequency.ResumeLayout(false);
            this.panelReportFrequency.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the run-once date. Only its calendar day is kept when saving, because the time
        /// comes from txtRunAt.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteRunOnceDate;
        private DevExpress.XtraEditors.CheckEdit rbRunOnce;
        private DevExpress.XtraEditors.CheckEdit rbRunWeekly;
        private DevExpress.XtraEditors.SpinEdit txtNumberOfDays;
        private DevExpress.XtraEditors.CheckEdit rbUseMonthsRange;
        private DevExpress.XtraEditors.CheckEdit rbUseDaysRange;
        /// <summary>
        /// Bounded 1–31 by its spin settings; ValidateControl does not check it further.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtDayOfMonth;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Supplies RunAt and the hour and minute of RunOnceDate.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit txtRunAt;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit rbRunMonthly;
        private DevExpress.XtraEditors.ComboBoxEdit cboOutputFormat;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Holds ReportPair items; its SelectedValueChanged handler is detached during
        /// LoadReportValues.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboSelectedReport;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtJobName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit txtNumberOfMonths;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit cbRunSaturday;
        private DevExpress.XtraEditors.CheckEdit cbRunFriday;
        private DevExpress.XtraEditors.CheckEdit cbRunThursday;
        private DevExpress.XtraEditors.CheckEdit cbRunWednesday;
        private DevExpress.XtraEditors.CheckEdit cbRunTuesday;
        private DevExpress.XtraEditors.CheckEdit cbRunMonday;
        private DevExpress.XtraEditors.CheckEdit cbRunSunday;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CheckEdit rbUseHoursRange;
        private DevExpress.XtraEditors.CheckEdit rbUseMonthToDate;
        /// <summary>
        /// Integer hour count, bounded 1–1072, enabled only while rbUseHoursRange is checked.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtNumberOfHours;
        private DevExpress.XtraEditors.CheckEdit rbUseYearToDate;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Moved horizontally by SetControlPositionAndVisibility depending on whether the date
        /// range panel is shown.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelReportNameAndFormat;
        /// <summary>
        /// Hidden for reports whose screen layout has no visible end date.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelDateRange;
        /// <summary>
        /// Moved vertically by SetControlPositionAndVisibility so it sits under whichever panels
        /// are visible.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelReportFrequency;
        #endregion
    }
}
