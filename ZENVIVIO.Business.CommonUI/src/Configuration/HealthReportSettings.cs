/*
 * Edits one weekly health report schedule held in the ScheduledReport property. The caller assigns
 * a report and calls UpdateControls, which copies its weekly flag, run day, time and recipients
 * into the editors. IsDirty and GetAuditEntries compare the editors against that still-unchanged
 * report. ReportToSave then writes the editor values back into the same instance, so audit entries
 * must be collected before saving; afterwards the comparisons find nothing.
 * SetHealthReportDefaults fills a new report with a Monday 08:00, seven-day setup, and the
 * checkbox handler enables or disables the three schedule editors.
 */
using System;
using System.Collections.Generic;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
namespace ZENVIVIO.Business.CommonUI.Configuration
{
    /// <summary>
    /// This class is the Configuration tab for setting/saving/configuring the
    /// automatic, weekly, Health Report.
    /// </summary>
    public partial class HealthReportSettings : DevExpress.XtraEditors.XtraUserControl
    {
        public HealthReportSettings()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The report being edited. ReportToSave writes into this same object. UpdateControls does
        /// nothing and IsDirty returns false when it is null, but GetAuditEntries and ReportToSave
        /// read it without a check, so it must be assigned before they are called.
        /// </summary>
        public ScheduledReport ScheduledReport { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// This method updates the UI to match the current report's settings.
        /// </summary>
        public void UpdateControls()
        {
            if (ScheduledReport != null)
            {
                cbSendWeeklyHealthReport.Checked = ScheduledReport.RunWeekly;

                // Sets the enabled state directly from RunWeekly, so the editors match the report
                // whether or not the checkbox value actually changed.
                ceDeliveryDay.Enabled = ScheduledReport.RunWeekly;
                teDeliveryTime.Enabled = ScheduledReport.RunWeekly;
                txtEmailRecipients.Enabled = ScheduledReport.RunWeekly;
                // The day flags become an index into the Sunday-first combo list, e.g. only
                // RunWednesday set gives 3, which selects the fourth item, Wednesday.
                ceDeliveryDay.SelectedIndex = GetReportRunDayIndex();
                teDeliveryTime.EditValue = ScheduledReport.RunAt;
                txtEmailRecipients.Text = ScheduledReport.Recipient;
            }
        }

        /// <summary>
        /// This will scan a report's settings to tell us which day 
        /// of the week the report is set to run.
        /// </summary>
        private int GetReportRunDayIndex()
        {
            if (ScheduledReport != null)
            {
                // The flags are checked from Sunday to Saturday and the first one that is set
                // wins, e.g. RunMonday and RunFriday both set gives 1. Indexes 0 to 6 match both
                // the combo item order and the DayOfWeek values.
                if (ScheduledReport.RunSunday)
                {
                    return 0;
                }
                else if (ScheduledReport.RunMonday)
                {
                    return 1;
                }
                else if (ScheduledReport.RunTuesday)
                {
                    return 2;
                }
                else if (ScheduledReport.RunWednesday)
                {
                    return 3;
                }
                else if (ScheduledReport.RunThursday)
                {
                    return 4;
                }
                else if (ScheduledReport.RunFriday)
                {
                    return 5;
                }
                else if (ScheduledReport.RunSaturday)
                {
                    return 6;
                }
            }

            // Reached when the report is null or no day flag is set; Monday is also the day
            // SetHealthReportDefaults chooses.
            return 1;
        }

        /// <summary>
        /// This will set the report's day of the week that it should run.
        /// </summary>
        private void SetReportRunDay(ScheduledReport report, int runDayIndex)
        {
            // lets reset the other run days first, so there is no confusion
            if (report != null)
            {
                // All seven flags are cleared first so that exactly one can be set below; a
                // leftover earlier flag would win in GetReportRunDayIndex.
                report.RunMonday = false;
                report.RunTuesday = false;
                report.RunWednesday = false;
                report.RunThursday = false;
                report.RunFriday = false;
                report.RunSaturday = false;
                report.RunSunday = false;
            }

            // An index of -1 (nothing selected) or anything above 6 hits the default case and
            // leaves every flag false, which GetReportRunDayIndex later reads back as Monday.
            switch (runDayIndex)
            {
                case 0:
                    if (report != null) report.RunSunday = true;
                    break;
                case 1:
                    if (report != null) report.RunMonday = true;
                    break;
                case 2:
                    if (report != null) report.RunTuesday = true;
                    break;
                case 3:
                    if (report != null) report.RunWednesday = true;
                    break;
                case 4:
                    if (report != null) report.RunThursday = true;
                    break;
                case 5:
                    if (report != null) report.RunFriday = true;
                    break;
                case 6:
                    if (report != null) report.RunSaturday = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This returns whether or not we have made changes.
        /// </summary>
        public bool IsDirty()
        {
            // The time is compared as whole DateTime values, not just hours and minutes, so a
            // difference in date or seconds also counts as a change.
            return (ScheduledReport != null && (
                    cbSendWeeklyHealthReport.Checked != ScheduledReport.RunWeekly
                    || txtEmailRecipients.Text != ScheduledReport.Recipient
                    || teDeliveryTime.Time != ScheduledReport.RunAt
                    || ceDeliveryDay.SelectedIndex != GetReportRunDayIndex()));
        }

        /// <summary>
        /// This leverages the AuditXmlData object and pieces together a representation of 
        /// the changes that we have made in the Configuration tab.
        /// </summary>
        public List<AuditXmlData> GetAuditEntries(string siteName)
        {
            // Adds one entry for each changed field, in the order recipients (761), time (763),
            // day (762), weekly flag (760). The list is empty when nothing differs.
            var auditEntries = new List<AuditXmlData>();

            // Compares the raw text, not the normalized form ReportToSave stores, so changing only
            // the separators, e.g. "a;b" to "a,b", still produces an entry.
            if (txtEmailRecipients.Text != ScheduledReport.Recipient)
            {
                auditEntries.Add(new AuditXmlData
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = 761,
                    OldValue = ScheduledReport.Recipient,
                    NewValue = txtEmailRecipients.Text,
                    ObjectGuid = string.Empty,
                    ObjectTypeID = 0,
                    Target = siteName,
                    UserID = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToUpper(),
                });
            }

            // Both values are logged as HH:mm, so a change only in seconds or date yields an entry
            // whose old and new values look the same.
            if (teDeliveryTime.Time != ScheduledReport.RunAt)
            {
                auditEntries.Add(new AuditXmlData
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = 763,
                    OldValue = ScheduledReport.RunAt.ToString("HH:mm"),
                    NewValue = teDeliveryTime.Time.ToString("HH:mm"),
                    ObjectGuid = string.Empty,
                    ObjectTypeID = 0,
                    Target = siteName,
                    UserID = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToUpper(),
                });
            }

            // The old index is turned into an English DayOfWeek name by parsing its digit, e.g. 3
            // becomes "Wednesday". The new value is the combo's text, which comes from string
            // resources.
            if (ceDeliveryDay.SelectedIndex != GetReportRunDayIndex())
            {
                auditEntries.Add(new AuditXmlData
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = 762,
                    OldValue = Enum.Parse(typeof(DayOfWeek), GetReportRunDayIndex().ToString()).ToString(),
                    NewValue = ceDeliveryDay.Text,
                    ObjectGuid = string.Empty,
                    ObjectTypeID = 0,
                    Target = siteName,
                    UserID = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToUpper(),
                });
            }

            // The flags are logged as their bool strings, "True" or "False".
            if (cbSendWeeklyHealthReport.Checked != ScheduledReport.RunWeekly)
            {
                auditEntries.Add(new AuditXmlData
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = 760,
                    OldValue = ScheduledReport.RunWeekly.ToString(),
                    NewValue = cbSendWeeklyHealthReport.Checked.ToString(),
                    ObjectGuid = string.Empty,
                    ObjectTypeID = 0,
                    Target = siteName,
                    UserID = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToUpper(),
                });
            }

