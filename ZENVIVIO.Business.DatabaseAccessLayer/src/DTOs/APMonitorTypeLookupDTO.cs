/*
 * Describes ZENVIVIO.AP_MONITORTYPE_LOOKUP for BaseDatabaseType: its table name, its key column,
 * and the insert and update statements for a key plus a monitor type description in three
 * languages.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class APMonitorTypeLookupDTO : BaseDatabaseType
	{
		/// <summary>
		/// Every column, the key included, comes from a parameter of the same name.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AP_MONITORTYPE_LOOKUP
				(APMONITORTYPELOOKUPID
				,MONITORTYPEDESCRIPTION_EN
				,MONITORTYPEDESCRIPTION_DE
				,MONITORTYPEDESCRIPTION_IT)
			VALUES
				(@APMONITORTYPELOOKUPID
				,@MONITORTYPEDESCRIPTION_EN
				,@MONITORTYPEDESCRIPTION_DE
				,@MONITORTYPEDESCRIPTION_IT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		/// <summary>
		/// Changes the three descriptions of the row whose APMONITORTYPELOOKUPID equals the
		/// parameter; the key itself stays as it is.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.AP_MONITORTYPE_LOOKUP
			SET MONITORTYPEDESCRIPTION_EN = @MONITORTYPEDESCRIPTION_EN
				,MONITORTYPEDESCRIPTION_DE = @MONITORTYPEDESCRIPTION_DE
				,MONITORTYPEDESCRIPTION_IT = @MONITORTYPEDESCRIPTION_IT
			WHERE APMONITORTYPELOOKUPID = @APMONITORTYPELOOKUPID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public override string TableName
		{
			get { return "ZENVIVIO.AP_MONITORTYPE_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "APMONITORTYPELOOKUPID"; }
		}
	}
}
