/*
 * Maps one row of ZENVIVIO.SCHEDULED_REPORT onto properties whose names match the @-parameters of
 * the insert and update statements, so renaming a property means renaming its parameter in both
 * SQL strings. The class holds no logic of its own: TableName, PrimaryKeyField, InsertSQL and
 * UpdateSQL hand the table name, key column and the two statements to BaseDatabaseType. A row
 * describes which report to build, the time window of its data, when it runs, where its output
 * goes, and its last and next run state. The key is written on insert but used only in the WHERE
 * clause of the update, so an update cannot change it.
 */
using Enterprise.Arsenal;
using System;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
   /// <summary>
   /// Row type for ZENVIVIO.SCHEDULED_REPORT; the key is a string GUID that the caller must set
   /// before insert, since the insert lists it explicitly.
   /// </summary>
   [Serializable]
	public class ScheduledReportDTO : BaseDatabaseType 
    {
        /// <summary>
        /// Nothing is initialised, so string columns start as null and DateTime columns start at
        /// DateTime.MinValue until the caller sets them.
        /// </summary>
        public ScheduledReportDTO() {
        }

		/// <summary>
		/// If this GUID matches no row, the update runs but changes nothing.
		/// </summary>
		public string SCHEDULEDREPORTGUID { get; set; }
		public string JOBNAME { get; set; }
		public string REPORTNAME { get; set; }
		/// <summary>
		/// Stored as a plain int with no check here, so any value reaches the column.
		/// </summary>
		public int OUTPUTFORMAT { get; set; }
		/// <summary>
		/// Each USE...RANGE flag pairs with the NUMBEROF... count after it.
		/// </summary>
		public bool USEHOURSRANGE { get; set; }
		/// <summary>
		/// Both the flag and its count are always written, so a count is stored even while its flag
		/// is false.
		/// </summary>
		public int NUMBEROFHOURS { get; set; }
		public bool USEDAYSRANGE { get; set; }
		public int NUMBEROFDAYS { get; set; }
		public bool USEMONTHSRANGE { get; set; }
		public int NUMBEROFMONTHS { get; set; }
		/// <summary>
		/// These two flags have no count, and nothing here stops several range flags from being
		/// true at once.
		/// </summary>
		public bool USEMONTHTODATE { get; set; }
		public bool USEYEARTODATE { get; set; }
		/// <summary>
		/// RUNMONTHLY uses DAYOFMONTH; RUNWEEKLY uses the seven day flags; RUNONCE uses
		/// RUNONCEDATE.
		/// </summary>
		public bool RUNMONTHLY { get; set; }
		public int DAYOFMONTH { get; set; }
		public bool RUNWEEKLY { get; set; }
		/// <summary>
		/// Each day is an independent flag and is saved even when RUNWEEKLY is false.
		/// </summary>
		public bool RUNSUNDAY { get; set; }
		public bool RUNMONDAY { get; set; }
		public bool RUNTUESDAY { get; set; }
		public bool RUNWEDNESDAY { get; set; }
		public bool RUNTHURSDAY { get; set; }
		public bool RUNFRIDAY { get; set; }
		public bool RUNSATURDAY { get; set; }
		public bool RUNONCE { get; set; }
		/// <summary>
		/// RUNONCEDATE and RUNAT are separate columns, and both are bound on every insert and
		/// update whatever the run mode.
		/// </summary>
		public DateTime RUNONCEDATE { get; set; }
		public DateTime RUNAT { get; set; }
		/// <summary>
		/// SAVETODISK, EMAILASATTACHMENT and FTPTOLOCATION are independent flags, each followed by
		/// its own settings, so any combination of outputs can be stored.
		/// </summary>
		public bool SAVETODISK { get; set; }
		public string SAVETOLOCATION { get; set; }
		public bool EMAILASATTACHMENT { get; set; }
		public string RECIPIENT { get; set; }
		public string SUBJECT { get; set; }
		public string MESSAGEBODY { get; set; }
		public bool FTPTOLOCATION { get; set; }
		public string FTPHOSTNAME { get; set; }
		/// <summary>
		/// A plain int; no range is enforced before it is bound as a parameter.
		/// </summary>
		public int FTPPORT { get; set; }
		public string FTPFOLDER { get; set; }
		public bool FTPUSEANONYMOUSLOGIN { get; set; }
		public string FTPUSERNAME { get; set; }
		public string FTPPASSWORD { get; set; }
		/// <summary>
		/// Kept as raw text; nothing in this class parses or validates it.
		/// </summary>
		public string REPORTCRITERIAXML { get; set; }
		/// <summary>
		/// LASTRUNAT, LASTRUNSUCCESSFULL and NEXTSCHEDULEDRUNAT are written on every update too, so
		/// a stale object would roll back run state.
		/// </summary>
		public DateTime LASTRUNAT { get; set; }
		public bool LASTRUNSUCCESSFULL { get; set; }
		public DateTime NEXTSCHEDULEDRUNAT { get; set; }
		/// <summary>
		/// Bound by both statements, so it changes on update like the other non-key columns.
		/// </summary>
		public int TYPE { get; set; }

		public override string TableName
		{
            get { return "ZENVIVIO.SCHEDULED_REPORT"; }
		}

		public override string PrimaryKeyField
		{
            // Must name the same column as the WHERE clause of UPDATE_SQL and the
            // SCHEDULEDREPORTGUID property; changing one without the others breaks key lookups.
            get { return "SCHEDULEDREPORTGUID"; }
		}



		/// <summary>
		/// CREATEDAT and UPDATEDAT are bound here but are not declared in this class, so the object
		/// passed to Dapper must supply them from elsewhere or the parameters will be missing.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.SCHEDULED_REPORT
           (SCHEDULEDREPORTGUID
           ,JOBNAME
           ,REPORTNAME
           ,OUTPUTFORMAT
           ,USEHOURSRANGE
           ,NUMBEROFHOURS
           ,USEDAYSRANGE
           ,NUMBEROFDAYS
           ,USEMONTHSRANGE
           ,NUMBEROFMONTHS
           ,USEMONTHTODATE
           ,USEYEARTODATE
           ,RUNMONTHLY
           ,DAYOFMONTH
           ,RUNWEEKLY
           ,RUNSUNDAY
           ,RUNMONDAY
           ,RUNTUESDAY
           ,RUNWEDNESDAY
           ,RUNTHURSDAY
           ,RUNFRIDAY
           ,RUNSATURDAY
           ,RUNONCE
           ,RUNONCEDATE
           ,RUNAT
           ,SAVETODISK
           ,SAVETOLOCATION
           ,EMAILASATTACHMENT
           ,RECIPIENT
           ,SUBJECT
           ,MESSAGEBODY
           ,FTPTOLOCATION
           ,FTPHOSTNAME
           ,FTPPORT
           ,FTPFOLDER
           ,FTPUSEANONYMOUSLOGIN
           ,FTPUSERNAME
           ,FTPPASSWORD
           ,REPORTCRITERIAXML
           ,LASTRUNAT
           ,LASTRUNSUCCESSFULL
           ,NEXTSCHEDULEDRUNAT
           ,CREATEDAT
           ,UPDATEDAT
           ,TYPE)
     VALUES
           (@SCHEDULEDREPORTGUID
           ,@JOBNAME
           ,@REPORTNAME
           ,@OUTPUTFORMAT
           ,@USEHOURSRANGE
           ,@NUMBEROFHOURS
           ,@USEDAYSRANGE
           ,@NUMBEROFDAYS
           ,@USEMONTHSRANGE
           ,@NUMBEROFMONTHS
           ,@USEMONTHTODATE
           ,@USEYEARTODATE
           ,@RUNMONTHLY
           ,@DAYOFMONTH
           ,@RUNWEEKLY
           ,@RUNSUNDAY
           ,@RUNMONDAY
           ,@RUNTUESDAY
           ,@RUNWEDNESDAY
           ,@RUNTHURSDAY
           ,@RUNFRIDAY
           ,@RUNSATURDAY
           ,@RUNONCE
           ,@RUNONCEDATE
           ,@RUNAT
           ,@SAVETODISK
           ,@SAVETOLOCATION
           ,@EMAILASATTACHMENT
           ,@RECIPIENT
           ,@SUBJECT
           ,@MESSAGEBODY
           ,@FTPTOLOCATION
           ,@FTPHOSTNAME
           ,@FTPPORT
           ,@FTPFOLDER
           ,@FTPUSEANONYMOUSLOGIN
           ,@FTPUSERNAME
           ,@FTPPASSWORD
           ,@REPORTCRITERIAXML
           ,@LASTRUNAT
           ,@LASTRUNSUCCESSFULL
           ,@NEXTSCHEDULEDRUNAT
           ,@CREATEDAT
           ,@UPDATEDAT
           ,@TYPE)";

		/// <summary>
		/// CREATEDAT is not in the SET list, so an update keeps the original creation time; only
		/// UPDATEDAT changes.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.SCHEDULED_REPORT
			SET JOBNAME = @JOBNAME
			,REPORTNAME = @REPORTNAME
			,OUTPUTFORMAT = @OUTPUTFORMAT
			,USEHOURSRANGE = @USEHOURSRANGE
			,NUMBEROFHOURS = @NUMBEROFHOURS
			,USEDAYSRANGE = @USEDAYSRANGE
			,NUMBEROFDAYS = @NUMBEROFDAYS
			,USEMONTHSRANGE = @USEMONTHSRANGE
			,NUMBEROFMONTHS = @NUMBEROFMONTHS
			,USEMONTHTODATE = @USEMONTHTODATE
			,USEYEARTODATE = @USEYEARTODATE
			,RUNMONTHLY = @RUNMONTHLY
			,DAYOFMONTH = @DAYOFMONTH
			,RUNWEEKLY = @RUNWEEKLY
			,RUNSUNDAY = @RUNSUNDAY
			,RUNMONDAY = @RUNMONDAY
			,RUNTUESDAY = @RUNTUESDAY
			,RUNWEDNESDAY = @RUNWEDNESDAY
			,RUNTHURSDAY = @RUNTHURSDAY
			,RUNFRIDAY = @RUNFRIDAY
			,RUNSATURDAY = @RUNSATURDAY
			,RUNONCE = @RUNONCE
			,RUNONCEDATE = @RUNONCEDATE
			,RUNAT = @RUNAT
			,SAVETODISK = @SAVETODISK
			,SAVETOLOCATION = @SAVETOLOCATION
			,EMAILASATTACHMENT = @EMAILASATTACHMENT
			,RECIPIENT = @RECIPIENT
			,SUBJECT = @SUBJECT
			,MESSAGEBODY = @MESSAGEBODY
			,FTPTOLOCATION = @FTPTOLOCATION
			,FTPHOSTNAME = @FTPHOSTNAME
			,FTPPORT = @FTPPORT
			,FTPFOLDER = @FTPFOLDER
			,FTPUSEANONYMOUSLOGIN = @FTPUSEANONYMOUSLOGIN
			,FTPUSERNAME = @FTPUSERNAME
			,FTPPASSWORD = @FTPPASSWORD
			,REPORTCRITERIAXML = @REPORTCRITERIAXML
			,LASTRUNAT = @LASTRUNAT
			,LASTRUNSUCCESSFULL = @LASTRUNSUCCESSFULL
			,NEXTSCHEDULEDRUNAT = @NEXTSCHEDULEDRUNAT
			,UPDATEDAT = @UPDATEDAT
			,TYPE = @TYPE
			WHERE SCHEDULEDREPORTGUID = @SCHEDULEDREPORTGUID";

		/// <summary>
		/// Each override returns its constant, so the base type always receives this class's
		/// statement rather than building its own.
		/// </summary>
		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

    public override string UpdateSQL {
      get { return UPDATE_SQL; }
    }

  }
}
