/*
 * Maps one row of ZENVIVIO.QUARANTINED_THREAT. Each row ties an agent event and a threat id to a
 * string QUARANTINEID, an item status id and the scan time. The long key QUARANTINEDTHREATID is
 * left out of the insert and used only in the update's WHERE clause. The statements also carry an
 * UPDATEDAT column.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class QuarantinedThreatDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// Writes six columns and leaves out QUARANTINEDTHREATID, so this statement never sets the
        /// key.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
 @"INSERT INTO ZENVIVIO.QUARANTINED_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,QUARANTINEID
           ,ITEMSTATUSID
           ,SCANAT
           ,UPDATEDAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@QUARANTINEID
           ,@ITEMSTATUSID
           ,@SCANAT
           ,@UPDATEDAT)";
        #endregion

        /// <summary>
        /// Rewrites every non-key column, so changing ITEMSTATUSID alone still requires the current
        /// AGENTEVENTGUID, THREATID, QUARANTINEID and SCANAT to be set on the object.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.QUARANTINED_THREAT
			SET AGENTEVENTGUID = @AGENTEVENTGUID
			,THREATID = @THREATID
			,QUARANTINEID = @QUARANTINEID
			,ITEMSTATUSID = @ITEMSTATUSID
			,SCANAT = @SCANAT
			,UPDATEDAT = @UPDATEDAT
			WHERE QUARANTINEDTHREATID = @QUARANTINEDTHREATID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        public long QUARANTINEDTHREATID { get; set; }//BIGINT,

        public string AGENTEVENTGUID { get; set; }//VARCHAR(36) NOT NULL,

        public long THREATID { get; set; }//BIGINT NOT NULL,

        /// <summary>
        /// Unlike the GUID strings elsewhere, this is noted in its trailing comment as VARCHAR(37).
        /// </summary>
        public string QUARANTINEID { get; set; }//VARCHAR(37) NOT NULL,

        public int ITEMSTATUSID { get; set; }//INT NOT NULL,

        public DateTime SCANAT { get; set; }//DATETIME NOT NULL,
        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.QUARANTINED_THREAT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "QUARANTINEDTHREATID"; }
        }

        #endregion

    }
}
