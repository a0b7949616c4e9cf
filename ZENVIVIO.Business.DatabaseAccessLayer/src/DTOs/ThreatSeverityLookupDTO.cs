/*
 * Holds one THREAT_SEVERITY_LOOKUP row, a severity id with its description in English, German and
 * Italian, and supplies table name, key column and insert and update SQL through BaseDatabaseType
 * overrides.
 */
using Enterprise.Arsenal;
using System;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
  /// <summary>
  /// Row type for ZENVIVIO.THREAT_SEVERITY_LOOKUP, one severity with its text in three languages.
  /// </summary>
  [Serializable]
	public class ThreatSeverityLookupDTO : BaseDatabaseType 
    {
        public ThreatSeverityLookupDTO() {
        }

		/// <summary>
		/// The id is chosen by the caller, since the insert writes it explicitly.
		/// </summary>
		public int THREATSEVERITYLOOKUPID { get; set; }
		public string THREATSEVERITYDESC_EN { get; set; }
		public string THREATSEVERITYDESC_DE { get; set; }
		public string THREATSEVERITYDESC_IT { get; set; }

		public override string TableName
		{
            get { return "ZENVIVIO.THREAT_SEVERITY_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
            get { return "THREATSEVERITYLOOKUPID"; }
		}





		/// <summary>
		/// All four columns, key included, are bound from the same-named properties.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.THREAT_SEVERITY_LOOKUP
           (THREATSEVERITYLOOKUPID
           ,THREATSEVERITYDESC_EN
           ,THREATSEVERITYDESC_DE
           ,THREATSEVERITYDESC_IT)
     VALUES
           (@THREATSEVERITYLOOKUPID
           ,@THREATSEVERITYDESC_EN
           ,@THREATSEVERITYDESC_DE
           ,@THREATSEVERITYDESC_IT)";

		/// <summary>
		/// Declared static rather than const, so it can be reassigned at run time and UpdateSQL
		/// returns its current value; the three texts are replaced together, each null property
		/// clearing its column.
		/// </summary>
		public static string UPDATE_SQL =
@"UPDATE ZENVIVIO.THREAT_SEVERITY_LOOKUP
   SET THREATSEVERITYDESC_EN = @THREATSEVERITYDESC_EN
      ,THREATSEVERITYDESC_DE = @THREATSEVERITYDESC_DE
      ,THREATSEVERITYDESC_IT = @THREATSEVERITYDESC_IT
 WHERE THREATSEVERITYLOOKUPID = @THREATSEVERITYLOOKUPID";


		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL {
			get { return UPDATE_SQL; }
		}

  }
}
