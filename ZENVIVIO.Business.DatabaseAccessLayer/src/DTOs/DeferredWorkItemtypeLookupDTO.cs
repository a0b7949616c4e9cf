/*
 * Maps a row of ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP, which names a deferred work item type in
 * three languages and gives it an integer priority and a per-agent uniqueness flag. The type id is
 * inserted explicitly and serves as the update key.
 */
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    public class DeferredWorkItemtypeLookupDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP
				(DEFERREDWORKITEMTYPEID
				,DESCRIPTION_EN
				,DESCRIPTION_DE
				,DESCRIPTION_IT
				,PRIORITY
				,UNIQUE_PER_AGENT)
			VALUES
				(@DEFERREDWORKITEMTYPEID
				,@DESCRIPTION_EN
				,@DESCRIPTION_DE
				,@DESCRIPTION_IT
				,@PRIORITY
				,@UNIQUE_PER_AGENT)";

		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP
			SET DESCRIPTION_EN = @DESCRIPTION_EN
			,DESCRIPTION_DE = @DESCRIPTION_DE
			,DESCRIPTION_IT = @DESCRIPTION_IT
			,PRIORITY = @PRIORITY
			,UNIQUE_PER_AGENT = @UNIQUE_PER_AGENT
			WHERE DEFERREDWORKITEMTYPEID = @DEFERREDWORKITEMTYPEID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public int DEFERREDWORKITEMTYPEID { get; set; }

		public string DESCRIPTION_EN { get; set; }

		public string DESCRIPTION_DE { get; set; }

		public string DESCRIPTION_IT { get; set; }

		public int PRIORITY { get; set; }

		/// <summary>
		/// Read by DeferredWorkItemDTO's UPDATE_SQL. When this is true, an update for an agent and
		/// this type touches all of that agent's items of the type, whatever their DATA.
		/// </summary>
		public bool UNIQUE_PER_AGENT { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP"; }
        }

        public override string PrimaryKeyField
        {
            get { return "DEFERREDWORKITEMTYPEID"; }
        }
	}
}
