/*
 * Deferred-work subtype that carries a full host policy under its own contract name and namespace.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.HyperV
{
    [DataContract(Name = "UpdatePolicyDeferredWork", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class UpdatePolicyDeferredWorkDTO : DeferredWork.DeferredWorkDTO
    {
        [DataMember]
        public HyperVPolicyDTO Policy { get; set; }
    }
}
