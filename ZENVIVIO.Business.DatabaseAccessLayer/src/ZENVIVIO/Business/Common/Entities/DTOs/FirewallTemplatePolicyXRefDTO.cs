/*
 * Maps one row of ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF, which pairs a POLICYGUID with an
 * FWTEMPLATEGUID. PrimaryKeyField names FWTEMPLATEGUID, and the update uses that column to find
 * rows. Unlike the other types, it sits in the ZENVIVIO.Business.Common.Entities.DTOs namespace
 * and names its base type in full.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.Common.Entities.DTOs
{
    [Serializable]
    public class FirewallTemplatePolicyXRefDTO : ZENVIVIO.Foundation.Types.BaseDatabaseType
    {
        #region SQL Statements
        /// <summary>
        /// Adds one pairing, and both GUIDs must be set by the caller.
        /// </summary>
        public const string INSERT_SQL =
            #region Insert SQL
			@"INSERT INTO ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF
			(POLICYGUID, FWTEMPLATEGUID)
			VALUES
			(@POLICYGUID, @FWTEMPLATEGUID)";
        #endregion
        /// <summary>
        /// Sets POLICYGUID on every row with the given FWTEMPLATEGUID. For example, if template T
        /// is paired with policy P1, running it with POLICYGUID P2 and FWTEMPLATEGUID T leaves T
        /// paired with P2.
        /// </summary>
        public const string UPDATE_SQL =
            #region Update SQL
			@"UPDATE ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF
			SET POLICYGUID = @POLICYGUID
			WHERE FWTEMPLATEGUID = @FWTEMPLATEGUID";
        #endregion
        #endregion
        #region Class Properties
        public string POLICYGUID { get; set; }
        public string FWTEMPLATEGUID { get; set; }
        #endregion
        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion
        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF"; }
        }
        public override string PrimaryKeyField
        {
            get { return "FWTEMPLATEGUID"; }
        }
        #endregion
    }
}
