using System;
using Enterprise.Logging;

namespace ZENVIVIO.Business.ServiceLibrary.Service.RemotedObjects
{
    /// <summary>
    /// The site's side of the conversation with an agent's own command service.
    /// </summary>
    public class AgentClientController
    {
        /// <summary>
        /// Codes returned to agents whose request could not be served.
        /// </summary>
        public enum ErrorCode
        {
            AgentErrorNone = 0,
            AgentErrorInvalidInput = 1,
            AgentErrorInvalidDigest = 2
        }

        /// <summary>
        /// Milliseconds an agent has to answer a hello.
        /// </summary>
        public const int SAY_HELLO_TIMEOUT = 5000;

        private static readonly AgentClientController _instance = new AgentClientController();

        private AgentClientController()
        {
        }

        public static AgentClientController Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Says hello to the agent at the given address; true when it answered.
        /// </summary>
        public bool SayHello(string agentGuid, string agentIp, int agentPort)
        {
            if (string.IsNullOrEmpty(agentIp))
            {
                return false;
            }

            try
            {
                using (var agentCommands = new CounterSpyAgentCommands())
                {
                    agentCommands.Timeout = SAY_HELLO_TIMEOUT;
                    agentCommands.AgentUrl = "http://" + agentIp + ":" + Convert.ToString(agentPort) + "/Invoke?Handler=CounterSpyAgentSoapService";
                    agentCommands.SayHello(agentGuid);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("AgentClientController::SayHello failed for agent {0} at {1}:{2}. Ex: {3}", agentGuid, agentIp, agentPort, ex.Message);
                return false;
            }
        }
    }
}
