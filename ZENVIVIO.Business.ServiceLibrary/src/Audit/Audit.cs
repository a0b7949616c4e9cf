/*
 * Keeps audit records in an in-memory list that is mirrored to an XML file and moved in batches
 * into the database when the list grows. The constructor loads the file, and every AddAudit or
 * AddAudits call triggers FlushCache, which offloads to the database and then rewrites the file.
 * Readers merge cached records with database results. All access to the list goes through
 * _syncObject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Audit;
using Enterprise.Logging;

namespace ZENVIVIO.Business.ServiceLibrary.Audit
{
    public class Audit : IAudit
    {
        /// <summary>
        /// Loaded from the audit file, or empty. Never null once the constructor returns.
        /// </summary>
        private AuditCacheXmlData _auditCache = null;
        private object _syncObject = new object();

        public Audit()
        {
            lock (_syncObject)
            {
                if (_auditCache == null)
                {
                    var auditFilePath = Utility.GetAuditFilePath();
                    try
                    {
                        // Creates the config directory up front so that later writes to the audit
                        // file have a directory to go into.
                        if (!Directory.Exists(Utility.GetVssConfigPath()))
                        {
                            Directory.CreateDirectory(Utility.GetVssConfigPath());
                        }
                        if (File.Exists(auditFilePath))
                        {
                            _auditCache = AuditCacheXmlData.FromXmlString(File.ReadAllText(auditFilePath));
                        }

                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to initialize AuditCache from disk. FilePath: {0}", auditFilePath);
                    }

                    // A missing file or a failed read or parse leaves the cache null, so it starts
                    // empty instead.
                    if (_auditCache == null)
                    {
                        _auditCache = new AuditCacheXmlData();
                    }
                }
            }
        }

        public void OnDBALConnectionStateChanged(object sender, EventArgs e)
        {
            FlushCache();
        }

        /// <summary>
        /// Runs on every add and on connection changes. Database offload and the file write are
        /// separate locked sections.
        /// </summary>
        private void FlushCache()
        {
            if (DatabaseAccessLayer.DBALCache.IsConnected)
            {
                lock (_syncObject)
                {
                    // With a connection, records past 1000 are sent oldest first in batches of
                    // 100. For example, 1250 becomes 1150, then 1050, then 950. On a failed batch
                    // it stops and keeps the rest.
                    if (_auditCache.Audit.Count > 1000)
                    {
                        _auditCache.Audit = _auditCache.Audit.OrderBy(a => a.ChangedAt).ToList();
                        while (_auditCache.Audit.Count > 1000)
                        {
                            try
                            {
                                DatabaseAccessLayer.DBALCache.DBAL.AddAudits(_auditCache.Audit.GetRange(0, 100));
                                // Records are removed only after AddAudits returns, so a failed
                                // batch stays cached.
                                _auditCache.Audit.RemoveRange(0, 100);
                            }
                            catch (Exception e)
                            {
                                Logger.Instance.Error(e, "Failed to move audits from cache to database.");
                                break;
                            }
                        }
                    }
                }
            }

            //after we've cleared out what we can for the cache then write out to cache file;
            lock (_syncObject)
            {
                // Written even when disconnected or when offload failed, so the file always
                // reflects the current list.
                var auditFilePath = Utility.GetAuditFilePath();
                try
                {
                    File.WriteAllText(auditFilePath, _auditCache.ToXmlString());
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "Failed to save AuditCache to disk. FilePath: {0}", auditFilePath);
                }
            }
        }

        public void AddAudit(AuditXmlData auditXmlData)
        {
            lock (_syncObject)
            {
                _auditCache.Audit.Add(auditXmlData);
            }
            FlushCache();
        }

        public void AddAudits(List<AuditXmlData> audits)
        {
            lock (_syncObject)
            {
                _auditCache.Audit.AddRange(audits);
            }
            FlushCache();
        }

        /// <summary>
        /// Returns distinct object ids changed after dateTime, and sets dateTime to the time taken
        /// before reading. The caller can pass it back on the next call.
        /// </summary>
        public List<ChangedObject> GetChangedObjectsAfterDateTime(ref DateTime dateTime)
        {
            var cutoffDate = dateTime;
            var nextCutoffDate = DateTime.UtcNow;
            List<AuditXmlData> auditToBeSent = null;
            var doesCacheHaveAuditNewerThanCutoffDate = false;
            lock (_syncObject)
            {
                auditToBeSent = _auditCache.Audit.Where(a => a.ChangedAt > cutoffDate).ToList();
                // Asks the database when nothing cached is newer than the cutoff, or when the
                // cutoff predates the oldest cached record. Min runs only on a non-empty list
                // because of the short-circuit.
                doesCacheHaveAuditNewerThanCutoffDate = (auditToBeSent.Count == 0 ||
                    (cutoffDate < _auditCache.Audit.Min(a => a.ChangedAt)));
            }
            if (DatabaseAccessLayer.DBALCache.IsConnected)
            {
                if (doesCacheHaveAuditNewerThanCutoffDate)
                {
                    auditToBeSent.AddRange(DatabaseAccessLayer.DBALCache.DBAL.GetAuditsAfterDateTime(cutoffDate));
                }
            }
            dateTime = nextCutoffDate;
            return (from a in auditToBeSent select new ChangedObject { ObjectGuid = a.ObjectGuid, ObjectTypeID = a.ObjectTypeID }).Distinct().ToList();
        }

        public List<AuditXmlData> GetAuditHistory()
        {
            List<AuditXmlData> auditHistory = null;
            lock (_syncObject)
            {
                // Cached records with UserID "VSS", the id GetCurrentUserID returns for the
                // service itself, are left out.
                auditHistory = _auditCache.Audit.Where(a => a.UserID != "VSS").ToList();
            }
            try
            {
                if (DatabaseAccessLayer.DBALCache.IsConnected)
                {
                    auditHistory.AddRange(DatabaseAccessLayer.DBALCache.DBAL.GetAuditsAfterDateTime(Utility.NEVER));
                }
            }
            catch (Exception e)
            {
                // Errors are logged only while still connected. A failure from a dropped
                // connection returns cached entries only.
                if (DatabaseAccessLayer.DBALCache.IsConnected)
                {
                    Logger.Instance.Error(e, "Failed to get audit history");
                }
            }
            return auditHistory;
        }

        public string GetCurrentUserID()
        {
            WindowsIdentity wid = null;
            try
            {
                // With true, this returns null when the thread is not impersonating.
                wid = WindowsIdentity.GetCurrent(ifImpersonating: true);
            }
            catch (NotImplementedException)
            {
                // Mono has no thread impersonation: the change is the service's own.
            }
            if (wid != null)
            {
                var wp = new WindowsPrincipal(wid);
                var identity = wp.Identity.Name.ToUpper();
                return identity;
            }
            return "VSS";
        }
    }
}
