/*
 * Declares what an agent event's XML data exposes: scan date, numeric event type, description and
 * agent identity.
 */
using System;

namespace ZENVIVIO.Business.EventTypes.Interfaces
{
    public interface IAgentEventXmlData
    {
        DateTime ScanDate { get; set; }

        int EventType { get; set; }

        string Desc { get; set; }

        AgentIdentityXmlData AgentIdentity { get; set; }
    }
}
