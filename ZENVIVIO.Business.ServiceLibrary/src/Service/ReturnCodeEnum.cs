using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.Service
{
    /// <summary>
    /// Return codes of the agent RPC methods. They are the codes of AgentRpcReturnValueEnum under
    /// the names the service uses; the last two have no counterpart there.
    /// </summary>
    public enum ReturnCodeEnum
    {
        Success = AgentRpcReturnValueEnum.Success,
        FailAuthentication = AgentRpcReturnValueEnum.AuthenticationFailed,
        ServerBusy = AgentRpcReturnValueEnum.ServerBusy,
        Failure = AgentRpcReturnValueEnum.InternalServerError,
        InvalidData = AgentRpcReturnValueEnum.InvalidChunkIndex,
        FailValidate = AgentRpcReturnValueEnum.InvalidFileName,
        FailNotInstalled = AgentRpcReturnValueEnum.NoUpdatesAllowed,
        AccessDenied = 11,
        RoamingAgentRemoveRequested = 12
    }
}
