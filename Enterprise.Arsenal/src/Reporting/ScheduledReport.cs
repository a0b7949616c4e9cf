/*
 * Holds one scheduled report job as a database record: the time window of data to report on, when
 * to run it (monthly, weekly or once), and where to send the output (disk, e-mail or FTP).
 * InsertSQL and UpdateSQL give the base type parameterized statements whose parameter names match
 * the column names, and TableName and PrimaryKeyField name the table and its key. The report
 * filters live in a ReportCriteria object, which reaches the database as XML through
 * ReportCriteriaXml. NextScheduledRunAt works out the next run time from the schedule flags and
 * the local clock each time it is read.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.Reporting
{
	[Serializable]
	public class ScheduledReport : BaseDatabaseType
	{
		/// <summary>
		/// Lists every column, including CREATEDAT. UPDATE_SQL below sets the same columns except
		/// CREATEDAT, so the creation time is written only by the insert.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.SCHEDULED_REPORT
				(SCHEDULEDREPORTGUID,JOBNAME,REPORTNAME,OUTPUTFORMAT,USEHOURSRANGE,NUMBEROFHOURS,USEDAYSRANGE,NUMBEROFDAYS,USEMONTHSRANGE,
				NUMBEROFMONTHS,USEMONTHTODATE,USEYEARTODATE,RUNMONTHLY,DAYOFMONTH,RUNWEEKLY,RUNSUNDAY,RUNMONDAY,RUNTUESDAY,RUNWEDNESDAY,
				RUNTHURSDAY,RUNFRIDAY,RUNSATURDAY,RUNONCE,RUNONCEDATE,RUNAT,SAVETODISK,SAVETOLOCATION,EMAILASATTACHMENT,RECIPIENT,
				SUBJECT,MESSAGEBODY,FTPTOLOCATION,FTPHOSTNAME,FTPPORT,FTPFOLDER,FTPUSEANONYMOUSLOGIN,FTPUSERNAME,FTPPASSWORD,
				REPORTCRITERIAXML,LASTRUNAT,LASTRUNSUCCESSFULL,NEXTSCHEDULEDRUNAT,CREATEDAT,UPDATEDAT,TYPE)
			VALUES 
				(@SCHEDULEDREPORTGUID,@JOBNAME,@REPORTNAME,@OUTPUTFORMAT,@USEHOURSRANGE,@NUMBEROFHOURS,@USEDAYSRANGE,@NUMBEROFDAYS,@USEMONTHSRANGE,
				@NUMBEROFMONTHS,@USEMONTHTODATE,@USEYEARTODATE,@RUNMONTHLY,@DAYOFMONTH,@RUNWEEKLY,@RUNSUNDAY,@RUNMONDAY,@RUNTUESDAY,@RUNWEDNESDAY,
				@RUNTHURSDAY,@RUNFRIDAY,@RUNSATURDAY,@RUNONCE,@RUNONCEDATE,@RUNAT,@SAVETODISK,@SAVETOLOCATION,@EMAILASATTACHMENT,@RECIPIENT,
				@SUBJECT,@MESSAGEBODY,@FTPTOLOCATION,@FTPHOSTNAME,@FTPPORT,@FTPFOLDER,@FTPUSEANONYMOUSLOGIN,@FTPUSERNAME,@FTPPASSWORD,
				@REPORTCRITERIAXML,@LASTRUNAT,@LASTRUNSUCCESSFULL,@NEXTSCHEDULEDRUNAT,@CREATEDAT,@UPDATEDAT,@TYPE)";

		public override string InsertSQL
		{
			get
			{
				return INSERT_SQL;
			}
		}

		public override string UpdateSQL
		{
			get
			{
				return UPDATE_SQL;
			}
		}

		#region Public Properties
		public string ScheduledReportGuid { get; set; }

        public string JobName { get; set; }

        public string ReportName { get; set; }

        public int OutputFormat { get; set; }

        public bool UseHoursRange { get; set; }

        public int NumberOfHours { get; set; }

        public bool UseDaysRange { get; set; }

        public int NumberOfDays { get; set; }

        public bool UseMonthsRange { get; set; }

        public int NumberOfMonths { get; set; }

        public bool UseMonthToDate { get; set; }

        public bool UseYearToDate { get; set; }

        public bool RunMonthly { get; set; }

        public int DayOfMonth { get; set; }

        public bool RunWeekly { get; set; }

        public bool RunSunday { get; set; }

        public bool RunMonday { get; set; }

        public bool RunTuesday { get; set; }

        public bool RunWednesday { get; set; }

        public bool RunThursday { get; set; }

        public bool RunFriday { get; set; }

        public bool RunSaturday { get; set; }

        public bool RunOnce { get; set; }

        public DateTime RunOnceDate { get; set; }

        public DateTime RunAt { get; set; }

        public bool SaveToDisk { get; set; }

        public string SaveToLocation { get; set; }

        public bool EmailAsAttachment { get; set; }

        public string Recipient { get; set; }

        public string Subject { get; set; }

        public string MessageBody { get; set; }

        public bool FtpToLocation { get; set; }

        public string FtpHostName { get; set; }

        public int FtpPort { get; set; }

        public string FtpFolder { get; set; }

        public bool FtpUseAnonymousLogin { get; set; }

        public string FtpUserName { get; set; }

        public string FtpPassword { get; set; }

        /// <summary>
        /// Not a column of its own; it is stored and loaded through ReportCriteriaXml.
        /// </summary>
        public Reporting.UI.ReportCriteria ReportCriteria { get; set; }

        public DateTime LastRunAt { get; set; }

        public bool LastRunSuccessfull { get; set; }

        /// <summary>
        /// Computed on every read and never stored in a field. RunMonthly is checked before
        /// RunWeekly, and when neither is set the one-off date is used, so RunOnce itself is not
        /// consulted here.
        /// </summary>
        public DateTime NextScheduledRunAt
        {
            get
            {
                if (RunMonthly)
                {
                    // Clamps the day to the length of the current month. Example: DayOfMonth 31 in
                    // April gives the 30th. If April 30 at RunAt has already passed, AddMonths(1)
                    // gives May 30; the day is then re-clamped from DayOfMonth against May's 31
                    // days, and the result is May 31.
                    int validDay = DayOfMonth;
                    if (DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) < validDay)
                        validDay = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                    DateTime thisMonthRunTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, validDay, RunAt.Hour, RunAt.Minute, 0);
                    if (thisMonthRunTime < DateTime.Now)
                    {
                        thisMonthRunTime = thisMonthRunTime.AddMonths(1);
                        // Re-clamping from DayOfMonth is needed because AddMonths kept the
                        // shortened day from the current month.
                        validDay = DayOfMonth;
                        if (DateTime.DaysInMonth(thisMonthRunTime.Year, thisMonthRunTime.Month) < validDay)
                            validDay = DateTime.DaysInMonth(thisMonthRunTime.Year, thisMonthRunTime.Month);
                        return new DateTime(thisMonthRunTime.Year, thisMonthRunTime.Month, validDay, thisMonthRunTime.Hour, thisMonthRunTime.Minute, 0);
                    }
                    else
                        return thisMonthRunTime;
                }
                else if (RunWeekly)
                {
                    // Ordered to match DayOfWeek, which numbers Sunday as 0, so counter % 7
                    // indexes the right day.
                    bool[] days = { RunSunday, RunMonday, RunTuesday, RunWednesday, RunThursday, RunFriday, RunSaturday };
                    DateTime thisWeekRunTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, RunAt.Hour, RunAt.Minute, 0);
                    int currentDayNumber = Convert.ToInt32(DateTime.Now.DayOfWeek);
                    int counter = currentDayNumber;//IF time for today has not passed start seaching from today
                    // Once today's RunAt hour and minute have been reached, the search starts at
                    // tomorrow. Example: on Wednesday (3) at 14:00, with RunAt 09:00 and only
                    // Monday set, counter starts at 4, passes Sunday at 7 (7 % 7 = 0), and hits
                    // Monday at 8, so the result is today plus 5 days.
                    if (!((DateTime.Now.Hour < RunAt.Hour) || (DateTime.Now.Hour == RunAt.Hour && DateTime.Now.Minute < RunAt.Minute)))
                        counter++;
                    // When any day is selected it is found within seven steps. When no day is
                    // selected the loop ends at 21 and today's run time is returned below.
                    for (; counter < 21; counter++)
                    {
                        if (days[counter % 7])
                            return thisWeekRunTime.AddDays(counter - Convert.ToInt32(DateTime.Now.DayOfWeek));
                    }
                    return thisWeekRunTime;
                }
                else
                {
                    // Takes the date from RunOnceDate and only the hour and minute from RunAt;
                    // seconds are dropped.
                    return new DateTime(RunOnceDate.Year, RunOnceDate.Month, RunOnceDate.Day, RunAt.Hour, RunAt.Minute, 0);
                }
            }
        }

        public int TYPE { get; set; }
		#endregion

        /// <summary>
        /// Reading needs ReportCriteria to be set, and the constructor does not set it. Writing
        /// parses the XML and replaces the whole ReportCriteria object.
        /// </summary>
        public string ReportCriteriaXml
        {
            get
            {
                return ReportCriteria.ToXmlString();
            }
            set
            {
                this.ReportCriteria = Reporting.UI.ReportCriteria.FromXmlString(value);
            }
        }

        /// <summary>
        /// RunAt, RunOnceDate and LastRunAt all start from Utility.NEVER converted to UTC;
        /// ReportCriteria stays null until it is assigned.
        /// </summary>
        public ScheduledReport()
        {
            DateTime temp = Utility.NEVER.ToUniversalTime();
            RunAt = temp;
            RunOnceDate = temp;
            LastRunAt = temp;
        }

        public override string TableName
        {
            get { return "ZENVIVIO.SCHEDULED_REPORT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "SCHEDULEDREPORTGUID"; }
        }

        /// <summary>
        /// Unlike INSERT_SQL, this is a static field rather than a constant. It leaves CREATEDAT
        /// untouched and matches the row on SCHEDULEDREPORTGUID.
        /// </summary>
        public static string UPDATE_SQL = @"UPDATE ZENVIVIO.SCHEDULED_REPORT SET
				JOBNAME = @JOBNAME,
				REPORTNAME = @REPORTNAME,
				OUTPUTFORMAT = @OUTPUTFORMAT,
				USEHOURSRANGE = @USEHOURSRANGE,
				NUMBEROFHOURS = @NUMBEROFHOURS,
				USEDAYSRANGE = @USEDAYSRANGE,
				NUMBEROFDAYS = @NUMBEROFDAYS,
				USEMONTHSRANGE = @USEMONTHSRANGE,
				NUMBEROFMONTHS = @NUMBEROFMONTHS,
				USEMONTHTODATE = @USEMONTHTODATE,
				USEYEARTODATE = @USEYEARTODATE,
				RUNMONTHLY = @RUNMONTHLY,
				DAYOFMONTH = @DAYOFMONTH,
				RUNWEEKLY = @RUNWEEKLY,
				RUNSUNDAY = @RUNSUNDAY,
				RUNMONDAY = @RUNMONDAY,
				RUNTUESDAY = @RUNTUESDAY,
				RUNWEDNESDAY = @RUNWEDNESDAY,
				RUNTHURSDAY = @RUNTHURSDAY,
				RUNFRIDAY = @RUNFRIDAY,
				RUNSATURDAY = @RUNSATURDAY,
				RUNONCE = @RUNONCE,
				RUNONCEDATE = @RUNONCEDATE,
				RUNAT = @RUNAT,
				SAVETODISK = @SAVETODISK,
				SAVETOLOCATION = @SAVETOLOCATION,
				EMAILASATTACHMENT = @EMAILASATTACHMENT,
				RECIPIENT = @RECIPIENT,
				SUBJECT = @SUBJECT,
				MESSAGEBODY = @MESSAGEBODY,
				FTPTOLOCATION = @FTPTOLOCATION,
				FTPHOSTNAME = @FTPHOSTNAME,
				FTPPORT = @FTPPORT,
				FTPFOLDER = @FTPFOLDER,
				FTPUSEANONYMOUSLOGIN = @FTPUSEANONYMOUSLOGIN,
				FTPUSERNAME = @FTPUSERNAME,
				FTPPASSWORD = @FTPPASSWORD,
				REPORTCRITERIAXML = @REPORTCRITERIAXML,
				LASTRUNAT = @LASTRUNAT,
				LASTRUNSUCCESSFULL = @LASTRUNSUCCESSFULL,
				NEXTSCHEDULEDRUNAT = @NEXTSCHEDULEDRUNAT,
				UPDATEDAT = @UPDATEDAT,
				TYPE = @TYPE
				WHERE SCHEDULEDREPORTGUID = @SCHEDULEDREPORTGUID";
    }
}
