/*
 * Stores a web filter event reported by an agent after the base agent-event conversion. Every
 * event is logged, and only those blocked by content filtering are written as URL content
 * filtering records.
 */
using System;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class WebFilterEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert();

            // Any blocked-by value other than the bad list is logged as content filtering.
            Logger.Instance.Verbose("Received URL blocked event for {0}. Blocked by {1}.",
                XmlData.WebFilterEventData.Url,
                XmlData.WebFilterEventData.BlockedBy == (int)AgtEnumWebFilterBlockedType.AgtEnumWebFilterBlockedByBadList ? "bad url blocking" : "url content filtering");

            // Bad-list blocks end here and are only logged.
            if (XmlData.WebFilterEventData.BlockedBy == (int)AgtEnumWebFilterBlockedType.AgtEnumWebFilterBlockedByContent)
            {
                DateTime blockedAt;
                // An unparseable event time falls back to the server's local current time.
                if (!DateTime.TryParse(XmlData.WebFilterEventData.EventDateTime, out blockedAt))
                {
                    blockedAt = DateTime.Now;
                }

                var eid = new URLContentFilteringEventEID
                {
                    AgentGUID = XmlData.AgentIdentity.AgentGuid,
                    AgentVersion = XmlData.AgentIdentity.Version,
                    ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
                    UserName = XmlData.AgentIdentity.UserName,
                    BlockedAt = blockedAt,
                    BlockedByCategory = XmlData.WebFilterEventData.BlockedByCategory,
                    Categories = XmlData.WebFilterEventData.UrlCategories,
                    URL = XmlData.WebFilterEventData.Url,
                    RemoteClientAddress = XmlData.APEvent.RemoteClientAddress
                };

                // The record also carries the client address from the event's APEvent part.
                _dbal.AddURLContentFilteringEvent(eid);
            }
        }
    }
}
