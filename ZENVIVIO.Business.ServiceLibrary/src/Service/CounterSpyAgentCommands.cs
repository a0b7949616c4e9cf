using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ZENVIVIO.Business.ServiceLibrary.Service
{
    /// <summary>
    /// SOAP client of the command service an agent hosts at
    /// http://AGENTIP:AGENTPORT/Invoke?Handler=CounterSpyAgentSoapService.
    /// </summary>
    [WebServiceBinding(Name = "CounterSpyAgentSoapService", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class CounterSpyAgentCommands : SoapHttpClientProtocol
    {
        /// <summary>
        /// Address of the agent's command service.
        /// </summary>
        public string AgentUrl
        {
            get { return Url; }
            set { Url = value; }
        }

        /// <summary>
        /// Asks the agent to answer; the agent checks in with its site when it does.
        /// </summary>
        [SoapRpcMethod("http://tempuri.org/SayHello", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int SayHello(string agentGuid)
        {
            object[] results = Invoke("SayHello", new object[] { agentGuid });
            return (int)results[0];
        }
    }
}
