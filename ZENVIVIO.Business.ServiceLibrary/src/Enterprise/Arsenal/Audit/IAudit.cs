using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Audit
{
    /// <summary>
    /// Records changes made to site objects and answers which objects changed since a time.
    /// </summary>
    public interface IAudit
    {
        void OnDBALConnectionStateChanged(object sender, EventArgs e);

        void AddAudit(AuditXmlData auditXmlData);

        void AddAudits(List<AuditXmlData> audits);

        List<ChangedObject> GetChangedObjectsAfterDateTime(ref DateTime dateTime);

        List<AuditXmlData> GetAuditHistory();

        string GetCurrentUserID();
    }
}
