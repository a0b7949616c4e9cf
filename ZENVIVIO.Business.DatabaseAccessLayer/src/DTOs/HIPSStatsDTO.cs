/*
 * Maps one row of ZENVIVIO.HIPS_STATS. Each row holds two int counters, code-injection attempts
 * and process-termination attempts, for one agent event, statistics date and hour. The SQL
 * constants reach callers through the InsertSQL and UpdateSQL overrides. TableName and
 * PrimaryKeyField identify the table and its HIPSSTATSID key.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class HIPSStatsDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// Writes five columns and leaves out HIPSSTATSID, so the key property is ignored on
        /// insert.
        /// </summary>
        public const string INSERT_SQL =
            #region Insert SQL
 @"INSERT INTO ZENVIVIO.HIPS_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,CODEINJECTIONATTEMPTS
           ,PROCESSTERMINATIONATTEMPTS)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@CODEINJECTIONATTEMPTS
           ,@PROCESSTERMINATIONATTEMPTS)";
            #endregion

        /// <summary>
        /// Rewrites all five non-key columns of the row whose HIPSSTATSID matches. If the key is
        /// still at its default of 0 and no row has that key, the statement changes nothing.
        /// </summary>
        public const string UPDATE_SQL =
            #region Update SQL
 @"UPDATE ZENVIVIO.HIPS_STATS
			SET AGENTEVENTGUID = @AGENTEVENTGUID
			,STATISTICSDATE = @STATISTICSDATE
			  ,HOUR = @HOUR
			  ,CODEINJECTIONATTEMPTS = @CODEINJECTIONATTEMPTS
			  ,PROCESSTERMINATIONATTEMPTS = @PROCESSTERMINATIONATTEMPTS
			WHERE HIPSSTATSID = @HIPSSTATSID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        /// <summary>
        /// Read only by UPDATE_SQL's WHERE clause.
        /// </summary>
        public long HIPSSTATSID { get; set; }
        public string AGENTEVENTGUID { get; set; }
        public DateTime STATISTICSDATE { get; set; }
        public int HOUR { get; set; }
        /// <summary>
        /// The counters are int, so each hourly count must fit in 32 bits.
        /// </summary>
        public int CODEINJECTIONATTEMPTS { get; set; }
        public int PROCESSTERMINATIONATTEMPTS { get; set; }
        
        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.HIPS_STATS"; }
        }

        public override string PrimaryKeyField
        {
            get { return "HIPSSTATSID"; }
        }

        #endregion

    }
}
