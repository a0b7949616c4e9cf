using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Firewall WebFiltering Report
	/// </summary>
	[Serializable]
	public class FirewallWebFilteringReportData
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
		/// Gets or sets the cookies (permanent) count.
		/// </summary>
		public int CookiesPermanent { get; set; }

		/// <summary>
		/// Gets or sets the cookies (session) count.
		/// </summary>
		public int CookiesSession { get; set; }

		/// <summary>
		/// Gets or sets the cookies (3rd Party) count.
		/// </summary>
		public int Cookies3rdParty { get; set; }

		/// <summary>
		/// Gets or sets the advertisements count.
		/// </summary>
		public int Advertisements { get; set; }

		/// <summary>
		/// Gets or sets the popups count.
		/// </summary>
		public int Popups { get; set; }

		/// <summary>
		/// Gets or sets the private info count.
		/// </summary>
		public int PrivateInfos { get; set; }

		/// <summary>
		/// Gets or sets the referers count.
		/// </summary>
		public int Referers { get; set; }

		/// <summary>
		/// Gets or sets the javascript count.
		/// </summary>
		public int JavaScript { get; set; }

		/// <summary>
		/// Gets or sets the vbscript count.
		/// </summary>
		public int VbScript { get; set; }

		/// <summary>
		/// Gets or sets the ActiveX count.
		/// </summary>
		public int ActiveX { get; set; }
	}
}
