/*
 * Holds one THREAT_DETAIL row keyed by a caller-supplied THREATID, with name, category, level,
 * agent count and last-found time, and supplies table name, key column and insert and update SQL
 * through BaseDatabaseType overrides. It is not marked [Serializable].
 */
using System;

using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;
using Enterprise.Arsenal;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row type for ZENVIVIO.THREAT_DETAIL, keyed by a caller-supplied THREATID.
    /// </summary>
    public class ThreatDetailDTO : BaseDatabaseType 
    {
        /// <summary>
        /// LASTFOUND starts at Utility.NEVER instead of DateTime.MinValue, so a row saved without a
        /// sighting stores that marker value.
        /// </summary>
        public ThreatDetailDTO() { LASTFOUND = Utility.NEVER; }

		public int THREATID { get; set; }
		public string THREATNAME { get; set; }
		public int CATEGORYID { get; set; }
		public int THREATLEVEL { get; set; }
		public int AGENTCOUNT { get; set; }
		public DateTime LASTFOUND { get; set; }

		public override string TableName
		{
            get { return "ZENVIVIO.THREAT_DETAIL"; }
		}

		public override string PrimaryKeyField
		{
            get { return "THREATID"; }
		}



		/// <summary>
		/// THREATID is inserted from the object, so the caller must set a unique id before insert.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.THREAT_DETAIL
           (THREATID
           ,THREATNAME
           ,CATEGORYID
           ,THREATLEVEL
           ,AGENTCOUNT
           ,LASTFOUND)
     VALUES
           (@THREATID
           ,@THREATNAME
           ,@CATEGORYID
           ,@THREATLEVEL
           ,@AGENTCOUNT
           ,@LASTFOUND)";

		/// <summary>
		/// AGENTCOUNT and LASTFOUND are overwritten on every update, so the object must carry
		/// current counts or older values are lost.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.THREAT_DETAIL
			SET THREATNAME = @THREATNAME
			,CATEGORYID = @CATEGORYID
			,THREATLEVEL = @THREATLEVEL
			,AGENTCOUNT = @AGENTCOUNT
			,LASTFOUND = @LASTFOUND
			WHERE THREATID = @THREATID";


		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

    public override string UpdateSQL {
      get { return UPDATE_SQL; }
    }

    }
}
