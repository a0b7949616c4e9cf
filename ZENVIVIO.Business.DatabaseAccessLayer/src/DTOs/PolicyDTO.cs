/*
 * Maps one row of ZENVIVIO.POLICY: a POLICYGUID key, three name variants suffixed _EN, _DE and
 * _IT, the policy body as XML, and a SITEGUID. The key is a caller-supplied string written by the
 * insert. The update matches on that key and rewrites everything else.
 * FirewallTemplatePolicyXRefDTO rows refer to a policy by the same POLICYGUID.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class PolicyDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// Writes all eight columns, including the POLICYGUID key, so the key must be set before
        /// inserting.
        /// </summary>
        public const string INSERT_SQL =
            #region Insert SQL
 @"INSERT INTO ZENVIVIO.POLICY
           (POLICYGUID
           ,POLICYNAME_EN
           ,POLICYNAME_DE
           ,POLICYNAME_IT
           ,POLICYXML
           ,CREATEDAT
           ,UPDATEDAT
           ,SITEGUID)
     VALUES
           (@POLICYGUID
           ,@POLICYNAME_EN
           ,@POLICYNAME_DE
           ,@POLICYNAME_IT
           ,@POLICYXML
           ,@CREATEDAT
           ,@UPDATEDAT
           ,@SITEGUID)";
        #endregion

        /// <summary>
        /// POLICYGUID appears only in the WHERE clause, so a policy keeps its key across updates.
        /// CREATEDAT is overwritten along with the other columns.
        /// </summary>
        public const string UPDATE_SQL =
            #region Update SQL
 @"UPDATE ZENVIVIO.POLICY
			     SET POLICYNAME_EN =  @POLICYNAME_EN  
			        ,POLICYNAME_DE =  @POLICYNAME_DE  
			        ,POLICYNAME_IT =  @POLICYNAME_IT
			        ,POLICYXML =	@POLICYXML
			        ,CREATEDAT =	@CREATEDAT
			        ,UPDATEDAT =	@UPDATEDAT
			        ,SITEGUID =		@SITEGUID
			   WHERE POLICYGUID = @POLICYGUID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        public String POLICYGUID { get; set; }
        public String PolicyXML { get; set; }
        public String PolicyName_EN { get; set; }
        public String PolicyName_DE { get; set; }
        public String PolicyName_IT { get; set; }
        /// <summary>
        /// Written on both insert and update, so an update can move a policy to a different site.
        /// </summary>
        public String SITEGUID { get; set; }

        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.POLICY"; }
        }

        public override string PrimaryKeyField
        {
            get { return "POLICYGUID"; }
        }

        #endregion
    }
}
