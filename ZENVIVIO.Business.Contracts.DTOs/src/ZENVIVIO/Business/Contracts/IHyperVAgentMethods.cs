/*
 * WCF service contract in the HyperV namespace offering Test, Hello, GetPolicy and PostEvent,
 * which exchange host identities, the VMInformation contract and policy and deferred-work results.
 */
using System.Collections.Generic;
using System.ServiceModel;
using ZENVIVIO.Business.Contracts.DTOs.HyperV;
using ZENVIVIO.Business.Contracts.DTOs.Reporting;
using ZENVIVIO.Business.Contracts.DTOs;


namespace ZENVIVIO.Business.Contracts
{
    [ServiceContract(Namespace = Constants.NamespaceHyperVAgentMethodsV1)]
    [ServiceKnownType(typeof(UpdatePolicyDeferredWorkDTO))]
    public interface IHyperVAgentMethods
    {
        [OperationContract]
        SiteConfigDTO Test(HyperVHostIdentityDTO hostInfo);
        [OperationContract]
        List<DTOs.DeferredWork.DeferredWorkDTO> Hello(HelloCallDTO message);

        [OperationContract]
        HyperVPolicyDTO GetPolicy(VMInformationDTO VMInfo); 

        [OperationContract]
        [FaultContract(typeof(CustomFaultMessage))]
        void PostEvent(HyperVHostIdentityDTO hostIdentity, VMInformationDTO VMIdentity, AgentEventDTO eventData);
    }
}
