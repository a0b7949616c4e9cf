using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the URLs Blocked Per Agent Report
	/// </summary>
	[Serializable]
	public class URLsBlockedPerAgentReportData
	{
		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the name of the policy.
		/// </summary>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the name of the site.
		/// </summary>
		public string SiteName { get; set; }

		/// <summary>
		/// Gets or sets the blocked category.
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		/// Gets the number of times the agent attempted to access the blocked URLs.
		/// </summary>
		public int NumberOfTimesBlocked
		{
			// Derived from the list size, so each blocked entry counts once: three entries give 3.
			// A null list, which the public setter allows, gives 0 rather than throwing.
			get
			{
				if (URLs != null)
				{
					return URLs.Count;
				}

				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the URLs attempted to be accessed by this agent and their corresponding date and time.
		/// </summary>
		public List<URLBlockedPerAgentReportData> URLs { get; set; }

		/// <summary>
		/// Initializes all properties of the <see cref="URLsBlockedPerAgentReportData"/> class.
		/// </summary>
		public URLsBlockedPerAgentReportData()
		{
			// Starts empty so NumberOfTimesBlocked reads 0 until entries are added.
			URLs = new List<URLBlockedPerAgentReportData>();
		}
	}

	/// <summary>
	/// Contains details about blocked URLs associated with a specific agent such as the URL and the last time it was accessed.
	/// </summary>
	[Serializable]
	public class URLBlockedPerAgentReportData
	{
		/// <summary>
		/// Gets or sets the URL blocked by the Firewall.
		/// </summary>
		public string URL { get; set; }

		/// <summary>
		/// Gets or sets the date and time when the URL was last blocked.
		/// </summary>
		public DateTime BlockedAt { get; set; }

		/// <summary>
		/// Initializes all properties of the <see cref="URLBlockedPerAgentReportData"/> class.
		/// </summary>
		public URLBlockedPerAgentReportData()
		{
			URL = string.Empty;
			// new DateTime() equals DateTime.MinValue, which here stands for never blocked.
			BlockedAt = new DateTime();
		}
	}
}
