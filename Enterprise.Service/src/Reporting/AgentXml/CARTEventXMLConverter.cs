/*
 * Records which competing security products an agent reported. It joins the product names into one
 * comma-separated string and stores it on the agent's deploy status record, creating that record
 * from the report identity if none exists. When no products are listed, nothing is written, so any
 * stored value stays as it was.
 */
using System;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class CARTEventXMLConverter : AgentEventCseAgentXmlConverter
    {
        public CARTEventXMLConverter()
        {

        }

        public override void Convert()
        {
          string competitiveSoftwareNames = string.Empty;
          base.Convert();   // Calls AgentEventCseAgentXmlConverter.Convert();

          // For example, products named A and B give "A, B". The separator is only added once the
          // string is already non-empty.
          foreach (var product in XmlData.CARTResults.Products)
          {
            if (competitiveSoftwareNames.Length > 0)
            {
              competitiveSoftwareNames += ", ";
            }

            competitiveSoftwareNames += product.Name;
          }

          if (competitiveSoftwareNames.Length > 0)
          {
            var agentDeployStatusDAO = DBALCache.DBAL.GetAgentDeployStatusDataByAgentGuid(XmlData.AgentIdentity.AgentGuid);
            
            // If the agent is new, then create a new AgentDeployStatus
            if (agentDeployStatusDAO == null)
            {
              agentDeployStatusDAO = new AgentDeployStatusDAO();
              agentDeployStatusDAO.AGENTGUID = XmlData.AgentIdentity.AgentGuid;
              agentDeployStatusDAO.AGENTDOMAIN = XmlData.AgentIdentity.TheDomain;
              agentDeployStatusDAO.AGENTNAMEORIP = XmlData.AgentIdentity.MachineName;
              agentDeployStatusDAO.POLICYGUID = XmlData.AgentIdentity.PolicyGuid;
              agentDeployStatusDAO.POLICYNAME = XmlData.AgentIdentity.PolicyName;
            }

            agentDeployStatusDAO.COMPETITIVESOFTWARE = competitiveSoftwareNames;
            DBALCache.DBAL.UpdateAgentDeployStatus(agentDeployStatusDAO);
          }
        }
    }
}
