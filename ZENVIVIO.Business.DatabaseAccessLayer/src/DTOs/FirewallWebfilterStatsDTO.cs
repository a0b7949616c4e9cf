/*
 * Maps one row of ZENVIVIO.FW_WEBFILTER_STATS, a web-filter tally for one agent event, date and
 * hour. There are ten int counters: permanent, session and third-party cookies, advertisements,
 * popups, private infos, referers, JavaScript, VBScript and ActiveX. The statements are reached
 * through the InsertSQL and UpdateSQL overrides. The key is FWWEBFILTERSTATSID.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class FirewallWebfilterStatsDTO : BaseDatabaseType
    {
        #region SQL Statements
        /// <summary>
        /// Writes AGENTEVENTGUID, STATISTICSDATE, HOUR and the ten counters, which makes 13
        /// columns. FWWEBFILTERSTATSID is not written, so a fresh instance's zero key is never sent
        /// on insert.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
 @"INSERT INTO ZENVIVIO.FW_WEBFILTER_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,COOKIESPERMANENT
           ,COOKIESSESSION
           ,COOKIES3RDPARTY
           ,ADVERTISEMENTS
           ,POPUPS
           ,PRIVATEINFOS
           ,REFERERS
           ,JAVASCRIPT
           ,VBSCRIPT
           ,ACTIVEX)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@COOKIESPERMANENT
           ,@COOKIESSESSION
           ,@COOKIES3RDPARTY
           ,@ADVERTISEMENTS
           ,@POPUPS
           ,@PRIVATEINFOS
           ,@REFERERS
           ,@JAVASCRIPT
           ,@VBSCRIPT
           ,@ACTIVEX)";
        #endregion

        /// <summary>
        /// Overwrites all 13 non-key columns, selecting the row by FWWEBFILTERSTATSID. To change a
        /// single counter, the caller must still supply every other value, because any value left
        /// unset is written over the stored one.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.FW_WEBFILTER_STATS
		SET AGENTEVENTGUID = @AGENTEVENTGUID
		,STATISTICSDATE = @STATISTICSDATE
		  ,HOUR = @HOUR
		  ,COOKIESPERMANENT = @COOKIESPERMANENT
		  ,COOKIESSESSION = @COOKIESSESSION
		  ,COOKIES3RDPARTY = @COOKIES3RDPARTY
		  ,ADVERTISEMENTS = @ADVERTISEMENTS
		  ,POPUPS = @POPUPS
		  ,PRIVATEINFOS = @PRIVATEINFOS
		  ,REFERERS = @REFERERS
		  ,JAVASCRIPT = @JAVASCRIPT
		  ,VBSCRIPT = @VBSCRIPT
		  ,ACTIVEX = @ACTIVEX
		WHERE FWWEBFILTERSTATSID = @FWWEBFILTERSTATSID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        /// <summary>
        /// Key of the row; read only by UPDATE_SQL's WHERE clause and named by PrimaryKeyField.
        /// </summary>
        public long FWWEBFILTERSTATSID { get; set; }
        public string AGENTEVENTGUID { get; set; }
        public DateTime STATISTICSDATE { get; set; }
        /// <summary>
        /// Together with STATISTICSDATE and AGENTEVENTGUID, this places the counters in one hourly
        /// slot. Nothing in this class checks its range.
        /// </summary>
        public int HOUR { get; set; }
        /// <summary>
        /// The counters are int, like the IDS and HIPS stats, not long like the network stats.
        /// </summary>
        public int COOKIESPERMANENT { get; set; }
        public int COOKIESSESSION { get; set; }
        public int COOKIES3RDPARTY { get; set; }
        public int ADVERTISEMENTS { get; set; }
        public int POPUPS { get; set; }
        public int PRIVATEINFOS { get; set; }
        public int REFERERS { get; set; }
        public int JAVASCRIPT { get; set; }
        public int VBSCRIPT { get; set; }
        public int ACTIVEX { get; set; }
        
        #endregion
        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FW_WEBFILTER_STATS"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FWWEBFILTERSTATSID"; }
        }

        #endregion

    }
}
