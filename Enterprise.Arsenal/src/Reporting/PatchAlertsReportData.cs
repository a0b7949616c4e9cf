using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Patch Alerts Report
	/// </summary>
	[Serializable]
	public class PatchAlertsReportData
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
		/// Gets or sets the alert.
		/// </summary>
		/// <value>
		/// The alert.
		/// </value>
		public string Alert { get; set; }

		/// <summary>
		/// Gets or sets the create at.
		/// </summary>
		/// <value>
		/// The create at.
		/// </value>
		public DateTime CreateAt { get; set; }
	}
}
