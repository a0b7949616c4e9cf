/*
 * Stores counts of blocked traffic for one hour of one day in ZENVIVIO.FW_FILTER_STATS, split by
 * filter, network and application rules and tied to an AGENTEVENTGUID. The insert omits
 * FWFILTERSTATSID and the update matches on it, so an update needs the id of an existing row.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class FirewallFilterStatsDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.FW_FILTER_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,BLOCKEDBYFILTERRULES
           ,BLOCKEDBYNETWORKRULES
           ,BLOCKEDBYAPPLICATIONRULES)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@BLOCKEDBYFILTERRULES
           ,@BLOCKEDBYNETWORKRULES
           ,@BLOCKEDBYAPPLICATIONRULES)";

		/// <summary>
		/// Every non-key column is rewritten, including the date, the hour and AGENTEVENTGUID.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.FW_FILTER_STATS
			SET STATISTICSDATE = @STATISTICSDATE
			,AGENTEVENTGUID = @AGENTEVENTGUID
			,HOUR = @HOUR
			,BLOCKEDBYFILTERRULES = @BLOCKEDBYFILTERRULES
			,BLOCKEDBYNETWORKRULES = @BLOCKEDBYNETWORKRULES
			,BLOCKEDBYAPPLICATIONRULES = @BLOCKEDBYAPPLICATIONRULES
			WHERE FWFILTERSTATSID = @FWFILTERSTATSID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public long FWFILTERSTATSID { get; set; }

		public string AGENTEVENTGUID { get; set; }

		public DateTime STATISTICSDATE { get; set; }

		/// <summary>
		/// HOUR and the counters are plain ints written as given. Nothing here limits HOUR to the
		/// hours of a day or stops negative counts.
		/// </summary>
		public int HOUR { get; set; }

		public int BLOCKEDBYFILTERRULES { get; set; }

		public int BLOCKEDBYNETWORKRULES { get; set; }

		public int BLOCKEDBYAPPLICATIONRULES { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.FW_FILTER_STATS"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FWFILTERSTATSID"; }
        }
    }
}
