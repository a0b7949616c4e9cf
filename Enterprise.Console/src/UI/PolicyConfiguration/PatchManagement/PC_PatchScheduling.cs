/*
 * Edits the patch scan and patch installation schedules of a policy through two Enabled boxes, two
 * start-time editors, two weekly/monthly radio pairs and four schedule sub-panels. The radio and
 * check-box handlers write the mode and Enabled flags straight into the shared _localPolicy. Start
 * times and day settings reach it only in SavePolicyValues. LoadPolicyValues and the
 * VisibleChanged handler both go through EnableControls, whose radio assignments fire the handlers
 * that swap and reload the panels. IsDirty compares _localPolicy and the editors against
 * _currentPolicy, which this page only reads.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZENVIVIO.Business.CommonUI.Help;

using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
    /// <summary>
    /// Policy page with two independent schedules, scan and installation. Each has an Enabled box,
    /// a start time, and weekly and monthly panels, only one of which is visible at a time.
    /// </summary>
    public class PC_PatchScheduling : PC_BasePolicyControl
    {
        private IContainer components;

        /// <summary>
        /// Scan-schedule panels. Both are loaded from PatchScanSchedule, and only the one matching
        /// the checked scan radio is shown.
        /// </summary>
        private SchedulingMonthly schedulingMonthlyScanning;
        private SchedulingWeekly schedulingWeeklyScanning;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Installation-schedule panels, loaded from PatchInstallationSchedule in the same way as
        /// the scan pair.
        /// </summary>
        private SchedulingWeekly schedulingWeeklyInstallation;
        private SchedulingMonthly schedulingMonthlyInstallation;
        /// <summary>
        /// Radio-style check edits in group 1. The scan pair sits in group 0, so the two schedules
        /// switch modes independently.
        /// </summary>
        private CheckEdit rbWeeklyInstallation;
        private CheckEdit rbMonthlyInstallation;
        private CheckEdit rbMonthlyScanning;
        private CheckEdit rbWeeklyScanning;
        /// <summary>
        /// Time editors shown and edited as HH:mm. Their Text becomes StartTime on save, while
        /// IsDirty reads their Time.
        /// </summary>
        private TimeEdit txtStartTimeScanning;
        private TimeEdit txtStartTimeInstallation;
        /// <summary>
        /// Each box's CheckedChanged handler writes straight to the matching schedule's Enabled and
        /// turns that schedule's controls on or off.
        /// </summary>
        private CheckEdit cbEnabledScanning;
        private CheckEdit cbEnabledInstallation;
        private LabelControl lblStartScanning;
        private LabelControl lblStartInstallation;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_PATCH_SCHEDULING; }
        }

        public PC_PatchScheduling()
        {
            // Builds the controls and wires every CheckedChanged, Load and VisibleChanged handler,
            // so any Checked assignment made after this point runs those handlers.
            InitializeComponent();

            // The title label comes from the base page. Only its text is set here, after
            // InitializeComponent has applied its font.
            lblPageTitle.Text = StringResources.RES_PC_PatchScheduling_PageTitle;
        }

        private void PC_PatchScheduling_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, which cannot resolve the Brand image at design time.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.date_time32;
            }
        }

        /// <summary>
        /// EnableControls runs first so the radio handlers can set panel visibility. The Checked
        /// values are then applied again, and the sub-panels are loaded from both schedules.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            EnableControls();

            // Assigning a different value fires cbEnabledInstallation_CheckedChanged, which writes
            // the same flag back to the policy and refreshes the installation controls. Assigning
            // an equal value fires nothing.
            cbEnabledInstallation.Checked = _localPolicy.PatchManagement.PatchInstallationSchedule.Enabled;
            cbEnabledScanning.Checked = _localPolicy.PatchManagement.PatchScanSchedule.Enabled;

            // ScheduleBy 0 means weekly and 1 means monthly. Any other value leaves both buttons
            // of a pair unchecked.
            rbMonthlyInstallation.Checked = (_localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Monthly);
            // These repeat the assignments EnableControls has just made from the same ScheduleBy
            // values, so normally no radio handler fires here.
            rbWeeklyInstallation.Checked = (_localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Weekly);
            rbMonthlyScanning.Checked = (_localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Monthly);
            rbWeeklyScanning.Checked = (_localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Weekly);

            // All four panels are loaded, the hidden ones included, so each starts from the policy
            // whatever mode is checked. Each panel reads the same schedule object as its partner.
            schedulingMonthlyInstallation.LoadScheduleValues(_localPolicy.PatchManagement.PatchInstallationSchedule);
            schedulingMonthlyScanning.LoadScheduleValues(_localPolicy.PatchManagement.PatchScanSchedule);
            schedulingWeeklyInstallation.LoadScheduleValues(_localPolicy.PatchManagement.PatchInstallationSchedule);
            schedulingWeeklyScanning.LoadScheduleValues(_localPolicy.PatchManagement.PatchScanSchedule);
        }

        /// <summary>
        /// Start times and Enabled flags are always copied. Day settings are copied only from the
        /// dirty panel of the checked mode, so the settings of the other mode stay as they were.
        /// The radios are asked, not the panels' Visible, which is false while the editor shows
        /// another page.
        /// </summary>
        public override void SavePolicyValues()
        {
            // start time section
            _localPolicy.PatchManagement.PatchScanSchedule.StartTime = txtStartTimeScanning.Text;
            // StartTime takes the editor's Text rather than its Time value, which is what IsDirty
            // compares.
            _localPolicy.PatchManagement.PatchInstallationSchedule.StartTime = txtStartTimeInstallation.Text;

            // sanitize the check boxes
            _localPolicy.PatchManagement.PatchScanSchedule.Enabled = cbEnabledScanning.Checked;
            _localPolicy.PatchManagement.PatchInstallationSchedule.Enabled = cbEnabledInstallation.Checked;

            // if selected is weekly
            if (rbWeeklyScanning.Checked && schedulingWeeklyScanning.IsDirty())
            {
                // Each day box maps to one flag. With no box ticked, all seven flags are stored as
                // false.
                _localPolicy.PatchManagement.PatchScanSchedule.EnableMon = schedulingWeeklyScanning.cbMonday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableTue = schedulingWeeklyScanning.cbTuesday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableWed = schedulingWeeklyScanning.cbWednesday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableThu = schedulingWeeklyScanning.cbThursday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableFri = schedulingWeeklyScanning.cbFriday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableSat = schedulingWeeklyScanning.cbSaturday.Checked;
                _localPolicy.PatchManagement.PatchScanSchedule.EnableSun = schedulingWeeklyScanning.cbSunday.Checked;
            }

            // if selected is monthly
            if (rbMonthlyScanning.Checked && schedulingMonthlyScanning.IsDirty())
            {
                // The spin value is the last day the box accepted, so an emptied box keeps it.
                int nDay = Convert.ToInt32(schedulingMonthlyScanning.txtDayOfMonth.Value);
                // Days 29 to 31 only raise an informational message. The value is still saved
                // unchanged.
                if (nDay >= 29)
                {
                    // The message box is modal, so saving pauses here until it is dismissed. The
                    // day number is passed as the format argument.
                    XtraMessageBox.Show(string.Format(StringResources.PC_PatchScheduling_Day31Text, nDay), StringResources.PC_PatchScheduling_Day31ScanTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 0 means a fixed day of the month. 1 means the nth weekday form, which is read
                // from the two combo boxes.
                _localPolicy.PatchManagement.PatchScanSchedule.MonthlyScheduleBy = (schedulingMonthlyScanning.rbDay.Checked == true) ? (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.DayOfMonth : (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.WeekdayOfMonth;
                // Reads the spin value again, giving the same number as nDay. The day is stored
                // even when the weekday form is chosen, so the values for both forms are kept in
                // the policy.
                _localPolicy.PatchManagement.PatchScanSchedule.DayOfMonth = Convert.ToInt32(schedulingMonthlyScanning.txtDayOfMonth.Value);
                // The first entry in the list is stored as 1, so 0 never comes from a selection. A
                // SelectedIndex of -1 stores 0.
                _localPolicy.PatchManagement.PatchScanSchedule.DayOfWeekOrder = schedulingMonthlyScanning.cbDayOfWeekOrder.SelectedIndex + 1;
                // DayOfWeek stays the zero-based list index, unlike DayOfWeekOrder.
                _localPolicy.PatchManagement.PatchScanSchedule.DayOfWeek = schedulingMonthlyScanning.cbDayOfWeek.SelectedIndex;

            }

            // if selected is weekly
            if (rbWeeklyInstallation.Checked && schedulingWeeklyInstallation.IsDirty())
            {
                // Installation copy of the weekly scan step. A clean panel, or the panel of the
                // unchecked mode, leaves the stored days untouched.
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableMon = schedulingWeeklyInstallation.cbMonday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableTue = schedulingWeeklyInstallation.cbTuesday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableWed = schedulingWeeklyInstallation.cbWednesday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableThu = schedulingWeeklyInstallation.cbThursday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableFri = schedulingWeeklyInstallation.cbFriday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableSat = schedulingWeeklyInstallation.cbSaturday.Checked;
                _localPolicy.PatchManagement.PatchInstallationSchedule.EnableSun = schedulingWeeklyInstallation.cbSunday.Checked;
            }

            // if selected is monthly
            if (rbMonthlyInstallation.Checked && schedulingMonthlyInstallation.IsDirty())
            {
                // Same reading and warning as for scanning, with the installation title.
                int nDay = Convert.ToInt32(schedulingMonthlyInstallation.txtDayOfMonth.Value);
                // Example: a value of 30 shows the message with 30 in its text, and then 30 is
                // stored below.
                if (nDay >= 29)
                {
                    XtraMessageBox.Show(string.Format(StringResources.PC_PatchScheduling_Day31Text, nDay), StringResources.PC_PatchScheduling_Day31InstallationTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 0 means a fixed day of the month. 1 means the nth weekday form.
                _localPolicy.PatchManagement.PatchInstallationSchedule.MonthlyScheduleBy = (schedulingMonthlyInstallation.rbDay.Checked == true) ? (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.DayOfMonth : (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.WeekdayOfMonth;
                _localPolicy.PatchManagement.PatchInstallationSchedule.DayOfMonth = Convert.ToInt32(schedulingMonthlyInstallation.txtDayOfMonth.Value);
                // Index + 1, so the first entry is stored as 1.
                _localPolicy.PatchManagement.PatchInstallationSchedule.DayOfWeekOrder = schedulingMonthlyInstallation.cbDayOfWeekOrder.SelectedIndex + 1;
                // Zero-based, as for scanning. With nothing selected, it stores -1.
                _localPolicy.PatchManagement.PatchInstallationSchedule.DayOfWeek = schedulingMonthlyInstallation.cbDayOfWeek.SelectedIndex;

            }
        }

        /// <summary>
        /// Setting the radio buttons here triggers their CheckedChanged handlers, which swap the
        /// panels and reload them from the local policy.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // Order matters when the mode changes. With ScheduleBy monthly and weekly checked,
            // clearing weekly fires its handler, then checking monthly fires the monthly handler,
            // which leaves the monthly panel shown. If a radio already matches, nothing fires.
            rbWeeklyScanning.Checked = (_localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Weekly);
            rbMonthlyScanning.Checked = (_localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Monthly);

            // Same sequence for installation, in its own radio group, so it cannot disturb the
            // scan pair set just above.
            rbWeeklyInstallation.Checked = (_localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Weekly);
            rbMonthlyInstallation.Checked = (_localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy == (int)Arsenal.Data.PatchManagementScheduleBy.Monthly);
            // DateTime.Parse throws if the stored start time cannot be parsed. Only the time part
            // is meaningful to the editor.
            txtStartTimeScanning.Time = DateTime.Parse(_localPolicy.PatchManagement.PatchScanSchedule.StartTime);
            txtStartTimeInstallation.Time = DateTime.Parse(_localPolicy.PatchManagement.PatchInstallationSchedule.StartTime);

            schedulingMonthlyScanning.EnableControls();
            schedulingMonthlyInstallation.EnableControls();

            // Runs after the radios are set, so the enabled state follows the Enabled check boxes.
            // It does not follow whichever panel was just shown.
            EnablePatchScanningControls();
            EnablePatchInstallationControls();
        }

        /// <summary>
        /// Compares the schedule mode and Enabled flags against the local policy. Start times are
        /// compared against the text boxes, because they reach the local policy only in
        /// SavePolicyValues. The policy stores a start time like "08:30:00", which is the form
        /// TimeSpan.ToString() produces.
        /// </summary>
        public override bool IsDirty()
        {
            // dirty only feeds the panel checks below. Each check runs only while no earlier panel
            // has reported a change.
            bool dirty = false;
            // ScheduleBy and Enabled can be read from the local policy because the handlers write
            // them as soon as they change. Example: switching scanning from weekly to monthly sets
            // the local ScheduleBy to monthly, which differs from the current policy, so true is
            // returned without asking any panel.
            if (_localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy != _currentPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy ||
                _localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy != _currentPolicy.PatchManagement.PatchScanSchedule.ScheduleBy ||
                _localPolicy.PatchManagement.PatchInstallationSchedule.Enabled != _currentPolicy.PatchManagement.PatchInstallationSchedule.Enabled ||
                _localPolicy.PatchManagement.PatchScanSchedule.Enabled != _currentPolicy.PatchManagement.PatchScanSchedule.Enabled ||
                _currentPolicy.PatchManagement.PatchScanSchedule.StartTime != txtStartTimeScanning.Time.TimeOfDay.ToString() ||
                _currentPolicy.PatchManagement.PatchInstallationSchedule.StartTime != txtStartTimeInstallation.Time.TimeOfDay.ToString())
            {
                return true;
            }

            // Only the sub-panel for the checked mode is asked. Edits left in the hidden panel do
            // not mark the page dirty.
            if (rbMonthlyScanning.Checked && !dirty)
            {
                // Example: with scanning monthly and installation weekly, if the monthly scan
                // panel reports a change, the weekly installation panel is never asked.
                dirty = schedulingMonthlyScanning.IsDirty();
            }

            if (rbWeeklyScanning.Checked && !dirty)
            {
                dirty = schedulingWeeklyScanning.IsDirty();
            }
            if (rbMonthlyInstallation.Checked && !dirty)
            {
                dirty = schedulingMonthlyInstallation.IsDirty();
            }

            if (rbWeeklyInstallation.Checked && !dirty)
            {
                dirty = schedulingWeeklyInstallation.IsDirty();
            }
            // False only when every top-level value matches and each panel that was asked reports
            // no change.
            return dirty;
        }

        /// <summary>
        /// Fires both when this button is checked and when it is unchecked, so the panels are
        /// swapped on every change. ScheduleBy is written only on the checked transition, so
        /// unchecking never overwrites the mode.
        /// </summary>
        private void rbWeeklyScanning_CheckedChanged(object sender, EventArgs e)
        {
            schedulingWeeklyScanning.Visible = true;
            schedulingMonthlyScanning.Visible = false;
            // Reloading from _localPolicy replaces any unsaved edits in this panel, since day
            // settings reach the policy only in SavePolicyValues.
            schedulingWeeklyScanning.LoadScheduleValues(_localPolicy.PatchManagement.PatchScanSchedule);

            if (rbWeeklyScanning.Checked)
            {
                // Written straight to the policy, which is what lets IsDirty detect a mode change
                // before any save.
                _localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy = (int)Arsenal.Data.PatchManagementScheduleBy.Weekly;
            }
        }
        /// <summary>
        /// Mirror of the weekly handler: shows the monthly panel, reloads it from the local scan
        /// schedule, and sets ScheduleBy to 1 only when this button becomes checked.
        /// </summary>
        private void rbMonthlyScanning_CheckedChanged(object sender, EventArgs e)
        {
            schedulingWeeklyScanning.Visible = false;
            schedulingMonthlyScanning.Visible = true;
            // Like the weekly reload, this drops unsaved edits in the monthly scan panel.
            schedulingMonthlyScanning.LoadScheduleValues(_localPolicy.PatchManagement.PatchScanSchedule);

            if (rbMonthlyScanning.Checked)
            {
                _localPolicy.PatchManagement.PatchScanSchedule.ScheduleBy = (int)Arsenal.Data.PatchManagementScheduleBy.Monthly;
            }
        }
        /// <summary>
        /// Installation counterpart of the scan handler. It is in radio group 1, so it never
        /// affects the scan buttons in group 0.
        /// </summary>
        private void rbWeeklyInstallation_CheckedChanged(object sender, EventArgs e)
        {
            schedulingWeeklyInstallation.Visible = true;
            schedulingMonthlyInstallation.Visible = false;
            // Unsaved edits in the weekly installation panel are replaced here by the policy
            // values.
            schedulingWeeklyInstallation.LoadScheduleValues(_localPolicy.PatchManagement.PatchInstallationSchedule);

            if (rbWeeklyInstallation.Checked)
            {
                _localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy = (int)Arsenal.Data.PatchManagementScheduleBy.Weekly;
            }
        }
        /// <summary>
        /// Shows the monthly installation panel and sets ScheduleBy to 1 only on the checked
        /// transition.
        /// </summary>
        private void rbMonthlyInstallation_CheckedChanged(object sender, EventArgs e)
        {
            schedulingWeeklyInstallation.Visible = false;
            schedulingMonthlyInstallation.Visible = true;
            // Reloads the monthly installation panel from the policy on either transition of this
            // button.
            schedulingMonthlyInstallation.LoadScheduleValues(_localPolicy.PatchManagement.PatchInstallationSchedule);

            if (rbMonthlyInstallation.Checked)
            {
                _localPolicy.PatchManagement.PatchInstallationSchedule.ScheduleBy = (int)Arsenal.Data.PatchManagementScheduleBy.Monthly;
            }
        }

        /// <summary>
        /// Writes through to the local policy immediately, so IsDirty sees the change before any
        /// save.
        /// </summary>
        private void cbEnabledInstallation_CheckedChanged(object sender, EventArgs e)
        {
            _localPolicy.PatchManagement.PatchInstallationSchedule.Enabled = cbEnabledInstallation.Checked;
            EnablePatchInstallationControls();
        }
        private void cbEnabledScanning_CheckedChanged(object sender, EventArgs e)
        {
            // Same write-through for the scan schedule, so its Enabled flag is current in the
            // policy without waiting for a save.
            _localPolicy.PatchManagement.PatchScanSchedule.Enabled = cbEnabledScanning.Checked;
            EnablePatchScanningControls();
        }


        /// <summary>
        /// Every installation control follows the Enabled box, including both panels whether
        /// visible or not.
        /// </summary>
        private void EnablePatchInstallationControls()
        {
            // Unticking the box disables the editors but keeps their values. SavePolicyValues
            // still copies the start time, and the day settings when the panel is dirty.
            lblStartInstallation.Enabled = cbEnabledInstallation.Checked;
            txtStartTimeInstallation.Enabled = cbEnabledInstallation.Checked;
            rbWeeklyInstallation.Enabled = cbEnabledInstallation.Checked;
            rbMonthlyInstallation.Enabled = cbEnabledInstallation.Checked;
            schedulingMonthlyInstallation.Enabled = cbEnabledInstallation.Checked;
            schedulingWeeklyInstallation.Enabled = cbEnabledInstallation.Checked;
        }
        private void EnablePatchScanningControls()
        {
            // Scan counterpart, called from the scan check-box handler and from EnableControls.
            lblStartScanning.Enabled = cbEnabledScanning.Checked;
            txtStartTimeScanning.Enabled = cbEnabledScanning.Checked;
            rbWeeklyScanning.Enabled = cbEnabledScanning.Checked;
            rbMonthlyScanning.Enabled = cbEnabledScanning.Checked;
            schedulingMonthlyScanning.Enabled = cbEnabledScanning.Checked;
            schedulingWeeklyScanning.Enabled = cbEnabledScanning.Checked;
        }

        /// <summary>
        /// Becoming visible re-reads the local policy into the controls. Hiding the page writes
        /// back only the installation Enabled flag. The null check covers a hide before any policy
        /// is loaded.
        /// </summary>
        private void PC_PatchScheduling_VisibleChanged(object sender, EventArgs e)
        {
            // reset value when we set visibility to false..
            if (!DesignMode)
            {
                if (Visible)
                {
                    // Reruns the radio assignments and time parsing, so values changed in the
                    // local policy while the page was hidden are shown when it returns.
                    EnableControls();
                }
                else
                {
                    if (_localPolicy != null)
                    {
                        _localPolicy.PatchManagement.PatchInstallationSchedule.Enabled = cbEnabledInstallation.Checked;
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The child controls added to Controls are disposed by base.Dispose. This step covers
            // only components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pairs the radios by RadioGroupIndex (scan 0, installation 1), gives both time editors an
        /// HH:mm format, and wires every handler this class declares. The SetChildIndex calls set
        /// the z-order of the added controls together with the base page's pb32x32, lblPageTitle
        /// and lblUserManagedText.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PatchScheduling));
            this.schedulingWeeklyScanning = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingWeekly();
            this.schedulingMonthlyScanning = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingMonthly();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.schedulingWeeklyInstallation = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingWeekly();
            this.schedulingMonthlyInstallation = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingMonthly();
            this.rbWeeklyInstallation = new DevExpress.XtraEditors.CheckEdit();
            this.rbMonthlyInstallation = new DevExpress.XtraEditors.CheckEdit();
            this.rbMonthlyScanning = new DevExpress.XtraEditors.CheckEdit();
            this.rbWeeklyScanning = new DevExpress.XtraEditors.CheckEdit();
            this.txtStartTimeScanning = new DevExpress.XtraEditors.TimeEdit();
            this.txtStartTimeInstallation = new DevExpress.XtraEditors.TimeEdit();
            this.cbEnabledScanning = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnabledInstallation = new DevExpress.XtraEditors.CheckEdit();
            this.lblStartScanning = new DevExpress.XtraEditors.LabelControl();
            this.lblStartInstallation = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeeklyInstallation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyInstallation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeeklyScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTimeScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTimeInstallation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabledScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabledInstallation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32.Properties
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // schedulingWeeklyScanning
            // 
            resources.ApplyResources(this.schedulingWeeklyScanning, "schedulingWeeklyScanning");
            this.schedulingWeeklyScanning.Name = "schedulingWeeklyScanning";
            // 
            // schedulingMonthlyScanning
            // 
            resources.ApplyResources(this.schedulingMonthlyScanning, "schedulingMonthlyScanning");
            this.schedulingMonthlyScanning.Name = "schedulingMonthlyScanning";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // schedulingWeeklyInstallation
            // 
            resources.ApplyResources(this.schedulingWeeklyInstallation, "schedulingWeeklyInstallation");
            this.schedulingWeeklyInstallation.Name = "schedulingWeeklyInstallation";
            // 
            // schedulingMonthlyInstallation
            // 
            resources.ApplyResources(this.schedulingMonthlyInstallation, "schedulingMonthlyInstallation");
            this.schedulingMonthlyInstallation.Name = "schedulingMonthlyInstallation";
            // 
            // rbWeeklyInstallation
            // 
            resources.ApplyResources(this.rbWeeklyInstallation, "rbWeeklyInstallation");
            this.rbWeeklyInstallation.Name = "rbWeeklyInstallation";
            this.rbWeeklyInstallation.Properties.Caption = resources.GetString("rbWeeklyInstallation.Properties.Caption");
            this.rbWeeklyInstallation.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeeklyInstallation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWeeklyInstallation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWeeklyInstallation.Properties.RadioGroupIndex = 1;
            this.rbWeeklyInstallation.TabStop = false;
            this.rbWeeklyInstallation.CheckedChanged += new System.EventHandler(this.rbWeeklyInstallation_CheckedChanged);
            // 
            // rbMonthlyInstallation
            // 
            resources.ApplyResources(this.rbMonthlyInstallation, "rbMonthlyInstallation");
            this.rbMonthlyInstallation.Name = "rbMonthlyInstallation";
            this.rbMonthlyInstallation.Properties.Caption = resources.GetString("rbMonthlyInstallation.Properties.Caption");
            this.rbMonthlyInstallation.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyInstallation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbMonthlyInstallation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbMonthlyInstallation.Properties.RadioGroupIndex = 1;
            this.rbMonthlyInstallation.TabStop = false;
            this.rbMonthlyInstallation.CheckedChanged += new System.EventHandler(this.rbMonthlyInstallation_CheckedChanged);
            // 
            // rbMonthlyScanning
            // 
            resources.ApplyResources(this.rbMonthlyScanning, "rbMonthlyScanning");
            this.rbMonthlyScanning.Name = "rbMonthlyScanning";
            this.rbMonthlyScanning.Properties.Caption = resources.GetString("rbMonthlyScanning.Properties.Caption");
            this.rbMonthlyScanning.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyScanning.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbMonthlyScanning.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbMonthlyScanning.Properties.RadioGroupIndex = 0;
            this.rbMonthlyScanning.TabStop = false;
            this.rbMonthlyScanning.CheckedChanged += new System.EventHandler(this.rbMonthlyScanning_CheckedChanged);
            // 
            // rbWeeklyScanning
            // 
            resources.ApplyResources(this.rbWeeklyScanning, "rbWeeklyScanning");
            this.rbWeeklyScanning.Name = "rbWeeklyScanning";
            this.rbWeeklyScanning.Properties.Caption = resources.GetString("rbWeeklyScanning.Properties.Caption");
            this.rbWeeklyScanning.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeeklyScanning.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWeeklyScanning.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWeeklyScanning.Properties.RadioGroupIndex = 0;
            this.rbWeeklyScanning.TabStop = false;
            this.rbWeeklyScanning.CheckedChanged += new System.EventHandler(this.rbWeeklyScanning_CheckedChanged);
            // 
            // txtStartTimeScanning
            // 
            resources.ApplyResources(this.txtStartTimeScanning, "txtStartTimeScanning");
            this.txtStartTimeScanning.Name = "txtStartTimeScanning";
            this.txtStartTimeScanning.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStartTimeScanning.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTimeScanning.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStartTimeScanning.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTimeScanning.Properties.Mask.EditMask = resources.GetString("txtStartTimeScanning.Properties.Mask.EditMask");
            this.txtStartTimeScanning.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtStartTimeScanning.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtStartTimeScanning.Properties.NullValuePrompt = resources.GetString("txtStartTimeScanning.Properties.NullValuePrompt");
            // 
            // txtStartTimeInstallation
            // 
            resources.ApplyResources(this.txtStartTimeInstallation, "txtStartTimeInstallation");
            this.txtStartTimeInstallation.Name = "txtStartTimeInstallation";
            this.txtStartTimeInstallation.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtStartTimeInstallation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTimeInstallation.Properties.EditFormat.FormatString = "HH:mm";
            this.txtStartTimeInstallation.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtStartTimeInstallation.Properties.Mask.EditMask = resources.GetString("txtStartTimeInstallation.Properties.Mask.EditMask");
            this.txtStartTimeInstallation.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtStartTimeInstallation.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtStartTimeInstallation.Properties.NullValuePrompt = resources.GetString("txtStartTimeInstallation.Properties.NullValuePrompt");
            // 
            // cbEnabledScanning
            // 
            resources.ApplyResources(this.cbEnabledScanning, "cbEnabledScanning");
            this.cbEnabledScanning.Name = "cbEnabledScanning";
            this.cbEnabledScanning.Properties.Caption = resources.GetString("cbEnabledScanning.Properties.Caption");
            this.cbEnabledScanning.CheckedChanged += new System.EventHandler(this.cbEnabledScanning_CheckedChanged);
            // 
            // cbEnabledInstallation
            // 
            resources.ApplyResources(this.cbEnabledInstallation, "cbEnabledInstallation");
            this.cbEnabledInstallation.Name = "cbEnabledInstallation";
            this.cbEnabledInstallation.Properties.Caption = resources.GetString("cbEnabledInstallation.Properties.Caption");
            this.cbEnabledInstallation.CheckedChanged += new System.EventHandler(this.cbEnabledInstallation_CheckedChanged);
            // 
            // lblStartScanning
            // 
            resources.ApplyResources(this.lblStartScanning, "lblStartScanning");
            this.lblStartScanning.Name = "lblStartScanning";
            // 
            // lblStartInstallation
            // 
            resources.ApplyResources(this.lblStartInstallation, "lblStartInstallation");
            this.lblStartInstallation.Name = "lblStartInstallation";
            // 
            // PC_PatchScheduling
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStartInstallation);
            this.Controls.Add(this.lblStartScanning);
            this.Controls.Add(this.cbEnabledInstallation);
            this.Controls.Add(this.cbEnabledScanning);
            this.Controls.Add(this.txtStartTimeInstallation);
            this.Controls.Add(this.txtStartTimeScanning);
            this.Controls.Add(this.rbMonthlyScanning);
            this.Controls.Add(this.rbWeeklyScanning);
            this.Controls.Add(this.rbMonthlyInstallation);
            this.Controls.Add(this.rbWeeklyInstallation);
            this.Controls.Add(this.schedulingWeeklyInstallation);
            this.Controls.Add(this.schedulingWeeklyScanning);
            this.Controls.Add(this.schedulingMonthlyInstallation);
            this.Controls.Add(this.schedulingMonthlyScanning);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.ImageName = "date_time16";
            this.ImageNameSelected = "date_time16";
            this.Name = "PC_PatchScheduling";
            this.Load += new System.EventHandler(this.PC_PatchScheduling_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_PatchScheduling_VisibleChanged);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.schedulingMonthlyScanning, 0);
            this.Controls.SetChildIndex(this.schedulingMonthlyInstallation, 0);
            this.Controls.SetChildIndex(this.schedulingWeeklyScanning, 0);
            this.Controls.SetChildIndex(this.schedulingWeeklyInstallation, 0);
            this.Controls.SetChildIndex(this.rbWeeklyInstallation, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.rbMonthlyInstallation, 0);
            this.Controls.SetChildIndex(this.rbWeeklyScanning, 0);
            this.Controls.SetChildIndex(this.rbMonthlyScanning, 0);
            this.Controls.SetChildIndex(this.txtStartTimeScanning, 0);
            this.Controls.SetChildIndex(this.txtStartTimeInstallation, 0);
            this.Controls.SetChildIndex(this.cbEnabledScanning, 0);
            this.Controls.SetChildIndex(this.cbEnabledInstallation, 0);
            this.Controls.SetChildIndex(this.lblStartScanning, 0);
            this.Controls.SetChildIndex(this.lblStartInstallation, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeeklyInstallation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyInstallation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyScanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeeklyScanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTimeScanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTimeInstallation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabledScanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabledInstallation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
