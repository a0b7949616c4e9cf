/*
 * Shows the custom scans of the editable policy copy (_localPolicy) in lbScans, loads the selected
 * scan's schedule, priority, options and locations into the controls, and has each control's
 * change handler write straight back into the matching ScanXmlData. LoadPolicyValues runs
 * LoadScans, then LoadScanValues, then EnableControls; each handler finds its target through
 * GetScanFromLocalPolicy by the selected scan's name. IsDirty compares the local copy with the
 * saved policy (_currentPolicy). SavePolicyValues moves new scans with conflicting times into
 * UnsavedScans, and the next LoadScans puts them back. The start and stop time editors validate
 * and store values in their ParseEditValue handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.PolicyConfiguration;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Data;
using Enterprise;

namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
	public partial class PC_CustomScan : PC_BasePolicyControl
	{
		public override HelpTopicEnum HelpTopic
		{
			get { return HelpTopicEnum.HELP_POLICY_SCANNING_CUSTOM_SCAN; }
		}

		/// <summary>
		/// The selected lbScans item cast directly, or null when nothing is selected; handlers
		/// still look the scan up again by name through GetScanFromLocalPolicy.
		/// </summary>
		private ScanXmlData SelectedScan
		{
			get { return (ScanXmlData) lbScans.SelectedItem; }
		}

		public PC_CustomScan()
		{
			InitializeComponent();
		}

		// unsaved scans are scans that exist in the local policy but not in the current policy
		private List<ScanXmlData> UnsavedScans;

		/// <summary>
		/// Index that LoadScans reselects when it is not asked for the last scan;
		/// SelectedScanChanged updates it and falls back to 0 when the selection clears.
		/// </summary>
		private int _lastSelectedScanIndex;
		/// <summary>
		/// Location index that LoadScanLocationsValues reselects on every rebind; it is updated
		/// after a location is added or edited.
		/// </summary>
		private int _lastSelectedScanLocationIndex;

		/// <summary>
		/// Runs only at runtime. It fills cboScanPriority once, and the combo's item index is used
		/// directly as the stored ScanThreadPriority value.
		/// </summary>
		private void PC_CustomScan_Load(object sender, EventArgs e)
		{
			if (!(DesignMode))
			{
				pb32x32.Image = Brand.ScanCustom32;
				LoadScanPriorities();
			}
		}

		public override void LoadPolicyValues()
		{
			ResetPolicyValues();
			EnableControls();
		}

		/// <summary>
		/// Picks the schedule heading from AllowUserToManageScanSchedules; when _localPolicy is
		/// null, only the page title is set.
		/// </summary>
		private void SetLabelText()
		{
			lblPageTitle.Text = StringResources.RES_PC_CustomScan_PageTitle;
			if (_localPolicy != null)
			{
				if (_localPolicy.AgentSettings.AllowUserToManageScanSchedules)
				{
					lblSchedule.Text = StringResources.RES_PC_Scan_UserManagedSettingsLabel;
				}
				else
				{
					lblSchedule.Text = StringResources.RES_PC_Scan_SettingsLabel;
				}
			}
		}

		/// <summary>
		/// Rebinds the list at the remembered index and then reloads the controls from whatever
		/// ends up selected; an empty list leaves the scan controls unchanged.
		/// </summary>
		public override void ResetPolicyValues()
		{
			LoadScans(false);
			LoadScanValues(SelectedScan);
		}

		/// <summary>
		/// Holds back new custom scans whose times conflict. A scan counts as new when Contains
		/// does not find it in the saved policy's list. Example: the local copy has A (saved) plus
		/// new B and C, and only C conflicts; C goes to UnsavedScans and is taken out of
		/// _localPolicy, so A and B are saved, and the warning appears once.
		/// </summary>
		public override void SavePolicyValues()
		{
			bool conflictsExist = false;

			if (UnsavedScans == null)
			{
				UnsavedScans = new List<ScanXmlData>();
			}

			// if the user added a scan to localPolicy and left it unsaved, and now they're trying to save the policy, 
			// we need to store those scans in temp list
			for (int i = _localPolicy.ScanSchedules.CustomScans.List.Count - 1; i > -1; i--)
			{
				var scan = _localPolicy.ScanSchedules.CustomScans.List[i];

				if (!_currentPolicy.ScanSchedules.CustomScans.List.Contains(scan))
				{
					if (_localPolicy.ScanSchedules.ScheduledTimesConflict(scan))
					{
						conflictsExist = true;
						UnsavedScans.Add(scan);
					}
				}
			}

			// remove unsaved, conflicting scans from the local policy, so they won't be saved in the policy
			foreach (var unsavedScan in UnsavedScans)
			{
				// Matches by name and type rather than by reference, so the entry is removed even
				// when the lists hold different objects for it.
				_localPolicy.ScanSchedules.List.RemoveAll(s => s.ScanName == unsavedScan.ScanName && s.Type == unsavedScan.Type);
			}

			// show the warning after removing the conflicting policies so the user can save the rest
			if (conflictsExist)
			{
				ShowScheduleConflictWarning((PolicyTypeEnum)_currentPolicy.PolicyType);
			}
		}

		/// <summary>
		/// Requires _localPolicy, whose AgentSettings is read without a null check. When users
		/// manage their own schedules, the schedule controls are always disabled and only the
		/// location controls follow the selection; the remove button, priority and scan options
		/// keep their previous state.
		/// </summary>
		public override void EnableControls()
		{
			bool enabled = SelectedScan != null;

			SetLabelText();

			if (!_localPolicy.AgentSettings.AllowUserToManageScanSchedules)
			{
				btnRemoveCustomScan.Enabled = enabled;
				EnableScheduleControls(enabled);
				lblScanPriority.Enabled = enabled;
				cboScanPriority.Enabled = enabled;
				EnableScanLocationsControls(enabled);
				EnableScanOptionsControls(enabled);
			}
			else
			{
				EnableScheduleControls(false);
				EnableScanLocationsControls(enabled);
			}
		}

		private void EnableScanOptionsControls(bool enabled)
		{
			// only enable these options for custom scans
			cbScanCookies.Enabled = enabled;
			cbScanProcesses.Enabled = enabled;
			cbScanRootkits.Enabled = enabled;
			cbScanArchives.Enabled = enabled;
			cbScanRegistry.Enabled = enabled;
			cbUseRapidScan.Enabled = enabled;
		}

		/// <summary>
		/// The list and the Add button follow the selection alone and ignore enabled. Edit and
		/// Remove also need enabled and a selected location, so an empty location list leaves them
		/// disabled.
		/// </summary>
		private void EnableScanLocationsControls(bool enabled)
		{
			// scan locations
			lbLocations.Enabled = SelectedScan != null;
			btnAddScanLocation.Enabled = SelectedScan != null;

			var locationItemSelected = lbLocations.ItemCount > 0 && lbLocations.SelectedItem != null;

			btnEditScanLocation.Enabled = enabled && locationItemSelected;
			btnRemoveScanLocation.Enabled = enabled && locationItemSelected;
		}

		/// <summary>
		/// cbEnableScan follows enabled. Every other schedule control also needs cbEnableScan
		/// checked, so unchecking it greys out the times, repeat hours and days.
		/// </summary>
		private void EnableScheduleControls(bool enabled)
		{
			// schedule
			cbEnableScan.Enabled = enabled;

			bool scanIsChecked = cbEnableScan.Checked;

			txtStartTime.Enabled = enabled && scanIsChecked;
			lblStartTime.Enabled = enabled && scanIsChecked;
			txtStopTime.Enabled = enabled && scanIsChecked;
			lblStopTime.Enabled = enabled && scanIsChecked;
			txtRepeatHours.Enabled = enabled && scanIsChecked;
			lblRepeatHours.Enabled = enabled && scanIsChecked;
			cbEnableMon.Enabled = enabled && scanIsChecked;
			cbEnableTue.Enabled = enabled && scanIsChecked;
			cbEnableWed.Enabled = enabled && scanIsChecked;
			cbEnableThu.Enabled = enabled && scanIsChecked;
			cbEnableFri.Enabled = enabled && scanIsChecked;
			cbEnableSat.Enabled = enabled && scanIsChecked;
			cbEnableSun.Enabled = enabled && scanIsChecked;
		}

		/// <summary>
		/// Adds each value's description in the order Enum.GetValues returns them (ascending
		/// underlying value), skipping any whose description is "Deprecated".
		/// </summary>
		private void LoadScanPriorities()
		{
			foreach (ScanThreadPriorityTypesEnum priorityType in Enum.GetValues(typeof(ScanThreadPriorityTypesEnum)))
			{
				if (priorityType.GetEnumDescription() != "Deprecated")
				{
					cboScanPriority.Properties.Items.Add(priorityType.GetEnumDescription());
				}
			}
		}

		/// <summary>
		/// First returns held-back UnsavedScans to the local policy so they reappear in the list.
		/// SelectedScanChanged is detached while DataSource is cleared and rebound, and reattached
		/// before SetSelected, so the final selection still loads its scan. With selectNewScan the
		/// last item is chosen; otherwise the remembered index is used. An empty list also unbinds
		/// lbLocations.
		/// </summary>
		private void LoadScans(bool selectNewScan)
		{
			// we need to put the unsaved scan(s) back into the local policy so it is listed in the scan list
			if (_localPolicy != null && UnsavedScans != null)
			{
				_localPolicy.ScanSchedules.List.AddRange(UnsavedScans);
				UnsavedScans.Clear();
			}

			lbScans.SelectedIndexChanged -= SelectedScanChanged;

			// bind to the data source
			lbScans.DataSource = null;
			lbScans.DataSource = _localPolicy.ScanSchedules.CustomScans.List;
			lbScans.SelectedIndexChanged += SelectedScanChanged;

			if (lbScans.ItemCount > 0)
			{
				int scanIndex = selectNewScan ? lbScans.ItemCount - 1 : _lastSelectedScanIndex;
				lbScans.SetSelected(scanIndex, true);
			}
			else
			{
				lbLocations.DataSource = null;
			}
		}

		/// <summary>
		/// Loads the first local custom scan that has the selected name, remembers the index (0
		/// when nothing is selected), and reapplies the enable rules.
		/// </summary>
		private void SelectedScanChanged(object sender, EventArgs e)
		{
			if (SelectedScan != null)
			{
				LoadScanValues(_localPolicy.ScanSchedules.CustomScans.List.Where(s => s.ScanName == SelectedScan.ScanName).FirstOrDefault());
			}
			_lastSelectedScanIndex = SelectedScan != null ? lbScans.SelectedIndex : 0;

			EnableControls();
		}

		/// <summary>
		/// A null argument falls back to SelectedScan; if that is also null, the controls keep
		/// their old values. Setting each control fires its change handler, and while the loaded
		/// scan is the selected one, those handlers store the same values back. StartTime and
		/// StopTime go through DateTime.Parse, so "09:00:00" becomes today at 09:00.
		/// </summary>
		private void LoadScanValues(ScanXmlData scan)
		{
			if (scan == null)
			{
				scan = SelectedScan;
			}

			if (scan != null)
			{
				cbEnableScan.Checked = scan.EnableScan;
				cbEnableMon.Checked = scan.EnableMon;
				cbEnableTue.Checked = scan.EnableTue;
				cbEnableWed.Checked = scan.EnableWed;
				cbEnableThu.Checked = scan.EnableThu;
				cbEnableFri.Checked = scan.EnableFri;
				cbEnableSat.Checked = scan.EnableSat;
				cbEnableSun.Checked = scan.EnableSun;
				txtRepeatHours.Value = scan.RepeatHours;
				// The parse handlers are detached so that loading stored times does not run the
				// start and stop validation and write-back logic.
				txtStartTime.Properties.ParseEditValue -= txtStartTime_Properties_ParseEditValue;
				txtStopTime.Properties.ParseEditValue -= txtStopTime_Properties_ParseEditValue;
				txtStartTime.Time = DateTime.Parse(scan.StartTime);
				txtStopTime.Time = DateTime.Parse(scan.StopTime);
				txtStartTime.Properties.ParseEditValue += txtStartTime_Properties_ParseEditValue;
				txtStopTime.Properties.ParseEditValue += txtStopTime_Properties_ParseEditValue;
				cbScanCookies.Checked = scan.ScanCookies;
				cbScanProcesses.Checked = scan.ScanProcesses;
				cbScanRootkits.Checked = scan.ScanRootkits;
				cbScanArchives.Checked = scan.ScanArchives;
				cbScanRegistry.Checked = scan.ScanRegistry;
				cbUseRapidScan.Checked = scan.UseRapidScan;

				LoadScanLocationsValues(scan);

				// Setting this index fires cboScanPriority_SelectedIndexChanged, which writes the
				// same index back as the priority.
				cboScanPriority.SelectedIndex = scan.ScanThreadPriority;
			}
		}

		/// <summary>
		/// Binds lbLocations to this scan's own location list, clearing DataSource first so the
		/// bind is redone, and reselects the remembered location index.
		/// </summary>
		private void LoadScanLocationsValues(ScanXmlData scan)
		{
			if (scan != null)
			{
				lbLocations.DataSource = null;
				lbLocations.DataSource = scan.ScanLocations.List;

				if (lbLocations.ItemCount > 0)
				{
					lbLocations.SelectedIndex = _lastSelectedScanLocationIndex;
				}
			}
		}

		/// <summary>
		/// EnableScheduleControls(false) also disables cbEnableScan itself, so it is re-enabled at
		/// once; otherwise, after unchecking it, the user could not check it again.
		/// </summary>
		private void cbEnableScan_CheckedChanged(object sender, EventArgs e)
		{
			EnableScheduleControls(cbEnableScan.Checked);
			cbEnableScan.Enabled = true;
			CheckBoxChanged(sender, e);
		}

		/// <summary>
		/// Nothing happens when the dialog is cancelled, the name is empty, or any scan in
		/// ScanSchedules.List, of any type, already has that name. A new scan runs every day from
		/// 09:00 to 23:59, repeats every 24 hours, uses the lowest priority, and has all options on
		/// except rapid scan.
		/// </summary>
		private void btnAddCustomScan_Click(object sender, EventArgs e)
		{
			var dr = System.Windows.Forms.DialogResult.None;
			string output;

			using (var dialog = new CustomScansAndLocationsDialog(false))
			{
				dr = dialog.ShowDialog(this);
				output = dialog.Output;
			}

			if (dr == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(output))
			{
				if (!_localPolicy.ScanSchedules.List.Any(s => s.ScanName == output))
				{
					var newScan = new ScanXmlData()
					{
						ScanName = output,
						ScanThreadPriority = (int)ScanThreadPriorityTypesEnum.Lowest,
						Type = (int)ScanTypesEnum.CustomScan,
						RepeatHours = 24,
						StartTime = "09:00:00",
						StopTime = "23:59:00",
						EnableScan = true,
						EnableMon = true,
						EnableTue = true,
						EnableWed = true,
						EnableThu = true,
						EnableFri = true,
						EnableSat = true,
						EnableSun = true,
						ScanCookies = true,
						ScanProcesses = true,
						ScanRegistry = true,
						ScanRootkits = true,
						ScanArchives = true,
						UseRapidScan = false
					};

					_localPolicy.ScanSchedules.List.Add(newScan);

					// LoadScans(true) selects the last list entry; the controls and enable state
					// are then loaded explicitly from newScan.
					LoadScans(true);
					LoadScanValues(newScan);
					EnableControls();
				}
			}
		}

		/// <summary>
		/// Removes every scan with the selected name from ScanSchedules.List whatever its type, but
		/// removes from UnsavedScans only where both type and name match; the selection then moves
		/// to the last remaining scan.
		/// </summary>
		private void btnRemoveCustomScan_Click(object sender, EventArgs e)
		{
			if (SelectedScan != null)
			{
				_localPolicy.ScanSchedules.List.RemoveAll(s => s.ScanName == SelectedScan.ScanName);

				if (UnsavedScans != null)
				{
					UnsavedScans.RemoveAll(s => s.Type == SelectedScan.Type && s.ScanName == SelectedScan.ScanName);
				}

				LoadScans(true);
				LoadScanValues(SelectedScan);
				EnableControls();
			}
		}

		/// <summary>
		/// The duplicate check uses SelectedScan's locations, but the new path is added to the scan
		/// found by GetScanFromLocalPolicy. Rebinding reselects _lastSelectedScanLocationIndex, and
		/// that selection is then stored back.
		/// </summary>
		private void btnAddScanLocation_Click(object sender, EventArgs e)
		{
			var dr = System.Windows.Forms.DialogResult.None;
			string output;

			using (var dialog = new CustomScansAndLocationsDialog(true))
			{
				// show custom scan location and dialog
				dr = dialog.ShowDialog(this);
				output = dialog.Output;
			}

			if (dr == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(output) && SelectedScan != null)
			{
				if (!SelectedScan.ScanLocations.List.Any(l => l.Location == output))
				{
					var scan = GetScanFromLocalPolicy();
					scan.ScanLocations.Add(output);

					LoadScanLocationsValues(scan);

					_lastSelectedScanLocationIndex = lbLocations.SelectedIndex;

					EnableScanLocationsControls(true);
				}
			}
		}

		/// <summary>
		/// Needs a selected location, because SelectedItem is cast and dereferenced before the
		/// dialog opens; the Edit button is enabled only in that case. The entry is replaced by a
		/// new ScanLocationXmlData holding the entered path, and the selected index is captured
		/// before the rebind so it can be restored afterwards.
		/// </summary>
		private void btnEditScanLocation_Click(object sender, EventArgs e)
		{
			var dr = System.Windows.Forms.DialogResult.None;
			string output;
			string oldLocation = ((ScanLocationXmlData)lbLocations.SelectedItem).Location;

            using (var dialog = new CustomScansAndLocationsDialog(oldLocation))
			{
				dr = dialog.ShowDialog(this);
				output = dialog.Output;
			}

			if (dr == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(output))
			{
				int selectedIndex = lbLocations.SelectedIndex;
				var newLocation = new ScanLocationXmlData()
				{
					Location = output
				};
				var scan = GetScanFromLocalPolicy();
				scan.ScanLocations.Edit((ScanLocationXmlData)lbLocations.SelectedItem, newLocation);

				LoadScanLocationsValues(scan);

				EnableScanLocationsControls(lbLocations.ItemCount > 0);

				lbLocations.Enabled = true;
				lbLocations.SelectedIndex = selectedIndex;
				_lastSelectedScanLocationIndex = selectedIndex;
			}
			// Also runs on cancel, refreshing Edit and Remove from whether any locations remain.
			EnableScanLocationsControls(lbLocations.ItemCount > 0);
		}

		/// <summary>
		/// With no scan or no selected location, nothing is removed, yet the list is still rebound
		/// and the buttons refreshed.
		/// </summary>
		private void btnRemoveScanLocation_Click(object sender, EventArgs e)
		{
			var scan = GetScanFromLocalPolicy();
			var selectedLocation = (ScanLocationXmlData)lbLocations.SelectedItem;

			if (scan != null && selectedLocation != null)
			{
				scan.ScanLocations.Remove(selectedLocation);
			}

			LoadScanLocationsValues(scan);

			EnableScanLocationsControls(lbLocations.ItemCount > 0);

			lbLocations.Enabled = true;
		}

		/// <summary>
		/// Stores the spin value, truncated to an int, on the selected local scan; nothing is
		/// stored when no scan is selected.
		/// </summary>
		private void txtRepeatHours_EditValueChanged(object sender, EventArgs e)
		{
			var scan = GetScanFromLocalPolicy();

			if (scan != null)
			{
				scan.RepeatHours = (int)((DevExpress.XtraEditors.SpinEdit)sender).Value;
			}
		}

		/// <summary>
		/// One handler for the day, enable and option boxes. It identifies the sender by reference
		/// and copies Checked into the matching field, ignores any other box, and does nothing when
		/// no scan is found.
		/// </summary>
		private void CheckBoxChanged(object sender, EventArgs e)
		{
			var scan = GetScanFromLocalPolicy();

			if (scan != null)
			{
				DevExpress.XtraEditors.CheckEdit chkBox = (DevExpress.XtraEditors.CheckEdit)sender;

				if (chkBox == cbEnableScan)
				{
					scan.EnableScan = chkBox.Checked;
				}
				else if (chkBox == cbEnableMon)
				{
					scan.EnableMon = chkBox.Checked;
				}
				else if (chkBox == cbEnableTue)
				{
					scan.EnableTue = chkBox.Checked;
				}
				else if (chkBox == cbEnableWed)
				{
					scan.EnableWed = chkBox.Checked;
				}
				else if (chkBox == cbEnableThu)
				{
					scan.EnableThu = chkBox.Checked;
				}
				else if (chkBox == cbEnableFri)
				{
					scan.EnableFri = chkBox.Checked;
				}
				else if (chkBox == cbEnableSat)
				{
					scan.EnableSat = chkBox.Checked;
				}
				else if (chkBox == cbEnableSun)
				{
					scan.EnableSun = chkBox.Checked;
				}
				else if (chkBox == cbScanCookies)
				{
					scan.ScanCookies = chkBox.Checked;
				}
				else if (chkBox == cbScanProcesses)
				{
					scan.ScanProcesses = chkBox.Checked;
				}
				else if (chkBox == cbScanArchives)
				{
					scan.ScanArchives = chkBox.Checked;
				}
				else if (chkBox == cbScanRootkits)
				{
					scan.ScanRootkits = chkBox.Checked;
				}
				else if (chkBox == cbScanRegistry)
				{
					scan.ScanRegistry = chkBox.Checked;
				}
				else if (chkBox == cbUseRapidScan)
				{
					scan.UseRapidScan = chkBox.Checked;
				}
			}
		}

		/// <summary>
		/// Stores the combo index itself as the priority, so the combo's item order must line up
		/// with the stored values.
		/// </summary>
		private void cboScanPriority_SelectedIndexChanged(object sender, EventArgs e)
		{
			var scan = GetScanFromLocalPolicy();
			if (scan != null)
			{
				scan.ScanThreadPriority = ((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedIndex;
			}
		}

		/// <summary>
		/// Needs a selected scan, since scan is dereferenced without a check. StartTime is stored
		/// as TimeOfDay text such as "09:30:00". Corrections run in order: midnight is moved to
		/// 00:01, a start after the stop time is reverted with a warning, and a schedule conflict
		/// shows the conflict warning and reverts; the final e.Value is stored at the end.
		/// </summary>
		private void txtStartTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
		{
			var scan = GetScanFromLocalPolicy();
			// Captured before the overwrite below so the start-after-stop branch can still restore
			// it.
			string previousStartTime = scan.StartTime;
			scan.StartTime = ((DateTime)e.Value).TimeOfDay.ToString();

			var existingScanFromCurrentPolicy =
				_currentPolicy.ScanSchedules.CustomScans.List.Where(s => s.ScanName == scan.ScanName).FirstOrDefault();

			// Example: entering 00:00 gives today at 00:00, which equals DateTime.Today and
			// becomes 00:01.
			if (DateTime.Parse(e.Value.ToString()) == DateTime.Today)
			{
				e.Value = DateTime.Today.AddMinutes(1);
				e.Handled = true;
			}

			// Example: with the stop time at 17:00, entering 18:00 triggers the warning and the
			// restore below.
			if (DateTime.Parse(e.Value.ToString()) > txtStopTime.Time)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidStartTime, StringResources.RES_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				// The start time is restored from the saved policy's copy of this scan, or from its
				// previous value when it is not saved yet, taking hours and minutes from "HH:mm:ss".
				string[] parts = (existingScanFromCurrentPolicy != null ? existingScanFromCurrentPolicy.StartTime : previousStartTime).Split(':');
				e.Value = DateTime.Today.AddHours(int.Parse(parts[0])).AddMinutes(int.Parse(parts[1]));
				e.Handled = true;
			}
			// Checks the possibly corrected start time against other schedules, using the day
			// boxes as they are currently checked.
			if (ScheduledTimesConflict(ScanTypesEnum.CustomScan, SelectedScan.ScanName, DateTime.Parse(e.Value.ToString()),
				cbEnableMon.Checked, cbEnableTue.Checked, cbEnableWed.Checked, cbEnableThu.Checked, cbEnableFri.Checked,
				cbEnableSat.Checked, cbEnableSun.Checked))
			{
				ShowScheduleConflictWarning((PolicyTypeEnum)_currentPolicy.PolicyType);

				// Uses the saved policy's start time when this scan exists there with a different
				// value; otherwise uses scan.StartTime as written at the top of the method.
				if (existingScanFromCurrentPolicy != null && scan.StartTime != existingScanFromCurrentPolicy.StartTime)
				{
					e.Value = DateTime.Parse(existingScanFromCurrentPolicy.StartTime);
				}
				else
				{
					e.Value = DateTime.Parse(scan.StartTime);
				}
				e.Handled = true;
			}

			// Example: today at 00:01 is stored as "00:01:00".
			scan.StartTime = ((DateTime)e.Value).TimeOfDay.ToString();
		}

		/// <summary>
		/// Runs the inherited conflict check with the start time and day boxes as the controls
		/// currently show them.
		/// </summary>
		private bool ScheduledTimesConflict()
		{
			return ScheduledTimesConflict(ScanTypesEnum.CustomScan,
				SelectedScan.ScanName,
				txtStartTime.Time,
				cbEnableMon.Checked,
				cbEnableTue.Checked,
				cbEnableWed.Checked,
				cbEnableThu.Checked,
				cbEnableFri.Checked,
				cbEnableSat.Checked,
				cbEnableSun.Checked);
		}

		private void txtStopTime_Properties_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
		{
			// A stop time earlier than the start time is replaced with the stop time from the
			// saved policy, or the scan's current stop time when it is not saved yet.
			if (DateTime.Parse(e.Value.ToString()) < txtStartTime.Time)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_Scan_InvalidEndTime, StringResources.RES_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				// Example: with a start of 09:00, entering 08:30 warns, then a stored "23:59:00"
				// splits into 23 and 59, rebuilding today at 23:59.
				string[] parts = (_currentPolicy.ScanSchedules.CustomScans.List.Where(s => s.ScanName == SelectedScan.ScanName).FirstOrDefault() ?? SelectedScan).StopTime.Split(':');
				e.Value = DateTime.Today.AddHours(int.Parse(parts[0])).AddMinutes(int.Parse(parts[1]));
				e.Handled = true;
			}

			// Unlike the start-time handler, this write is skipped when no scan is found.
			var scan = GetScanFromLocalPolicy();

			if (scan != null)
			{
				scan.StopTime = ((DateTime)e.Value).TimeOfDay.ToString();
			}
		}

		/// <summary>
		/// Dirty when the two custom-scan lists differ in size or in any setting, name or location,
		/// as compared below.
		/// </summary>
		public override bool IsDirty()
		{
			if (_currentPolicy.ScanSchedules.CustomScans.List.Count != _localPolicy.ScanSchedules.CustomScans.List.Count ||
				ScanSettingsAreDifferent(_currentPolicy.ScanSchedules.CustomScans.List, _localPolicy.ScanSchedules.CustomScans.List))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Pairs scans by name, taking the first match, and compares them field by field. The final
		/// check catches local scans whose names are missing from the saved list, which the first
		/// loop cannot see. Example: saved {A, B} against local {A, C} returns true when B is not
		/// found.
		/// </summary>
		private bool ScanSettingsAreDifferent(List<ScanXmlData> currentPolicyScans, List<ScanXmlData> localPolicyScans)
		{
            foreach (var scan in currentPolicyScans)
            {
                var scanInLocalPolicy = localPolicyScans.Where(s => s.ScanName == scan.ScanName).FirstOrDefault();

				if (scanInLocalPolicy == null)
				{
					return true;
				}

				var isdirty = scan.EnableScan != scanInLocalPolicy.EnableScan ||
					scan.StartTime != scanInLocalPolicy.StartTime ||
					scan.StopTime != scanInLocalPolicy.StopTime ||
					scan.RepeatHours != scanInLocalPolicy.RepeatHours ||
					scan.EnableMon != scanInLocalPolicy.EnableMon ||
					scan.EnableTue != scanInLocalPolicy.EnableTue ||
					scan.EnableWed != scanInLocalPolicy.EnableWed ||
					scan.EnableThu != scanInLocalPolicy.EnableThu ||
					scan.EnableFri != scanInLocalPolicy.EnableFri ||
					scan.EnableSat != scanInLocalPolicy.EnableSat ||
					scan.EnableSun != scanInLocalPolicy.EnableSun ||
					scan.ScanThreadPriority != scanInLocalPolicy.ScanThreadPriority ||
					scan.ScanCookies != scanInLocalPolicy.ScanCookies ||
					scan.ScanProcesses != scanInLocalPolicy.ScanProcesses ||
					scan.ScanRootkits != scanInLocalPolicy.ScanRootkits ||
					scan.ScanRegistry != scanInLocalPolicy.ScanRegistry ||
					scan.ScanArchives != scanInLocalPolicy.ScanArchives ||
					scan.UseRapidScan != scanInLocalPolicy.UseRapidScan ||
					ScanLocationsAreDifferent(scan.ScanLocations.List, scanInLocalPolicy.ScanLocations.List);
				if (isdirty)
				{
					return isdirty;
				}
            }

			if (localPolicyScans.Any(scan => !currentPolicyScans.Any(s => s.ScanName == scan.ScanName)))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Counts must match, then each Location string must appear on the other side; order is
		/// ignored, so {C:\, D:\} equals {D:\, C:\}.
		/// </summary>
		private bool ScanLocationsAreDifferent(List<ScanLocationXmlData> scanLocationsInCurrentPolicy, List<ScanLocationXmlData> scanLocationsInLocalPolicy)
		{
			if (scanLocationsInCurrentPolicy.Count != scanLocationsInLocalPolicy.Count)
			{
				return true;
			}

			foreach (var location in scanLocationsInCurrentPolicy)
			{
				var locationInLocalPolicy = scanLocationsInLocalPolicy.Where(l => l.Location == location.Location).FirstOrDefault();
				if (locationInLocalPolicy == null)
				{
					return true;
				}
			}

			foreach (var location in scanLocationsInLocalPolicy)
			{
				var locationInCurrentPolicy = scanLocationsInCurrentPolicy.Where(l => l.Location == location.Location).FirstOrDefault();
				if (locationInCurrentPolicy == null)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first local custom-type scan with the selected name. Any exception, such as
		/// when no scan is selected or _localPolicy is null, is swallowed and gives null, which
		/// callers treat as no scan.
		/// </summary>
		private ScanXmlData GetScanFromLocalPolicy()
		{
			ScanXmlData scan = null;

			try
			{
				scan = _localPolicy.ScanSchedules.CustomScans.List.Where(s => s.ScanName == SelectedScan.ScanName && s.Type == (int)ScanTypesEnum.CustomScan).FirstOrDefault();
			}
			catch
			{
			}

			return scan;
		}

		/// <summary>
		/// Reapplies the label and enable rules each time the page is shown, so they match
		/// AllowUserToManageScanSchedules at that moment.
		/// </summary>
		private void PC_CustomScan_VisibleChanged(object sender, EventArgs e)
		{
			if (!(DesignMode) && Visible)
			{
				EnableControls();
			}
		}
	}
}
