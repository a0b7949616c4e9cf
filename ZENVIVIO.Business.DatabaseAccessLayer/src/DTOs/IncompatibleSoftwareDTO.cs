/*
 * Maps one row of ZENVIVIO.INCOMPATIBLESOFTWARE, which holds just a SOFTWARENAME keyed by
 * SOFTWAREID. The insert writes only the name, and the update renames the row whose SOFTWAREID
 * matches.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class IncompatibleSoftwareDTO : BaseDatabaseType
    {
        #region SQL Statements
        public const string INSERT_SQL =
            #region Insert SQL
			@"INSERT INTO ZENVIVIO.INCOMPATIBLESOFTWARE
			(SOFTWARENAME)
			VALUES
			(@SOFTWARENAME)";
        #endregion
        /// <summary>
        /// This is a static field rather than a const. Assigning a new value to it changes what
        /// UpdateSQL returns for every instance.
        /// </summary>
        public static string UPDATE_SQL =
            #region Update SQL
			@"UPDATE ZENVIVIO.INCOMPATIBLESOFTWARE
			SET SOFTWARENAME = @SOFTWARENAME
			WHERE SOFTWAREID = @SOFTWAREID";
        #endregion
        #endregion
        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion
        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.INCOMPATIBLESOFTWARE"; }
        }

        /// <summary>
        /// Key of the row; it is not written on insert and is used only to find the row on update.
        /// </summary>
        public long SOFTWAREID { get; set; }
        public string SOFTWARENAME { get; set; }
        public override string PrimaryKeyField
        {
            get { return "SOFTWAREID"; }
        }

        #endregion
    }
}
