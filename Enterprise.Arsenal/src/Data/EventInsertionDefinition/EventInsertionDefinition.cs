using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Data.EventInsertionDefinition
{
    #region Arsenal Protection Events
    [Serializable]
    public class APEventEID // Arsenal Protection Event
    {
        public string AgentGuid { get; set; }

        public string AgentVersion { get; set; }

        public DateTime ScanAt { get; set; }

        public string ThreatDefVersion { get; set; }

        public string UserName { get; set; }

        public string RemoteClientAddress { get; set; }

        public int APAuthorityLookupID { get; set; }

        public int APEventTypeLookupID { get; set; }

        public int APKnownAsLookupID { get; set; }

        public int APMonitorLookupID { get; set; }

        public int APMonitorTypeLookupID { get; set; }

        public string EventXML { get; set; }

        public int ThreatActionID { get; set; }

        public long ThreatID { get; set; }

        public string TraceData { get; set; }

        public int TraceTypeID { get; set; }

        /// <summary>
        /// RemoteClientAddress starts empty rather than null, so it holds a string even when the
        /// sender never sets it.
        /// </summary>
        public APEventEID()
        {
            this.RemoteClientAddress = string.Empty;
        }
    }
    #endregion

    #region Device Control Events
    [Serializable]
    public class DeviceControlEventEID
    {
        public string AgentGuid { get; set; }

        public string AgentVersion { get; set; }

        public DateTime ScanAt { get; set; }

        public string ThreatDefVersion { get; set; }

        public string RemoteClientAddress { get; set; }

        public int EventType { get; set; }

        public string UserName { get; set; }

        public string UserSid { get; set; }

        public string DeviceName { get; set; }

        public int DeviceType { get; set; }

        public string UniqueID { get; set; }

        public string ModelID { get; set; }

        public string Other { get; set; }

        public string StrongID { get; set; }
    }
    #endregion

    #region Firewall Events
    [Serializable]
    public class FirewallEventEID // Firewall Event
    {
        public string AgentGuid { get; set; }

        public string AgentVersion { get; set; }

        public int EventTypeLookupID { get; set; }

        public string ThreatDefVersion { get; set; }

        public string UserName { get; set; }

        public DateTime StatisticsDate { get; set; }

        public DateTime IDSStatisticsDate { get; set; }

        public DateTime WebFilterStatisticsDate { get; set; }

        public DateTime NetworkStatisticsDate { get; set; }

        public DateTime FilterStatisticsDate { get; set; }

        public DateTime HIPSStatisticsDate { get; set; }

        public string RemoteClientAddress { get; set; }

        // Stats
        public List<FirewallFilterStatsEID> FirewallFilterStats { get; set; }

        public List<FirewallHIPSStatsEID> FirewallHIPSStats { get; set; }

        public List<FirewallIDSStatsEID> FirewallIDSStats { get; set; }

        public List<FirewallNetworkStatsEID> FirewallNetworkStats { get; set; }

        public List<FirewallWebFilterStatsEID> FirewallWebFilterStats { get; set; }

        /// <summary>
        /// Only RemoteClientAddress gets a default; every date stays DateTime.MinValue unless set.
        /// </summary>
        public FirewallEventEID()
        {
            this.RemoteClientAddress = string.Empty;
        }
    }

    [Serializable]
    public class FirewallFilterStatsEID
    {
        public int Hour { get; set; }

        public int BlockedByFiltersRules { get; set; }

        public int BlockedByNetworkRules { get; set; }

        public int BlockedByApplicationRules { get; set; }
    }

    [Serializable]
    public class FirewallHIPSStatsEID
    {
        public int Hour { get; set; }

        public int CodeInjectionAttempts { get; set; }

        public int ProcessTerminationAttempts { get; set; }
    }

    [Serializable]
    public class FirewallIDSStatsEID
    {
        public int Hour { get; set; }

        public int HighIntrusions { get; set; }

        public int LowIntrusions { get; set; }

        public int MediumIntrusions { get; set; }

        public int PortScanIntrusions { get; set; }
    }

    [Serializable]
    public class FirewallNetworkStatsEID
    {
        public int Hour { get; set; }

        public long ArpInBytes { get; set; }

        public long ArpInPackets { get; set; }

        public long ArpOutBytes { get; set; }

        public long ArpOutPackets { get; set; }

        public long IcmpInBytes { get; set; }

        public long IcmpInPackets { get; set; }

        public long IcmpOutBytes { get; set; }

        public long IcmpOutPackets { get; set; }

        public long UdpInBytes { get; set; }

        public long UdpInPackets { get; set; }

        public long UdpOutBytes { get; set; }

        public long UdpOutPackets { get; set; }

        public long TcpInBytes { get; set; }

        public long TcpInPackets { get; set; }

        public long TcpOutBytes { get; set; }

        public long TcpOutPackets { get; set; }

        public long OtherInBytes { get; set; }

        public long OtherInPackets { get; set; }

        public long OtherOutBytes { get; set; }

        public long OtherOutPackets { get; set; }
    }

    [Serializable]
    public class FirewallWebFilterStatsEID
    {
        public int Hour { get; set; }

        public int CookiesPermanent { get; set; }

        public int CookiesSession { get; set; }

        public int Cookies3rdParty { get; set; }

        public int Advertisements { get; set; }

        public int Popups { get; set; }

        public int PrivateInfos { get; set; }

        public int Referers { get; set; }

        public int JavaScript { get; set; }

        public int VbScript { get; set; }

        public int ActiveX { get; set; }
    }
    #endregion

    #region Real Time Email AV Events

    [Serializable]
    public class EmailAVEventEID
    {
        public string AgentGuid;

        public string AgentVersion;

        public string AttachmentName;

        public string RemoteClientAddress = String.Empty;

        public DateTime ScanAt;

        public int ThreatActionLookupID;

        public string ThreatDefVersion;

        public long ThreatID;

        public string UserName;

    }

    #endregion

    #region Quarantined Threat Event

    [Serializable]
    public class QuarantinedThreatEventEID
    {
        public string AgentGuid;

        public string AgentVersion;

        public int EventTypeLookupID;

        /// <summary>
        /// Stays null unless assigned; nothing here creates the list.
        /// </summary>
        public List<QuarantinedThreatEID> QuarantinedThreats;

        public string RemoteClientAddress = String.Empty;

        public DateTime ScanAt;

        public string ThreatDefVersion;

        public string UserName;

    }

    [Serializable]
    public class QuarantinedThreatEID
    {
        public QuarantineStatusEnum ItemStatus;

        public string QuarantineID;

        public long ThreatID;

        public List<QuarantinedTraceEID> QuarantinedTraces;

    }

    [Serializable]
    public class QuarantinedTraceEID
    {
        public string Data;

        public int TypeID;
    }

    #endregion

    #region Scan Event

    [Serializable]
    public class ScanEventEID
    {
        /// <summary>
        /// Gets or sets the agent GUID.
        /// </summary>
        /// <value>The agent GUID.</value>
        public string AgentGuid { get; set; }

        /// <summary>
        /// Gets or sets the agent version.
        /// </summary>
        /// <value>
        /// The agent version.
        /// </value>
        public string AgentVersion { get; set; }

        /// <summary>
        /// Gets or sets the type of the event.
        /// </summary>
        /// <value>
        /// The type of the event.
        /// </value>
        public int EventTypeLookupID { get; set; }

        /// <summary>
        /// Gets or sets the scan at.
        /// </summary>
        /// <value>
        /// The scan at.
        /// </value>
        public DateTime ScanAt { get; set; }

        /// <summary>
        /// Gets or sets the threat def version.
        /// </summary>
        /// <value>
        /// The threat def version.
        /// </value>
        public string ThreatDefVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the remote client address.
        /// </summary>
        /// <value>
        /// The remote client address.
        /// </value>
        public string RemoteClientAddress { get; set; }

        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        /// <value>
        /// The deleted.
        /// </value>
        public int Deleted { get; set; }

        /// <summary>
        /// Gets or sets the found archives.
        /// </summary>
        /// <value>
        /// The found archives.
        /// </value>
        public int FoundArchives { get; set; }

        /// <summary>
        /// Gets or sets the found cookies.
        /// </summary>
        /// <value>
        /// The found cookies.
        /// </value>
        public int FoundCookies { get; set; }

        /// <summary>
        /// Gets or sets the found files.
        /// </summary>
        /// <value>
        /// The found files.
        /// </value>
        public int FoundFiles { get; set; }

        /// <summary>
        /// Gets or sets the found mem.
        /// </summary>
        /// <value>
        /// The found mem.
        /// </value>
        public int FoundMem { get; set; }

        /// <summary>
        /// Gets or sets the found registry.
        /// </summary>
        /// <value>
        /// The found registry.
        /// </value>
        public int FoundReg { get; set; }

        /// <summary>
        /// Gets or sets the found rootkits.
        /// </summary>
        /// <value>
        /// The found rootkits.
        /// </value>
        public int FoundRootkits { get; set; }

        /// <summary>
        /// Gets or sets the found threats.
        /// </summary>
        /// <value>
        /// The found threats.
        /// </value>
        public int FoundThreats { get; set; }

        /// <summary>
        /// Gets or sets the ignored.
        /// </summary>
        /// <value>
        /// The ignored.
        /// </value>
        public int Ignored { get; set; }

        /// <summary>
        /// Gets or sets the quarantined.
        /// </summary>
        /// <value>
        /// The quarantined.
        /// </value>
        public int Quarantined { get; set; }

        /// <summary>
        /// Gets or sets the report only.
        /// </summary>
        /// <value>
        /// The report only.
        /// </value>
        public int ReportOnly { get; set; }

        /// <summary>
        /// Gets or sets the scan elapse.
        /// </summary>
        /// <value>
        /// The scan elapse.
        /// </value>
        public int ScanElapse { get; set; }

        /// <summary>
        /// Gets or sets the scanned archives.
        /// </summary>
        /// <value>
        /// The scanned archives.
        /// </value>
        public int ScannedArchives { get; set; }

        /// <summary>
        /// Gets or sets the scanned cookies.
        /// </summary>
        /// <value>
        /// The scanned cookies.
        /// </value>
        public int ScannedCookies { get; set; }

        /// <summary>
        /// Gets or sets the scanned files.
        /// </summary>
        /// <value>
        /// The scanned files.
        /// </value>
        public int ScannedFiles { get; set; }

        /// <summary>
        /// Gets or sets the scanned mem.
        /// </summary>
        /// <value>
        /// The scanned mem.
        /// </value>
        public int ScannedMem { get; set; }

        /// <summary>
        /// Gets or sets the scanned registry.
        /// </summary>
        /// <value>
        /// The scanned registry.
        /// </value>
        public int ScannedReg { get; set; }

        /// <summary>
        /// Gets or sets the scanned rootkits.
        /// </summary>
        /// <value>
        /// The scanned rootkits.
        /// </value>
        public int ScannedRootkits { get; set; }

        // Traces
        /// <summary>
        /// Gets or sets the scan threats.
        /// </summary>
        /// <value>
        /// The scan threats.
        /// </value>
        public List<ScanThreatEID> ScanThreats { get; set; }

        /// <summary>
        /// Only RemoteClientAddress is defaulted; ScanThreats stays null until set.
        /// </summary>
        public ScanEventEID()
        {
            this.RemoteClientAddress = string.Empty;
        }
    }

    [Serializable]
    public class ScanThreatEID
    {
        /// <summary>
        /// Gets or sets the type of the threat action.
        /// </summary>
        /// <value>
        /// The type of the threat action.
        /// </value>
        public int ThreatActionID { get; set; }

        /// <summary>
        /// Gets or sets the threat id.
        /// </summary>
        /// <value>
        /// The threat id.
        /// </value>
        public long ThreatID { get; set; }

        // Traces
        /// <summary>
        /// Gets or sets the scan traces.
        /// </summary>
        /// <value>
        /// The scan traces.
        /// </value>
        public List<ScanTraceEID> ScanTraces { get; set; }
    }

    [Serializable]
    public class ScanTraceEID
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public string Data { get; set; }

        /// <summary>
        /// Gets or sets the type of the type.
        /// </summary>
        /// <value>
        /// The type of the type.
        /// </value>
        public int TypeID { get; set; }
    }

    #endregion

    #region URL Content Filtering Event

    [Serializable]
    public class URLContentFilteringEventEID
    {
        /// <summary>
        /// Gets or sets the agent GUID.
        /// </summary>
        /// <value>The agent GUID.</value>
        public string AgentGUID { get; set; }

        /// <summary>
        /// Gets or sets the agent version.
        /// </summary>
        /// <value>
        /// The agent version.
        /// </value>
        public string AgentVersion { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public string URL { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        /// <value>
        /// The categories.
        /// </value>
        public string Categories { get; set; }

        /// <summary>
        /// Gets or sets the blocked by category.
        /// </summary>
        /// <value>
        /// The blocked by category.
        /// </value>
        public string BlockedByCategory { get; set; }

        /// <summary>
        /// Gets or sets the Date/Time the agent reported the block.
        /// </summary>
        /// <value>The blocked date/time.</value>
        public DateTime BlockedAt { get; set; }

        /// <summary>
        /// Gets or sets the threat def version.
        /// </summary>
        /// <value>
        /// The threat def version.
        /// </value>
        public string ThreatDefVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the remote client address.
        /// </summary>
        /// <value>
        /// The remote client address.
        /// </value>
        public string RemoteClientAddress { get; set; }

        /// <summary>
        /// BlockedAt defaults to local construction time; a serializer that sets it afterwards
        /// overwrites this value.
        /// </summary>
        public URLContentFilteringEventEID()
        {
            this.BlockedAt = DateTime.Now;
        }
    }
    #endregion
}
