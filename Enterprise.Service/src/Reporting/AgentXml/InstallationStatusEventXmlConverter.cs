/*
 * Keeps the agent installation failure alert in step with the latest installation result. After
 * the base lookup, a failed install logs the error and saves an alert for the resolved agent,
 * while a successful one removes any earlier alert for that agent GUID.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class InstallationStatusEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert(); // Calls AgentEventCseAgentXmlConverter.Convert();
            if (!this.XmlData.InstallationResults.Installed)
            {
                Logger.Instance.Verbose("Installation of agent {0} failed. Error code - <{1}> message: {2}", AgentGuid,
                    XmlData.InstallationResults.ErrorCode, XmlData.InstallationResults.ErrorMessage);
               // The alert uses the policy GUID, agent GUID and name of the catalog agent resolved
               // by base.Convert, with the report's error message as its text.
               DBALCache.DBAL.SaveAlert(AlertTypeEnum.APAgentInstallationFailed, _configAgent.POLICYGUID, _configAgent.AGENTGUID,
                    _configAgent.AGENTNAME, XmlData.InstallationResults.ErrorMessage);
            }
            else
            {
                // In case the installation are done after the previous installation failure,
                // we need to clear out an alert about installation failure.
                Logger.Instance.Verbose("Remove APAgentInstallationFailed alert of agent {0}", AgentGuid);
                DBALCache.DBAL.RemoveAlert(AlertTypeEnum.APAgentInstallationFailed, AgentGuid);
            }
        }
    }
}
