using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the InfectedMachineDetailReport
	/// </summary>
	[Serializable]
	public class InfectedMachineDetailReportData
	{
		/// <summary>
		/// Gets or sets the Site Name.
		/// </summary>
		/// <value>
		/// The Site Name.
		/// </value>
		public string SiteName { get; set; }

		/// <summary>
		/// Gets or sets the Policy Name.
		/// </summary>
		/// <value>
		/// The Policy Name.
		/// </value>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the Agent Name.
		/// </summary>
		/// <value>
		/// The Agent Name.
		/// </value>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the Agent Domain.
		/// </summary>
		/// <value>
		/// The Agent Domain.
		/// </value>
		public string AgentDomain { get; set; }

		/// <summary>
		/// Gets or sets the Agent Operating System.
		/// </summary>
		/// <value>
		/// The Agent Operating System.
		/// </value>
		public string AgentOS { get; set; }

		/// <summary>
		/// Gets or sets the Agent IP
		/// </summary>
		/// <value>
		/// The Agent IP.
		/// </value>
		public string AgentIP { get; set; }

		/// <summary>
		/// Gets or sets the Threat Name.
		/// </summary>
		/// <value>
		/// The Threat Name.
		/// </value>
		public string ThreatName { get; set; }

		/// <summary>
		/// Gets or sets the Threat Category.
		/// </summary>
		/// <value>
		/// The Threat Category.
		/// </value>
		public string ThreatCategory { get; set; }

		/// <summary>
		/// Gets or sets the Threat Severity.
		/// </summary>
		/// <value>
		/// The Threat Severity.
		/// </value>
		public string ThreatSeverity { get; set; }

		/// <summary>
		/// Gets or sets the Discovery Method.
		/// </summary>
		/// <value>
		/// The Discovery Method.
		/// </value>
		public string DiscoveryMethod { get; set; }

		/// <summary>
		/// Gets or sets the Threat Found At.
		/// </summary>
		/// <value>
		/// The Threat Found At.
		/// </value>
		public DateTime ThreatFoundAt { get; set; }

		/// <summary>
		/// Gets or sets the Trace Data.
		/// </summary>
		/// <value>
		/// The Trace Data.
		/// </value>
		public string TraceData { get; set; }

		/// <summary>
		/// Gets or sets the Trace Type.
		/// </summary>
		/// <value>
		/// The Trace Type.
		/// </value>
		public string TraceType { get; set; }

		/// <summary>
		/// Gets or sets the Action Taken.
		/// </summary>
		/// <value>
		/// The Action Taken.
		/// </value>
		public string ActionTaken { get; set; }
	}
}
