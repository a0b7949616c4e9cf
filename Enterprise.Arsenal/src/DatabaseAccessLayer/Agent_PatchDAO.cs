using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.AGENT_PATCH: the state of a patch on an agent, as its last patch scan found it.
	/// </summary>
	[Serializable]
	public class Agent_PatchDAO : BaseDatabaseType
	{
		#region SQL strings
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AGENT_PATCH
				(PATCHID
				,AGENTGUID
				,POLICYGUID
				,PATCHSTATUS
				,SCANNEDAT
				,CREATEDAT
				,UPDATEDAT)
			VALUES
				(@PatchID
				,@AgentGuid
				,@PolicyGuid
				,@PatchStatus
				,@ScannedAt
				,@CREATEDAT
				,@UPDATEDAT)";

		/// <summary>
		/// PATCHID is rewritten as well, so a row can be moved to another patch. CREATEDAT is kept.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AGENT_PATCH
			SET PATCHID = @PatchID
				,AGENTGUID = @AgentGuid
				,POLICYGUID = @PolicyGuid
				,PATCHSTATUS = @PatchStatus
				,SCANNEDAT = @ScannedAt
				,UPDATEDAT = @UPDATEDAT
			WHERE MISSINGPATCHID = @MISSINGPATCHID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion

		#region Properties
		public long MISSINGPATCHID { get; set; }

		public long PatchID { get; set; }

		public string AgentGuid { get; set; }

		public string PolicyGuid { get; set; }

		public int PatchStatus { get; set; }

		public DateTime ScannedAt { get; set; }
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.AGENT_PATCH"; }
		}

		public override string PrimaryKeyField
		{
			get { return "MISSINGPATCHID"; }
		}
		#endregion
	}
}
