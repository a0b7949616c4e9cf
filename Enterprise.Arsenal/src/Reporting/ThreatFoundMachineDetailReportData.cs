using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the ThreatFoundMachineDetailReport
	/// </summary>
	[Serializable]
	public class ThreatFoundMachineDetailReportData
	{
		/// <summary>
		/// Gets or sets the name of the machine.
		/// </summary>
		/// <value>
		/// The name of the machine.
		/// </value>
		public string MachineName { get; set; }

		/// <summary>
		/// Gets or sets the name of the domain.
		/// </summary>
		/// <value>
		/// The name of the domain.
		/// </value>
		public string DomainName { get; set; }

		/// <summary>
		/// Gets or sets the name of the OS.
		/// </summary>
		/// <value>
		/// The name of the OS.
		/// </value>
		public string OSName { get; set; }

		/// <summary>
		/// Gets or sets the name of the policy.
		/// </summary>
		/// <value>
		/// The name of the policy.
		/// </value>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the threat occurrences.
		/// </summary>
		/// <value>
		/// The threat occurrences.
		/// </value>
		public int Occurrences { get; set; }

		/// <summary>
		/// Gets or sets the date when last threat found.
		/// </summary>
		/// <value>
		/// Last found date.
		/// </value>
		public DateTime LastFound { get; set; }
	}
}
