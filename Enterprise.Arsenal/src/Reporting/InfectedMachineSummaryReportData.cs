using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Infected Machine Summary Report
	/// </summary>
	[Serializable]
	public class InfectedMachineSummaryReportData
	{
		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		/// <value>
		/// The name of the agent.
		/// </value>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the operating system of the agent.
		/// </summary>
		/// <value>
		/// The operating system of the agent.
		/// </value>
		public string AgentOS { get; set; }

		/// <summary>
		/// Gets or sets the domain of the agent.
		/// </summary>
		/// <value>
		/// The domain of the agent.
		/// </value>
		public string AgentDomain { get; set; }

		/// <summary>
		/// Gets or sets the policy name of the agent.
		/// </summary>
		/// <value>
		/// The policy name of the agent.
		/// </value>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the IP address of the agent.
		/// </summary>
		/// <value>
		/// The IP address of the agent.
		/// </value>
		public string AgentIP { get; set; }

		/// <summary>
		/// Gets or sets the last scan at.
		/// </summary>
		/// <value>
		/// The last scan at.
		/// </value>
		public DateTime LastScanAt { get; set; }

		/// <summary>
		/// Gets or sets the Category name of the threat.
		/// </summary>
		/// <value>
		/// The category of the threat.
		/// </value>
		public string CategoryName { get; set; }

		/// <summary>
		/// Gets or sets the name of the threat.
		/// </summary>
		/// <value>
		/// The name of the threat.
		/// </value>
		public string ThreatName { get; set; }

		/// <summary>
		/// Gets or sets the threat severity desc.
		/// </summary>
		/// <value>
		/// The threat severity desc.
		/// </value>
		public string ThreatSeverityDesc { get; set; }

		/// <summary>
		/// Gets or sets the occurrences.
		/// </summary>
		/// <value>
		/// The occurrences.
		/// </value>
		public int Occurrences { get; set; }
	}
}
