namespace Enterprise.Service.Roaming
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using ZENVIVIO.Business.Contracts.DTOs;

    [ServiceContract(Namespace = "https://roaming.galderel.com/2013/10/16/Contracts", ConfigurationName = "Roaming.IRoamingService")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IRoamingService
    {

        [OperationContract(Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/GetAllDeferredWorkForAgent", ReplyAction = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/GetAllDeferredWorkForAgentResponse")]
        System.Collections.Generic.List<RoamingMessage> GetAllDeferredWorkForAgent(SiteIdentity siteIdentity, string agentGuid);

        [OperationContract(Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/GetAgentMessages", ReplyAction = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/GetAgentMessagesResponse")]
        System.Collections.Generic.List<RoamingMessage> GetAgentMessages(SiteIdentity siteIdentity, System.Collections.Generic.List<int> processedIds);

        [OperationContract(Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendDeferredWork", ReplyAction = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendDeferredWorkResponse")]
        [FaultContract(typeof(CustomFaultMessage), Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendDeferredWorkCustomFaultMessageFault", Name = "CustomFaultMessage")]
        void SendDeferredWork(SiteIdentity siteIdentity, System.Collections.Generic.List<RoamingMessage> deferredWorkItems);

        [OperationContract(Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendPolicyForAgents", ReplyAction = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendPolicyForAgentsResponse")]
        [FaultContract(typeof(CustomFaultMessage), Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/SendPolicyForAgentsCustomFaultMessageFault", Name = "CustomFaultMessage")]
        void SendPolicyForAgents(SiteIdentity siteIdentity, string policyGuid, System.Collections.Generic.List<string> agentGuids, string policyPayLoad);

        [OperationContract(Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/PurgeDeferredWork", ReplyAction = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/PurgeDeferredWorkResponse")]
        [FaultContract(typeof(CustomFaultMessage), Action = "https://roaming.galderel.com/2013/10/16/Contracts/IRoamingService/PurgeDeferredWorkCustomFaultMessageFault", Name = "CustomFaultMessage")]
        void PurgeDeferredWork(SiteIdentity siteIdentity, System.Collections.Generic.List<string> agentGuidList);
    }
}
