/*
 * Maps one row of ZENVIVIO.FOUND_TRACE: a piece of trace DATA of some trace type, tied to a
 * FOUNDTHREATID and a scan time. Its key is FOUDNTRACEID, spelled that way in the column, the
 * parameter, the property and PrimaryKeyField alike. The constructor starts DATA as an empty
 * string rather than null.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class FoundTraceDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// Leaves out the FOUDNTRACEID key, so only the four data columns are written.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
 @"INSERT INTO ZENVIVIO.FOUND_TRACE
           (FOUNDTHREATID
           ,TRACETYPELOOKUPID
           ,DATA
           ,SCANAT)
     VALUES
           (@FOUNDTHREATID
           ,@TRACETYPELOOKUPID
           ,@DATA
           ,@SCANAT)";
        #endregion

        /// <summary>
        /// Selects the row by FOUDNTRACEID and rewrites the other four columns, including
        /// FOUNDTHREATID, so an update can move a trace to another found threat.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.FOUND_TRACE
			SET FOUNDTHREATID = @FOUNDTHREATID
			,TRACETYPELOOKUPID = @TRACETYPELOOKUPID
			,DATA = @DATA
			,SCANAT = @SCANAT
			WHERE FOUDNTRACEID = @FOUDNTRACEID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        public long FOUDNTRACEID { get; set; }
        /// <summary>
        /// Same name and type as FoundThreatDTO's key.
        /// </summary>
        public long FOUNDTHREATID { get; set; }
        public int TRACETYPELOOKUPID { get; set; }
        public String DATA { get; set; }
        public DateTime SCANAT { get; set; }

        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FOUND_TRACE"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FOUDNTRACEID"; }
        }

        #endregion

        public FoundTraceDTO()
        {
            DATA = String.Empty;
        }
    }
}
