using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Top25 InfectedMachines Report
	/// </summary>
	[Serializable]
	public class Top25InfectedMachinesReportData
	{
		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		/// <value>
		/// The name of the agent.
		/// </value>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the domain.
		/// </summary>
		/// <value>
		/// The domain.
		/// </value>
		public string AgentDomain { get; set; }

		/// <summary>
		/// Gets or sets the OS name of the agent.
		/// </summary>
		/// <value>
		/// The OS name of the agent.
		/// </value>
		public string AgentOS { get; set; }

		/// <summary>
		/// Gets or sets the name of the policy.
		/// </summary>
		/// <value>
		/// The name of the policy.
		/// </value>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the threat count of the agent.
		/// </summary>
		/// <value>
		/// The threat count.
		/// </value>
		public int ThreatCount { get; set; }

		/// <summary>
		/// Gets or sets the date when last threat found.
		/// </summary>
		/// <value>
		/// The last scan at.
		/// </value>
		public DateTime LastScanAt { get; set; }
	}
}
