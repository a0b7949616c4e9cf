/*
 * Wraps one error-text string in a data contract so it can travel inside a service fault.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs
{
    [DataContract(Name = "CustomFaultMessage", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class CustomFaultMessage
    {
        [DataMember]
        public string CustomErrorMessage { get; set; }
    }
}
