using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.AGENT_DEPLOY_STATUS: the deployment state of an agent on a computer.
	/// </summary>
	[Serializable]
	public class AgentDeployStatusDAO : BaseDatabaseType
	{
		#region SQL strings
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AGENT_DEPLOY_STATUS
				(POLICYNAME
				,AGENTNAMEORIP
				,AGENTGUID
				,LASTDEPLOYATTEMPTEDAT
				,LASTSTATUSCHECKAT
				,LASTDEPLOYSTATUSID
				,LASTDEPLOYREASONID
				,MANUALPUSH
				,PACKAGERUNTIMELOG
				,PACKAGEMSILOG
				,CREATEDAT
				,UPDATEDAT
				,DEPLOYAT
				,POLICYGUID
				,AGENTDOMAIN
				,WIN32LASTDEPLOYSTATUSID
				,AGENTSKU
				,AGENTLANGUAGE
				,ISBETA
				,COMPETITIVESOFTWARE
				,INSTALLERGUID
				,HELLOXML
				,UNPROCESSED)
			VALUES
				(@POLICYNAME
				,@AGENTNAMEORIP
				,@AGENTGUID
				,@LASTDEPLOYATTEMPTEDAT
				,@LASTSTATUSCHECKAT
				,@LASTDEPLOYSTATUSID
				,@LASTDEPLOYREASONID
				,@MANUALPUSH
				,@PACKAGERUNTIMELOG
				,@PACKAGEMSILOG
				,@CREATEDAT
				,@UPDATEDAT
				,@DEPLOYAT
				,@POLICYGUID
				,@AGENTDOMAIN
				,@WIN32LASTDEPLOYSTATUSID
				,@AGENTSKU
				,@AGENTLANGUAGE
				,@ISBETA
				,@COMPETITIVESOFTWARE
				,@INSTALLERGUID
				,@HELLOXML
				,@UNPROCESSED)";

		/// <summary>
		/// CREATEDAT is not in the SET list, so an update keeps the original creation time.
		/// AGENTDEPLOYSTATUSID selects the row, so it must hold the stored key.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS
			SET POLICYNAME = @POLICYNAME
				,AGENTNAMEORIP = @AGENTNAMEORIP
				,AGENTGUID = @AGENTGUID
				,LASTDEPLOYATTEMPTEDAT = @LASTDEPLOYATTEMPTEDAT
				,LASTSTATUSCHECKAT = @LASTSTATUSCHECKAT
				,LASTDEPLOYSTATUSID = @LASTDEPLOYSTATUSID
				,LASTDEPLOYREASONID = @LASTDEPLOYREASONID
				,MANUALPUSH = @MANUALPUSH
				,PACKAGERUNTIMELOG = @PACKAGERUNTIMELOG
				,PACKAGEMSILOG = @PACKAGEMSILOG
				,UPDATEDAT = @UPDATEDAT
				,DEPLOYAT = @DEPLOYAT
				,POLICYGUID = @POLICYGUID
				,AGENTDOMAIN = @AGENTDOMAIN
				,WIN32LASTDEPLOYSTATUSID = @WIN32LASTDEPLOYSTATUSID
				,AGENTSKU = @AGENTSKU
				,AGENTLANGUAGE = @AGENTLANGUAGE
				,ISBETA = @ISBETA
				,COMPETITIVESOFTWARE = @COMPETITIVESOFTWARE
				,INSTALLERGUID = @INSTALLERGUID
				,HELLOXML = @HELLOXML
				,UNPROCESSED = @UNPROCESSED
			WHERE AGENTDEPLOYSTATUSID = @AGENTDEPLOYSTATUSID";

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
		public long AGENTDEPLOYSTATUSID { get; set; }

		public string POLICYNAME { get; set; }

		public string AGENTNAMEORIP { get; set; }

		public string AGENTGUID { get; set; }

		public DateTime LASTDEPLOYATTEMPTEDAT { get; set; }

		public DateTime LASTSTATUSCHECKAT { get; set; }

		/// <summary>
		/// The constructor sets this status but not WIN32LASTDEPLOYSTATUSID, which therefore starts
		/// at 0. AddAgents sets both of them to Queued.
		/// </summary>
		public int LASTDEPLOYSTATUSID { get; set; }

		public int LASTDEPLOYREASONID { get; set; }

		public bool MANUALPUSH { get; set; }

		public string PACKAGERUNTIMELOG { get; set; }

		public string PACKAGEMSILOG { get; set; }

		/// <summary>
		/// This value is kept in UTC. The constructor sets it to the current time, so a new row is
		/// due at once unless a later time is set.
		/// </summary>
		public DateTime DEPLOYAT { get; set; }

		public string POLICYGUID { get; set; }

		public string AGENTDOMAIN { get; set; }

		public int WIN32LASTDEPLOYSTATUSID { get; set; }

		/// <summary>
		/// This is the only nullable number on the row, so a row can have no SKU.
		/// </summary>
		public int? AGENTSKU { get; set; }

		public string AGENTLANGUAGE { get; set; }

		public bool ISBETA { get; set; }

		public string COMPETITIVESOFTWARE { get; set; }

		public string INSTALLERGUID { get; set; }

		public string HELLOXML { get; set; }

		public bool UNPROCESSED { get; set; }
		#endregion

		#region Settings of a roaming installer (not stored in this table)
		/// <summary>
		/// None of these five appears in INSERT_SQL or UPDATE_SQL, so they are never written to the
		/// table.
		/// </summary>
		public bool ISROAMING { get; set; }

		public bool SETEXPIRE { get; set; }

		public int MaxInstallsAllowed { get; set; }

		public string CreatedBy { get; set; }

		public string TargetOS { get; set; }
		#endregion

		/// <summary>
		/// Ticked in the console's list of rejected computers (not stored).
		/// </summary>
		public bool CheckedToBeRestored { get; set; }

		public AgentDeployStatusDAO()
		{
			// Text properties start empty rather than null.
			POLICYNAME = string.Empty;
			AGENTNAMEORIP = string.Empty;
			AGENTGUID = string.Empty;
			AGENTDOMAIN = string.Empty;
			POLICYGUID = string.Empty;
			AGENTLANGUAGE = string.Empty;
			PACKAGERUNTIMELOG = string.Empty;
			PACKAGEMSILOG = string.Empty;
			COMPETITIVESOFTWARE = string.Empty;
			INSTALLERGUID = string.Empty;
			HELLOXML = string.Empty;
			LASTDEPLOYATTEMPTEDAT = Utility.NEVER;
			LASTSTATUSCHECKAT = Utility.NEVER;
			DEPLOYAT = DateTime.UtcNow;
			// A new row waits for the deployment pusher (a manual push, a scheduled upgrade) unless
			// its creator sets another status.
			LASTDEPLOYSTATUSID = (int)ZENVIVIO.Business.CommonSDK.Enums.AgentDeployStatusEnum.DeployPending;
		}

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.AGENT_DEPLOY_STATUS"; }
		}

		public override string PrimaryKeyField
		{
			get { return "AGENTDEPLOYSTATUSID"; }
		}
		#endregion
	}
}
