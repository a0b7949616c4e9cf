/*
 * Edits which weekdays a weekly patch schedule runs on, with one check box per day.
 * LoadScheduleValues stores the PatchScheduleXmlData as the baseline for IsDirty and, only when
 * the schedule is enabled, copies its seven day flags into the boxes. Every box shares
 * checkbox_CheckedChanged, which will not let the last checked day be cleared: it warns and checks
 * the box again. Loading detaches that handler so that states reached partway through a load do
 * not trigger the warning.
 */
using System;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// SchedulingWeekly class
    /// </summary>
    public class SchedulingWeekly : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraEditors.CheckEdit cbSunday;
        internal DevExpress.XtraEditors.CheckEdit cbSaturday;
        internal DevExpress.XtraEditors.CheckEdit cbFriday;
        internal DevExpress.XtraEditors.CheckEdit cbThursday;
        internal DevExpress.XtraEditors.CheckEdit cbWednesday;
        internal DevExpress.XtraEditors.CheckEdit cbTuesday;
        internal DevExpress.XtraEditors.CheckEdit cbMonday;

        /// <summary>
        /// Gets or sets the schedule XML data.
        /// </summary>
        /// <value>The schedule XML data.</value>
        private PatchScheduleXmlData _schedule { get; set; }

        /// <summary>
        /// True when any of the seven boxes is checked; the guard in checkbox_CheckedChanged relies
        /// on it.
        /// </summary>
        private bool AtLeastOneDayIsChecked
        {
            get
            {
                return (cbMonday.Checked || cbTuesday.Checked || cbWednesday.Checked || cbThursday.Checked || cbFriday.Checked || cbSaturday.Checked || cbSunday.Checked);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingWeekly"/> class.
        /// </summary>
        public SchedulingWeekly()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Determines whether this instance is dirty.
        /// </summary>
        /// <returns><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</returns>
        public bool IsDirty()
        {
            // A disabled schedule is never dirty, whatever the boxes show; otherwise any box that
            // differs from its stored flag makes it dirty. Needs _schedule set by
            // LoadScheduleValues first.
            return _schedule.Enabled &&
                   (cbMonday.Checked != _schedule.EnableMon ||
                    cbTuesday.Checked != _schedule.EnableTue ||
                    cbWednesday.Checked != _schedule.EnableWed ||
                    cbThursday.Checked != _schedule.EnableThu ||
                    cbFriday.Checked != _schedule.EnableFri ||
                    cbSaturday.Checked != _schedule.EnableSat ||
                    cbSunday.Checked != _schedule.EnableSun);
        }

        /// <summary>
        /// Loads the schedule values.
        /// </summary>
        /// <param name="schedule">The schedule.</param>
        public void LoadScheduleValues(PatchScheduleXmlData schedule)
        {
            // The handler is detached during the load: with only Monday checked, loading a
            // Tuesday-only schedule clears Monday before Tuesday is set, which would otherwise hit
            // the guard, show the warning and check Monday again.
            cbMonday.CheckedChanged -= checkbox_CheckedChanged;
            cbTuesday.CheckedChanged -= checkbox_CheckedChanged;
            cbWednesday.CheckedChanged -= checkbox_CheckedChanged;
            cbThursday.CheckedChanged -= checkbox_CheckedChanged;
            cbFriday.CheckedChanged -= checkbox_CheckedChanged;
            cbSaturday.CheckedChanged -= checkbox_CheckedChanged;
            cbSunday.CheckedChanged -= checkbox_CheckedChanged;

            _schedule = schedule;
            // When the schedule is disabled the boxes keep their previous state; a schedule with
            // all seven flags false loads with no box checked and no warning.
            if (_schedule.Enabled)
            {
                cbMonday.Checked = _schedule.EnableMon;
                cbTuesday.Checked = _schedule.EnableTue;
                cbWednesday.Checked = _schedule.EnableWed;
                cbThursday.Checked = _schedule.EnableThu;
                cbFriday.Checked = _schedule.EnableFri;
                cbSaturday.Checked = _schedule.EnableSat;
                cbSunday.Checked = _schedule.EnableSun;
            }

            // Each -= above removed the one subscription added in InitializeComponent or by an
            // earlier load, so every box keeps exactly one handler after repeated loads.
            cbMonday.CheckedChanged += checkbox_CheckedChanged;
            cbTuesday.CheckedChanged += checkbox_CheckedChanged;
            cbWednesday.CheckedChanged += checkbox_CheckedChanged;
            cbThursday.CheckedChanged += checkbox_CheckedChanged;
            cbFriday.CheckedChanged += checkbox_CheckedChanged;
            cbSaturday.CheckedChanged += checkbox_CheckedChanged;
            cbSunday.CheckedChanged += checkbox_CheckedChanged;
        }

        private void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Only an uncheck can leave none checked. Checking the sender again raises this
            // handler once more, but a day is then checked, so it returns without a second
            // warning.
            if (!AtLeastOneDayIsChecked)
            {
                // The message depends on the Name the host gives this control: only the exact name
                // schedulingWeeklyScanning gets the scanning text, and any other name gets the
                // installation text.
                if (this.Name == "schedulingWeeklyScanning")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.PC_PatchScheduling_WeeklyScanningText, StringResources.PC_PatchScheduling_WeeklyScanningTitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.PC_PatchScheduling_WeeklyInstallationText, StringResources.PC_PatchScheduling_WeeklyInstallationTitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                ((CheckEdit)sender).Checked = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and the container
            // exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulingWeekly));
            this.cbSunday = new DevExpress.XtraEditors.CheckEdit();
            this.cbSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.cbFriday = new DevExpress.XtraEditors.CheckEdit();
            this.cbThursday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbMonday = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSunday
            // 
            resources.ApplyResources(this.cbSunday, "cbSunday");
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Properties.Caption = resources.GetString("cbSunday.Properties.Caption");
            this.cbSunday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbSaturday
            // 
            resources.ApplyResources(this.cbSaturday, "cbSaturday");
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Properties.Caption = resources.GetString("cbSaturday.Properties.Caption");
            this.cbSaturday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbFriday
            // 
            resources.ApplyResources(this.cbFriday, "cbFriday");
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Properties.Caption = resources.GetString("cbFriday.Properties.Caption");
            this.cbFriday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbThursday
            // 
            resources.ApplyResources(this.cbThursday, "cbThursday");
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.Properties.Caption = resources.GetString("cbThursday.Properties.Caption");
            this.cbThursday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbWednesday
            // 
            resources.ApplyResources(this.cbWednesday, "cbWednesday");
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Properties.Caption = resources.GetString("cbWednesday.Properties.Caption");
            this.cbWednesday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbTuesday
            // 
            resources.ApplyResources(this.cbTuesday, "cbTuesday");
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Properties.Caption = resources.GetString("cbTuesday.Properties.Caption");
            this.cbTuesday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // cbMonday
            // 
            resources.ApplyResources(this.cbMonday, "cbMonday");
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Properties.Caption = resources.GetString("cbMonday.Properties.Caption");
            this.cbMonday.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // SchedulingWeekly
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSunday);
            this.Controls.Add(this.cbSaturday);
            this.Controls.Add(this.cbFriday);
            this.Controls.Add(this.cbThursday);
            this.Controls.Add(this.cbWednesday);
            this.Controls.Add(this.cbTuesday);
            this.Controls.Add(this.cbMonday);
            this.Name = "SchedulingWeekly";
            ((System.ComponentModel.ISupportInitialize)(this.cbSunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonday.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
