/*
 * Implements the update service contract by forwarding each call to an IUpdateController. It
 * supplies configuration from VssConfigCache and, for the index lookup, database access from
 * DBALCache, so callers pass only agent and package values. Return codes and out and ref values
 * come back from the controller unchanged.
 */
using System;
using Enterprise.Arsenal;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Business.Contracts.DTOs.Updates;
using Enterprise.Arsenal.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.Updates
{
    public class UpdateMethods : Contracts.IUpdateMethods
    {
        #region Private fields

        /// <summary>
        /// Stays null until Controller is first read; from then on the same UpdateController
        /// instance handles every call made through this object.
        /// </summary>
        private IUpdateController _controller;

        public IUpdateController Controller
        {
            get
            {
                if (_controller == null)
                {
                    _controller = new UpdateController();
                }
                return _controller;
            }
        }

        #endregion

        #region Interface methods

        /// <summary>
        /// Get definitions index
        /// </summary>
        public int GetThreatDefsIndex(string AgentGuid, int ProductCode, int ThreatDefsVersion, string LanguageCode, out string PackageIndex)
        {
            return Controller.GetThreatDefsIndex(VssConfigCache.Config, DBALCache.DBAL, AgentGuid, ProductCode, ThreatDefsVersion, LanguageCode, out PackageIndex);
        }

        /// <summary>
        /// Get Package Next
        /// </summary>
        public int GetPackageNext(string AgentGuid, string PackageIndex, ref Int32 ChunkIndex, out string Chunk)
        {
            // ChunkIndex is passed on by ref, so any change the controller makes reaches this
            // method's caller.
            return Controller.GetPackageNext(VssConfigCache.Config, AgentGuid, PackageIndex, ref ChunkIndex, out Chunk);
        }

        public PackageInfoDTO GetPackageInfo(string PackageIndex)
        {
            // A null result here means the controller's lookup threw.
            return Controller.GetPackageInfo(PackageIndex);
        }
        #endregion
    }
}
