/*
 * Edits the monthly part of a patch schedule, either a fixed day of the month or an ordinal
 * weekday of the month. LoadScheduleValues copies a PatchScheduleXmlData into the controls and
 * keeps it as the baseline that IsDirty compares against, so it must run before IsDirty. Toggling
 * either radio button goes through EnableControls, which enables only the editors of the chosen
 * mode. The day spin editor rejects edits outside its own 1 to 31 range.
 */
using System;
using System.Collections.Generic;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
    using System.ComponentModel;
    using System.Text;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using ZENVIVIO.Business.Common;

    /// <summary>
    /// SchedulingMonthly class.
    /// </summary>
    public class SchedulingMonthly : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblOfEveryMonth1;
        private DevExpress.XtraEditors.LabelControl lblOfEveryMonth2;
        /// <summary>
        /// Public spin editor limited to 1..31 by InitializeComponent; its EditValueChanging
        /// handler cancels values outside that range.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit txtDayOfMonth;
        /// <summary>
        /// Five entries; the selected index is the stored DayOfWeekOrder minus one.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit cbDayOfWeekOrder;
        /// <summary>
        /// Seven entries; the selected index is the stored DayOfWeek with no offset.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit cbDayOfWeek;
        /// <summary>
        /// rbDay and rbWeekday share radio group 3, so checking one clears the other and both raise
        /// CheckedChanged.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit rbDay;
        public DevExpress.XtraEditors.CheckEdit rbWeekday;

        /// <summary>
        /// Gets or sets the schedule XML data.
        /// </summary>
        /// <value>The schedule XML data.</value>
        private PatchScheduleXmlData _schedule { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enterprise.Console.UI.PolicyConfiguration.PatchManagement.SchedulingMonthly"/> class.
        /// </summary>
        public SchedulingMonthly()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Determines whether this instance is dirty.
        /// </summary>
        /// <returns><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</returns>
        public bool IsDirty()
        {
            // The mode is checked first: a radio state that disagrees with the stored
            // MonthlyScheduleBy makes the control dirty.
            if (rbDay.Checked && _schedule.MonthlyScheduleBy == (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.WeekdayOfMonth) return true;
            if (rbWeekday.Checked && _schedule.MonthlyScheduleBy == (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.DayOfMonth) return true;
            // Compared as text, so the spin editor's Text must format the same way as
            // DayOfMonth.ToString(); the day fields are compared whichever mode is chosen.
            if (txtDayOfMonth.Text != _schedule.DayOfMonth.ToString()) return true;
            if (cbDayOfWeek.SelectedIndex != _schedule.DayOfWeek) return true;
            // The combo index is zero-based while the stored order is one-based: a stored 2
            // matches index 1.
            if (cbDayOfWeekOrder.SelectedIndex + 1 != _schedule.DayOfWeekOrder) return true;
            return false;
        }

        /// <summary>
        /// Loads the schedule values.
        /// </summary>
        /// <param name="schedule">The schedule.</param>
        public void LoadScheduleValues(PatchScheduleXmlData schedule)
        {
            _schedule = schedule;

            cbDayOfWeek.SelectedIndex = _schedule.DayOfWeek;
            cbDayOfWeekOrder.SelectedIndex = _schedule.DayOfWeekOrder - 1;
            // Setting Checked raises CheckedChanged, which calls EnableControls; a
            // MonthlyScheduleBy matching neither value leaves both radios unchecked.
            rbDay.Checked = _schedule.MonthlyScheduleBy == (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.DayOfMonth;
            rbWeekday.Checked = _schedule.MonthlyScheduleBy == (int)Arsenal.Data.PatchManagementMonthlyScheduleBy.WeekdayOfMonth;
            txtDayOfMonth.Text = _schedule.DayOfMonth.ToString();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbWeekday control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbWeekday_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Enables the controls.
        /// </summary>
        public void EnableControls()
        {
            // Weekday mode enables both combos and their label, and day mode enables the spin
            // editor and its label; with neither radio checked, all five are disabled.
            cbDayOfWeek.Enabled = rbWeekday.Checked;
            cbDayOfWeekOrder.Enabled = rbWeekday.Checked;
            lblOfEveryMonth2.Enabled = rbWeekday.Checked;
            txtDayOfMonth.Enabled = rbDay.Checked;
            lblOfEveryMonth1.Enabled = rbDay.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbDay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbDay_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Handles the EditValueChanging event of the txtDayOfMonth control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ChangingEventArgs"/> instance containing the event data.</param>
        private void txtDayOfMonth_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newVal = Convert.ToInt32(e.NewValue);
            // Cancels any value outside MinValue..MaxValue (1..31): typing 32 or 0 is rejected and
            // the previous value stays, and a null NewValue converts to 0 and is rejected too.
            e.Cancel = newVal > this.txtDayOfMonth.Properties.MaxValue || newVal < this.txtDayOfMonth.Properties.MinValue;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulingMonthly));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtDayOfMonth = new DevExpress.XtraEditors.SpinEdit();
            this.lblOfEveryMonth1 = new DevExpress.XtraEditors.LabelControl();
            this.cbDayOfWeekOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbDayOfWeek = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOfEveryMonth2 = new DevExpress.XtraEditors.LabelControl();
            this.rbDay = new DevExpress.XtraEditors.CheckEdit();
            this.rbWeekday = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayOfMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDayOfWeekOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDayOfWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDayOfMonth
            // 
            resources.ApplyResources(this.txtDayOfMonth, "txtDayOfMonth");
            this.txtDayOfMonth.Name = "txtDayOfMonth";
            this.txtDayOfMonth.Properties.AllowMouseWheel = false;
            this.txtDayOfMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(
                ((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtDayOfMonth.Properties.Buttons"))),
                resources.GetString("txtDayOfMonth.Properties.Buttons1"),
                ((int)(resources.GetObject("txtDayOfMonth.Properties.Buttons2"))),
                ((bool)(resources.GetObject("txtDayOfMonth.Properties.Buttons3"))),
                ((bool)(resources.GetObject("txtDayOfMonth.Properties.Buttons4"))),
                ((bool)(resources.GetObject("txtDayOfMonth.Properties.Buttons5"))),
                ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtDayOfMonth.Properties.Buttons6"))),
                ((System.Drawing.Image)(resources.GetObject("txtDayOfMonth.Properties.Buttons7"))),
                new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject1,
                resources.GetString("txtDayOfMonth.Properties.Buttons8"),
                resources.GetObject("txtDayOfMonth.Properties.Buttons9"),
                ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtDayOfMonth.Properties.Buttons10"))),
                ((bool)(resources.GetObject("txtDayOfMonth.Properties.Buttons11"))))});
            this.txtDayOfMonth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDayOfMonth.Properties.IsFloatValue = false;
            this.txtDayOfMonth.Properties.Mask.EditMask = resources.GetString("txtDayOfMonth.Properties.Mask.EditMask");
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
            this.txtDayOfMonth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtDayOfMonth_EditValueChanging);
            // 
            // lblOfEveryMonth1
            // 
            resources.ApplyResources(this.lblOfEveryMonth1, "lblOfEveryMonth1");
            this.lblOfEveryMonth1.Name = "lblOfEveryMonth1";
            // 
            // cbDayOfWeekOrder
            // 
            resources.ApplyResources(this.cbDayOfWeekOrder, "cbDayOfWeekOrder");
            this.cbDayOfWeekOrder.Name = "cbDayOfWeekOrder";
            this.cbDayOfWeekOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDayOfWeekOrder.Properties.Buttons"))))});
            this.cbDayOfWeekOrder.Properties.Items.AddRange(new object[] {
            resources.GetString("cbDayOfWeekOrder.Properties.Items"),
            resources.GetString("cbDayOfWeekOrder.Properties.Items1"),
            resources.GetString("cbDayOfWeekOrder.Properties.Items2"),
            resources.GetString("cbDayOfWeekOrder.Properties.Items3"),
            resources.GetString("cbDayOfWeekOrder.Properties.Items4")});
            this.cbDayOfWeekOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbDayOfWeek
            // 
            resources.ApplyResources(this.cbDayOfWeek, "cbDayOfWeek");
            this.cbDayOfWeek.Name = "cbDayOfWeek";
            this.cbDayOfWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDayOfWeek.Properties.Buttons"))))});
            this.cbDayOfWeek.Properties.Items.AddRange(new object[] {
            resources.GetString("cbDayOfWeek.Properties.Items"),
            resources.GetString("cbDayOfWeek.Properties.Items1"),
            resources.GetString("cbDayOfWeek.Properties.Items2"),
            resources.GetString("cbDayOfWeek.Properties.Items3"),
            resources.GetString("cbDayOfWeek.Properties.Items4"),
            resources.GetString("cbDayOfWeek.Properties.Items5"),
            resources.GetString("cbDayOfWeek.Properties.Items6")});
            this.cbDayOfWeek.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblOfEveryMonth2
            // 
            resources.ApplyResources(this.lblOfEveryMonth2, "lblOfEveryMonth2");
            this.lblOfEveryMonth2.Name = "lblOfEveryMonth2";
            // 
            // rbDay
            // 
            resources.ApplyResources(this.rbDay, "rbDay");
            this.rbDay.Name = "rbDay";
            this.rbDay.Properties.Caption = resources.GetString("rbDay.Properties.Caption");
            this.rbDay.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbDay.Properties.RadioGroupIndex = 3;
            this.rbDay.TabStop = false;
            this.rbDay.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
            // 
            // rbWeekday
            // 
            resources.ApplyResources(this.rbWeekday, "rbWeekday");
            this.rbWeekday.Name = "rbWeekday";
            this.rbWeekday.Properties.Caption = resources.GetString("rbWeekday.Properties.Caption");
            this.rbWeekday.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeekday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWeekday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWeekday.Properties.RadioGroupIndex = 3;
            this.rbWeekday.TabStop = false;
            this.rbWeekday.CheckedChanged += new System.EventHandler(this.rbWeekday_CheckedChanged);
            // 
            // SchedulingMonthly
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbWeekday);
            this.Controls.Add(this.rbDay);
            this.Controls.Add(this.lblOfEveryMonth2);
            this.Controls.Add(this.cbDayOfWeek);
            this.Controls.Add(this.cbDayOfWeekOrder);
            this.Controls.Add(this.lblOfEveryMonth1);
            this.Controls.Add(this.txtDayOfMonth);
            this.Name = "SchedulingMonthly";
            ((System.ComponentModel.ISupportInitialize)(this.txtDayOfMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDayOfWeekOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDayOfWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekday.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
