/*
 * Declares the controller behind update calls: look up a threat-definitions package index for an
 * agent, fetch that package chunk by chunk, and read its package info.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using ZENVIVIO.Business.Contracts.DTOs.Updates;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.Updates
{
    public interface IUpdateController
    {
        int GetThreatDefsIndex(IVssConfig vssConfig, IDBAL dbal, string AgentGuid, int ProductCode, int ThreatDefsVersion, string LanguageCode, out string PackageIndex);
        /// <summary>
        /// ChunkIndex is passed by ref, so the implementation can change the index the caller sees
        /// after each call.
        /// </summary>
        int GetPackageNext(IVssConfig vssConfig, string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk);
        PackageInfoDTO GetPackageInfo(string PackageIndex);
    }
}
