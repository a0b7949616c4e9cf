/*
 * Plain data holder for one sent email alert: its event type, send time, agent GUID and threat ID.
 */
using System;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class SentEmailAlert
    {
        public AgentEventTypeEnum EventType { get; set; }
        public DateTime SentAt { get; set; }
        public string AgentGuid { get; set; }
        public int ThreatID { get; set; }
    }
}
