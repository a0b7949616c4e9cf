/*
 * Maps one row of ZENVIVIO.FIREWALL_TEMPLATE: a template keyed by the FWTEMPLATEGUID string, a
 * BUILTIN flag and the template body in FWTEMPLATEXML. Unlike the stats types, the key is written
 * by the insert, so the caller must set FWTEMPLATEGUID before inserting. The update matches on
 * that same key and never changes it. Unlike most sibling types, the class carries no
 * [Serializable] attribute.
 */
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    public class FirewallTemplateDTO : BaseDatabaseType
    {
        #region Class Properties

        public string FWTEMPLATEGUID { get; set; }
        public bool BUILTIN { get; set; }

        public string FWTEMPLATEXML { get; set; }

        #endregion

        #region Dynamic SQL (These will need to be altered if value is not a string)
        /// <summary>
        /// Shared by the TableName override so the table name lives in one place.
        /// </summary>
        public const string TABLE_NAME = "ZENVIVIO.FIREWALL_TEMPLATE";

        /// <summary>
        /// Includes FWTEMPLATEGUID, so a missing or duplicate key is rejected or stored according
        /// to the table's own constraints, not by this class.
        /// </summary>
        public const string INSERT_SQL =
            #region Insert SQL
     @"INSERT INTO ZENVIVIO.FIREWALL_TEMPLATE
           (FWTEMPLATEGUID
           ,BUILTIN
           ,FWTEMPLATEXML
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@FWTEMPLATEGUID
           ,@BUILTIN
           ,@FWTEMPLATEXML
           ,@CREATEDAT
           ,@UPDATEDAT)";
        #endregion

        /// <summary>
        /// FWTEMPLATEGUID appears only in the WHERE clause, so an update can never move a template
        /// to a new key.
        /// </summary>
        public const string UPDATE_SQL =
            #region Update SQL
     @"UPDATE ZENVIVIO.FIREWALL_TEMPLATE
			SET BUILTIN = @BUILTIN
			,FWTEMPLATEXML = @FWTEMPLATEXML
			,CREATEDAT = @CREATEDAT
			,UPDATEDAT = @UPDATEDAT
			WHERE FWTEMPLATEGUID = @FWTEMPLATEGUID";
        #endregion

        #endregion

        #region Insert/Update SQL

        public override string InsertSQL
        {
            get { return INSERT_SQL; }
        }

        public override string UpdateSQL
        {
            get { return UPDATE_SQL; }
        }

        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return TABLE_NAME; }
        }

        public override string PrimaryKeyField
        {
            get { return "FWTEMPLATEGUID"; }
        }

        #endregion
    }
}
