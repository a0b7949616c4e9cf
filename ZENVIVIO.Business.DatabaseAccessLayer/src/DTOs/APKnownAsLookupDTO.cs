/*
 * Maps one row of ZENVIVIO.AP_KNOWNAS_LOOKUP, pairing an integer key with a known-as description
 * in three languages. It hands its own SQL, table name and key column to BaseDatabaseType code
 * through the overrides.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class APKnownAsLookupDTO : BaseDatabaseType
	{
		/// <summary>
		/// The caller picks the key, because APKNOWNASLOOKUPID is part of the inserted values.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AP_KNOWNAS_LOOKUP
				(APKNOWNASLOOKUPID
				,KNOWNASDESCRIPTION_EN
				,KNOWNASDESCRIPTION_DE
				,KNOWNASDESCRIPTION_IT)
			VALUES
				(@APKNOWNASLOOKUPID
				,@KNOWNASDESCRIPTION_EN
				,@KNOWNASDESCRIPTION_DE
				,@KNOWNASDESCRIPTION_IT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.AP_KNOWNAS_LOOKUP
			SET KNOWNASDESCRIPTION_EN = @KNOWNASDESCRIPTION_EN
				,KNOWNASDESCRIPTION_DE = @KNOWNASDESCRIPTION_DE
				,KNOWNASDESCRIPTION_IT = @KNOWNASDESCRIPTION_IT
			WHERE APKNOWNASLOOKUPID = @APKNOWNASLOOKUPID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public override string TableName
		{
			get { return "ZENVIVIO.AP_KNOWNAS_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "APKNOWNASLOOKUPID"; }
		}

		/// <summary>
		/// This is also the WHERE value of UPDATE_SQL, so it must match an existing row for an
		/// update to change anything.
		/// </summary>
		public int APKNOWNASLOOKUPID { get; set; }

		public string KNOWNASDESCRIPTION_EN { get; set; }

		public string KNOWNASDESCRIPTION_DE { get; set; }

		public string KNOWNASDESCRIPTION_IT { get; set; }
	}
}
