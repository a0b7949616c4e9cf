using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Firewall Daily Intrusions Blocked Report
	/// </summary>
	[Serializable]
	public class FirewallDailyIntrusionsBlockedReportData
	{
		/// <summary>
		/// Gets or sets the statistic date.
		/// </summary>
		public DateTime StatisticsDate { get; set; }

		/// <summary>
		/// Gets or sets the name of the policy.
		/// </summary>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the name of the machine name.
		/// </summary>
		public string MachineName { get; set; }

		/// <summary>
		/// Gets or sets the high intrusions count.
		/// </summary>
		public int HighIntrusions { get; set; }

		/// <summary>
		/// Gets or sets the medium intrusions count.
		/// </summary>
		public int MediumIntrusions { get; set; }

		/// <summary>
		/// Gets or sets the low intrusions count.
		/// </summary>
		public int LowIntrusions { get; set; }

		/// <summary>
		/// Gets or sets the port scan intrusions count.
		/// </summary>
		public int PortScanIntrusions { get; set; }

		/// <summary>
		/// Gets or sets the code injection attempts count.
		/// </summary>
		public int CodeInjectionAttempts { get; set; }

		/// <summary>
		/// Gets or sets the process termination attempts count.
		/// </summary>
		public int ProcessTerminationAttempts { get; set; }
	}

}
