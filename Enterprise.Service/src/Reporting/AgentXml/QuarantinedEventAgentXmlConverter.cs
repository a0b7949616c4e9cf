/*
 * Stores a quarantine agent event as one quarantined threat record. After the base conversion, it
 * copies the agent identity and scan details into an insertion event, adds a single threat with
 * New status and the record's traces, and passes the event to the database layer in one call.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class QuarantinedEventAgentXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert();
            var insertionEvent = new QuarantinedThreatEventEID
            {
                AgentGuid = XmlData.AgentIdentity.AgentGuid,
                AgentVersion = XmlData.AgentIdentity.AgentVersion,
                EventTypeLookupID = XmlData.EventType,
                QuarantinedThreats = new List<QuarantinedThreatEID>(),
                ScanAt = XmlData.ScanDate,
                ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
                UserName = XmlData.AgentIdentity.UserName
            };
            var qt = new QuarantinedThreatEID
            {
                ItemStatus = QuarantineStatusEnum.New,
                QuarantinedTraces = new List<QuarantinedTraceEID>(),
                QuarantineID = XmlData.QuarantineId,
                ThreatID = ConvertToGlobalThreatID(_dbal, XmlData.GARDAZOQuarantineRecord.ThreatId, XmlData.GARDAZOQuarantineRecord.Name, XmlData.GARDAZOQuarantineRecord.CategoryId, XmlData.GARDAZOQuarantineRecord.Level)
            };
            // Each trace in the record becomes one QuarantinedTraceEID holding its display value
            // and type. An empty trace list gives a threat with no traces.
            foreach (var item in XmlData.GARDAZOQuarantineRecord.Traces.List)
            {
                qt.QuarantinedTraces.Add(new QuarantinedTraceEID {Data = item.DispValue, TypeID = item.Type});
            }
            insertionEvent.QuarantinedThreats.Add(qt);
            _dbal.AddQuarantinedThreats(insertionEvent);
        }
    }
}
