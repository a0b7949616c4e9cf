using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Firewall Network Daily Activity Report
	/// </summary>
	[Serializable]
	public class FirewallNetworkDailyActivityReportData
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
		/// Gets or sets the ARP InBytes configuration.
		/// </summary>
		public long ArpInBytes { get; set; }

		/// <summary>
		/// Gets or sets the ARP OutBytes configuration.
		/// </summary>
		public long ArpOutBytes { get; set; }

		/// <summary>
		/// Gets or sets the ARP InPackets.
		/// </summary>
		public long ArpInPackets { get; set; }

		/// <summary>
		/// Gets or sets the ARP OutPackets.
		/// </summary>
		public long ArpOutPackets { get; set; }

		/// <summary>
		/// Gets or sets the ICMP InBytes.
		/// </summary>
		public long IcmpInBytes { get; set; }

		/// <summary>
		/// Gets or sets the ICMP InPackets.
		/// </summary>
		public long IcmpInPackets { get; set; }

		/// <summary>
		/// Gets or sets the ICMP OutBytes.
		/// </summary>
		public long IcmpOutBytes { get; set; }

		/// <summary>
		/// Gets or sets the ICMP OutPackets.
		/// </summary>
		public long IcmpOutPackets { get; set; }

		/// <summary>
		/// Gets or sets the UDP InBytes.
		/// </summary>
		public long UdpInBytes { get; set; }

		/// <summary>
		/// Gets or sets the UDP InPackets.
		/// </summary>
		public long UdpInPackets { get; set; }

		/// <summary>
		/// Gets or sets the UDP OutBytes.
		/// </summary>
		public long UdpOutBytes { get; set; }

		/// <summary>
		/// Gets or sets the UDP OutPackets.
		/// </summary>
		public long UdpOutPackets { get; set; }

		/// <summary>
		/// Gets or sets the TCP InBytes.
		/// </summary>
		public long TcpInBytes { get; set; }

		/// <summary>
		/// Gets or sets the TCP InPackets.
		/// </summary>
		public long TcpInPackets { get; set; }

		/// <summary>
		/// Gets or sets the TCP OutBytes.
		/// </summary>
		public long TcpOutBytes { get; set; }

		/// <summary>
		/// Gets or sets the TCP OutPackets.
		/// </summary>
		public long TcpOutPackets { get; set; }

		/// <summary>
		/// Gets or sets the other InBytes.
		/// </summary>
		public long OtherInBytes { get; set; }

		/// <summary>
		/// Gets or sets the other InPackets.
		/// </summary>
		public long OtherInPackets { get; set; }

		/// <summary>
		/// Gets or sets the other OutBytes.
		/// </summary>
		public long OtherOutBytes { get; set; }

		/// <summary>
		/// Gets or sets the other OutPackets.
		/// </summary>
		public long OtherOutPackets { get; set; }
	}
}
