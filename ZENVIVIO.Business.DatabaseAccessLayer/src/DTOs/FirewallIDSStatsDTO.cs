/*
 * Maps one row of ZENVIVIO.FW_IDS_STATS, a per-agent-event, per-date, per-hour set of intrusion
 * counts. The INSERT_SQL and UPDATE_SQL text is returned through the InsertSQL and UpdateSQL
 * overrides, and TableName and PrimaryKeyField name the table and its key column. The @-prefixed
 * parameter names in both statements match the property names one for one.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class FirewallIDSStatsDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// The column list leaves out FWIDSSTATSID, so this statement never supplies the key; the
        /// row's key value comes from the table, not from the property.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
 @"INSERT INTO ZENVIVIO.FW_IDS_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,HIGHINTRUSIONS
           ,LOWINTRUSIONS
           ,MEDIUMINTRUSIONS
           ,PORTSCANINTRUSIONS)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@HIGHINTRUSIONS
           ,@LOWINTRUSIONS
           ,@MEDIUMINTRUSIONS
           ,@PORTSCANINTRUSIONS)";
        #endregion

        /// <summary>
        /// Rewrites every non-key column of the row whose FWIDSSTATSID equals the property, so
        /// FWIDSSTATSID must hold an existing row's key; a key that matches no row updates nothing.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.FW_IDS_STATS
		   SET AGENTEVENTGUID = @AGENTEVENTGUID 
			,STATISTICSDATE = @STATISTICSDATE
			  ,HOUR = @HOUR
			  ,HIGHINTRUSIONS = @HIGHINTRUSIONS
			  ,LOWINTRUSIONS = @LOWINTRUSIONS
			  ,MEDIUMINTRUSIONS = @MEDIUMINTRUSIONS
			  ,PORTSCANINTRUSIONS = @PORTSCANINTRUSIONS
			WHERE FWIDSSTATSID = @FWIDSSTATSID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties
        
        /// <summary>
        /// Key of the row; used only by UPDATE_SQL's WHERE clause, never by the insert.
        /// </summary>
        public long FWIDSSTATSID { get; set; }
        public string AGENTEVENTGUID { get; set; }
        public DateTime STATISTICSDATE { get; set; }
        public int HOUR { get; set; }
        public int HIGHINTRUSIONS { get; set; }
        public int LOWINTRUSIONS { get; set; }
        public int MEDIUMINTRUSIONS { get; set; }
        public int PORTSCANINTRUSIONS { get; set; }
        
        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FW_IDS_STATS"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FWIDSSTATSID"; }
        }

        #endregion

    }
}
