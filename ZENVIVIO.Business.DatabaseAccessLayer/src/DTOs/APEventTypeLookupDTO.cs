/*
 * Maps one row of ZENVIVIO.AP_EVENTTYPE_LOOKUP: an integer key with an event type name in English,
 * German and Italian. It also carries the insert and update statements that BaseDatabaseType
 * callers read through the overrides.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class APEventTypeLookupDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AP_EVENTTYPE_LOOKUP
				(APEVENTTYPELOOKUPID
				,EVENTTYPENAME_EN
				,EVENTTYPENAME_DE
				,EVENTTYPENAME_IT)
			VALUES
				(@APEVENTTYPELOOKUPID
				,@EVENTTYPENAME_EN
				,@EVENTTYPENAME_DE
				,@EVENTTYPENAME_IT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		/// <summary>
		/// Updates rewrite all three names in one statement, matched by APEVENTTYPELOOKUPID; the
		/// key itself is never changed.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.AP_EVENTTYPE_LOOKUP
			SET EVENTTYPENAME_EN = @EVENTTYPENAME_EN
				,EVENTTYPENAME_DE = @EVENTTYPENAME_DE
				,EVENTTYPENAME_IT = @EVENTTYPENAME_IT
			WHERE APEVENTTYPELOOKUPID = @APEVENTTYPELOOKUPID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public override string TableName
		{
			get { return "ZENVIVIO.AP_EVENTTYPE_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "APEVENTTYPELOOKUPID"; }
		}

		public int APEVENTTYPELOOKUPID { get; set; }

		public string EVENTTYPENAME_EN { get; set; }

		public string EVENTTYPENAME_DE { get; set; }

		public string EVENTTYPENAME_IT { get; set; }
	}
}
