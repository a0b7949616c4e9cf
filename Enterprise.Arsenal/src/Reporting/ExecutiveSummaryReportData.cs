using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Executive Summary Report
	/// </summary>
	[Serializable]
	public class ExecutiveSummaryReportData
	{
		#region Chart Report Data

		/// <summary>
		/// Get or set the infected counts by category
		/// </summary>
		public List<ChartReportData> InfectedCounts { get; set; }

		/// <summary>
		/// Get or set the threat severity counts by category
		/// </summary>
		public List<ChartReportData> ThreatSeverityCounts { get; set; }

		/// <summary>
		/// Get or set the top ten infected machines
		/// </summary>
		public List<ChartReportData> TopTenInfectedMachines { get; set; }

		/// <summary>
		/// Get or set the top ten threats category
		/// </summary>
		public List<ChartReportData> TopTenThreats { get; set; }

		/// <summary>
		/// Get or set the count of top ten recommended categories
		/// </summary>
		public List<ChartReportData> TopTenCategories { get; set; }

		/// <summary>
		/// Get or set the count of top ten application blocked
		/// </summary>
		public List<ChartReportData> TopTenAPBlocked { get; set; }

		#endregion

		#region Agent Information

		/// <summary>
		/// Get or set the total agents count
		/// </summary>
		public int TotalAgentsCount { get; set; }

		/// <summary>
		/// Get or set the total infected agent count
		/// </summary>
		public int InfectedAgentsCount { get; set; }

		/// <summary>
		/// Get or set the total protected workstations count
		/// </summary>
		public int ProtectedWorkstationsCount { get; set; }

		/// <summary>
		/// Get or set the total protected laptops count
		/// </summary>
		public int ProtectedLaptopsCount { get; set; }

		/// <summary>
		/// Get or set the total protected servers count
		/// </summary>
		public int ProtectedServersCount { get; set; }

		/// <summary>
		/// Get or set the total protected unknown count
		/// </summary>
		public int ProtectedUnknownCount { get; set; }

		/// <summary>
		/// Get or set the total outdated agent count (agents needs new patches)
		/// </summary>
		public int OutdatedAgentsCount { get; set; }

		#endregion

		#region Threats Handled

		/// <summary>
		/// Get or set the unique threats found
		/// </summary>
		public int UniqueThreatsFound { get; set; }

		/// <summary>
		/// Get or set the total threats quarantined
		/// </summary>
		public int ThreatsQuarantined { get; set; }

		/// <summary>
		/// Get or set the total quarantined on count
		/// </summary>
		public int QuarantinedOnCount { get; set; }

		/// <summary>
		/// Get or set the site name
		/// </summary>
		public string SiteName { get; set; }

		#endregion

		/// <summary>
		/// Initializes all properties of the <see cref="ExecutiveSummaryReportData"/> class.
		/// </summary>
		public ExecutiveSummaryReportData()
		{
			// The counters stay zero when the report has no rows to fill them.
			TotalAgentsCount = 0;
			InfectedAgentsCount = 0;
			ProtectedWorkstationsCount = 0;
			ProtectedLaptopsCount = 0;
			ProtectedServersCount = 0;
			ProtectedUnknownCount = 0;
			OutdatedAgentsCount = 0;
			UniqueThreatsFound = 0;
			ThreatsQuarantined = 0;
			QuarantinedOnCount = 0;

			// Each chart list starts empty rather than null. A report with no data still gets an
			// empty series, and callers can Add without a null check. HealthSummaryReportData
			// relies on this, since its constructor does not create these lists again.
			InfectedCounts = new List<ChartReportData>();
			ThreatSeverityCounts = new List<ChartReportData>();
			TopTenInfectedMachines = new List<ChartReportData>();
			TopTenThreats = new List<ChartReportData>();
			TopTenCategories = new List<ChartReportData>();
			TopTenAPBlocked = new List<ChartReportData>();
			// SiteName starts as an empty string, not null.
			SiteName = string.Empty;
		}
	}
}
