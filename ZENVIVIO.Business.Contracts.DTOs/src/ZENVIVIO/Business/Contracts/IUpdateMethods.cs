/*
 * WCF contract in the V1 namespace for fetching update packages. GetThreatDefsIndex yields a
 * PackageIndex, GetPackageInfo describes that package, and GetPackageNext returns its chunks.
 */
using System.ServiceModel;
using ZENVIVIO.Business.Contracts.DTOs.Updates;


namespace ZENVIVIO.Business.Contracts
{
    [ServiceContract(Namespace = Constants.NamespaceV1)]
    public interface IUpdateMethods
    {
        [OperationContract]
        int GetThreatDefsIndex(string AgentGuid, int ProductCode, int ThreatDefsVersion, string LanguageCode, out string PackageIndex);
        /// <summary>
        /// ChunkIndex is passed by ref, so the service reads it and may send a changed value back
        /// with the chunk.
        /// </summary>
        [OperationContract]
        int GetPackageNext(string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk);
        [OperationContract]
        PackageInfoDTO GetPackageInfo(string PackageIndex);
    }
}
