using System;
using System.ServiceModel;

namespace Enterprise.Arsenal.FiveNine.SecurityEssentials
{
    [ServiceContract(Namespace = "http://5nine.com/EssentialsV1", ConfigurationName = "FiveNine.SecurityEssentials.IHyperVHostCommands")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IHyperVHostCommands
    {
        [OperationContract(Action = "http://5nine.com/EssentialsV1/IHyperVHostCommands/SayHello", ReplyAction = "http://5nine.com/EssentialsV1/IHyperVHostCommands/SayHelloResponse")]
        string SayHello();

        [OperationContract(Action = "http://5nine.com/EssentialsV1/IHyperVHostCommands/StartSchedulerScan", ReplyAction = "http://5nine.com/EssentialsV1/IHyperVHostCommands/StartSchedulerScanResponse")]
        void StartSchedulerScan(string agentGUID, string scanType);
    }
}
