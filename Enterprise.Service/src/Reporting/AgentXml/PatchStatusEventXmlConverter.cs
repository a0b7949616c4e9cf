/*
 * Turns a patch status agent event into database updates. After the shared base conversion, it
 * looks up the patch id for the event's file digest and records the agent's new status for that
 * patch with the scan date. It then saves a reboot-required or failed-patch alert, or clears that
 * agent's alerts for the patch for any other status.
 */
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class PatchStatusEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        public override void Convert()
        {
            base.Convert();

            var fileDigest = XmlData.PatchStatusResults.FileDigest;
            var patchStatus = (PatchStatusEnum) XmlData.PatchStatusResults.PatchStatus;

            var patchId = DBALCache.DBAL.GetPatchIdFromFileDigest(fileDigest);

            // Only a positive id leads to any update. For zero or a negative id, the event changes
            // nothing here.
            if (patchId > 0)
            {
                DBALCache.DBAL.UpdateAgentPatchStatus(AgentGuid, patchId, (int) patchStatus, XmlData.ScanDate);
                Logger.Instance.Verbose("Updated status of patch {0} on {1} to {2}", patchId, AgentGuid, patchStatus);
                if (patchStatus == PatchStatusEnum.NeedsReboot)
                {
                    DBALCache.DBAL.SaveNeedsRebootOrFailedPatchAlert(AlertTypeEnum.RebootRequired, PolicyXml.GUID, AgentGuid, XmlData.AgentIdentity.MachineName, patchId);
                }
                else if (patchStatus == PatchStatusEnum.Failed)
                {
                    DBALCache.DBAL.SaveNeedsRebootOrFailedPatchAlert(AlertTypeEnum.FailedPatch, PolicyXml.GUID, AgentGuid, XmlData.AgentIdentity.MachineName, patchId);
                }
                else
                {
                    // Any status other than NeedsReboot or Failed removes earlier alerts for this
                    // agent and patch.
                    DBALCache.DBAL.DeleteAgentPatchAlerts(AgentGuid, patchId);
                }
            }
        }

    }
}
