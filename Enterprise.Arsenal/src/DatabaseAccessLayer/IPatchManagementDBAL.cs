/*
 * Declares storage for patches, per-agent patch state, patch manufacturers and products, and
 * patch-related alerts. Patches are identified by long ids and agents by guid strings, and
 * GetPatchIdFromFileDigest connects a file digest to a patch id.
 */
using Enterprise.Arsenal.Data;
using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    public interface IPatchManagementDBAL
    {
        long GetPatchIdFromFileDigest(string fileDigest);

        /// <summary>
        /// Status is passed here as a raw int, while UpdatePatchStatusesOnPolicy takes
        /// PatchStatusEnum values.
        /// </summary>
        void UpdateAgentPatchStatus(string AgentGUID, long PatchId, int PatchStatus, DateTime statusUpdateAt);

        List<PatchData> GetLocalizedPatchesByPolicies(List<string> policyGuids, string languageCode);

        List<ComputerByPatchData> GetComputersWherePatchMissing(long patchID, List<string> policyGuids);

        List<ComputerByPatchData> GetComputersWherePatchInstalled(long patchID, List<string> policyGuids);
        
        List<ComputerByPatchData> GetComputersWherePatchNotNeeded(long patchID, List<string> policyGuids);

        /// <summary>
        /// Single and list versions exist for both patches and agent patches, so callers can save
        /// in batches.
        /// </summary>
        void SavePatch(PatchDAO patch);

        void SavePatches(List<PatchDAO> patches);

        void SaveAgent_Patch(Agent_PatchDAO agentPatch);

        void SaveAgent_Patches(List<Agent_PatchDAO> agentPatches);

        void DeleteAgentPatch(String agentGUID, String fileDigest);

        void SaveAlert(AlertDAO alert);

        List<string> GetMissingPatchesForAgent(String agentGUID);

        List<string> GetInstalledPatchesForAgent(String agentGUID);
        
        List<AgentPatchData> GetPatchesForAgent(string agentGUID, string languageCode);

        List<PatchManufacturerDAO> GetAllPatchManufacturers(bool includingNotSupported);

        List<PatchProductDAO> GetAllPatchProducts(bool includingNotSupported);

        /// <summary>
        /// Updates manufacturers and products together in one call and reports the outcome as a
        /// bool.
        /// </summary>
        bool UpdatePatchManufacturersAndProducts(List<PatchManufacturerDAO> manufacturersList, List<PatchProductDAO> productList);

        List<PatchSeverityLookupDAO> GetAllPatchSeverities();

        List<PatchDAO> GetAllPatches();

        List<PatchStatusLookupDAO> GetAllPatchStatuses();

        /// <summary>
        /// The summary is passed by ref, so the implementation fills the caller's object and may
        /// replace it.
        /// </summary>
        void GetPatchManagementSummaryData(List<string> policyGuids, ref PatchManagementSummaryData summaryDataset);

        Dictionary<long, string> GetManufacturerAndPatchTitleStrings(List<long> patchIDs, string languageCode);

        void UpdatePatchStatusesOnPolicy(String policyGuid, Dictionary<long, PatchStatusEnum> patchIDsAndStatuses);

        List<ProductData> GetProducts(string policyGuid);

        void SaveNeedsRebootOrFailedPatchAlert(AlertTypeEnum alertType, string policyGuid, string agentGUID, string agentName, long patchID);

        void UpdateInfectedMissingPatchAlerts(string policyGuid, string agentGUID, string agentName, int threatsCount, int missingPatchCount);

        void DeleteAgentPatchAlerts(string agentGUID, long patchID);

        void UpdatePolicyGuidInAgentPatchesAndAlerts(string agentGUID, string policyGuid);
        
        void DeleteAgentPatches(string agentGUID);

        void CreateWindowsUpdateDisabledAlert(string policyGuid, string agentGUID, string agentName);

        void DeleteWindowsUpdateDisabledAlert(string agentGUID);
    }
}
