using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Agent List By Policy Report
	/// </summary>
	[Serializable]
	public class AgentListByPolicyReportData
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
		/// The policy name.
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
		/// Gets or sets the last scan at.
		/// </summary>
		/// <value>
		/// The last scan at.
		/// </value>
		public DateTime LastScanAt { get; set; }

		/// <summary>
		/// Gets or sets the last full scan at.
		/// </summary>
		/// <value>
		/// The last full scan at.
		/// </value>
		public DateTime? LastFullScanAt { get; set; }

		/// <summary>
		/// Gets or sets the last quick scan at.
		/// </summary>
		/// <value>
		/// The last quick scan at.
		/// </value>
		public DateTime? LastQuickScanAt { get; set; }
	}
}
