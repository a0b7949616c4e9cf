/*
 * Binds the deep-scan schedule section of a policy to the editors on this page. ResetPolicyValues
 * copies _currentPolicy into the controls, SavePolicyValues writes the controls into _localPolicy,
 * and IsDirty compares the controls against _currentPolicy, so any new field must be added to all
 * three. EnableControls sets enabled state from the scan check box and the user-managed setting,
 * then lays out the options by policy type using positions captured in DeepScan_Load. The time
 * editors' parse handlers and the day check boxes reject invalid or conflicting schedules by
 * reverting to stored values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    public partial class PC_DeepScan : PC_BasePolicyControl
    {
        /// <summary>
        /// Design-time positions of the archives and processes boxes, captured in DeepScan_Load;
        /// the Active Directory layout moves both boxes, and these points put them back for other
        /// policy types. If the layout code ran before Load, both points would still be (0,0).
        /// </summary>
        private Point _originalArchive;
        private Point _originalProcesses;

        /// <summary>
        /// Reads _localPolicy, so the property needs a policy to be assigned before it is asked
        /// for.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get
            {
                if ((PolicyTypeEnum)this._localPolicy.PolicyType == PolicyTypeEnum.ActiveDirectory)
                {
                    return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_SCANNING_DEEP_SCAN;
                }
                return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_SCANNING_DEEP_SCAN;
            }
        }

        #region PAGE EVENTS

        public PC_DeepScan() { InitializeComponent(); }

        /// <summary>
        /// Code executed on LOAD
        /// </summary>
        private void DeepScan_Load(object sender, EventArgs e)
        {
            // The guard keeps policy, brand and enum lookups from running inside the designer.
            if (!DesignMode)
            {
                /// ScanThreadPriority
                foreach (ScanThreadPriorityTypesEnum policyType in Enum.GetValues(typeof(ScanThreadPriorityTypesEnum)))
                {
                    // SelectedIndex is saved and restored as the ScanThreadPriority number, so the
                    // list order must match what those numbers mean; each skipped value moves
                    // every later item down one index.
                    if (Utility.GetEnumDescription(policyType) != "Deprecated")
                    {
                        cboScanThreadPriority.Properties.Items.Add(Utility.GetEnumDescription(policyType));
                    }
                }

                // Taken before any layout code can move the boxes, so these stay the designer
                // positions.
                _originalArchive = cbScanArchives.Location;
                _originalProcesses = cbScanProcesses.Location;

                pb32x32.Image = Brand.ScanDeep32;

                // An empty ContextMenuStrip replaces the editor's own right-click menu, so
                // right-clicking these three editors shows no items.
                txtStartTime.ContextMenuStrip = new ContextMenuStrip();
                txtStopTime.ContextMenuStrip = new ContextMenuStrip();
                txtRepeatHours.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        /// <summary>
        /// The base load runs first so that _currentPolicy is in place before the controls are
        /// refilled from it.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        /// <summary>
        /// Reset all controls on page to default values or from _currentPolicy (reread)
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // If this changes the box, its CheckedChanged handler runs EnableControls immediately.
            cbEnableScan.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableScan;

            // The handlers are detached while stored times are assigned, so their range and
            // conflict checks, which compare against the other editor's time, cannot fire on a
            // half-loaded start/stop pair.
            this.txtStopTime.Properties.ParseEditValue -= new ConvertEditValueEventHandler(this.txtStopTime_Properties_ParseEditValue);
            this.txtStartTime.Properties.ParseEditValue -= new ConvertEditValueEventHandler(this.txtStartTime_Properties_ParseEditValue);
            // Parsing a stored string such as "08:30:00" gives today's date at 08:30; a string
            // that is not a time throws FormatException.
            txtStopTime.Time = DateTime.Parse(_currentPolicy.ScanSchedules.DeepScan.StopTime);
            txtStartTime.Time = DateTime.Parse(_currentPolicy.ScanSchedules.DeepScan.StartTime);
            txtRepeatHours.Value = _currentPolicy.ScanSchedules.DeepScan.RepeatHours;

            this.txtStopTime.Properties.ParseEditValue += new ConvertEditValueEventHandler(this.txtStopTime_Properties_ParseEditValue);
            this.txtStartTime.Properties.ParseEditValue += new ConvertEditValueEventHandler(this.txtStartTime_Properties_ParseEditValue);

            // Each assignment that changes a box raises CheckedChanged, so cbCheckedDayChanged
            // runs its conflict check here too.
            cbEnableSun.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableSun;
            cbEnableMon.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableMon;
            cbEnableTue.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableTue;
            cbEnableWed.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableWed;
            cbEnableThu.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableThu;
            cbEnableFri.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableFri;
            cbEnableSat.Checked = _currentPolicy.ScanSchedules.DeepScan.EnableSat;

            cboScanThreadPriority.SelectedIndex = _currentPolicy.ScanSchedules.DeepScan.ScanThreadPriority;

            // All five location boxes share RadioGroupIndex 0, so checking one clears the others;
            // an unknown stored number selects None.
            switch ((FilesToScanTypesEnum)_currentPolicy.ScanSchedules.DeepScan.FilesToScan)
            {
                case FilesToScanTypesEnum.None:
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
                    cbLocationNone.Checked = true;   //  default for weird cases
                    break;
            }

            cbScanCookies.Checked = _currentPolicy.ScanSchedules.DeepScan.ScanCookies;
            cbScanProcesses.Checked = _currentPolicy.ScanSchedules.DeepScan.ScanProcesses;
            cbScanRegistry.Checked = _currentPolicy.ScanSchedules.DeepScan.ScanRegistry;
            cbScanRootkits.Checked = _currentPolicy.ScanSchedules.DeepScan.ScanRootkits;
            cbScanArchives.Checked = _currentPolicy.ScanSchedules.DeepScan.ScanArchives;
            cbUseRapidScan.Checked = _currentPolicy.ScanSchedules.DeepScan.UseRapidScan;

            // Runs after the values are set, so the enabled states follow the EnableScan value
            // just loaded.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            // Writes go to _localPolicy, while IsDirty compares against _currentPolicy, so saving
            // alone does not make IsDirty return false.
            base.SavePolicyValues();

            _localPolicy.ScanSchedules.DeepScan.EnableScan = cbEnableScan.Checked;
            // TimeOfDay.ToString gives "hh:mm:ss", e.g. 14:05 becomes "14:05:00"; IsDirty compares
            // strings in the same form.
            _localPolicy.ScanSchedules.DeepScan.StartTime = txtStartTime.Time.TimeOfDay.ToString();
            _localPolicy.ScanSchedules.DeepScan.StopTime = txtStopTime.Time.TimeOfDay.ToString();
            // The cast drops any fraction; IsFloatValue is false and MaxValue is 23 on this
            // editor.
            _localPolicy.ScanSchedules.DeepScan.RepeatHours = (Int32)txtRepeatHours.Value;

            _localPolicy.ScanSchedules.DeepScan.EnableSun = cbEnableSun.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableMon = cbEnableMon.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableTue = cbEnableTue.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableWed = cbEnableWed.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableThu = cbEnableThu.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableFri = cbEnableFri.Checked;
            _localPolicy.ScanSchedules.DeepScan.EnableSat = cbEnableSat.Checked;

            _localPolicy.ScanSchedules.DeepScan.ScanThreadPriority = cboScanThreadPriority.SelectedIndex;

            _localPolicy.ScanSchedules.DeepScan.FilesToScan = getFilesToScan(); 

            _localPolicy.ScanSchedules.DeepScan.ScanCookies = cbScanCookies.Checked;
            _localPolicy.ScanSchedules.DeepScan.ScanProcesses = cbScanProcesses.Checked;
            _localPolicy.ScanSchedules.DeepScan.ScanRegistry = cbScanRegistry.Checked;
            _localPolicy.ScanSchedules.DeepScan.ScanRootkits = cbScanRootkits.Checked;
            _localPolicy.ScanSchedules.DeepScan.ScanArchives = cbScanArchives.Checked;
            _localPolicy.ScanSchedules.DeepScan.UseRapidScan = cbUseRapidScan.Checked;
        }

        /// <summary>
        /// Set Enabled and Visible status for controls based upon app controls
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // The user-managed text follows _localPolicy, so it reflects unsaved changes on other
            // pages that edit the same local policy.
            ShowUserManagedText = _localPolicy.AgentSettings.AllowUserToManageScanSchedules;

            PolicyTypeEnum policyType = (PolicyTypeEnum)_currentPolicy.PolicyType;

            // A FullScan policy reuses this page with its own title, and
            // SetControlsLocationAndVisibility hides the options column for it.
            this.lblPageTitle.Text = policyType == PolicyTypeEnum.FullScan ? StringResources.RES_FullScan_PageTitle : StringResources.RES_PC_DeepScan_PageTitle;

            // set appropriate label text if UserManagedSettings
            if (_localPolicy.AgentSettings.AllowUserToManageScanSchedules)
            {
                lblSchedule.Text = StringResources.RES_PC_Scan_UserManagedSettingsLabel;
            }
            else
            {
                lblSchedule.Text = StringResources.RES_PC_Scan_SettingsLabel;
            }

            // When read-only, none of the enabled states below are changed by this method.
            if (!IsReadOnly)
            {
                // Schedule controls need both the scan enabled and schedules not user-managed;
                // e.g. with scan checked but user-managed set, the times and days are all
                // disabled. The priority, location and option controls below are enabled
                // regardless of either setting.
                cbEnableScan.Enabled = !_localPolicy.AgentSettings.AllowUserToManageScanSchedules;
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

            // Runs whether or not the page is read-only, since visibility and position depend only
            // on the policy type.
            SetControlsLocationAndVisibility(policyType);
        }

        private void SetControlsLocationAndVisibility(PolicyTypeEnum policyType)
        {
            // Layout is suspended so the many Visible and Location changes below lay out once when
            // ResumeLayout runs.
            this.SuspendLayout();

            // set visibility and enabled status on all controls below Timing
            foreach (Control ctrl in this.Controls)
            {
                // Any control whose left edge is at or right of labelControl8, including
                // labelControl8, counts as the options column; moving a control across that X in
                // the designer changes whether FullScan hides it.
                if (ctrl.Location.X >= this.labelControl8.Location.X)
                {
                    ctrl.Visible = (policyType != PolicyTypeEnum.FullScan);
                }
            }

            // different layout/controls for Active Directory
            if (policyType == PolicyTypeEnum.ActiveDirectory)
            {
                // hide controls for AD that are not avail
                cbScanCookies.Visible = false;
                // These stay hidden only until another policy type runs the loop above, which sets
                // them visible again.
                cbScanRegistry.Visible = false;
                cbScanRootkits.Visible = false;
                cbUseRapidScan.Visible = false;

                // reposition controls where needed
                cbScanArchives.Location = _originalProcesses;
                // Archives takes the processes slot and processes takes the cookies slot, closing
                // the gap left by the hidden boxes; cookies never moves, so its location is still
                // its designer position.
                cbScanProcesses.Location = cbScanCookies.Location;
            }
            else
            {
                // Restored because the same page can be shown again for a different policy type
                // after the Active Directory layout moved the boxes.
                cbScanArchives.Location = _originalArchive;
                cbScanProcesses.Location = _originalProcesses;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Check that the page values have changed since last save
        /// </summary>
        /// <returns>true if changes found</returns>
        public override bool IsDirty()
        {
            // With no current policy there is nothing to compare, so the page reports no changes.
            if (_currentPolicy != null)
            {
                // Mirrors SavePolicyValues field by field; the times compare as "hh:mm:ss"
                // strings, so a stored "08:30" would differ from "08:30:00".
                if (this._currentPolicy.ScanSchedules.DeepScan.EnableScan != cbEnableScan.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.StartTime != txtStartTime.Time.TimeOfDay.ToString() ||
                    this._currentPolicy.ScanSchedules.DeepScan.StopTime != txtStopTime.Time.TimeOfDay.ToString() ||
                    this._currentPolicy.ScanSchedules.DeepScan.RepeatHours != (int)txtRepeatHours.Value ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableSun != cbEnableSun.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableMon != cbEnableMon.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableTue != cbEnableTue.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableWed != cbEnableWed.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableThu != cbEnableThu.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableFri != cbEnableFri.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.EnableSat != cbEnableSat.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanThreadPriority != cboScanThreadPriority.SelectedIndex ||
                    this._currentPolicy.ScanSchedules.DeepScan.FilesToScan != getFilesToScan() ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanCookies != cbScanCookies.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanProcesses != cbScanProcesses.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanRegistry != cbScanRegistry.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanRootkits != cbScanRootkits.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.ScanArchives != cbScanArchives.Checked ||
                    this._currentPolicy.ScanSchedules.DeepScan.UseRapidScan != cbUseRapidScan.Checked)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// getFilesToScan
        /// Ugly code to get the int value of checked control
        /// </summary>
        private int getFilesToScan()
        {
            // The checks run in a fixed order, and the radio group leaves at most one box checked,
            // so the first checked box decides the value; with none checked the result is None.
            if (cbLocationNone.Checked)
            {
                return (int)FilesToScanTypesEnum.None;
            }
            else if (cbLocationMostCommon.Checked)
            {
                return (int)FilesToScanTypesEnum.MostCommon;
            }
            else if (cbLocationSystemDriveOnly.Checked)
            {
                return (int)FilesToScanTypesEnum.SystemDriveOnly;
            }
            else if (cbLocationAllLocalDrives.Checked)
            {
                return (int)FilesToScanTypesEnum.AllLocalDrives;
            }
            else if (cbLocationInternalDrivesOnly.Checked)
            {
                return (int)FilesToScanTypesEnum.InternalDrivesOnly;
            }
            else
            {
                return (int)FilesToScanTypesEnum.None;  // default case just in case none checked
            }
        }

        #endregion

        #region OTHER UI EVENT HANDLERS

        private void cbEnableScan_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the whole enable and layout pass so the schedule controls follow the new
            // checked state.
            EnableControls();
        }

        private void PC_DeepScan_VisibleChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Becoming visible re-applies enabled state, since other pages may have changed
                // the user-managed setting in _localPolicy.
                if (Visible)
                {
                    // toggled back to vis
                    EnableControls();
                }
                else
                {
                    // hide panel - but keep prior valid value
                    if (_localPolicy != null)
                    {
                        // Only the start time is written, and it becomes the value the start-time
                        // parse handler reverts to on a conflict when it differs from
                        // _currentPolicy.
                        _localPolicy.ScanSchedules.DeepScan.StartTime = txtStartTime.Time.TimeOfDay.ToString();
                    }
                }
            }
        }

        private void txtStartTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // A midnight entry is moved to one minute past, e.g. "00:00" becomes today at 00:01,
            // before the later checks see it.
            if (DateTime.Parse(e.Value.ToString()) == DateTime.Today)
            {
                e.Value = DateTime.Today.AddMinutes(1);
                e.Handled = true;
            }

            // On a start after the stop time, the stored start is split on ':' and rebuilt from
            // hours and minutes, e.g. "08:30:00" gives today at 08:30 with seconds dropped; a
            // string with fewer than two parts throws.
            if (DateTime.Parse(e.Value.ToString()) > txtStopTime.Time)
            {
                // issue message
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidStartTime, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // strip off leading zero if present
                string[] parsedValue = _currentPolicy.ScanSchedules.DeepScan.StartTime.Split(':');
                e.Value = DateTime.Today.AddHours(int.Parse(parsedValue[0])).AddMinutes(int.Parse(parsedValue[1]));
                e.Handled = true;
            }

            // Runs on e.Value after any replacement above, using the day boxes as they are now
            // checked.
            if (ScheduledTimesConflict(ScanTypesEnum.DeepScan, Utility.GetEnumDescription(ScanTypesEnum.DeepScan), DateTime.Parse(e.Value.ToString()),
                                  cbEnableMon.Checked, cbEnableTue.Checked, cbEnableWed.Checked,
                                  cbEnableThu.Checked, cbEnableFri.Checked, cbEnableSat.Checked, cbEnableSun.Checked))
            {
                ShowScheduleConflictWarning((PolicyTypeEnum)_currentPolicy.PolicyType);
                // revert date to local error or parent
                if (_localPolicy.ScanSchedules.DeepScan.StartTime != _currentPolicy.ScanSchedules.DeepScan.StartTime)
                {
                    e.Value = DateTime.Parse(_localPolicy.ScanSchedules.DeepScan.StartTime);
                }
                else
                {
                    e.Value = DateTime.Parse(_currentPolicy.ScanSchedules.DeepScan.StartTime);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same check as in the start-time handler but with the editor's current time, for callers
        /// outside parsing.
        /// </summary>
        private bool ScheduledTimesConflict()
        {
            return ScheduledTimesConflict(ScanTypesEnum.DeepScan, Utility.GetEnumDescription(ScanTypesEnum.DeepScan), txtStartTime.Time,
                                  cbEnableMon.Checked, cbEnableTue.Checked, cbEnableWed.Checked,
                                  cbEnableThu.Checked, cbEnableFri.Checked, cbEnableSat.Checked, cbEnableSun.Checked);
        }

        private void txtStopTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // On a stop before the start time, the stored stop is rebuilt from its hours and
            // minutes, e.g. "17:45:00" gives today at 17:45.
            if (DateTime.Parse(e.Value.ToString()) < txtStartTime.Time)
            {
                // issue message
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidEndTime, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // strip off leading zero if present
                string[] parsedValue = _currentPolicy.ScanSchedules.DeepScan.StopTime.Split(':');
                e.Value = DateTime.Today.AddHours(int.Parse(parsedValue[0])).AddMinutes(int.Parse(parsedValue[1]));
                e.Handled = true;
            }
        }

        private void cbCheckedDayChanged(object sender, EventArgs e)
        {
            // Runs after the box has already changed, so the conflict check sees the new day set.
            if (ScheduledTimesConflict())
            {
                this.ShowScheduleConflictWarning((PolicyTypeEnum)_currentPolicy.PolicyType);

                CheckEdit chkEdit = (CheckEdit)sender;
                // Setting Checked raises CheckedChanged again, so this handler runs once more with
                // the box restored.
                chkEdit.Checked = !chkEdit.Checked;
            }
        }

        #endregion        
    }
}
