/*
 * Maps one agent event row to properties and overrides the base members that supply its INSERT and
 * UPDATE text, table name and key column, with the event keyed by a string rather than a number.
 */
using System;
using ZENVIVIO.Foundation.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row of ZENVIVIO.AGENT_EVENT, keyed by the string AGENTEVENTGUID.
    /// </summary>
    [Serializable()]
    public class AgentEventDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AGENT_EVENT
           (AGENTEVENTGUID
           ,SCANAT
           ,AGENTGUID
           ,EVENTTYPEID
           ,AGENTVERSION
           ,THREATVERSION
           ,USERNAME
           ,REMOTECLIENTADDRESS)
     VALUES
           (@AGENTEVENTGUID
           ,@SCANAT
           ,@AGENTGUID
           ,@EVENTTYPEID
           ,@AGENTVERSION
           ,@THREATVERSION
           ,@USERNAME
           ,@REMOTECLIENTADDRESS)";
		/// <summary>
		/// Every non-key column is overwritten, so a property left unset on the object replaces the
		/// stored value with its default.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AGENT_EVENT
			SET SCANAT = @SCANAT
			,AGENTGUID = @AGENTGUID
			,EVENTTYPEID = @EVENTTYPEID
			,AGENTVERSION = @AGENTVERSION
			,THREATVERSION = @THREATVERSION
			,USERNAME = @USERNAME
			,REMOTECLIENTADDRESS = @REMOTECLIENTADDRESS
			WHERE AGENTEVENTGUID = @AGENTEVENTGUID";
        /// <summary>
        /// String key, so the caller has to assign it before an insert; there is no numeric
        /// identity to rely on.
        /// </summary>
        public string AGENTEVENTGUID { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an event whose scan time was never set is written as
        /// DateTime.MinValue rather than NULL.
        /// </summary>
        public DateTime SCANAT { get; set; }
        public string AGENTGUID { get; set; }
        /// <summary>
        /// Plain int with default 0 when not assigned.
        /// </summary>
        public int EVENTTYPEID { get; set; }
        public string AGENTVERSION { get; set; }
        public string THREATVERSION { get; set; }
        public string USERNAME { get; set; }
        public string REMOTECLIENTADDRESS { get; set; }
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
            get { return "ZENVIVIO.AGENT_EVENT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "AGENTEVENTGUID"; }
        }
    }
} 
