/*
 * Serves agent package downloads in two steps. CseGetPackageFirst asks ChunkedFileCache for a
 * package index string for the agent's version and package type. The agent then passes that index
 * and a chunk position to CseGetPackageNext to pull the chunks. While the database cache is not
 * connected, both methods return 0 with no data (a null index or an empty chunk), and both turn
 * any exception into status 2.
 */
namespace BattleEnterprise.UpdateService
{
  using System;
	using System.Diagnostics;
	using System.Runtime.Remoting.Metadata;

	using CseMessage;
	using CseCryptoLibrary = Enterprise.Arsenal.CseTripleDES;
	using DBAL = ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
	using DefaultMagicNumber = Enterprise.Arsenal.DefaultMagicNumber;
	using Hall = ZENVIVIO.Business.DAL.HallCache;
	using HallMessage = ZENVIVIO.Business.Entities.Message;
	using Hashing = ZENVIVIO.Business.Common.Cryptography.Hashing;
	using Logger = Enterprise.Logging.Logger;
	using PolicyService = Enterprise.Arsenal.PolicyService;
	using RegLib = Enterprise.RegLib;
	using UpdateService = Enterprise.Arsenal.UpdateService;

	using LanguageDetector = Enterprise.Arsenal.LanguageDetector;
	using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
	using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

	public class AgentUpdateServiceRpc : MarshalByRefObject, UpdateService.IAgentUpdateServiceRpc
	{
		public AgentUpdateServiceRpc()
		{
		}

		public int CseGetPackageFirst(string agentGuid, int requestorVersion, char packageType, out string packageIndex)
		{
			bool isBackup = false;

			packageIndex = null;
			if (!DBALCache.IsConnected) {
				return 0;
			}

			try {
				Logger.Instance.Verbose(string.Format("CseGetPackageFirst: AgentGuid {0} has package {1} {2}", agentGuid, requestorVersion, packageType), new object[0]);

        // Both branches make the same call, so "T" and every other package type get the same
        // request, always with language "EN", backup off and -99.
        if (packageType.ToString() == "T") {
          packageIndex = ChunkedFileCache.GetPackageIndex(DBALCache.DBAL, agentGuid, Enterprise.SKU.CodeAsInt, requestorVersion, packageType, "EN", isBackup, -99, null, string.Empty);
        }
        else {
          packageIndex = ChunkedFileCache.GetPackageIndex(DBALCache.DBAL, agentGuid, Enterprise.SKU.CodeAsInt, requestorVersion, packageType, "EN", isBackup, -99, null, string.Empty);
        }

        return 0;
			}
			catch (Exception exe) {
				Logger.Instance.Error("Error: {0}, Agent={1}", exe, agentGuid);
				return 2;
			}
		}

		public int CseGetPackageNext(string agentGuid, string packageIndex, ref int chunkIndex, out string chunk)
		{
			int statusCode = 0;
			chunk = "";

			// chunkIndex is passed by ref and GetChunk may change it, so the value the caller sent
			// is kept here for logging.
			int origIndex = chunkIndex;

			if (!DBALCache.IsConnected) {
				return statusCode;
			}

			try {
				statusCode = ChunkedFileCache.GetChunk(packageIndex, ref chunkIndex, out chunk);
        // Status 2 from GetChunk is logged as a retrieval error. The catch below also returns 2
        // when an exception is thrown.
        if (statusCode == 2) {
          Logger.Instance.Error("Error Retrieving Chunk, Agent={0}, PackageIndex={1}, chunkIndex={2}", agentGuid, packageIndex, origIndex.ToString());
        }
        // Only a successful request for chunk 0 is traced, so a download is logged once rather
        // than once per chunk.
        if (statusCode == 0 && origIndex == 0) {
          Logger.Instance.Trace("Returing a valid first chunk. AgentGUid={0}, ChunkIndex={1}", agentGuid, origIndex.ToString());
				}

				return statusCode;
			}
			catch (Exception exe) {
				Logger.Instance.Error("Error: {0}, Agent={1}", exe, agentGuid);
				return 2;
			}
		}
	}
}
