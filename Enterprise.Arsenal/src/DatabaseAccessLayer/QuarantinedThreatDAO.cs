/*
 * Serializable summary of one quarantined threat, giving its name, category, severity, how many
 * agents hold it and when it was last quarantined.
 */
using System;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	[Serializable]
	public class QuarantinedThreatDAO
	{
		#region Properties
		public string ThreatName { get; set; }
		public string ThreatCategory { get; set; }
		public string ThreatSeverity { get; set; }
		public int AgentCount { get; set; }
		public DateTime LastQuarantinedAt { get; set; }
		public Int64 ThreatID { get; set; }
		#endregion
	}
}
