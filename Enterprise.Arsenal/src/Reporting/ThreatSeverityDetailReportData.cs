using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the ThreatSeverityDetailReport
	/// </summary>
	[Serializable]
	public class ThreatSeverityDetailReportData
	{
		/// <summary>
		/// Gets or sets the severity.
		/// </summary>
		/// <value>
		/// The severity.
		/// </value>
		public string Severity { get; set; }

		/// <summary>
		/// Gets or sets the found threats.
		/// </summary>
		/// <value>
		/// The found threats.
		/// </value>
		public List<ThreatFoundDetailReportData> FoundThreats { get; set; }

		/// <summary>
		/// Groups the found threats under one severity value.
		/// </summary>
		public ThreatSeverityDetailReportData()
		{
			// FoundThreats starts empty, not null. A severity with no threats still yields a
			// usable list, and callers can Add directly.
			FoundThreats = new List<ThreatFoundDetailReportData>();
		}
	}

	/// <summary>
	/// Class for holding found threat information
	/// </summary>
	[Serializable]
	public class ThreatFoundDetailReportData
	{
		/// <summary>
		/// Gets or sets the name of the threat.
		/// </summary>
		/// <value>
		/// The name of the threat.
		/// </value>
		public string ThreatName { get; set; }

		/// <summary>
		/// Gets or sets the name of the category.
		/// </summary>
		/// <value>
		/// The name of the category.
		/// </value>
		public string CategoryName { get; set; }

		/// <summary>
		/// Gets or sets the threat severity description.
		/// </summary>
		/// <value>
		/// The threat severity description.
		/// </value>
		public string ThreatSeverityDesc { get; set; }

		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		/// <value>
		/// The name of the agent.
		/// </value>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the agent domain.
		/// </summary>
		/// <value>
		/// The agent domain.
		/// </value>
		public string AgentDomain { get; set; }

		/// <summary>
		/// Gets or sets the agent OS.
		/// </summary>
		/// <value>
		/// The agent OS.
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
		/// Gets or sets the occurrences.
		/// </summary>
		/// <value>
		/// The occurrences.
		/// </value>
		public int Occurrences { get; set; }

		/// <summary>
		/// Gets or sets the last found threat date/time.
		/// </summary>
		/// <value>
		/// The LastFoundAt.
		/// </value>
		public DateTime LastFoundAt { get; set; }
	}
}
