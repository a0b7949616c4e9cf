/*
 * Maps one row of ZENVIVIO.FOUND_THREAT, which links an agent event to a threat id, an action
 * lookup id and the scan time. FOUNDTHREATID is the key. The insert leaves that key out, and the
 * update uses it only to pick the row. FoundTraceDTO carries a FOUNDTHREATID of the same name and
 * type.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class FoundThreatDTO : BaseDatabaseType
    {
        #region Dynamic SQL (These will need to be altered if value is not a string)

        /// <summary>
        /// Omits FOUNDTHREATID, so the key is not supplied by this object when the row is created.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
@"INSERT INTO ZENVIVIO.FOUND_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,ACTIONLOOKUPID
           ,SCANAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@ACTIONLOOKUPID
           ,@SCANAT)";
        #endregion

        /// <summary>
        /// Every column except the key is rewritten from the properties, so an object that was only
        /// partly filled overwrites the stored values with defaults, such as 0 or
        /// DateTime.MinValue.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.FOUND_THREAT
			SET AGENTEVENTGUID = @AGENTEVENTGUID
			,THREATID = @THREATID
			,ACTIONLOOKUPID = @ACTIONLOOKUPID
			,SCANAT = @SCANAT
			WHERE FOUNDTHREATID = @FOUNDTHREATID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        /// <summary>
        /// Also matches the FOUNDTHREATID column that FOUND_TRACE rows carry.
        /// </summary>
        public long FOUNDTHREATID { get; set; }//BIGINT,

        public string AGENTEVENTGUID { get; set; }//VARCHAR(36) NOT NULL,

        public long THREATID { get; set; }//BIGINT NOT NULL,

        public int ACTIONLOOKUPID { get; set; }//INT NOT NULL,

        public DateTime SCANAT { get; set; }//DATETIME NOT NULL,
        
        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FOUND_THREAT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FOUNDTHREATID"; }
        }

        #endregion

    }
}