            return auditEntries;
        }

        /// <summary>
        /// This method assigns the default values to a new Automatic, Weekly Health Report.
        /// </summary>
        public void SetHealthReportDefaults(ScheduledReport healthReport)
        {
            // Several fields are assigned twice here (EmailAsAttachment, Subject, MessageBody,
            // RunMonday, NumberOfDays). The later assignment wins, so the result runs on Monday,
            // emails an attachment and covers seven days.
            healthReport.DayOfMonth = 1;
            healthReport.EmailAsAttachment = false;
            healthReport.FtpFolder = string.Empty;
            healthReport.FtpHostName = string.Empty;
            healthReport.FtpPassword = string.Empty;
            healthReport.FtpPort = 21;
            healthReport.FtpToLocation = false;
            healthReport.FtpUseAnonymousLogin = false;
            healthReport.FtpUserName = string.Empty;
            healthReport.LastRunAt = Enterprise.Arsenal.Utility.NEVER;
            healthReport.LastRunSuccessfull = true;
            healthReport.MessageBody = string.Empty;
            healthReport.NumberOfHours = 72;
            healthReport.NumberOfMonths = 3;
            healthReport.RunFriday = false;
            healthReport.RunMonday = false;
            healthReport.RunMonthly = false;
            healthReport.RunOnce = false;
            healthReport.RunOnceDate = DateTime.UtcNow.AddDays(1);
            healthReport.RunSaturday = false;
            healthReport.RunSunday = false;
            healthReport.RunThursday = false;
            healthReport.RunTuesday = false;
            healthReport.RunWednesday = false;
            healthReport.RunWeekly = false;
            healthReport.SaveToDisk = false;
            healthReport.SaveToLocation = string.Empty;
            // This fixed guid is used for every report built here, and the job name below is
            // derived from it, so each default report gets the same job name.
            healthReport.ScheduledReportGuid = "AD8D3F34-B3C3-4078-ABAE-9BF08AB06EF7";
            healthReport.Subject = string.Empty;
            healthReport.UseDaysRange = true;
            healthReport.NumberOfDays = 7;
            healthReport.UseHoursRange = false;
            healthReport.UseMonthsRange = false;
            healthReport.UseMonthToDate = false;
            healthReport.UseYearToDate = false;
            healthReport.JobName = "HealthReportJob_" + healthReport.ScheduledReportGuid;
            healthReport.ReportName = "Executive Summary";
            healthReport.OutputFormat = 4;
            healthReport.RunMonday = true;
            // Uses today's local date at 08:00:00. Only the hour and minute are shown in the time
            // editor.
            healthReport.RunAt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);
            healthReport.EmailAsAttachment = true;
            healthReport.Subject = StringResources.RES_HealthReportSettings_Email_Subject;
            healthReport.MessageBody = "Weekly ZENVIVIO Health body (replace with string resource)";
            healthReport.NumberOfDays = 7;
            // Recipients come from the registry. The value is null when the key is missing and
            // empty when the value is missing.
            healthReport.Recipient = LoadToAddressesFromRegistry();
            healthReport.TYPE = 1;
            // The criteria object only has AllSites set to false before it is attached.
            ReportCriteria reportCriteria = new ReportCriteria();
            reportCriteria.AllSites = false;            
            healthReport.ReportCriteria = reportCriteria;
        }

        private string LoadToAddressesFromRegistry()
        {
            // Registry.GetValue takes the full key path, including the HKEY_LOCAL_MACHINE root.
            // The cast to string assumes the value is stored as a string.
            string BaseModulePath = @"HKEY_LOCAL_MACHINE\" + @"SOFTWARE\" + @"ZENVIVIO Business";
            string emailRecipients = (string)Microsoft.Win32.Registry.GetValue(BaseModulePath, "Email Address", String.Empty);

            return emailRecipients;
        }

        /// <summary>
        /// This method returns a ScheduledReport object to save to the database.
        /// </summary>
        public ScheduledReport ReportToSave()
        {
            // Updates the assigned report itself, not a copy, so IsDirty returns false and
            // GetAuditEntries returns nothing afterwards. Recipients are normalized: semicolons
            // become commas, then spaces and commas are trimmed from both ends, e.g. " a; b, "
            // becomes "a, b".
            var scheduledReport = ScheduledReport;

            // build the TO addresses
            scheduledReport.Recipient = txtEmailRecipients.Text.Replace(';', ',').Trim(new char[] { ' ', ',' });
            scheduledReport.RunAt = teDeliveryTime.Time;
            // Clears all seven day flags and sets the one matching the combo selection.
            SetReportRunDay(scheduledReport, ceDeliveryDay.SelectedIndex);
            scheduledReport.RunWeekly = cbSendWeeklyHealthReport.Checked;
            // The seven-day range is forced on every save, whatever the report held before.
            scheduledReport.UseDaysRange = true;
            scheduledReport.NumberOfDays = 7;

            return scheduledReport;
        }
        #endregion

        /// <summary>
        /// Only the three schedule editors change state; the group box and its labels stay enabled.
        /// </summary>
        private void EnableControls(Boolean shouldEnable)
        {
            ceDeliveryDay.Enabled = shouldEnable;
            teDeliveryTime.Enabled = shouldEnable;
            txtEmailRecipients.Enabled = shouldEnable;
        }

        /// <summary>
        /// Wired in InitializeComponent, so ticking or clearing the checkbox immediately enables or
        /// disables the schedule editors.
        /// </summary>
        private void cbSendWeeklyHealthReport_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls(cbSendWeeklyHealthReport.Checked);
        }       
    }
}
