/*
 * Maps one agent event type lookup row to properties and overrides the base members that supply
 * its INSERT and UPDATE text, table name and key column; unlike the sibling DTOs it carries no
 * [Serializable] attribute.
 */
using ZENVIVIO.Foundation.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	/// <summary>
	/// Row of ZENVIVIO.AGENT_EVENTTYPE_LOOKUP with one description per language.
	/// </summary>
	public class AgentEventTypeLookupDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AGENT_EVENTTYPE_LOOKUP
           (EVENTTYPELOOKUPID
           ,TYPEDESC_EN
           ,TYPEDESC_DE
           ,TYPEDESC_IT)
     VALUES
           (@EVENTTYPELOOKUPID
           ,@TYPEDESC_EN
           ,@TYPEDESC_DE
           ,@TYPEDESC_IT)";
		/// <summary>
		/// Only the three descriptions change; EVENTTYPELOOKUPID is just the row selector.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AGENT_EVENTTYPE_LOOKUP
			SET TYPEDESC_EN = @TYPEDESC_EN
			,TYPEDESC_DE = @TYPEDESC_DE
			,TYPEDESC_IT = @TYPEDESC_IT
			WHERE EVENTTYPELOOKUPID = @EVENTTYPELOOKUPID";
        /// <summary>
        /// Numeric key that the caller supplies, since INSERT_SQL writes it explicitly.
        /// </summary>
        public int EVENTTYPELOOKUPID { get; set; }
        public string TYPEDESC_EN { get; set; }
        public string TYPEDESC_DE { get; set; }
        public string TYPEDESC_IT { get; set; }
		public override string InsertSQL
		{
			get
			{
				return INSERT_SQL;
			}
		}

		public override string UpdateSQL
		{
			get
			{
				return UPDATE_SQL;
			}
		}

		public override string TableName
        {
            get { return "ZENVIVIO.AGENT_EVENTTYPE_LOOKUP"; }
        }

        public override string PrimaryKeyField
        {
            get { return "EVENTTYPELOOKUPID"; }
        }
    }
} 
