/*
 * Holds one TRACETYPE_LOOKUP row, a trace type id with its description in English, German and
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
   /// Row type for ZENVIVIO.TRACETYPE_LOOKUP; QUARANTINED_TRACE rows point here through
   /// TRACETYPELOOKUPID.
   /// </summary>
   [Serializable]
	public class TraceTypeLookupDTO : BaseDatabaseType 
    {
        public TraceTypeLookupDTO() {
        }

		/// <summary>
		/// Same int value that QuarantinedTraceDTO.TRACETYPELOOKUPID holds to name a row's trace
		/// type.
		/// </summary>
		public int TRACETYPELOOKUPID { get; set; }
		public string TRACETYPEDESC_EN { get; set; }
		public string TRACETYPEDESC_DE { get; set; }
		public string TRACETYPEDESC_IT { get; set; }

		public override string TableName
		{
            get { return "ZENVIVIO.TRACETYPE_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
            get { return "TRACETYPELOOKUPID"; }
		}




		/// <summary>
		/// TRACETYPELOOKUPID is written from the object, so ids are caller-chosen and must not
		/// collide.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.TRACETYPE_LOOKUP
				(TRACETYPELOOKUPID
				,TRACETYPEDESC_EN
				,TRACETYPEDESC_DE
				,TRACETYPEDESC_IT)
			VALUES
				(@TRACETYPELOOKUPID
				,@TRACETYPEDESC_EN
				,@TRACETYPEDESC_DE
				,@TRACETYPEDESC_IT)";

		/// <summary>
		/// The three descriptions are replaced together, matched on the key.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.TRACETYPE_LOOKUP
			SET TRACETYPEDESC_EN = @TRACETYPEDESC_EN
			,TRACETYPEDESC_DE = @TRACETYPEDESC_DE
			,TRACETYPEDESC_IT = @TRACETYPEDESC_IT
			WHERE TRACETYPELOOKUPID = @TRACETYPELOOKUPID";


		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

    public override string UpdateSQL {
      get { return UPDATE_SQL; }
    }

  }
}
