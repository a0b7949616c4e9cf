using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.ALERT: an alert about an agent (for example a missing patch), in each language.
	/// </summary>
	[Serializable]
	public class AlertDAO : BaseDatabaseType
	{
		#region SQL strings
		/// <summary>
		/// ALERTID, the key, is not inserted. The alert text is stored once per language, in
		/// ALERT_EN, ALERT_DE and ALERT_IT.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.ALERT
				(PATCHID
				,PRODUCTID
				,MANUFACTURERID
				,AGENTGUID
				,POLICYGUID
				,ALERTTYPELOOKUPID
				,ALERT_EN
				,ALERT_DE
				,ALERT_IT
				,MISSING_PATCH_COUNT
				,CREATEDAT
				,UPDATEDAT)
			VALUES
				(@PatchID
				,@ProductID
				,@ManufacturerID
				,@AgentGuid
				,@PolicyGuid
				,@AlertTypeLookupID
				,@Alert_EN
				,@Alert_DE
				,@Alert_IT
				,@Missing_Patch_Count
				,@CREATEDAT
				,@UPDATEDAT)";

		/// <summary>
		/// All three language texts are rewritten on every update, so an update must carry each
		/// language or that text is overwritten. CREATEDAT is kept.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.ALERT
			SET PATCHID = @PatchID
				,PRODUCTID = @ProductID
				,MANUFACTURERID = @ManufacturerID
				,AGENTGUID = @AgentGuid
				,POLICYGUID = @PolicyGuid
				,ALERTTYPELOOKUPID = @AlertTypeLookupID
				,ALERT_EN = @Alert_EN
				,ALERT_DE = @Alert_DE
				,ALERT_IT = @Alert_IT
				,MISSING_PATCH_COUNT = @Missing_Patch_Count
				,UPDATEDAT = @UPDATEDAT
			WHERE ALERTID = @ALERTID";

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
		public long ALERTID { get; set; }

		public long PatchID { get; set; }

		public int ProductID { get; set; }

		public int ManufacturerID { get; set; }

		public string AgentGuid { get; set; }

		public string PolicyGuid { get; set; }

		public int AlertTypeLookupID { get; set; }

		public string Alert_EN { get; set; }

		public string Alert_DE { get; set; }

		public string Alert_IT { get; set; }

		public int Missing_Patch_Count { get; set; }
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.ALERT"; }
		}

		public override string PrimaryKeyField
		{
			get { return "ALERTID"; }
		}
		#endregion
	}
}
