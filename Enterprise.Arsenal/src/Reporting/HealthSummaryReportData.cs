using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Health Summary Report
	/// </summary>
	[Serializable]
	public class HealthSummaryReportData : ExecutiveSummaryReportData
	{
		#region Patch Management

		/// <summary>
		/// Get or set the flag to determine if patch management info is included in the report or not
		/// </summary>
		public bool IncludePatchManagementInfo { get; set; }

		/// <summary>
		/// Gets or sets the not yet scanned count
		/// </summary>
		public int NotYetScannedCount { get; set; }

		/// <summary>
		/// Get or set the count of the agents that is patched
		/// </summary>
		public int PatchedComputersCount { get; set; }

		/// <summary>
		/// Get or set the count of the agents that is not patched
		/// </summary>
		public int UnpatchedComputersCount { get; set; }

		/// <summary>
		/// Get or set the count of the patched/unpatched agents
		/// </summary>
		public List<ChartReportData> UnpatchedVsPatchCounts { get; set; }

		/// <summary>
		/// Get or set the missing patches by severity counts
		/// </summary>
		public List<ChartReportData> MissingPatchesBySeverityCounts { get; set; }

		#endregion

		#region CARL

		/// <summary>
		/// Get or set if the license auto renew
		/// </summary>
		public bool IsLicenseAutoRenew { get; set; }

		/// <summary>
		/// Get or set the license expiration date
		/// </summary>
		public string LicenseExpirationDate { get; set; }

		/// <summary>
		/// Get or set the total count of the agent licenses
		/// </summary>
		public int AgentLicenses { get; set; }

		/// <summary>
		/// Get or set the total count of the agent licenses remaining
		/// </summary>
		public int AgentLicensesRemaining { get; set; }

		/// <summary>
		/// Get or set the total count of the agent licenses used globally
		/// </summary>
		public int AgentLicensesUsedGlobally { get; set; }

		/// <summary>
		/// Get or set the total count of the agent licenses used locally
		/// </summary>
		public int AgentLicensesUsedLocally { get; set; }

		#endregion

		#region Time Frame

		/// <summary>
		/// Gets or sets the start date of the timeframe option selected for the report.
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// Gets or sets the end date of the timeframe option selected for the report.
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// Gets or sets the description of the timeframe option selected for the report.
		/// </summary>
		public string TimeFrame { get; set; }

		#endregion

		/// <summary>
		/// Initializes all properties of the <see cref="HealthSummaryReportData"/> class.
		/// </summary>
		public HealthSummaryReportData()
		{
			// Patch Management
			IncludePatchManagementInfo = false;

			// The base constructor has already run, so the inherited chart lists, counters and
			// SiteName are set. Only the two patch lists declared here need creating. The patch
			// and licence counters and IsLicenseAutoRenew keep their zero and false defaults until
			// filled.
			UnpatchedVsPatchCounts = new List<ChartReportData>();
			MissingPatchesBySeverityCounts = new List<ChartReportData>();

			// CARL
			LicenseExpirationDate = string.Empty;

			// Time Frame
			StartDate = string.Empty;
			// The dates are held as strings, so nothing here parses or formats them. All three
			// start empty rather than null.
			EndDate = string.Empty;
			TimeFrame = string.Empty;
		}
	}
}
