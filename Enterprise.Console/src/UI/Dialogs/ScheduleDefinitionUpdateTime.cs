/*
 * Dialog that edits a single time of day and exposes it as UpdateCheckTime.
 */
using System;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class ScheduleDefinitionUpdateTime : DevExpress.XtraEditors.XtraForm
    {
        public DateTime UpdateCheckTime
        {
            get
            {
                // Parsing the HH:mm text alone yields today's date with that hour and minute.
                return DateTime.Parse(updateTimeEdit.Text);
            }
            set
            {
                updateTimeEdit.Time = value;
            }
        }

        public ScheduleDefinitionUpdateTime()
        {
            this.InitializeComponent();
        }
    }
}
