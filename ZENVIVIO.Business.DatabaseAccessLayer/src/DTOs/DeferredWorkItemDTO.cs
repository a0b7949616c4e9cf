/*
 * Describes a queued work item for an agent in ZENVIVIO.DEFERRED_WORK_ITEM, with a type id, a data
 * string and two flags for delivery progress. Its update does not use DEFERREDWORKITEMID. It
 * selects rows by agent and type instead, and consults the type's UNIQUE_PER_AGENT flag in the
 * lookup table.
 */
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    public class DeferredWorkItemDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.DEFERRED_WORK_ITEM
				(DEFERREDWORKITEMTYPEID
				,AGENTGUID
				,DATA
				,PINGATTEMPTED
				,AGENTNOTIFYSUCCESS
				,CREATEDAT
				,UPDATEDAT)
			VALUES
				(@DEFERREDWORKITEMTYPEID
				,@AGENTGUID
				,@DATA
				,@PINGATTEMPTED
				,@AGENTNOTIFYSUCCESS
				,@CREATEDAT
				,@UPDATEDAT)";

		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.DEFERRED_WORK_ITEM
				SET
					DATA = @DATA
					,PINGATTEMPTED = @PINGATTEMPTED
					,AGENTNOTIFYSUCCESS = @AGENTNOTIFYSUCCESS
					,UPDATEDAT = @UPDATEDAT
				WHERE DEFERREDWORKITEMID IN (
					SELECT DWI.DEFERREDWORKITEMID
					FROM ZENVIVIO.DEFERRED_WORK_ITEM AS DWI
					JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP AS DWIL ON DWI.DEFERREDWORKITEMTYPEID = DWIL.DEFERREDWORKITEMTYPEID  
					WHERE
						DWI.AGENTGUID = @AGENTGUID 
					AND
						DWI.DEFERREDWORKITEMTYPEID = @DEFERREDWORKITEMTYPEID
					AND
						DATA LIKE CASE WHEN DWIL.UNIQUE_PER_AGENT = 0 THEN @DATA ELSE DATA END)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		/// <summary>
		/// This key is neither inserted nor used by UPDATE_SQL; it only names the PrimaryKeyField.
		/// </summary>
		public long DEFERREDWORKITEMID { get; set; }

		public int DEFERREDWORKITEMTYPEID { get; set; }

		public string AGENTGUID { get; set; }

		public string DATA { get; set; }

		public bool PINGATTEMPTED { get; set; }

		public bool AGENTNOTIFYSUCCESS { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.DEFERRED_WORK_ITEM"; }
        }

        public override string PrimaryKeyField
        {
            get { return "DEFERREDWORKITEMID"; }
        }
    }
}
