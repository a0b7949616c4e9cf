/*
 * Turns an agent's firewall statistics event into one FirewallEventEID, stores it through
 * AddFirewallEvent and then sends notifications. The event holds five hourly groups (web filter,
 * network, filter, HIPS and IDS), each with its own EventAt date and a per-hour list.
 */
using ZENVIVIO.Business.ServiceLibrary.Policy;
using Enterprise.Service.Reporting.AgentXml;
using Enterprise.Service.Reporting;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Service.Reporting.AgentXml
{
	public class FirewallStatsEventXmlConverter : AgentEventCseAgentXmlConverter
	{
		public override void Convert()
		{
			base.Convert();
			// The row is stored before SendEmailNotifications runs, and sending has no condition
			// in this converter.
			CreateEIDs();
			SendEmailNotifications();
		}

		/// <summary>
		/// Each source list is projected one-to-one into EID rows keyed by Hour and materialized
		/// with ToList. An empty source list gives an empty list on the EID, and a null one makes
		/// Select throw.
		/// </summary>
		private void CreateEIDs()
		{
			// Each network row holds twenty counters, bytes and packets in and out for ARP, ICMP,
			// UDP, TCP and other traffic, with the out-packet values read from ArprOutPackets,
			// IcmprOutPackets and the like.
			var eventEid = new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallEventEID()
			{
				AgentGuid = XmlData.AgentIdentity.AgentGuid,
				AgentVersion = XmlData.AgentIdentity.AgentVersion,
				EventTypeLookupID = XmlData.EventType,
				StatisticsDate = XmlData.ScanDate,
				IDSStatisticsDate = XmlData.IdsHourlyStats.EventAt,
				WebFilterStatisticsDate = XmlData.WebFilterHourlyStats.EventAt,
				NetworkStatisticsDate = XmlData.NetworkHourlyStats.EventAt,
				FilterStatisticsDate = XmlData.FilterHourlyStats.EventAt,
				HIPSStatisticsDate = XmlData.HipsHourslyStats.EventAt,
				ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
				UserName = XmlData.AgentIdentity.UserName,
				FirewallWebFilterStats = XmlData.WebFilterHourlyStats.List.Select(w =>
					new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallWebFilterStatsEID()
					{
						Hour = w.Hour,
						ActiveX = w.ActiveX,
						Advertisements = w.Advertisements,
						Cookies3rdParty = w.Cookies3rdParty,
						CookiesPermanent = w.CookiesPermanent,
						CookiesSession = w.CookiesSession,
						JavaScript = w.JavaScript,
						Popups = w.Popups,
						PrivateInfos = w.PrivateInfos,
						Referers = w.Referers,
						VbScript = w.VbScript,
					}).ToList(),
				FirewallNetworkStats = XmlData.NetworkHourlyStats.List.Select(n =>
					new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallNetworkStatsEID()
					{
						Hour = n.Hour,
						ArpInBytes = n.ArpInBytes,
						ArpInPackets = n.ArpInPackets,
						ArpOutBytes = n.ArpOutBytes,
						ArpOutPackets = n.ArprOutPackets,
						IcmpInBytes = n.IcmpInBytes,
						IcmpInPackets = n.IcmpInPackets,
						IcmpOutBytes = n.IcmpOutBytes,
						IcmpOutPackets = n.IcmprOutPackets,
						UdpInBytes = n.UdpInBytes,
						UdpInPackets = n.UdpInPackets,
						UdpOutBytes = n.UdpOutBytes,
						UdpOutPackets = n.UdprOutPackets,
						TcpInBytes = n.TcpInBytes,
						TcpInPackets = n.TcpInPackets,
						TcpOutBytes = n.TcpOutBytes,
						TcpOutPackets = n.TcprOutPackets,
						OtherInBytes = n.OtherInBytes,
						OtherInPackets = n.OtherInPackets,
						OtherOutBytes = n.OtherOutBytes,
						OtherOutPackets = n.OtherrOutPackets,
					}).ToList(),
				FirewallFilterStats = XmlData.FilterHourlyStats.List.Select(f =>
					new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallFilterStatsEID()
					{
						Hour = f.Hour,
						BlockedByApplicationRules = f.BlockedByApplicationRules,
						BlockedByFiltersRules = f.BlockedByFilterRules,
						BlockedByNetworkRules = f.BlockedByNetworkRules,
					}).ToList(),
				FirewallHIPSStats = XmlData.HipsHourslyStats.List.Select(h =>
					new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallHIPSStatsEID()
					{
						Hour = h.Hour,
						CodeInjectionAttempts = h.CodeInjectionAttempts,
						ProcessTerminationAttempts = h.ProcessTerminationAttempts,
					}).ToList(),
				FirewallIDSStats = XmlData.IdsHourlyStats.List.Select(i =>
					new Enterprise.Arsenal.Data.EventInsertionDefinition.FirewallIDSStatsEID()
					{
						Hour = i.Hour,
						HighIntrusions = i.HighIntrusions,
						MediumIntrusions = i.MediumIntrusions,
						LowIntrusions = i.LowIntrusions,
						PortScanIntrusions = i.PortScanInstrusions,
					}).ToList()
			};
			// The header and all five hourly lists are passed together in a single call.
			ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.DBAL.AddFirewallEvent(eventEid);
		}
	}
}
