/*
 * Maps one row of ZENVIVIO.AP_AUTHORITY_LOOKUP, which holds an authority disposition text per
 * language (EN, DE, IT) under an integer key. The class supplies its own insert and update
 * statements, table name and key column through the BaseDatabaseType overrides. Each @parameter in
 * the SQL matches a property of the same name.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class APAuthorityLookupDTO : BaseDatabaseType
	{
		/// <summary>
		/// The key is one of the inserted values, so APAUTHORITYLOOKUPID must be set before
		/// inserting.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AP_AUTHORITY_LOOKUP
           (APAUTHORITYLOOKUPID
           ,AUTHORITYDISPOSITION_EN
           ,AUTHORITYDISPOSITION_DE
           ,AUTHORITYDISPOSITION_IT)
     VALUES
           (@APAUTHORITYLOOKUPID
           ,@AUTHORITYDISPOSITION_EN
           ,@AUTHORITYDISPOSITION_DE
           ,@AUTHORITYDISPOSITION_IT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.AP_AUTHORITY_LOOKUP
			SET AUTHORITYDISPOSITION_EN = @AUTHORITYDISPOSITION_EN
			,AUTHORITYDISPOSITION_DE = @AUTHORITYDISPOSITION_DE
			,AUTHORITYDISPOSITION_IT = @AUTHORITYDISPOSITION_IT
			WHERE APAUTHORITYLOOKUPID = @APAUTHORITYLOOKUPID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public override string TableName
		{
			get { return "ZENVIVIO.AP_AUTHORITY_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "APAUTHORITYLOOKUPID"; }
		}

		public int APAUTHORITYLOOKUPID { get; set; }

		public string AUTHORITYDISPOSITION_EN { get; set; }

		public string AUTHORITYDISPOSITION_DE { get; set; }

		public string AUTHORITYDISPOSITION_IT { get; set; }
	}
}
