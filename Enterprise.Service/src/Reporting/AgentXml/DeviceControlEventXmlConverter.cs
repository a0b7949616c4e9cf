/*
 * Stores every device control event in a report as a database record. After the base agent lookup,
 * each list entry becomes one DeviceControlEventEID. Agent, version, scan date and remote address
 * are shared by every record, and the device fields come from the entry. The whole batch is passed
 * to the DBAL in a single call.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.EventTypes;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class DeviceControlEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert();   // Calls AgentEventCseAgentXmlConverter.Convert();

            var eids = new List<DeviceControlEventEID>();

            // The remote client address comes from the APEvent section for every record, not from
            // the device event itself.
            foreach (DeviceControlEventXmlData deviceControlEvent in XmlData.DeviceControlEvents.List)
            {
                // Adding device control event EID
                eids.Add(new DeviceControlEventEID
                {
                    AgentGuid = XmlData.AgentIdentity.AgentGuid,
                    AgentVersion = XmlData.AgentIdentity.AgentVersion,
                    ScanAt = XmlData.ScanDate,
                    ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
                    RemoteClientAddress = XmlData.APEvent.RemoteClientAddress,

                    EventType = deviceControlEvent.EventType,
                    UserName = deviceControlEvent.UserName,
                    UserSid = deviceControlEvent.UserSid,
                    DeviceName = deviceControlEvent.DeviceName,
                    DeviceType = deviceControlEvent.DeviceType,
                    UniqueID = deviceControlEvent.UniqueID,
                    ModelID = deviceControlEvent.Other,
                    Other = deviceControlEvent.Other,
                    StrongID = deviceControlEvent.StrongID.ToUpper(),
                });
            }

            // Add the device control EIDs            
            DBALCache.DBAL.AddDeviceControlEvents(eids);
        }
    }
}
