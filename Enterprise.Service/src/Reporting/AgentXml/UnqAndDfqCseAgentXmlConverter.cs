using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    /// <summary>
    /// Handles reports of quarantine restores and permanent removals that went through or failed.
    /// </summary>
    public class UnqAndDfqCseAgentXmlConverter : AgentEventCseAgentXmlConverter
    {
        public UnqAndDfqCseAgentXmlConverter()
        {
        }

        public override void Convert()
        {
            base.Convert();
            //update a quarantined status or remove the row
            Cleanup();
            SendEmailNotifications();
        }

        private void Cleanup()
        {
            //if restored, remove the row since it is no longer quarantined.
            if (XmlData.ResultCode)
            {
                //the result code should always == true in this case since the event can't happen if the
                //save to exception action failed
                DBALCache.DBAL.DeleteQuarantinedThreat(XmlData.QuarantineId);
            }
            else
            {
                //failed restore from Exception or Permanent Removal
                //just update its status.
                var status = QuarantineStatusEnum.UnquarantineFailed;
                // The event type decides which failure status is kept: a failed permanent removal
                // is DeleteFailed, a failed restore (any other type) UnquarantineFailed.
                if ((int)AgentEventTypeEnum.ThreatDeleted == XmlData.EventType)
                {
                    status = QuarantineStatusEnum.DeleteFailed;
                }
                // On failure the quarantine row is kept and only its status changes, so the threat
                // still shows as quarantined.
                DBALCache.DBAL.UpdateQuarantinedThreatStatus(XmlData.QuarantineId, status);
            }
        }
    }
}
