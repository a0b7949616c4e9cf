using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the ThreatDetailReport
	/// </summary>
	[Serializable]
	public class ThreatDetailReportData
	{
		/// <summary>
		/// Gets or sets the threat name.
		/// </summary>
		/// <value>
		/// The threat name.
		/// </value>
		public string ThreatName { get; set; }

		/// <summary>
		/// Gets or sets the category of the threat.
		/// </summary>
		/// <value>
		/// The category of the threat.
		/// </value>
		public string ThreatCategory { get; set; }

		/// <summary>
		/// Gets or sets the threat severity.
		/// </summary>
		/// <value>
		/// The threat severity.
		/// </value>
		public string ThreatSeverity { get; set; }

		/// <summary>
		/// Gets or sets the occurrences.
		/// </summary>
		/// <value>
		/// The occurrences.
		/// </value>
		public int Occurrences { get; set; }
	}
}
