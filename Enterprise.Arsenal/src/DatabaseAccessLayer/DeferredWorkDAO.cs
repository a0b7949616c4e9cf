/*
 * Serializable deferred work item for an agent, holding its type, a Data payload string, ping and
 * notify flags, and creation and update times.
 */
using System;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	[Serializable]
	public class DeferredWorkDAO
	{
		#region Properties
		public string AgentGUID { get; set; }
		public bool AgentNotifySuccess { get; set; }
		public DateTime CreatedAt { get; set; }
		public string Data { get; set; }
		public DeferredWorkItemTypeEnum DeferredWorkItemType { get; set; }
		public bool PingAttempted { get; set; }
		public DateTime UpdatedAt { get; set; }
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// The empty constructor leaves strings null, flags false and times at DateTime.MinValue.
		/// </summary>
		public DeferredWorkDAO()
		{

		}
		#endregion

	}
}
