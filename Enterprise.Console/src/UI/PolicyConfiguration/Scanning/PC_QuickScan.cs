/*
 * Edits the quick-scan schedule, scan locations and scan items of one policy on a page derived
 * from PC_BasePolicyControl. LoadPolicyValues fills the editors through ResetPolicyValues and then
 * hides the right-hand column for Incremental policies. EnableControls sets the title and enabled
 * states from cbEnableScan and the AllowUserToManageScanSchedules flag of _localPolicy; it runs on
 * load, when the scan box is toggled and whenever the page is shown. Typed start and stop times
 * and weekday changes are checked against each other and against other scan schedules through the
 * base ScheduledTimesConflict, and a refused value is put back from the stored policy strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    /// <summary>
    /// Policy page for the quick scan. Values load from _currentPolicy, are written to _localPolicy
    /// on save, and the two are compared to detect unsaved edits.
    /// </summary>
    public class PC_QuickScan : PC_BasePolicyControl
    {
        /// <summary>
        /// Position of cbScanArchives as laid out by InitializeComponent, recorded once when the
        /// page loads.
        /// </summary>
        private Point _originalArchive;
        /// <summary>
        /// Position of cbScanProcesses as laid out by InitializeComponent, recorded at the same
        /// point as _originalArchive.
        /// </summary>
        private Point _originalProcesses;

        private IContainer components;
        private LabelControl lblSchedule;
        private CheckEdit cbEnableScan;
        private LabelControl labelControl2;
        private TimeEdit txtStartTime;
        private TimeEdit txtStopTime;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private CheckEdit cbEnableSun;
        private CheckEdit cbEnableMon;
        private CheckEdit cbEnableTue;
        private CheckEdit cbEnableWed;
        private CheckEdit cbEnableThu;
        private CheckEdit cbEnableFri;
        private CheckEdit cbEnableSat;
        private GroupBox groupBox1;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        /// <summary>
        /// Filled at load from enum descriptions; its text editor is disabled, so a value can only
        /// be picked from the list, and SelectedIndex is what gets stored.
        /// </summary>
        private ComboBoxEdit cboScanThreadPriority;
        private LabelControl labelControl9;
        private CheckEdit cbLocationMostCommon;
        private CheckEdit cbLocationSystemDriveOnly;
        private CheckEdit cbLocationInternalDrivesOnly;
        private CheckEdit cbLocationAllLocalDrives;
        private CheckEdit cbLocationNone;
        private GroupBox groupBox2;
        private LabelControl labelControl10;
        private CheckEdit cbScanArchives;
        private CheckEdit cbScanRootkits;
        private CheckEdit cbScanRegistry;
        private CheckEdit cbScanProcesses;
        private CheckEdit cbScanCookies;
        private LabelControl labelControl8;
        /// <summary>
        /// Integer spin editor limited to two characters with a maximum of 23.
        /// </summary>
        private SpinEdit txtRepeatHours;
        private CheckEdit cbUseRapidScan;

        public override HelpTopicEnum HelpTopic => HelpTopicEnum.HELP_POLICY_SCANNING_QUICK_SCAN;

        #region Constructors

        /// <summary>
        /// InitializeComponent only builds and wires the controls; no policy value is read until
        /// LoadPolicyValues runs.
        /// </summary>
        public PC_QuickScan()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs once when the control is first loaded, before any policy values are shown, so the
        /// priority list exists by the time ResetPolicyValues sets SelectedIndex.
        /// </summary>
        private void QuickScan_Load(object sender, EventArgs e)
        {
            // The runtime setup is skipped inside the Windows Forms designer, where DesignMode is
            // true.
            if (!DesignMode)
            {
                // Descriptions equal to "Deprecated" are left out. SelectedIndex is stored as
                // ScanThreadPriority, so the stored number is a position in this filtered list,
                // not the enum value.
                foreach (ScanThreadPriorityTypesEnum oParam in Enum.GetValues(typeof(ScanThreadPriorityTypesEnum)))
                {
                    if (Utility.GetEnumDescription(oParam) != "Deprecated")
                    {
                        // Worked example: if the enum held A, Deprecated and B in that order, the
                        // list would hold A at index 0 and B at index 1, so a stored priority of 1
                        // selects B.
                        cboScanThreadPriority.Properties.Items.Add(Utility.GetEnumDescription(oParam));
                    }
                }

                _originalArchive = cbScanArchives.Location;
                _originalProcesses = cbScanProcesses.Location;

                // pb32x32 belongs to the base page; only its image is set here, at runtime.
                pb32x32.Image = Brand.ScanQuick32;

                // Get rid of the cut/copy/remove/select all context menu on the controls
                txtStartTime.ContextMenuStrip = new ContextMenuStrip();
                // An empty ContextMenuStrip replaces the editors' built-in cut/copy/paste menu.
                txtStopTime.ContextMenuStrip = new ContextMenuStrip();
                txtRepeatHours.ContextMenuStrip = new ContextMenuStrip();
            }
        }


        /// <summary>
        /// Any control whose left edge is at or right of labelControl8 is hidden for Incremental
        /// policies and shown otherwise. Moving controls in the designer changes which ones this
        /// hides.
        /// </summary>
        private void SetControlsVisibility()
        {
            // PolicyType is stored as an int and is cast to the enum for the comparison.
            var currentPolicyType = (PolicyTypeEnum)_currentPolicy.PolicyType;
            // Layout is suspended so the visibility changes cause a single relayout.
            SuspendLayout();
            // Every control of the page is a direct child, including both group boxes and the base
            // title, image and user-managed label, so each is tested by its own left edge.
            foreach (Control control in Controls)
            {
                var point = control.Location;
                // Example: with labelControl8 at X = 300, controls at X = 300 and X = 420 are
                // switched, while a control at X = 20 keeps whatever visibility it already had.
                if (point.X >= labelControl8.Location.X)
                {
                    // For non-Incremental policies this sets Visible to true, so the right-hand
                    // controls come back when the same page later shows another policy type.
                    control.Visible = !(currentPolicyType == PolicyTypeEnum.Incremental);
                }
            }
            // ResumeLayout with no argument performs the layout that was held back.
            ResumeLayout();
        }


        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Values must be loaded before visibility is set, because SetControlsVisibility reads
            // _currentPolicy.PolicyType.
            ResetPolicyValues();
            SetControlsVisibility();
        }

        /// <summary>
        /// Brings every editor back to the values in _currentPolicy, which drops any unsaved edits;
        /// _localPolicy is not written here.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // A change of Checked raises CheckedChanged, which calls EnableControls before the
            // rest of the fields are loaded; the call at the end of this method brings the states
            // up to date.
            cbEnableScan.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableScan;

            // The parse handlers are detached while the stored times are loaded. Otherwise loading
            // could raise the start/stop and conflict warnings, or overwrite the stored values.
            // The handlers are reattached right after.
            txtStopTime.Properties.ParseEditValue -= txtStopTime_Properties_ParseEditValue;
            txtStartTime.Properties.ParseEditValue -= txtStartTime_Properties_ParseEditValue;
            // Stop time is set before start time. A start-before-stop check therefore sees the new
            // stop time, though no handler is attached at this point.
            txtStopTime.Time = DateTime.Parse(_currentPolicy.ScanSchedules.QuickScan.StopTime);
            // Example: a stored "08:30:00" becomes today at 08:30; a string that DateTime.Parse
            // cannot read throws and ends the reset at this point.
            txtStartTime.Time = DateTime.Parse(_currentPolicy.ScanSchedules.QuickScan.StartTime);
            txtStopTime.Properties.ParseEditValue += txtStopTime_Properties_ParseEditValue;
            txtStartTime.Properties.ParseEditValue += txtStartTime_Properties_ParseEditValue;

            // The stored int widens to the decimal Value of the spin editor.
            txtRepeatHours.Value = _currentPolicy.ScanSchedules.QuickScan.RepeatHours;


            // Each assignment that changes a box raises CheckedChanged, so cbCheckedDayChanged
            // runs its clash check during loading too, unlike the time parse handlers that are
            // detached above.
            cbEnableSun.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableSun;
            cbEnableMon.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableMon;
            cbEnableTue.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableTue;
            cbEnableWed.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableWed;
            cbEnableThu.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableThu;
            cbEnableFri.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableFri;
            cbEnableSat.Checked = _currentPolicy.ScanSchedules.QuickScan.EnableSat;
            // This index must match the filtered list built in QuickScan_Load.
            cboScanThreadPriority.SelectedIndex = _currentPolicy.ScanSchedules.QuickScan.ScanThreadPriority;


            // Only one radio in the location group is checked. An unknown stored value falls back
            // to None, which matches the default of getFilesToScan.
            switch ((FilesToScanTypesEnum)_currentPolicy.ScanSchedules.QuickScan.FilesToScan)
            {
                // The stored int is cast to the enum; an int with no matching member reaches the
                // default branch.
                case FilesToScanTypesEnum.None:
                    // All location boxes share RadioGroupIndex 0, so checking one clears whichever
                    // was checked before.
                    cbLocationNone.Checked = true;
                    break;
                case FilesToScanTypesEnum.MostCommon:
                    cbLocationMostCommon.Checked = true;
                    break;
                case FilesToScanTypesEnum.SystemDriveOnly:
                    cbLocationSystemDriveOnly.Checked = true;
                    break;
                case FilesToScanTypesEnum.AllLocalDrives:
                    cbLocationAllLocalDrives.Checked = true;
                    break;
                case FilesToScanTypesEnum.InternalDrivesOnly:
                    cbLocationInternalDrivesOnly.Checked = true;
                    break;
                default:
                    //none
                    cbLocationNone.Checked = true;
                    break;
            }

            // The scan-item boxes have no change handlers, so setting them has no side effects.
            cbScanCookies.Checked = _currentPolicy.ScanSchedules.QuickScan.ScanCookies;
            cbScanProcesses.Checked = _currentPolicy.ScanSchedules.QuickScan.ScanProcesses;
            cbScanRegistry.Checked = _currentPolicy.ScanSchedules.QuickScan.ScanRegistry;
            cbScanRootkits.Checked = _currentPolicy.ScanSchedules.QuickScan.ScanRootkits;
            cbScanArchives.Checked = _currentPolicy.ScanSchedules.QuickScan.ScanArchives;

            cbUseRapidScan.Checked = _currentPolicy.ScanSchedules.QuickScan.UseRapidScan;
            // Enabled states depend on cbEnableScan, so they are refreshed after it is set.
            EnableControls();
        }

        /// <summary>
        /// Copies every editor into _localPolicy. IsDirty compares against _currentPolicy, not
        /// _localPolicy, so writing here does not on its own make the page clean.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            _localPolicy.ScanSchedules.QuickScan.EnableScan = cbEnableScan.Checked;
            // TimeOfDay.ToString gives "HH:mm:ss", for example "08:30:00". IsDirty compares
            // against the same form, so stored times in any other format make the page report
            // changes.
            _localPolicy.ScanSchedules.QuickScan.StartTime = txtStartTime.Time.TimeOfDay.ToString();
            _localPolicy.ScanSchedules.QuickScan.StopTime = txtStopTime.Time.TimeOfDay.ToString();
            // The value is always a whole number from 0 to 23, because of the spin editor's
            // integer setting and MaxValue.
            _localPolicy.ScanSchedules.QuickScan.RepeatHours = (int)txtRepeatHours.Value;
            _localPolicy.ScanSchedules.QuickScan.EnableSun = cbEnableSun.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableMon = cbEnableMon.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableTue = cbEnableTue.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableWed = cbEnableWed.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableThu = cbEnableThu.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableFri = cbEnableFri.Checked;
            _localPolicy.ScanSchedules.QuickScan.EnableSat = cbEnableSat.Checked;
            // Stored as a position in the filtered priority list, the same number
            // ResetPolicyValues reads back into SelectedIndex.
            _localPolicy.ScanSchedules.QuickScan.ScanThreadPriority = cboScanThreadPriority.SelectedIndex;
            // The radio choice is turned back into a FilesToScanTypesEnum int by the same function
            // that IsDirty uses.
            _localPolicy.ScanSchedules.QuickScan.FilesToScan = getFilesToScan();
            _localPolicy.ScanSchedules.QuickScan.ScanCookies = cbScanCookies.Checked;
            _localPolicy.ScanSchedules.QuickScan.ScanProcesses = cbScanProcesses.Checked;
            _localPolicy.ScanSchedules.QuickScan.ScanRegistry = cbScanRegistry.Checked;
            _localPolicy.ScanSchedules.QuickScan.ScanRootkits = cbScanRootkits.Checked;
            _localPolicy.ScanSchedules.QuickScan.ScanArchives = cbScanArchives.Checked;
            _localPolicy.ScanSchedules.QuickScan.UseRapidScan = cbUseRapidScan.Checked;
        }

        /// <summary>
        /// When IsReadOnly is true, this method changes only the two labels and
        /// ShowUserManagedText, and every editor keeps the Enabled state that base.EnableControls
        /// left.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();
            var currentPolicyType = (PolicyTypeEnum)_currentPolicy.PolicyType;
            // The same page serves Incremental policies under its own title.
            lblPageTitle.Text = currentPolicyType == PolicyTypeEnum.Incremental ?
                StringResources.RES_IncrementalScan_PageTitle :
                StringResources.RES_PC_QuickScan_PageTitle;
            // When users manage their own scan schedules, the schedule inputs are locked and the
            // label says so. Priority, locations and scan items stay editable either way.
            ShowUserManagedText = _localPolicy.AgentSettings.AllowUserToManageScanSchedules;

            if (_localPolicy.AgentSettings.AllowUserToManageScanSchedules)
            {
                lblSchedule.Text = StringResources.RES_PC_Scan_UserManagedSettingsLabel;
            }
            else
            {
                lblSchedule.Text = StringResources.RES_PC_Scan_SettingsLabel;
            }
            if (!IsReadOnly)
            {
                // The enable box itself is locked only by the user-managed flag. Its own state
                // decides whether the schedule details below are enabled.
                cbEnableScan.Enabled = !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                // Schedule details are editable only when the scan is enabled and the admin
                // controls the schedule.
                labelControl2.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                labelControl3.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                labelControl4.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                txtStartTime.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                txtStopTime.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                txtRepeatHours.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableSun.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableMon.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableTue.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableWed.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableThu.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableFri.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cbEnableSat.Enabled = cbEnableScan.Checked && !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
                cboScanThreadPriority.Enabled = true;
                cbLocationNone.Enabled = true;
                cbLocationMostCommon.Enabled = true;
                cbLocationSystemDriveOnly.Enabled = true;
                cbLocationAllLocalDrives.Enabled = true;
                cbLocationInternalDrivesOnly.Enabled = true;
                cbScanCookies.Enabled = true;
                cbScanProcesses.Enabled = true;
                cbScanRegistry.Enabled = true;
                cbScanRootkits.Enabled = true;
                cbScanArchives.Enabled = true;
                cbUseRapidScan.Enabled = true;
            }
        }

        /// <summary>
        /// Any single field that differs from _currentPolicy makes the page dirty. With no policy
        /// loaded, it never is.
        /// </summary>
        public override bool IsDirty()
        {
            base.IsDirty();

            // The || chain stops at the first difference, so getFilesToScan and the later
            // comparisons run only when every earlier field matches.
            if (_currentPolicy != null)
            {
                return _currentPolicy.ScanSchedules.QuickScan.EnableScan != cbEnableScan.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.StartTime != txtStartTime.Time.TimeOfDay.ToString()
                    || _currentPolicy.ScanSchedules.QuickScan.StopTime != txtStopTime.Time.TimeOfDay.ToString()
                    || _currentPolicy.ScanSchedules.QuickScan.RepeatHours != (int)txtRepeatHours.Value
                    || _currentPolicy.ScanSchedules.QuickScan.EnableSun != cbEnableSun.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableMon != cbEnableMon.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableTue != cbEnableTue.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableWed != cbEnableWed.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableThu != cbEnableThu.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableFri != cbEnableFri.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.EnableSat != cbEnableSat.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.ScanThreadPriority != cboScanThreadPriority.SelectedIndex
                    || _currentPolicy.ScanSchedules.QuickScan.FilesToScan != getFilesToScan()
                    || _currentPolicy.ScanSchedules.QuickScan.ScanCookies != cbScanCookies.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.ScanProcesses != cbScanProcesses.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.ScanRegistry != cbScanRegistry.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.ScanRootkits != cbScanRootkits.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.ScanArchives != cbScanArchives.Checked
                    || _currentPolicy.ScanSchedules.QuickScan.UseRapidScan != cbUseRapidScan.Checked;
            }
            // No policy is loaded, so there is nothing to compare the editors with.
            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Checks run in a fixed order. If no radio is checked, the result is None, the same
        /// fallback that ResetPolicyValues uses on load.
        /// </summary>
        private int getFilesToScan()
        {
            // Checks run from None to InternalDrivesOnly. If two boxes were checked at once, the
            // earlier one in this order would win.
            if (cbLocationNone.Checked)
            {
                return (int)FilesToScanTypesEnum.None;
            }
            if (cbLocationMostCommon.Checked)
            {
                return (int)FilesToScanTypesEnum.MostCommon;
            }
            if (cbLocationSystemDriveOnly.Checked)
            {
                return (int)FilesToScanTypesEnum.SystemDriveOnly;
            }
            if (cbLocationAllLocalDrives.Checked)
            {
                return (int)FilesToScanTypesEnum.AllLocalDrives;
            }
            // InternalDrivesOnly is the last choice; with no box checked the result is None.
            return cbLocationInternalDrivesOnly.Checked ? (int) FilesToScanTypesEnum.InternalDrivesOnly : (int) FilesToScanTypesEnum.None;
        }


        /// <summary>
        /// Checking or unchecking the scan toggles the schedule inputs on or off.
        /// </summary>
        private void cbEnableScan_CheckedChanged(object sender, EventArgs e)
        {
            // EnableControls reads cbEnableScan.Checked, so every toggle re-evaluates the enabled
            // state of the schedule inputs.
            EnableControls();
        }

        private void PC_QuickScan_VisibleChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (Visible)
                {
                    // The title and enabled states are recomputed from _localPolicy each time the
                    // page is shown.
                    EnableControls();
                }
                else
                {
                    // On hide, the edited start time is kept in _localPolicy. The start-time
                    // conflict handler falls back to this value when it differs from the saved
                    // one.
                    if (_localPolicy != null)
                    {
                        _localPolicy.ScanSchedules.QuickScan.StartTime = txtStartTime.Time.TimeOfDay.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Weekday flags are passed Monday through Saturday and then Sunday; that order must match
        /// the parameter order of the base overload.
        /// </summary>
        private bool ScheduledTimesConflict()
        {
            // The check uses the editor's current Time and the current weekday boxes against the
            // other scan schedules.
            return ScheduledTimesConflict(ScanTypesEnum.QuickScan, Utility.GetEnumDescription(ScanTypesEnum.QuickScan), txtStartTime.Time,
                cbEnableMon.Checked, cbEnableTue.Checked, cbEnableWed.Checked, cbEnableThu.Checked, cbEnableFri.Checked,
                cbEnableSat.Checked, cbEnableSun.Checked);
        }

        /// <summary>
        /// Runs when the editor turns typed text into its value. The three checks run in sequence
        /// on e.Value, and each sees the value left by the check before it.
        /// </summary>
        private void txtStartTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // A start of exactly midnight today (00:00) is changed to 00:01.
            if (DateTime.Parse(e.Value.ToString()) == DateTime.Today)
            {
                // The later checks then test 00:01 instead of 00:00.
                e.Value = DateTime.Today.AddMinutes(1);
                e.Handled = true;
            }

            // A start later than the stop time is refused with a warning and reset to the saved
            // start. For example, "08:30:00" splits into hours 8 and minutes 30. The saved string
            // needs at least "H:m" parts, or int.Parse throws.
            if (DateTime.Parse(e.Value.ToString()) > txtStopTime.Time)
            {
                // The warning is modal, so the value is replaced only after it is dismissed.
                XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidStartTime, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                var oldStartTime = _currentPolicy.ScanSchedules.QuickScan.StartTime.Split(':');
                // Seconds in the saved string are dropped: "08:30:45" gives today at 08:30.
                e.Value = DateTime.Today.AddHours(int.Parse(oldStartTime[0])).AddMinutes(int.Parse(oldStartTime[1]));
                e.Handled = true;
            }

            // On a schedule clash, the value goes back to the session's edited start if there is
            // one. Otherwise it goes back to the saved start.
            if (ScheduledTimesConflict(ScanTypesEnum.QuickScan, Utility.GetEnumDescription(ScanTypesEnum.QuickScan), DateTime.Parse(e.Value.ToString()),
                cbEnableMon.Checked, cbEnableTue.Checked, cbEnableWed.Checked, cbEnableThu.Checked, cbEnableFri.Checked,
                cbEnableSat.Checked, cbEnableSun.Checked))
            {
                // Because e.Value may already hold the reset start from the check above, the clash
                // check tests that value and not the one typed.
                ShowScheduleConflictWarning((PolicyTypeEnum)_currentPolicy.PolicyType);
                // _localPolicy holds a different start after SavePolicyValues or after the page
                // was hidden with an edited time.
                if (_localPolicy.ScanSchedules.QuickScan.StartTime != _currentPolicy.ScanSchedules.QuickScan.StartTime)
                {
                    e.Value = DateTime.Parse(_localPolicy.ScanSchedules.QuickScan.StartTime);
                }
                else
                {
                    e.Value = DateTime.Parse(_currentPolicy.ScanSchedules.QuickScan.StartTime);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks only that the stop time is not before the start; unlike the start-time handler,
        /// it runs no schedule clash check.
        /// </summary>
        private void txtStopTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // An equal start and stop is allowed. Only a stop strictly earlier than the start is
            // refused, and it is reset from the saved stop string.
            if (DateTime.Parse(e.Value.ToString()) < txtStartTime.Time)
            {
                XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidEndTime, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                var oldTime = _currentPolicy.ScanSchedules.QuickScan.StopTime.Split(':');
                // Example: a saved "17:00:00" splits into 17 and 00 and gives today at 17:00.
                e.Value = DateTime.Today.AddHours(int.Parse(oldTime[0])).AddMinutes(int.Parse(oldTime[1]));
                e.Handled = true;
            }
        }

        /// <summary>
        /// A weekday change that causes a clash is reversed.
        /// </summary>
        private void cbCheckedDayChanged(object sender, EventArgs e)
        {
            // The check uses the weekday boxes as they are after this change, together with the
            // start time in the editor.
            if (ScheduledTimesConflict())
            {
                // Restoring the box raises CheckedChanged again, so this handler runs once more on
                // the restored state.
                ShowScheduleConflictWarning((PolicyTypeEnum) _currentPolicy.PolicyType);
              
                ((CheckEdit)sender).Checked = !((CheckEdit)sender).Checked;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control as a direct child of the page, which SetControlsVisibility relies
        /// on, and wires the handlers: CheckedChanged on cbEnableScan, ParseEditValue on both time
        /// editors, one shared weekday handler, Load and VisibleChanged. The location boxes share
        /// RadioGroupIndex 0. Each SetChildIndex call with index 0 moves that control in front of
        /// the earlier ones, so cbUseRapidScan ends up front-most. BeginInit and EndInit bracket
        /// the property setup of each editor, and layout stays suspended until PerformLayout at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PC_QuickScan));
            lblSchedule = new LabelControl();
            cbEnableScan = new CheckEdit();
            labelControl2 = new LabelControl();
            txtStartTime = new TimeEdit();
            txtStopTime = new TimeEdit();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            cbEnableSun = new CheckEdit();
            cbEnableMon = new CheckEdit();
            cbEnableTue = new CheckEdit();
            cbEnableWed = new CheckEdit();
            cbEnableThu = new CheckEdit();
            cbEnableFri = new CheckEdit();
            cbEnableSat = new CheckEdit();
            groupBox1 = new GroupBox();
            labelControl7 = new LabelControl();
            labelControl6 = new LabelControl();
            cboScanThreadPriority = new ComboBoxEdit();
            labelControl9 = new LabelControl();
            cbLocationMostCommon = new CheckEdit();
            cbLocationSystemDriveOnly = new CheckEdit();
            cbLocationInternalDrivesOnly = new CheckEdit();
            cbLocationAllLocalDrives = new CheckEdit();
            cbLocationNone = new CheckEdit();
            groupBox2 = new GroupBox();
            labelControl10 = new LabelControl();
            cbScanArchives = new CheckEdit();
            cbScanRootkits = new CheckEdit();
            cbScanRegistry = new CheckEdit();
            cbScanProcesses = new CheckEdit();
            cbScanCookies = new CheckEdit();
            labelControl8 = new LabelControl();
            txtRepeatHours = new SpinEdit();
            cbUseRapidScan = new CheckEdit();
            ((ISupportInitialize)pb32x32.Properties).BeginInit();
            ((ISupportInitialize)cbEnableScan.Properties).BeginInit();
            ((ISupportInitialize)txtStartTime.Properties).BeginInit();
            ((ISupportInitialize)txtStopTime.Properties).BeginInit();
            ((ISupportInitialize)cbEnableSun.Properties).BeginInit();
            ((ISupportInitialize)cbEnableMon.Properties).BeginInit();
            ((ISupportInitialize)cbEnableTue.Properties).BeginInit();
            ((ISupportInitialize)cbEnableWed.Properties).BeginInit();
            ((ISupportInitialize)cbEnableThu.Properties).BeginInit();
            ((ISupportInitialize)cbEnableFri.Properties).BeginInit();
            ((ISupportInitialize)cbEnableSat.Properties).BeginInit();
            ((ISupportInitialize)cboScanThreadPriority.Properties).BeginInit();
            ((ISupportInitialize)cbLocationMostCommon.Properties).BeginInit();
            ((ISupportInitialize)cbLocationSystemDriveOnly.Properties).BeginInit();
            ((ISupportInitialize)cbLocationInternalDrivesOnly.Properties).BeginInit();
            ((ISupportInitialize)cbLocationAllLocalDrives.Properties).BeginInit();
            ((ISupportInitialize)cbLocationNone.Properties).BeginInit();
            ((ISupportInitialize)cbScanArchives.Properties).BeginInit();
            ((ISupportInitialize)cbScanRootkits.Properties).BeginInit();
            ((ISupportInitialize)cbScanRegistry.Properties).BeginInit();
            ((ISupportInitialize)cbScanProcesses.Properties).BeginInit();
            ((ISupportInitialize)cbScanCookies.Properties).BeginInit();
            ((ISupportInitialize)txtRepeatHours.Properties).BeginInit();
            ((ISupportInitialize)cbUseRapidScan.Properties).BeginInit();
            SuspendLayout();
            // 
            // pb32x32
            // 
            pb32x32.Properties.Appearance.BackColor = (Color)resources.GetObject("pb32x32.Properties.Appearance.BackColor");
            pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            lblPageTitle.Appearance.Font = (Font)resources.GetObject("lblPageTitle.Appearance.Font");
            // 
            // lblSchedule
            // 
            lblSchedule.Appearance.Font = (Font)resources.GetObject("lblSchedule.Appearance.Font");
            resources.ApplyResources(lblSchedule, "lblSchedule");
            lblSchedule.Name = "lblSchedule";
            // 
            // cbEnableScan
            // 
            resources.ApplyResources(cbEnableScan, "cbEnableScan");
            cbEnableScan.Name = "cbEnableScan";
            cbEnableScan.Properties.Caption = resources.GetString("cbEnableScan.Properties.Caption");
            cbEnableScan.CheckedChanged += new EventHandler(cbEnableScan_CheckedChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // txtStartTime
            // 
            resources.ApplyResources(txtStartTime, "txtStartTime");
            txtStartTime.Name = "txtStartTime";
            txtStartTime.Properties.DisplayFormat.FormatString = "HH:mm";
            txtStartTime.Properties.DisplayFormat.FormatType = FormatType.Custom;
            txtStartTime.Properties.EditFormat.FormatString = "HH:mm";
            txtStartTime.Properties.EditFormat.FormatType = FormatType.Custom;
            txtStartTime.Properties.Mask.EditMask = resources.GetString("txtStartTime.Properties.Mask.EditMask");
            txtStartTime.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtStartTime.Properties.Mask.UseMaskAsDisplayFormat");
            txtStartTime.Properties.NullValuePrompt = resources.GetString("txtStartTime.Properties.NullValuePrompt");
            txtStartTime.Properties.ParseEditValue += new ConvertEditValueEventHandler(txtStartTime_Properties_ParseEditValue);
            // 
            // txtStopTime
            // 
            resources.ApplyResources(txtStopTime, "txtStopTime");
            txtStopTime.Name = "txtStopTime";
            txtStopTime.Properties.DisplayFormat.FormatString = "HH:mm";
            txtStopTime.Properties.DisplayFormat.FormatType = FormatType.Custom;
            txtStopTime.Properties.EditFormat.FormatString = "HH:mm";
            txtStopTime.Properties.EditFormat.FormatType = FormatType.Custom;
            txtStopTime.Properties.Mask.EditMask = resources.GetString("txtStopTime.Properties.Mask.EditMask");
            txtStopTime.Properties.NullValuePrompt = resources.GetString("txtStopTime.Properties.NullValuePrompt");
            txtStopTime.Properties.ParseEditValue += new ConvertEditValueEventHandler(txtStopTime_Properties_ParseEditValue);
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // cbEnableSun
            // 
            resources.ApplyResources(cbEnableSun, "cbEnableSun");
            cbEnableSun.Name = "cbEnableSun";
            cbEnableSun.Properties.Caption = resources.GetString("cbEnableSun.Properties.Caption");
            cbEnableSun.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableMon
            // 
            resources.ApplyResources(cbEnableMon, "cbEnableMon");
            cbEnableMon.Name = "cbEnableMon";
            cbEnableMon.Properties.Caption = resources.GetString("cbEnableMon.Properties.Caption");
            cbEnableMon.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableTue
            // 
            resources.ApplyResources(cbEnableTue, "cbEnableTue");
            cbEnableTue.Name = "cbEnableTue";
            cbEnableTue.Properties.Caption = resources.GetString("cbEnableTue.Properties.Caption");
            cbEnableTue.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableWed
            // 
            resources.ApplyResources(cbEnableWed, "cbEnableWed");
            cbEnableWed.Name = "cbEnableWed";
            cbEnableWed.Properties.Caption = resources.GetString("cbEnableWed.Properties.Caption");
            cbEnableWed.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableThu
            // 
            resources.ApplyResources(cbEnableThu, "cbEnableThu");
            cbEnableThu.Name = "cbEnableThu";
            cbEnableThu.Properties.Caption = resources.GetString("cbEnableThu.Properties.Caption");
            cbEnableThu.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableFri
            // 
            resources.ApplyResources(cbEnableFri, "cbEnableFri");
            cbEnableFri.Name = "cbEnableFri";
            cbEnableFri.Properties.Caption = resources.GetString("cbEnableFri.Properties.Caption");
            cbEnableFri.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // cbEnableSat
            // 
            resources.ApplyResources(cbEnableSat, "cbEnableSat");
            cbEnableSat.Name = "cbEnableSat";
            cbEnableSat.Properties.Caption = resources.GetString("cbEnableSat.Properties.Caption");
            cbEnableSat.CheckedChanged += new EventHandler(cbCheckedDayChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // labelControl7
            // 
            resources.ApplyResources(labelControl7, "labelControl7");
            labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = (Font)resources.GetObject("labelControl6.Appearance.Font");
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // cboScanThreadPriority
            // 
            resources.ApplyResources(cboScanThreadPriority, "cboScanThreadPriority");
            cboScanThreadPriority.Name = "cboScanThreadPriority";
            cboScanThreadPriority.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cboScanThreadPriority.Properties.Buttons"))});
            cboScanThreadPriority.Properties.NullValuePrompt = resources.GetString("cboScanThreadPriority.Properties.NullValuePrompt");
            cboScanThreadPriority.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = (Font)resources.GetObject("labelControl9.Appearance.Font");
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // cbLocationMostCommon
            // 
            resources.ApplyResources(cbLocationMostCommon, "cbLocationMostCommon");
            cbLocationMostCommon.Name = "cbLocationMostCommon";
            cbLocationMostCommon.Properties.Caption = resources.GetString("cbLocationMostCommon.Properties.Caption");
            cbLocationMostCommon.Properties.CheckStyle = CheckStyles.Radio;
            cbLocationMostCommon.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            cbLocationMostCommon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            cbLocationMostCommon.Properties.RadioGroupIndex = 0;
            cbLocationMostCommon.TabStop = false;
            // 
            // cbLocationSystemDriveOnly
            // 
            resources.ApplyResources(cbLocationSystemDriveOnly, "cbLocationSystemDriveOnly");
            cbLocationSystemDriveOnly.Name = "cbLocationSystemDriveOnly";
            cbLocationSystemDriveOnly.Properties.Caption = resources.GetString("cbLocationSystemDriveOnly.Properties.Caption");
            cbLocationSystemDriveOnly.Properties.CheckStyle = CheckStyles.Radio;
            cbLocationSystemDriveOnly.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            cbLocationSystemDriveOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            cbLocationSystemDriveOnly.Properties.RadioGroupIndex = 0;
            cbLocationSystemDriveOnly.TabStop = false;
            // 
            // cbLocationInternalDrivesOnly
            // 
            resources.ApplyResources(cbLocationInternalDrivesOnly, "cbLocationInternalDrivesOnly");
            cbLocationInternalDrivesOnly.Name = "cbLocationInternalDrivesOnly";
            cbLocationInternalDrivesOnly.Properties.Caption = resources.GetString("cbLocationInternalDrivesOnly.Properties.Caption");
            cbLocationInternalDrivesOnly.Properties.CheckStyle = CheckStyles.Radio;
            cbLocationInternalDrivesOnly.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            cbLocationInternalDrivesOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            cbLocationInternalDrivesOnly.Properties.RadioGroupIndex = 0;
            cbLocationInternalDrivesOnly.TabStop = false;
            // 
            // cbLocationAllLocalDrives
            // 
            resources.ApplyResources(cbLocationAllLocalDrives, "cbLocationAllLocalDrives");
            cbLocationAllLocalDrives.Name = "cbLocationAllLocalDrives";
            cbLocationAllLocalDrives.Properties.Caption = resources.GetString("cbLocationAllLocalDrives.Properties.Caption");
            cbLocationAllLocalDrives.Properties.CheckStyle = CheckStyles.Radio;
            cbLocationAllLocalDrives.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            cbLocationAllLocalDrives.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            cbLocationAllLocalDrives.Properties.RadioGroupIndex = 0;
            cbLocationAllLocalDrives.TabStop = false;
            // 
            // cbLocationNone
            // 
            resources.ApplyResources(cbLocationNone, "cbLocationNone");
            cbLocationNone.Name = "cbLocationNone";
            cbLocationNone.Properties.Caption = resources.GetString("cbLocationNone.Properties.Caption");
            cbLocationNone.Properties.CheckStyle = CheckStyles.Radio;
            cbLocationNone.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            cbLocationNone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            cbLocationNone.Properties.RadioGroupIndex = 0;
            cbLocationNone.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = (Font)resources.GetObject("labelControl10.Appearance.Font");
            resources.ApplyResources(labelControl10, "labelControl10");
            labelControl10.Name = "labelControl10";
            // 
            // cbScanArchives
            // 
            resources.ApplyResources(cbScanArchives, "cbScanArchives");
            cbScanArchives.Name = "cbScanArchives";
            cbScanArchives.Properties.Caption = resources.GetString("cbScanArchives.Properties.Caption");
            // 
            // cbScanRootkits
            // 
            resources.ApplyResources(cbScanRootkits, "cbScanRootkits");
            cbScanRootkits.Name = "cbScanRootkits";
            cbScanRootkits.Properties.Caption = resources.GetString("cbScanRootkits.Properties.Caption");
            // 
            // cbScanRegistry
            // 
            resources.ApplyResources(cbScanRegistry, "cbScanRegistry");
            cbScanRegistry.Name = "cbScanRegistry";
            cbScanRegistry.Properties.Caption = resources.GetString("cbScanRegistry.Properties.Caption");
            // 
            // cbScanProcesses
            // 
            resources.ApplyResources(cbScanProcesses, "cbScanProcesses");
            cbScanProcesses.Name = "cbScanProcesses";
            cbScanProcesses.Properties.Caption = resources.GetString("cbScanProcesses.Properties.Caption");
            // 
            // cbScanCookies
            // 
            resources.ApplyResources(cbScanCookies, "cbScanCookies");
            cbScanCookies.Name = "cbScanCookies";
            cbScanCookies.Properties.Caption = resources.GetString("cbScanCookies.Properties.Caption");
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = (Font)resources.GetObject("labelControl8.Appearance.Font");
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Name = "labelControl8";
            // 
            // txtRepeatHours
            // 
            resources.ApplyResources(txtRepeatHours, "txtRepeatHours");
            txtRepeatHours.Name = "txtRepeatHours";
            txtRepeatHours.Properties.IsFloatValue = false;
            txtRepeatHours.Properties.Mask.EditMask = resources.GetString("txtRepeatHours.Properties.Mask.EditMask");
            txtRepeatHours.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtRepeatHours.Properties.Mask.MaskType");
            txtRepeatHours.Properties.MaxLength = 2;
            txtRepeatHours.Properties.MaxValue = new decimal(new int[] { 23, 0, 0, 0 });
            txtRepeatHours.Properties.NullValuePrompt = resources.GetString("txtRepeatHours.Properties.NullValuePrompt");
            // 
            // cbUseRapidScan
            // 
            resources.ApplyResources(cbUseRapidScan, "cbUseRapidScan");
            cbUseRapidScan.Name = "cbUseRapidScan";
            cbUseRapidScan.Properties.Caption = resources.GetString("cbUseRapidScan.Properties.Caption");
            // 
            // PC_QuickScan
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbUseRapidScan);
            Controls.Add(lblSchedule);
            Controls.Add(cbEnableScan);
            Controls.Add(txtRepeatHours);
            Controls.Add(labelControl2);
            Controls.Add(labelControl8);
            Controls.Add(labelControl4);
            Controls.Add(txtStartTime);
            Controls.Add(labelControl3);
            Controls.Add(labelControl6);
            Controls.Add(cboScanThreadPriority);
            Controls.Add(labelControl7);
            Controls.Add(cbLocationNone);
            Controls.Add(cbLocationAllLocalDrives);
            Controls.Add(cbLocationMostCommon);
            Controls.Add(cbEnableSun);
            Controls.Add(cbScanArchives);
            Controls.Add(cbScanRootkits);
            Controls.Add(cbEnableSat);
            Controls.Add(labelControl10);
            Controls.Add(cbScanRegistry);
            Controls.Add(cbScanProcesses);
            Controls.Add(labelControl9);
            Controls.Add(cbScanCookies);
            Controls.Add(groupBox2);
            Controls.Add(cbLocationSystemDriveOnly);
            Controls.Add(cbEnableFri);
            Controls.Add(cbLocationInternalDrivesOnly);
            Controls.Add(txtStopTime);
            Controls.Add(groupBox1);
            Controls.Add(cbEnableMon);
            Controls.Add(cbEnableTue);
            Controls.Add(cbEnableThu);
            Controls.Add(cbEnableWed);
            ImageName = "ScanQuick16";
            ImageNameSelected = "ScanQuick16";
            Name = "PC_QuickScan";
            Load += new EventHandler(QuickScan_Load);
            VisibleChanged += new EventHandler(PC_QuickScan_VisibleChanged);
            Controls.SetChildIndex(cbEnableWed, 0);
            Controls.SetChildIndex(cbEnableThu, 0);
            Controls.SetChildIndex(cbEnableTue, 0);
            Controls.SetChildIndex(cbEnableMon, 0);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(txtStopTime, 0);
            Controls.SetChildIndex(cbLocationInternalDrivesOnly, 0);
            Controls.SetChildIndex(cbEnableFri, 0);
            Controls.SetChildIndex(cbLocationSystemDriveOnly, 0);
            Controls.SetChildIndex(groupBox2, 0);
            Controls.SetChildIndex(cbScanCookies, 0);
            Controls.SetChildIndex(labelControl9, 0);
            Controls.SetChildIndex(cbScanProcesses, 0);
            Controls.SetChildIndex(cbScanRegistry, 0);
            Controls.SetChildIndex(labelControl10, 0);
            Controls.SetChildIndex(cbEnableSat, 0);
            Controls.SetChildIndex(cbScanRootkits, 0);
            Controls.SetChildIndex(cbScanArchives, 0);
            Controls.SetChildIndex(cbEnableSun, 0);
            Controls.SetChildIndex(cbLocationMostCommon, 0);
            Controls.SetChildIndex(cbLocationAllLocalDrives, 0);
            Controls.SetChildIndex(cbLocationNone, 0);
            Controls.SetChildIndex(labelControl7, 0);
            Controls.SetChildIndex(cboScanThreadPriority, 0);
            Controls.SetChildIndex(labelControl6, 0);
            Controls.SetChildIndex(labelControl3, 0);
            Controls.SetChildIndex(txtStartTime, 0);
            Controls.SetChildIndex(lblUserManagedText, 0);
            Controls.SetChildIndex(labelControl4, 0);
            Controls.SetChildIndex(labelControl8, 0);
            Controls.SetChildIndex(labelControl2, 0);
            Controls.SetChildIndex(txtRepeatHours, 0);
            Controls.SetChildIndex(cbEnableScan, 0);
            Controls.SetChildIndex(lblSchedule, 0);
            Controls.SetChildIndex(pb32x32, 0);
            Controls.SetChildIndex(lblPageTitle, 0);
            Controls.SetChildIndex(cbUseRapidScan, 0);
            ((ISupportInitialize)pb32x32.Properties).EndInit();
            ((ISupportInitialize)cbEnableScan.Properties).EndInit();
            ((ISupportInitialize)txtStartTime.Properties).EndInit();
            ((ISupportInitialize)txtStopTime.Properties).EndInit();
            ((ISupportInitialize)cbEnableSun.Properties).EndInit();
            ((ISupportInitialize)cbEnableMon.Properties).EndInit();
            ((ISupportInitialize)cbEnableTue.Properties).EndInit();
            ((ISupportInitialize)cbEnableWed.Properties).EndInit();
            ((ISupportInitialize)cbEnableThu.Properties).EndInit();
            ((ISupportInitialize)cbEnableFri.Properties).EndInit();
            ((ISupportInitialize)cbEnableSat.Properties).EndInit();
            ((ISupportInitialize)cboScanThreadPriority.Properties).EndInit();
            ((ISupportInitialize)cbLocationMostCommon.Properties).EndInit();
            ((ISupportInitialize)cbLocationSystemDriveOnly.Properties).EndInit();
            ((ISupportInitialize)cbLocationInternalDrivesOnly.Properties).EndInit();
            ((ISupportInitialize)cbLocationAllLocalDrives.Properties).EndInit();
            ((ISupportInitialize)cbLocationNone.Properties).EndInit();
            ((ISupportInitialize)cbScanArchives.Properties).EndInit();
            ((ISupportInitialize)cbScanRootkits.Properties).EndInit();
            ((ISupportInitialize)cbScanRegistry.Properties).EndInit();
            ((ISupportInitialize)cbScanProcesses.Properties).EndInit();
            ((ISupportInitialize)cbScanCookies.Properties).EndInit();
            ((ISupportInitialize)txtRepeatHours.Properties).EndInit();
            ((ISupportInitialize)cbUseRapidScan.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
