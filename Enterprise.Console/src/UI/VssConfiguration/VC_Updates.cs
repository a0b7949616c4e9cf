/*
 * Implements a settings page for automatic updates. It shows the server's last and next check
 * times and each updater's status, and lets an administrator switch agent and threat updates on or
 * off. The administrator can choose either a periodic interval of 1 to 72 hours or a list of fixed
 * times of day, and can start a manual check. LoadConfigValues subscribes to the client's status
 * event and calls ResetConfigValues, which fills every editor from _salc.VssConfig. Later status
 * events run UpdateDynamicData on the UI thread and refresh only the server-driven parts. Fixed
 * times are kept in local time in _manifestUpdateTimes and mirrored as "HH:mm" rows in the list
 * box, and add, edit and delete keep the two in step. SaveConfigValues writes the editors into
 * _localConfig with times converted to UTC, while IsDirty compares the editors against the
 * client's configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using Enterprise;
using Enterprise.Console.UI;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Audit;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using Enterprise.Console.UI.Tools;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Configuration page built on VC_BaseConfigurationControl. _salc, _localConfig, IsReadOnly,
    /// lblPageTitle and pb32x32 are used here but not declared, so they come from the base class.
    /// This class overrides the load, reset, save, dirty-check and enable steps.
    /// </summary>
    public class VC_Updates : VC_BaseConfigurationControl
    {
        /// <summary>
        /// The client that currently holds the OnServiceStatusChanged subscription. It is kept
        /// separately from _salc so the handler can still be removed after _salc changes. It stays
        /// null until LoadConfigValues runs with a client.
        /// </summary>
        Arsenal.SiteAccessLayer.SiteAccessLayerClient _lastSubscribedSalc;
        /// <summary>
        /// Working copy of the fixed update times in local time, named after the
        /// AdminDefinedUpdateTimes property. Sorting replaces the whole object, so other code
        /// should not keep a reference to it.
        /// </summary>
        AuditableList<AuditableDateTime> _manifestUpdateTimes;

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_UPDATES; } }

        public VC_Updates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterless delegate type that lets Invoke run UpdateDynamicData.
        /// </summary>
        delegate void LoadConfigValuesDelegate();
        /// <summary>
        /// Refreshes only the status area and the manual buttons. Values the user has typed into
        /// the editors are not overwritten.
        /// </summary>
        public void OnServiceStatusChanged(object sender, EventArgs e)
        {
            try
            {
                // The status event can be raised off the UI thread, so Invoke moves the refresh
                // onto it. Invoke needs a window handle, which is why IsHandleCreated is checked
                // first. Any exception here is swallowed so it never reaches the client that
                // raised the event.
                if (IsHandleCreated) Invoke(new LoadConfigValuesDelegate(UpdateDynamicData));
            }
            catch { }
        }

        /// <summary>
        /// Skipped in the designer so the designer never touches runtime strings or the client. On
        /// a real load it creates the working list and resets the manual-update area.
        /// </summary>
        private void VC_Updates_Load(object sender, System.EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            // The title comes from the string resources, replacing any designer text.
            lblPageTitle.Text = StringResources.RES_VC_Updates_PageTitle;
            _manifestUpdateTimes = new AuditableList<AuditableDateTime>(Enterprise.Arsenal.Data.PropertyNameEnum.AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes);
            // An empty menu replaces the editor's default context menu.
            txtQueryWebIntervalInHours.ContextMenuStrip = new ContextMenuStrip();
            // The manual-update buttons start disabled and the status text starts empty until the
            // first UpdateDynamicData fills them from the service.
            btnManualAgentUpdate.Enabled = false;
            btnManualDefsUpdate.Enabled = false;
            lblDefinitionUpdateStatus.Text = String.Empty;
            lblSoftwareUpdateStatus.Text = String.Empty;

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The client would otherwise keep a reference to this control and call into it after
            // disposal.
            if (disposing && _lastSubscribedSalc != null)
            {
                _lastSubscribedSalc.ServiceStatusChanged -= OnServiceStatusChanged;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With a null _salc nothing happens, and the editors keep whatever values they already
        /// show.
        /// </summary>
        public override void LoadConfigValues()
        {
            if (_salc != null)
            {
                // The handler is removed from the previous client before subscribing to the
                // current one. Without this, repeated loads or a changed _salc would leave
                // duplicate or stale subscriptions.
                if (_lastSubscribedSalc != null)
                {
                    _lastSubscribedSalc.ServiceStatusChanged -= OnServiceStatusChanged;
                }

                _lastSubscribedSalc = _salc;
                _lastSubscribedSalc.ServiceStatusChanged += OnServiceStatusChanged;
                // The page is filled only after the subscription is in place.
                ResetConfigValues();
            }
        }

        /// <summary>
        /// Discards unsaved edits and rebuilds every editor from the client's configuration.
        /// Setting Checked on a radio editor raises its CheckedChanged event, which already enables
        /// the matching editors. EnableControls at the end then applies the full rules.
        /// </summary>
        public override void ResetConfigValues()
        {
            // The caller must ensure that _salc is not null. LoadConfigValues checks this before
            // calling.
            UpdateDynamicData(); //update server times and status

            cbEnableAgentUpdates.Checked = _salc.VssConfig.AutoUpdate.EnableAgentUpdates;
            cbEnableThreatUpdates.Checked = _salc.VssConfig.AutoUpdate.EnableThreatUpdates;
            txtQueryWebIntervalInHours.Value = _salc.VssConfig.AutoUpdate.QueryWebIntervalInHours;

            //Populate listbox:
            if (_manifestUpdateTimes == null) _manifestUpdateTimes = new AuditableList<AuditableDateTime>(Enterprise.Arsenal.Data.PropertyNameEnum.AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes);
            else _manifestUpdateTimes.Clear();

            // The list box is cleared so that repeated resets do not append rows.
            listBoxControl1.Items.Clear();

            //Grab the update time and convert from UTC to local time
            foreach (AuditableDateTime aDT in _salc.VssConfig.AutoUpdate.AdminDefinedUpdateTimes)
            {
                // A new object is filled so the entries in the server list keep their UTC values.
                AuditableDateTime aSVU = new AuditableDateTime();
                // The server stores the times in UTC, and this page works in local time. For
                // example, 12:00 UTC shows as 14:00 on a UTC+2 machine. SaveConfigValues does the
                // reverse conversion.
                aSVU.DateTime = aDT.DateTime.ToLocalTime();
                _manifestUpdateTimes.Add(aSVU);
            }

            // The sorted result is used only to fill the list box here. _manifestUpdateTimes
            // itself stays in server order until an add or edit reassigns it, or a delete rebuilds
            // it from the sorted rows.
            foreach (AuditableDateTime aDT in SortUpdateTimes(_manifestUpdateTimes))
            {                
                // The "t" pattern in the German culture gives 24-hour "HH:mm", such as 14:05. Edit
                // and delete later read these strings back with DateTime.Parse, so the list text
                // is the source they rebuild from.
                listBoxControl1.Items.Add(aDT.DateTime.ToString("t",CultureInfo.CreateSpecificCulture("De-de")));
            }

            // Both radio editors share RadioGroupIndex 1, so checking one clears the other.
            if (_salc.VssConfig.AutoUpdate.PerformPeriodicUpdates)
            {
                rbPerformPeriodicUpdates.Checked = true;
            }
            else
            {
                rbUseAdminDefinedUpdates.Checked = true;
            }

            EnableControls();
        }

        /// <summary>
        /// Refreshes the server-driven parts of the page: the manual buttons, the last and next
        /// check times, both status texts and the status subcontrol. It needs a non-null _salc and
        /// must run on the UI thread, which OnServiceStatusChanged ensures through Invoke.
        /// </summary>
        private void UpdateDynamicData()
        {
            if (!IsReadOnly)
            {
                // A manual update can be started only while that subsystem is not already
                // updating. The same status event that disables these buttons re-enables them once
                // the status changes.
                btnManualAgentUpdate.Enabled = _salc.ServiceStatus.SoftwareUpdateReconciler != Arsenal.Data.VssSubSystemStatusEnum.InProgress;
                btnManualDefsUpdate.Enabled = _salc.ServiceStatus.ThreatDefUpdateReconciler != Arsenal.Data.VssSubSystemStatusEnum.InProgress;
            }

            // Both timestamps are stored in UTC and shown in local time with the general
            // date-and-time pattern.
            lblLastUpdateAt.Text = _salc.VssConfig.AutoUpdate.LastUpdateCheckAt.ToLocalTime().ToString("G");
            lblNextUpdateAt.Text = _salc.VssConfig.AutoUpdate.NextUpdateCheckAt.ToLocalTime().ToString("G");

            // The label shows the enum's description text instead of its member name.
            lblSoftwareUpdateStatus.Text = Enterprise.Arsenal.Utility.GetEnumDescription(_salc.ServiceStatus.SoftwareUpdateReconciler);
            lblDefinitionUpdateStatus.Text = Enterprise.Arsenal.Utility.GetEnumDescription(_salc.ServiceStatus.ThreatDefUpdateReconciler);

            // The status control is given the current client before it loads, so it reflects the
            // same server as this page.
            softwareAndThreatDefStatus.SALC = _salc;
            softwareAndThreatDefStatus.LoadControl();
        }

        /// <summary>
        /// Writes into _localConfig, not into _salc.VssConfig, which IsDirty and ResetConfigValues
        /// read. The client's configuration is therefore unchanged by this call.
        /// </summary>
        public override bool SaveConfigValues()
        {
            try
            {
                _localConfig.AutoUpdate.EnableAgentUpdates = cbEnableAgentUpdates.Checked;
                _localConfig.AutoUpdate.EnableThreatUpdates = cbEnableThreatUpdates.Checked;
                // Only the periodic radio is stored, because the other radio is always its
                // opposite.
                _localConfig.AutoUpdate.PerformPeriodicUpdates = rbPerformPeriodicUpdates.Checked;
                // The spin editor is limited to whole numbers from 1 through 72, so the cast does
                // not lose a fraction.
                _localConfig.AutoUpdate.QueryWebIntervalInHours = (int)txtQueryWebIntervalInHours.Value;

                //Save the update times, converting from local to UTC time
                _localConfig.AutoUpdate.AdminDefinedUpdateTimes.Clear();
                // _manifestUpdateTimes holds local times. Each entry is copied and converted to
                // UTC, and the page list itself is left unchanged.
                foreach (AuditableDateTime aDT in _manifestUpdateTimes)
                {
                    AuditableDateTime aSVU = new AuditableDateTime();
                    // Times parsed from the list have no DateTime kind, and ToUniversalTime treats
                    // such values as local. For example, 14:00 on a UTC+2 machine is stored as
                    // 12:00.
                    aSVU.DateTime = aDT.DateTime.ToUniversalTime();
                    _localConfig.AutoUpdate.AdminDefinedUpdateTimes.Add(aSVU);
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure is logged and reported as false rather than thrown, so the caller
                // decides whether to continue.
                Logger.Instance.Error(ex, "Failed to save VSS update settings.");
                // When this returns false, the settings copied before the exception are already in
                // _localConfig.
                return false;
            }
        }

        /// <summary>
        /// The base class runs first, then the page icon is set, then the mode-specific editors are
        /// enabled.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            pb32x32.Image = Brand.SiteUpdates32;

            // On a read-only page the editors keep the state that the base class gave them.
            if (!IsReadOnly)
            {
                EnableAutoUpdateEditors();
            }
        }

        /// <summary>
        /// Reports whether the page differs from the client's configuration. Both
        /// _manifestUpdateTimes and _salc must be non-null. Times are matched by searching, not by
        /// position, so order does not matter. For example, a page list of 07:00 and 14:00 on a
        /// UTC+2 machine matches server times of 12:00 and 05:00 UTC, because those show locally as
        /// 14:00 and 07:00.
        /// </summary>
        public override bool IsDirty()
        {
			// first check the manifest update times
            var origList = _manifestUpdateTimes;
            var newList = _salc.VssConfig.AutoUpdate.AdminDefinedUpdateTimes;

            // A different count already means a change. When the counts are equal, each local time
            // must still match some server time at minute precision, compared after converting the
            // server time to local.
            if (origList.Count != newList.Count)
            {
                return true;
            }

            foreach (var item in origList)
            {
                // The match uses formatted "HH:mm" text, so seconds and dates are ignored, as they
                // are in the list box.
                if (newList.Where(i => i.DateTime.ToLocalTime().ToString("t", CultureInfo.CreateSpecificCulture("DE-de")) == item.DateTime.ToString("t", CultureInfo.CreateSpecificCulture("DE-de"))).Count() == 0)
                {
                    return true;
                }
            }

            // The four scalar settings are compared, and the interval is cast to int in the same
            // way as in SaveConfigValues.
            return
                _salc.VssConfig.AutoUpdate.EnableAgentUpdates != cbEnableAgentUpdates.Checked
                || _salc.VssConfig.AutoUpdate.EnableThreatUpdates != cbEnableThreatUpdates.Checked
                || _salc.VssConfig.AutoUpdate.QueryWebIntervalInHours != (int)txtQueryWebIntervalInHours.Value
                || _salc.VssConfig.AutoUpdate.PerformPeriodicUpdates != rbPerformPeriodicUpdates.Checked;
        }

        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the whole enable logic again, including the base class step.
            EnableControls();
        }

        /// <summary>
        /// Opens a web page whose query carries the numeric product code and a digest built from
        /// that same code. The URL is passed to the process as its file name.
        /// </summary>
        private void hlElvetoSoftware_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            Process p = new Process();
            // The enum is cast to int so the number, not the member name, is sent. The same string
            // feeds the digest so the two values match.
            string productCode = ((int)_salc.ProductCode).ToString();
            string urlDigest = Enterprise.Arsenal.Utility.CreateElvetoUrlDigest(productCode);

            p.StartInfo.FileName = String.Format("http://www.definitions-vendor.example/definitions.aspx?id={0}&cs={1}",
                productCode,
                urlDigest);
            p.StartInfo.CreateNoWindow = true;
            p.Start();
        }

        /// <summary>
        /// Asks the client to check for software updates. The outcome arrives later through the
        /// status event.
        /// </summary>
        private void btnManualAgentUpdate_Click(object sender, EventArgs e)
        {
            _salc.CheckForSoftwareUpdates();
            // The button stays disabled until a status change runs UpdateDynamicData, and only
            // while the page is not read-only.
            btnManualAgentUpdate.Enabled = false;
        }

        /// <summary>
        /// Same flow as the agent button, but for threat definitions, with UpdateDynamicData
        /// re-enabling the button when the status changes.
        /// </summary>
        private void btnManualDefsUpdate_Click(object sender, EventArgs e)
        {
            _salc.CheckForThreatDefUpdates();
            btnManualDefsUpdate.Enabled = false;
        }

        /// <summary>
        /// Adds one time from the dialog. The using block disposes the dialog, and Cancel leaves
        /// both the list and the field unchanged.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (ScheduleDefinitionUpdateTime scheduledDefs = new ScheduleDefinitionUpdateTime())
            {
                if (DialogResult.OK == scheduledDefs.ShowDialog())
                {
                    AuditableDateTime aSVU = new AuditableDateTime();
                    // The dialog's time is stored as it is, in local time, like the rest of the
                    // working list.
                    aSVU.DateTime = scheduledDefs.UpdateCheckTime;

                    _manifestUpdateTimes.Add(aSVU);

                    // Sorting returns a new list, which also drops repeated times. With a single
                    // entry there is nothing to sort.
                    if (_manifestUpdateTimes.Count > 1) _manifestUpdateTimes = SortUpdateTimes(_manifestUpdateTimes);

                    listBoxControl1.Items.Clear();

                    // The rows are rebuilt from the field, so the list box shows the sorted order.
                    foreach (AuditableDateTime aDT in _manifestUpdateTimes)
                    {
                        listBoxControl1.Items.Add(aDT.DateTime.ToString("t",CultureInfo.CreateSpecificCulture("De-de")));
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the selected time with the one chosen in the dialog. Nothing happens when no
        /// row is selected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (listBoxControl1.SelectedItem == null) //no item is selected, just return
            {
                return;
            }
            using (ScheduleDefinitionUpdateTime scheduledDefs = new ScheduleDefinitionUpdateTime())
            {
                string curTime = (string)listBoxControl1.SelectedItem;
                // The index is captured before the dialog opens so the same row can be replaced
                // afterwards.
                int curSelectedIndex = listBoxControl1.SelectedIndex;

                // The selected text is parsed as a time on today's date to seed the dialog.
                scheduledDefs.UpdateCheckTime = DateTime.Parse(curTime);

                if (DialogResult.OK == scheduledDefs.ShowDialog())
                {
                    DateTime newTime = scheduledDefs.UpdateCheckTime;
                    // The edited row is replaced first, then the whole list is rebuilt from the
                    // list text, so list and field stay in step.
                    listBoxControl1.Items[curSelectedIndex] = newTime.ToString("t");
                    //Re-build _manifestUpdateTimes:
                    _manifestUpdateTimes.Clear();
                    foreach (string aTime in listBoxControl1.Items)
                    {
                        AuditableDateTime aSVU = new AuditableDateTime();
                        // Each "HH:mm" row is parsed into today's date at that time.
                        aSVU.DateTime = DateTime.Parse(aTime);

                        _manifestUpdateTimes.Add(aSVU);
                    }

                    // The edited time may be out of order or repeat another entry, so the list is
                    // sorted again.
                    if (_manifestUpdateTimes.Count > 1) _manifestUpdateTimes = SortUpdateTimes(_manifestUpdateTimes);

                    listBoxControl1.Items.Clear();

                    // Each entry is projected to its DateTime so only the time is formatted.
                    foreach (DateTime aDT in _manifestUpdateTimes.Select(a => a.DateTime))
                    {
                        listBoxControl1.Items.Add(aDT.ToString("t", CultureInfo.CreateSpecificCulture("De-de")));
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected row and rebuilds the field from the rows that remain. Nothing
        /// happens when no row is selected.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (listBoxControl1.SelectedItem == null) //no item is selected, just return
            {
                return;
            }

            //Remove from Listbox:
            listBoxControl1.Items.Remove(listBoxControl1.SelectedItem);
            //Rebuild _manifestUpdateTimes:
            _manifestUpdateTimes.Clear();
            // Removing an item keeps the remaining order, so the list is rebuilt from the strings
            // without sorting again.
            foreach (string aTime in listBoxControl1.Items)
            {
                AuditableDateTime dt = new AuditableDateTime();
                // As in edit, each row is parsed into today's date at that time.
                dt.DateTime = DateTime.Parse(aTime);

                _manifestUpdateTimes.Add(dt);
            }
        }

        /// <summary>
        /// Returns a time-of-day ordering of the given list. Every entry is rebuilt as a fresh
        /// object, so the entries in the input are not modified.
        /// </summary>
        AuditableList<AuditableDateTime> SortUpdateTimes(AuditableList<AuditableDateTime> origList)
        {
            // This returns a new list with the same ListName, and callers reassign their field to
            // it. The list passed in is left unchanged.
            AuditableList<AuditableDateTime> orderedList = new AuditableList<AuditableDateTime>(origList.ListName);

            // tempList holds the copies moved onto today's date, and orderedList is the result.
            AuditableList<AuditableDateTime> tempList = new AuditableList<AuditableDateTime>(origList.ListName);

            foreach (AuditableDateTime anADT in origList)
            {
                // Each time is moved onto today's date, so sorting compares only the time of day.
                // For example, yesterday 23:30 and today 07:00 become today 23:30 and today 07:00,
                // and 07:00 sorts first. The date and time here are rendered and parsed with the
                // current culture.
                string toDateString = DateTime.Today.ToString("d") + " " + anADT.DateTime.ToString("t",CultureInfo.CreateSpecificCulture("De-de"));

                tempList.Add(new AuditableDateTime { DateTime = DateTime.Parse(toDateString) });
            }

            tempList.Sort();

            // The list is already sorted, so skipping entries that Contains reports as present
            // keeps the order and leaves each time once.
            foreach (AuditableDateTime anADT in tempList)
            {
                if (!orderedList.Contains(anADT))
                {
                    orderedList.Add(anADT);
                }
            }

            // Every returned entry carries today's date, so any date part from the input is lost
            // and only the hour and minute survive.
            return orderedList;
        }

        /// <summary>
        /// Enables the interval editor or the fixed-time editors according to the checked radio.
        /// The two CheckedChanged handlers call it directly, without the IsReadOnly check that
        /// EnableControls applies.
        /// </summary>
        private void EnableAutoUpdateEditors()
        {
            // Only one schedule mode is editable at a time. The radio group makes the two boxes
            // exclusive, and each box's change event calls this.
            txtQueryWebIntervalInHours.Enabled = rbPerformPeriodicUpdates.Checked;
            // This label is enabled and disabled together with the interval editor.
            labelControl5.Enabled = rbPerformPeriodicUpdates.Checked;

            // Add, edit, delete and the list are all switched by the same radio.
            btnAdd.Enabled = rbUseAdminDefinedUpdates.Checked;
            btnEdit.Enabled = rbUseAdminDefinedUpdates.Checked;
            deleteButton.Enabled = rbUseAdminDefinedUpdates.Checked;
            listBoxControl1.Enabled = rbUseAdminDefinedUpdates.Checked;
        }

        /// <summary>
        /// Wired to the fixed-times radio's CheckedChanged event, which fires both when it is
        /// checked and when it is cleared.
        /// </summary>
        private void useSpecificUpdateTimesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableAutoUpdateEditors();
        }

        /// <summary>
        /// Wired to the periodic radio's CheckedChanged event.
        /// </summary>
        private void rbUpdateOnIntervals_CheckedChanged(object sender, EventArgs e)
        {
            EnableAutoUpdateEditors();
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for components that need disposal, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton btnManualDefsUpdate;
        private DevExpress.XtraEditors.SimpleButton btnManualAgentUpdate;
        private DevExpress.XtraEditors.LabelControl lblNextUpdateAt;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblLastUpdateAt;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Configured in InitializeComponent as whole numbers only, from 1 to 72 with at most two
        /// digits.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtQueryWebIntervalInHours;
        private DevExpress.XtraEditors.CheckEdit cbEnableAgentUpdates;
        private DevExpress.XtraEditors.CheckEdit cbEnableThreatUpdates;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblSoftwareUpdateStatus;
        private DevExpress.XtraEditors.LabelControl lblDefinitionUpdateStatus;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.BindingSource tlAgentSoftwareCBindingSource;
        private DevExpress.XtraEditors.CheckEdit rbPerformPeriodicUpdates;
        private DevExpress.XtraEditors.CheckEdit rbUseAdminDefinedUpdates;
        /// <summary>
        /// Its rows are "HH:mm" strings, and edit and delete parse them to rebuild
        /// _manifestUpdateTimes.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        /// <summary>
        /// Given the current client in UpdateDynamicData before each LoadControl.
        /// </summary>
        private Enterprise.Console.UI.Tools.SoftwareAndThreatDefStatus softwareAndThreatDefStatus;

        /// <summary>
        /// Creates the controls, applies localized resources, sets the spin editor's range and
        /// wires the event handlers. Each BeginInit is matched by an EndInit, and SuspendLayout by
        /// ResumeLayout, so the properties apply as a batch. The SetChildIndex(…, 0) calls run in
        /// turn, so the last one, lblPageTitle, ends up frontmost, followed by pb32x32. This runs
        /// in the constructor, before Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_Updates));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnManualDefsUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnManualAgentUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lblNextUpdateAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblLastUpdateAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtQueryWebIntervalInHours = new DevExpress.XtraEditors.SpinEdit();
            this.cbEnableAgentUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableThreatUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tlAgentSoftwareCBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblSoftwareUpdateStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblDefinitionUpdateStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.rbPerformPeriodicUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.rbUseAdminDefinedUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.softwareAndThreatDefStatus = new Enterprise.Console.UI.Tools.SoftwareAndThreatDefStatus();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryWebIntervalInHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAgentUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableThreatUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAgentSoftwareCBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerformPeriodicUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseAdminDefinedUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.DisabledImage")));
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            this.lblPageTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPageTitle.Appearance.GradientMode")));
            this.lblPageTitle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.HoverImage")));
            this.lblPageTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.Image")));
            this.lblPageTitle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.PressedImage")));
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pb32x32.Properties.Appearance.GradientMode")));
            this.pb32x32.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pb32x32.Properties.Appearance.Image")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
            this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
            this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Name = "labelControl6";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnManualDefsUpdate
            // 
            resources.ApplyResources(this.btnManualDefsUpdate, "btnManualDefsUpdate");
            this.btnManualDefsUpdate.Name = "btnManualDefsUpdate";
            this.btnManualDefsUpdate.Click += new System.EventHandler(this.btnManualDefsUpdate_Click);
            // 
            // btnManualAgentUpdate
            // 
            resources.ApplyResources(this.btnManualAgentUpdate, "btnManualAgentUpdate");
            this.btnManualAgentUpdate.Name = "btnManualAgentUpdate";
            this.btnManualAgentUpdate.Click += new System.EventHandler(this.btnManualAgentUpdate_Click);
            // 
            // lblNextUpdateAt
            // 
            resources.ApplyResources(this.lblNextUpdateAt, "lblNextUpdateAt");
            this.lblNextUpdateAt.Name = "lblNextUpdateAt";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.DisabledImage")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.HoverImage")));
            this.labelControl11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.Image")));
            this.labelControl11.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.PressedImage")));
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.Name = "labelControl11";
            // 
            // lblLastUpdateAt
            // 
            resources.ApplyResources(this.lblLastUpdateAt, "lblLastUpdateAt");
            this.lblLastUpdateAt.Name = "lblLastUpdateAt";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.DisabledImage")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.HoverImage")));
            this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
            this.labelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.PressedImage")));
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.Name = "labelControl7";
            // 
            // txtQueryWebIntervalInHours
            // 
            resources.ApplyResources(this.txtQueryWebIntervalInHours, "txtQueryWebIntervalInHours");
            this.txtQueryWebIntervalInHours.Name = "txtQueryWebIntervalInHours";
            this.txtQueryWebIntervalInHours.Properties.AccessibleDescription = resources.GetString("txtQueryWebIntervalInHours.Properties.AccessibleDescription");
            this.txtQueryWebIntervalInHours.Properties.AccessibleName = resources.GetString("txtQueryWebIntervalInHours.Properties.AccessibleName");
            this.txtQueryWebIntervalInHours.Properties.AutoHeight = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.AutoHeight")));
            this.txtQueryWebIntervalInHours.Properties.IsFloatValue = false;
            this.txtQueryWebIntervalInHours.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.AutoComplete")));
            this.txtQueryWebIntervalInHours.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.BeepOnError")));
            this.txtQueryWebIntervalInHours.Properties.Mask.EditMask = resources.GetString("txtQueryWebIntervalInHours.Properties.Mask.EditMask");
            this.txtQueryWebIntervalInHours.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.IgnoreMaskBlank")));
            this.txtQueryWebIntervalInHours.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.MaskType")));
            this.txtQueryWebIntervalInHours.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.PlaceHolder")));
            this.txtQueryWebIntervalInHours.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.SaveLiteral")));
            this.txtQueryWebIntervalInHours.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.ShowPlaceHolders")));
            this.txtQueryWebIntervalInHours.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtQueryWebIntervalInHours.Properties.MaxLength = 2;
            this.txtQueryWebIntervalInHours.Properties.MaxValue = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.txtQueryWebIntervalInHours.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQueryWebIntervalInHours.Properties.NullValuePrompt = resources.GetString("txtQueryWebIntervalInHours.Properties.NullValuePrompt");
            this.txtQueryWebIntervalInHours.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtQueryWebIntervalInHours.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbEnableAgentUpdates
            // 
            resources.ApplyResources(this.cbEnableAgentUpdates, "cbEnableAgentUpdates");
            this.cbEnableAgentUpdates.Name = "cbEnableAgentUpdates";
            this.cbEnableAgentUpdates.Properties.AccessibleDescription = resources.GetString("cbEnableAgentUpdates.Properties.AccessibleDescription");
            this.cbEnableAgentUpdates.Properties.AccessibleName = resources.GetString("cbEnableAgentUpdates.Properties.AccessibleName");
            this.cbEnableAgentUpdates.Properties.AutoHeight = ((bool)(resources.GetObject("cbEnableAgentUpdates.Properties.AutoHeight")));
            this.cbEnableAgentUpdates.Properties.Caption = resources.GetString("cbEnableAgentUpdates.Properties.Caption");
            this.cbEnableAgentUpdates.Properties.DisplayValueChecked = resources.GetString("cbEnableAgentUpdates.Properties.DisplayValueChecked");
            this.cbEnableAgentUpdates.Properties.DisplayValueGrayed = resources.GetString("cbEnableAgentUpdates.Properties.DisplayValueGrayed");
            this.cbEnableAgentUpdates.Properties.DisplayValueUnchecked = resources.GetString("cbEnableAgentUpdates.Properties.DisplayValueUnchecked");
            // 
            // cbEnableThreatUpdates
            // 
            resources.ApplyResources(this.cbEnableThreatUpdates, "cbEnableThreatUpdates");
            this.cbEnableThreatUpdates.Name = "cbEnableThreatUpdates";
            this.cbEnableThreatUpdates.Properties.AccessibleDescription = resources.GetString("cbEnableThreatUpdates.Properties.AccessibleDescription");
            this.cbEnableThreatUpdates.Properties.AccessibleName = resources.GetString("cbEnableThreatUpdates.Properties.AccessibleName");
            this.cbEnableThreatUpdates.Properties.AutoHeight = ((bool)(resources.GetObject("cbEnableThreatUpdates.Properties.AutoHeight")));
            this.cbEnableThreatUpdates.Properties.Caption = resources.GetString("cbEnableThreatUpdates.Properties.Caption");
            this.cbEnableThreatUpdates.Properties.DisplayValueChecked = resources.GetString("cbEnableThreatUpdates.Properties.DisplayValueChecked");
            this.cbEnableThreatUpdates.Properties.DisplayValueGrayed = resources.GetString("cbEnableThreatUpdates.Properties.DisplayValueGrayed");
            this.cbEnableThreatUpdates.Properties.DisplayValueUnchecked = resources.GetString("cbEnableThreatUpdates.Properties.DisplayValueUnchecked");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // tlAgentSoftwareCBindingSource
            // 
            this.tlAgentSoftwareCBindingSource.DataSource = typeof(Enterprise.Arsenal.UpdateService.CacheHandlers.AgentSoftwareRow);
            // 
            // lblSoftwareUpdateStatus
            // 
            resources.ApplyResources(this.lblSoftwareUpdateStatus, "lblSoftwareUpdateStatus");
            this.lblSoftwareUpdateStatus.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblSoftwareUpdateStatus.Appearance.DisabledImage")));
            this.lblSoftwareUpdateStatus.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblSoftwareUpdateStatus.Appearance.GradientMode")));
            this.lblSoftwareUpdateStatus.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblSoftwareUpdateStatus.Appearance.HoverImage")));
            this.lblSoftwareUpdateStatus.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSoftwareUpdateStatus.Appearance.Image")));
            this.lblSoftwareUpdateStatus.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblSoftwareUpdateStatus.Appearance.PressedImage")));
            this.lblSoftwareUpdateStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSoftwareUpdateStatus.Name = "lblSoftwareUpdateStatus";
            // 
            // lblDefinitionUpdateStatus
            // 
            resources.ApplyResources(this.lblDefinitionUpdateStatus, "lblDefinitionUpdateStatus");
            this.lblDefinitionUpdateStatus.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblDefinitionUpdateStatus.Appearance.DisabledImage")));
            this.lblDefinitionUpdateStatus.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblDefinitionUpdateStatus.Appearance.GradientMode")));
            this.lblDefinitionUpdateStatus.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblDefinitionUpdateStatus.Appearance.HoverImage")));
            this.lblDefinitionUpdateStatus.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblDefinitionUpdateStatus.Appearance.Image")));
            this.lblDefinitionUpdateStatus.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblDefinitionUpdateStatus.Appearance.PressedImage")));
            this.lblDefinitionUpdateStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDefinitionUpdateStatus.Name = "lblDefinitionUpdateStatus";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // rbPerformPeriodicUpdates
            // 
            resources.ApplyResources(this.rbPerformPeriodicUpdates, "rbPerformPeriodicUpdates");
            this.rbPerformPeriodicUpdates.Name = "rbPerformPeriodicUpdates";
            this.rbPerformPeriodicUpdates.Properties.AccessibleDescription = resources.GetString("rbPerformPeriodicUpdates.Properties.AccessibleDescription");
            this.rbPerformPeriodicUpdates.Properties.AccessibleName = resources.GetString("rbPerformPeriodicUpdates.Properties.AccessibleName");
            this.rbPerformPeriodicUpdates.Properties.AutoHeight = ((bool)(resources.GetObject("rbPerformPeriodicUpdates.Properties.AutoHeight")));
            this.rbPerformPeriodicUpdates.Properties.Caption = resources.GetString("rbPerformPeriodicUpdates.Properties.Caption");
            this.rbPerformPeriodicUpdates.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPerformPeriodicUpdates.Properties.DisplayValueChecked = resources.GetString("rbPerformPeriodicUpdates.Properties.DisplayValueChecked");
            this.rbPerformPeriodicUpdates.Properties.DisplayValueGrayed = resources.GetString("rbPerformPeriodicUpdates.Properties.DisplayValueGrayed");
            this.rbPerformPeriodicUpdates.Properties.DisplayValueUnchecked = resources.GetString("rbPerformPeriodicUpdates.Properties.DisplayValueUnchecked");
            this.rbPerformPeriodicUpdates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbPerformPeriodicUpdates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbPerformPeriodicUpdates.Properties.RadioGroupIndex = 1;
            this.rbPerformPeriodicUpdates.TabStop = false;
            this.rbPerformPeriodicUpdates.CheckedChanged += new System.EventHandler(this.rbUpdateOnIntervals_CheckedChanged);
            // 
            // rbUseAdminDefinedUpdates
            // 
            resources.ApplyResources(this.rbUseAdminDefinedUpdates, "rbUseAdminDefinedUpdates");
            this.rbUseAdminDefinedUpdates.Name = "rbUseAdminDefinedUpdates";
            this.rbUseAdminDefinedUpdates.Properties.AccessibleDescription = resources.GetString("rbUseAdminDefinedUpdates.Properties.AccessibleDescription");
            this.rbUseAdminDefinedUpdates.Properties.AccessibleName = resources.GetString("rbUseAdminDefinedUpdates.Properties.AccessibleName");
            this.rbUseAdminDefinedUpdates.Properties.AutoHeight = ((bool)(resources.GetObject("rbUseAdminDefinedUpdates.Properties.AutoHeight")));
            this.rbUseAdminDefinedUpdates.Properties.Caption = resources.GetString("rbUseAdminDefinedUpdates.Properties.Caption");
            this.rbUseAdminDefinedUpdates.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseAdminDefinedUpdates.Properties.DisplayValueChecked = resources.GetString("rbUseAdminDefinedUpdates.Properties.DisplayValueChecked");
            this.rbUseAdminDefinedUpdates.Properties.DisplayValueGrayed = resources.GetString("rbUseAdminDefinedUpdates.Properties.DisplayValueGrayed");
            this.rbUseAdminDefinedUpdates.Properties.DisplayValueUnchecked = resources.GetString("rbUseAdminDefinedUpdates.Properties.DisplayValueUnchecked");
            this.rbUseAdminDefinedUpdates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseAdminDefinedUpdates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseAdminDefinedUpdates.Properties.RadioGroupIndex = 1;
            this.rbUseAdminDefinedUpdates.TabStop = false;
            this.rbUseAdminDefinedUpdates.CheckedChanged += new System.EventHandler(this.useSpecificUpdateTimesCheckBox_CheckedChanged);
            // 
            // listBoxControl1
            // 
            resources.ApplyResources(this.listBoxControl1, "listBoxControl1");
            this.listBoxControl1.Name = "listBoxControl1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // softwareAndThreatDefStatus
            // 
            resources.ApplyResources(this.softwareAndThreatDefStatus, "softwareAndThreatDefStatus");
            this.softwareAndThreatDefStatus.Name = "softwareAndThreatDefStatus";
            // 
            // VC_Updates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.softwareAndThreatDefStatus);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.rbUseAdminDefinedUpdates);
            this.Controls.Add(this.rbPerformPeriodicUpdates);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cbEnableThreatUpdates);
            this.Controls.Add(this.lblDefinitionUpdateStatus);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbEnableAgentUpdates);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtQueryWebIntervalInHours);
            this.Controls.Add(this.lblSoftwareUpdateStatus);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lblNextUpdateAt);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnManualAgentUpdate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnManualDefsUpdate);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lblLastUpdateAt);
            this.ImageName = "SiteUpdates16";
            this.ImageNameSelected = "SiteUpdates16";
            this.Name = "VC_Updates";
            this.Load += new System.EventHandler(this.VC_Updates_Load);
            this.Controls.SetChildIndex(this.lblLastUpdateAt, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.btnManualDefsUpdate, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnManualAgentUpdate, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblNextUpdateAt, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.lblSoftwareUpdateStatus, 0);
            this.Controls.SetChildIndex(this.txtQueryWebIntervalInHours, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.cbEnableAgentUpdates, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lblDefinitionUpdateStatus, 0);
            this.Controls.SetChildIndex(this.cbEnableThreatUpdates, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.listBoxControl1, 0);
            this.Controls.SetChildIndex(this.rbPerformPeriodicUpdates, 0);
            this.Controls.SetChildIndex(this.rbUseAdminDefinedUpdates, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.softwareAndThreatDefStatus, 0);
            this.Controls.SetChildIndex(this.deleteButton, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryWebIntervalInHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAgentUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableThreatUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAgentSoftwareCBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerformPeriodicUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseAdminDefinedUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
