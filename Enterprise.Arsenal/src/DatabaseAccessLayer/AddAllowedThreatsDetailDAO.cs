using System;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// A threat that can be added to a policy's allowed threats, with how many agents found it.
	/// </summary>
	[Serializable]
	public class AddAllowedThreatsDetailDAO
	{
		public long ThreatID { get; set; }

		public string ThreatName { get; set; }

		public string ThreatCategoryName { get; set; }

		public string ThreatLevel { get; set; }

		public int AgentCount { get; set; }

		/// <summary>
		/// Empty when no agent found the threat.
		/// </summary>
		public string LastFound { get; set; }
	}
}
