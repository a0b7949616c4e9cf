/*
 * Declares the calls made to the policy service: hello, fetching policy, SSMN and agent
 * configuration, and posting agent events. Each call names the agent by its GUID, takes a digest
 * and returns an int, and the fetches hand back their text through out strings.
 */
using System.ServiceModel;

namespace Enterprise.Arsenal.PolicyService
{
    public interface IAgentPolicyServiceRpc
    {
        int CseHelloEx(string HelloXmlData, string agentGuid, string digest, out string DeferredWorkXml);
        int CseGetPolicy(string agentGuid, string digest, out string policy);
        int CseGetSSMN(string agentGuid, string digent, out string SSMN);

        int CseGetAgentConfig(string policyGuid, string agentGuid, string agentName, string agentIp, string digest, out string agentConfig);

        int CsePostAgentEvent(string agentGuid, string policyGuid, string xmlStr, string base64Digest);
    }
}
