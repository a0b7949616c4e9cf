/*
 * Groups a list of deferred work items with lists of five kinds of event records in one object,
 * and every list starts empty, so callers can add to them without checking for null.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Data.EventInsertionDefinition;

namespace Enterprise.VssUpgradeUtility
{
    public class AgentMigrationData
    {
        /// <summary>
        /// The element type is written with its full namespace, so this file needs no using
        /// directive for that namespace.
        /// </summary>
        public List<ZENVIVIO.Business.DatabaseAccessLayer.DTOs.DeferredWorkItemDTO> DeferredWorkItems = new List<ZENVIVIO.Business.DatabaseAccessLayer.DTOs.DeferredWorkItemDTO>();

        public List<EmailAVEventEID> EmailAVEvents = new List<EmailAVEventEID>();
        public List<APEventEID> APEvents = new List<APEventEID>();
        public List<ScanEventEID> ScanEvents = new List<ScanEventEID>();
        public List<QuarantinedThreatEventEID> QuarantinedThreatEvents = new List<QuarantinedThreatEventEID>();
        public List<FirewallEventEID> FirewallEvents = new List<FirewallEventEID>();
    }
}
