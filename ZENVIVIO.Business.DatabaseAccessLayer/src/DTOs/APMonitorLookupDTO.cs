/*
 * Maps one row of ZENVIVIO.AP_MONITOR_LOOKUP: an integer key plus the monitor name in English,
 * German and Italian. The matching insert and update statements are exposed through the
 * BaseDatabaseType overrides.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class APMonitorLookupDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AP_MONITOR_LOOKUP
				(APMONITORLOOKUPID
				,MONITORNAME_EN
				,MONITORNAME_DE
				,MONITORNAME_IT)
			VALUES
				(@APMONITORLOOKUPID
				,@MONITORNAME_EN
				,@MONITORNAME_DE
				,@MONITORNAME_IT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		/// <summary>
		/// Keyed on APMONITORLOOKUPID. All three name columns are overwritten on each update, so
		/// load the row first if only one language changes.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.AP_MONITOR_LOOKUP
			SET MONITORNAME_EN = @MONITORNAME_EN
				,MONITORNAME_DE = @MONITORNAME_DE
				,MONITORNAME_IT = @MONITORNAME_IT
			WHERE APMONITORLOOKUPID = @APMONITORLOOKUPID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public override string TableName
		{
			get { return "ZENVIVIO.AP_MONITOR_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "APMONITORLOOKUPID"; }
		}

		public int APMONITORLOOKUPID { get; set; }

		public string MONITORNAME_EN { get; set; }

		public string MONITORNAME_DE { get; set; }

		public string MONITORNAME_IT { get; set; }
	}
}
