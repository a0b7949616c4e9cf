namespace ZENVIVIO.Business.ServiceLibrary.Agent
{
    /// <summary>
    /// Outcome of creating an agent for an approved roaming installation, returned to the agent as
    /// its RPC return code (0 is success).
    /// </summary>
    public enum AgentCreationResultEnum
    {
        Success = 0,
        ErrorUnknownProblem = 1
    }
}
