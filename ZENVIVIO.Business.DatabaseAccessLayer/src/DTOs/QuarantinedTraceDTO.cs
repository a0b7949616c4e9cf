/*
 * Carries one QUARANTINED_TRACE row as properties and gives the data layer its table name, key
 * column and parameterized insert and update SQL by overriding BaseDatabaseType members. Each
 * @parameter in the SQL has the same name as a property here. The insert leaves out
 * QUARANTINEDTRACEID, so the key comes from the database, while the update finds its row by that
 * key.
 */
using Enterprise.Arsenal;
using System;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
   /// <summary>
   /// Row type for ZENVIVIO.QUARANTINED_TRACE; each row ties one trace to its quarantined threat
   /// and to a trace type lookup row.
   /// </summary>
   [Serializable]
	public class QuarantinedTraceDTO : BaseDatabaseType
    {
        public QuarantinedTraceDTO() {
            // DATA starts as an empty string rather than null, so a new instance has a non-null
            // DATA value until a caller replaces it.
            DATA = string.Empty;
        }

		public long QUARANTINEDTRACEID { get; set; }
		public long QUARANTINEDTHREATID { get; set; }
		public int TRACETYPELOOKUPID { get; set; }
		public string DATA { get; set; }
		public DateTime SCANAT { get; set; }


		public override string TableName
		{
			get { return "ZENVIVIO.QUARANTINED_TRACE"; }
		}

		public override string PrimaryKeyField
		{
			get { return "QUARANTINEDTRACEID"; }
		}

		/// <summary>
		/// QUARANTINEDTRACEID is not in the column list, so whatever the object holds there is
		/// ignored on insert.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.QUARANTINED_TRACE
           (QUARANTINEDTHREATID
           ,TRACETYPELOOKUPID
           ,DATA
           ,SCANAT)
     VALUES
           (@QUARANTINEDTHREATID
           ,@TRACETYPELOOKUPID
           ,@DATA
           ,@SCANAT)";

		/// <summary>
		/// Every non-key column is rewritten, so a property left unset (SCANAT at
		/// DateTime.MinValue, ids at 0) overwrites the stored value.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.QUARANTINED_TRACE
			SET QUARANTINEDTHREATID = @QUARANTINEDTHREATID
			,TRACETYPELOOKUPID = @TRACETYPELOOKUPID
			,DATA = @DATA
			,SCANAT = @SCANAT
			WHERE QUARANTINEDTRACEID = @QUARANTINEDTRACEID";

		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL {
      get { return UPDATE_SQL; }
		}

  }
}
