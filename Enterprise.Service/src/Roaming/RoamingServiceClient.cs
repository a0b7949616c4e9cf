namespace Enterprise.Service.Roaming
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RoamingServiceClient : System.ServiceModel.ClientBase<IRoamingService>, IRoamingService
    {

        public RoamingServiceClient()
        {
        }

        public RoamingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public RoamingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RoamingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RoamingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Collections.Generic.List<RoamingMessage> GetAllDeferredWorkForAgent(SiteIdentity siteIdentity, string agentGuid)
        {
            return base.Channel.GetAllDeferredWorkForAgent(siteIdentity, agentGuid);
        }
        
        public System.Collections.Generic.List<RoamingMessage> GetAgentMessages(SiteIdentity siteIdentity, System.Collections.Generic.List<int> processedIds)
        {
            return base.Channel.GetAgentMessages(siteIdentity, processedIds);
        }

        public void SendDeferredWork(SiteIdentity siteIdentity, System.Collections.Generic.List<RoamingMessage> deferredWorkItems)
        {
            base.Channel.SendDeferredWork(siteIdentity, deferredWorkItems);
        }

        public void SendPolicyForAgents(SiteIdentity siteIdentity, string policyGuid, System.Collections.Generic.List<string> agentGuids, string policyPayLoad)
        {
            base.Channel.SendPolicyForAgents(siteIdentity, policyGuid, agentGuids, policyPayLoad);
        }       
        
        public void PurgeDeferredWork(SiteIdentity siteIdentity, System.Collections.Generic.List<string> agentGuidList)
        {
            base.Channel.PurgeDeferredWork(siteIdentity, agentGuidList);
        }

    }
}
