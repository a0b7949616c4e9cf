/*
 * Declares two int-returning calls: the first outputs a packageIndex string that the second
 * accepts, with a ref chunkIndex it may change.
 */
namespace Enterprise.Arsenal.UpdateService
{
    public interface IAgentUpdateServiceRpc
    {
        int CseGetPackageFirst(
            string agentGuid,
            int requestorVersion,
            char packageType,
            out string packageIndex
        );

        int CseGetPackageNext(
            string agentGuid,
            string packageIndex,
            ref int chunkIndex,
            out string chunk
        );
    }
}
