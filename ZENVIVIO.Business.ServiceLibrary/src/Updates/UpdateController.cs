/*
 * Serves chunked threat-definition packages to agents through the static ChunkedFileCache. A
 * package index from GetThreatDefsIndex is the key that GetPackageNext and GetPackageInfo take.
 * The first two methods check DBALCache.IsConnected before touching the cache and return an
 * AgentRpcReturnValueEnum cast to int. GetPackageInfo skips that check and reports failure as
 * null. The class holds no state of its own.
 */
using Enterprise.Arsenal;
using System;
using Xceed.FileSystem;
using Enterprise.Logging;
using ZENVIVIO.Business.Contracts.DTOs.Updates;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.Updates
{
    public class UpdateController : IUpdateController
    {        
        #region Definitions indexed redirect method

        /// <summary>
        /// Returns Success with PackageIndex set by the cache lookup. It returns
        /// ERROR_DATABASE_NOT_CONNECTED without any lookup when the database is disconnected, or
        /// ERROR_DATABASE_GENERAL for any exception the lookup throws. In both error cases
        /// PackageIndex stays null.
        /// </summary>
        public int GetThreatDefsIndex(IVssConfig vssConfig, IDBAL dbal, string AgentGuid, int ProductCode, int ThreatDefsVersion, string LanguageCode, out string PackageIndex)
        {         
            AgentRpcReturnValueEnum functionResult = AgentRpcReturnValueEnum.Success;          
            PackageIndex = null;

            if (DBALCache.IsConnected)
            {
                try
                {
                    // Only AgentGuid, ProductCode, ThreatDefsVersion and LanguageCode come from
                    // the caller; the remaining arguments are fixed literals, so every call passes
                    // the same values for them.
                    PackageIndex = ChunkedFileCache.GetPackageIndex(dbal, AgentGuid, ProductCode, ThreatDefsVersion,'T', LanguageCode, false, 0, string.Empty, string.Empty);
                    Logger.Instance.Verbose("GetThreatDefsIndex: AgentGuid {0} ProductCode {1} LanguageCode {2} has package {3} Returned {4}", AgentGuid, ProductCode, LanguageCode, ThreatDefsVersion, PackageIndex);
                }
                catch (Exception error)
                {
                    Logger.Instance.Error(error, "GetThreatDefsIndex() failed. AgentGuid: {0}", AgentGuid);
                    functionResult = AgentRpcReturnValueEnum.ERROR_DATABASE_GENERAL;
                }
            }
            else
            {
                Logger.Instance.Trace("GetThreatDefsIndex() returned ServerBusy. The VSS is not connected to the database. AgentGuid: {0}", AgentGuid);
                functionResult = AgentRpcReturnValueEnum.ERROR_DATABASE_NOT_CONNECTED;
            }

            return (int)functionResult;
        }

        #region GetPackageNext
        /// <summary>
        /// Fetches one chunk of the package named by PackageIndex into Chunk. ChunkIndex goes in as
        /// the requested chunk and may come back changed by the cache. Chunk starts null and stays
        /// null unless GetChunk assigns it.
        /// </summary>
        public int GetPackageNext(IVssConfig vssConfig, string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk)
        {
            AgentRpcReturnValueEnum functionResult = AgentRpcReturnValueEnum.Success;      
            Chunk = null;

            if (DBALCache.IsConnected)
            {
                // This is saved before the call because GetChunk takes ChunkIndex by ref, so the
                // check below uses the index the agent asked for, not what GetChunk writes back.
                int requestedChunkIndex = ChunkIndex;

                try
                {
                    // A return of 2 is the only value mapped to an error. Any other return keeps
                    // Success, and Chunk and ChunkIndex go back as GetChunk left them.
                    if (2 == ChunkedFileCache.GetChunk(PackageIndex, ref ChunkIndex, out Chunk))
                    {
                        functionResult = AgentRpcReturnValueEnum.ERROR_DATABASE_GENERAL;
                    }
                    else if (requestedChunkIndex == 0)
                    {
                        // Logging only when chunk 0 is requested gives one trace line for a
                        // download starting there, rather than one per chunk.
                        Logger.Instance.Trace("Returing a valid first chunk. AgentGuid: {0} ChunkIndex: {1}", AgentGuid, requestedChunkIndex);
                    }
                }
                catch (Exception error)
                {
                    Logger.Instance.Error(error, "GetPackageNext() failed. AgentGuid: {0}", AgentGuid);
                    functionResult = AgentRpcReturnValueEnum.ERROR_DATABASE_GENERAL;
                }
            }
            else
            {
                functionResult = AgentRpcReturnValueEnum.ERROR_DATABASE_NOT_CONNECTED;
            }

            return (int)functionResult;
        }
        #endregion

        /// <summary>
        /// Builds a DTO from the cached MD5 hash and chunk count for PackageIndex. No
        /// database-connection check is made here. If either lookup throws, the method returns null
        /// instead of an error code, so callers must handle a null result. The DTO is created only
        /// after both lookups return, so it is never partly filled.
        /// </summary>
        public PackageInfoDTO GetPackageInfo(string PackageIndex)
        {
            PackageInfoDTO packageInfo = null;

            try
            {
                string md5Hash = ChunkedFileCache.GetMD5Hash(PackageIndex);
                int chunks = ChunkedFileCache.GetChunksCount(PackageIndex);

                packageInfo = new PackageInfoDTO
                {
                    PackageIndex = PackageIndex,
                    MD5Hash = md5Hash,
                    NumberOfChunks = chunks
                };

                Logger.Instance.Verbose("GetPackageInfo returned for PackageIndex: <{0}>: MD5: <{1}> <{2}> chunks.", PackageIndex, md5Hash, chunks);
            }
            catch (Exception error)
            {
                Logger.Instance.Error(error, "GetPackageInfo() failed. PackageIndex: {0}", PackageIndex);
            }

            return packageInfo;
        }
        #endregion
    }
}
