namespace Enterprise.Arsenal.FiveNine.SecurityEssentials {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HyperVHostCommandsClient : System.ServiceModel.ClientBase<IHyperVHostCommands>, IHyperVHostCommands {
        
        public HyperVHostCommandsClient() {
        }
        
        public HyperVHostCommandsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HyperVHostCommandsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HyperVHostCommandsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HyperVHostCommandsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public string SayHello() {
            return base.Channel.SayHello();
        }
        
        public void StartSchedulerScan(string agentGUID, string scanType) {
            base.Channel.StartSchedulerScan(agentGUID, scanType);
        }
    }
}
