/*
 * Keeps the DeviceControlManagedByLumension alert in step with the agent's report. A true
 * ResultCode saves the alert with the configured policy GUID, agent GUID and name, and a false one
 * removes it by agent GUID.
 */
namespace Enterprise.Service.Reporting.AgentXml
{
    using Enterprise.Arsenal;
    using Enterprise.Logging;
    using System;
    using ZENVIVIO.Business.ServiceLibrary.Policy;
    using ZENVIVIO.Business.EventTypes;
    using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

    public class LumensionInstallStatusEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert();

            // Both branches log at verbose level before their database call.
            if (this.XmlData.ResultCode)
            {
                Logger.Instance.Verbose("Device Control is managed by Lumension on agent {0}.", new object[] { this.AgentGuid });
                DBALCache.DBAL.SaveAlert(Enterprise.Arsenal.Data.AlertTypeEnum.DeviceControlManagedByLumension, this._configAgent.POLICYGUID, this._configAgent.AGENTGUID, this._configAgent.AGENTNAME, string.Empty);
            }
            else
            {
                Logger.Instance.Verbose("Remove DeviceControlManagedByLumension alert of agent {0}", new object[] { this.AgentGuid  });
                DBALCache.DBAL.RemoveAlert(Enterprise.Arsenal.Data.AlertTypeEnum.DeviceControlManagedByLumension, this.AgentGuid);
            }
        }
    }
}
