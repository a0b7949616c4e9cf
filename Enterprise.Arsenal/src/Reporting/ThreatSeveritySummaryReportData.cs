using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the ThreatSeveritySummaryReport
	/// </summary>
	[Serializable]
	public class ThreatSeveritySummaryReportData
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
		/// Gets or sets the type of the threat severity.
		/// </summary>
		/// <value>
		/// The type of the threat severity.
		/// </value>
		public string ThreatSeverityDesc { get; set; }

		/// <summary>
		/// Gets or sets the occurrences.
		/// </summary>
		/// <value>
		/// The occurrences.
		/// </value>
		public int Occurrences { get; set; }

		/// <summary>
		/// Gets or sets the date when last threat found.
		/// </summary>
		/// <value>
		/// The LastFoundAt.
		/// </value>
		public DateTime LastFoundAt { get; set; }
	}
}
