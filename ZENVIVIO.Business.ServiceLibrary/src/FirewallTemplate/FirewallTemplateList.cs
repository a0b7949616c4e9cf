/*
 * Keeps an in-memory dictionary of firewall templates keyed by template GUID. Initialize loads it
 * from the database, and SaveTemplates keeps it in step with the database and the audit log.
 * SaveTemplates treats its input as the complete set: it updates or adds each given template,
 * deletes every cached one that is missing, and can optionally rewrite which policies reference
 * each template. Readers receive clones rather than the cached rows, and new rows are stored as
 * clones of the input.
 */
namespace ZENVIVIO.Business.ServiceLibrary.FirewallTemplate
{
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.FirewallTemplate;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DatabaseAccessLayer;
    using ZENVIVIO.Business.ServiceLibrary.Audit;

    public class FirewallTemplateList : IFirewallTemplateList
    {
        public void Initialize()
        {
            this._templates = DBALCache.DBAL.GetFirewallTemplates();
        }

        /// <summary>
        /// For example, with cache {A, B, C} and input [A, D], A is updated, D is saved and added,
        /// then B and C are deleted. An empty input deletes every template. The whole reconcile,
        /// including database writes and policy saves, runs under _syncRoot.
        /// </summary>
        public void SaveTemplates(List<FirewallTemplateDataRow> templates, bool updateAssignedPolicies, string user)
        {
            lock (this._syncRoot)
            {
                // The key snapshot is taken under the lock, so it matches the cache it removes from.
                List<string> removeTemplateGuids = _templates.Keys.ToList();

                foreach (var template in templates)
                {
                    removeTemplateGuids.Remove(template.TemplateGuid);

                    if (this._templates.ContainsKey(template.TemplateGuid))
                    {
                        // The cached row's Update returns audit entries. Only a non-empty list
                        // leads to a database write and the audits being stored.
                        var audits = this._templates[template.TemplateGuid].Update(template, user);

                        if (audits.Count > 0)
                        {
                            DBALCache.DBAL.SaveFirewallTemplate(template);

                            AuditCache.Instance.AddAudits(audits);
                        }
                    }
                    else
                    {
                        DBALCache.DBAL.SaveFirewallTemplate(template);

                        // The cache holds the row returned by Clone, not the caller's instance.
                        this._templates.Add(template.TemplateGuid, template.Clone());

                        AuditCache.Instance.AddAudit(
                            new AuditXmlData
                                {
                                    ChangedAt = DateTime.UtcNow, 
                                    FieldID = (int)Enterprise.Arsenal.Data.PropertyNameEnum.FirewallTemplateDataRow_Added, 
                                    NewValue = template.ToString(), 
                                    ObjectGuid = template.TemplateGuid, 
                                    ObjectTypeID =
                                        (int)Enterprise.Arsenal.Data.ObjectTypeEnum.FirewallTemplate, 
                                    OldValue = string.Empty, 
                                    Target = string.Empty, 
                                    UserID =
                                        user
                                });
                    }

                    // When updateAssignedPolicies is set, template.AssignedPolicies becomes the
                    // full list of policies that reference this template.
                    if (updateAssignedPolicies)
                    {
                        UpdatePolicyAssignments(template.TemplateGuid, template.AssignedPolicies, user);
                    }
                }

                foreach (var templateGuid in removeTemplateGuids)
                {
                    // Captured before removal so the audit records the deleted template's text.
                    var oldValue = this._templates[templateGuid].ToString();

                    this._templates.Remove(templateGuid);

                    if (updateAssignedPolicies)
                    {
                        // Passing an empty list strips the template from every policy that still
                        // references it.
                        UpdatePolicyAssignments(templateGuid, new List<string>(), user);
                    }
                    DBALCache.DBAL.DeleteFirewallTemplate(templateGuid);
                    AuditCache.Instance.AddAudit(
                        new AuditXmlData
                            {
                                ChangedAt = DateTime.UtcNow, 
                                FieldID = (int)Enterprise.Arsenal.Data.PropertyNameEnum.FirewallTemplateDataRow_Removed, 
                                NewValue = string.Empty, 
                                ObjectGuid = templateGuid, 
                                ObjectTypeID =
                                    (int)Enterprise.Arsenal.Data.ObjectTypeEnum.FirewallTemplate, 
                                OldValue = oldValue, 
                                Target = string.Empty, 
                                UserID = user
                            });
                }
            }
        }

        /// <summary>
        /// Walks every cached policy. Listed policies get the template added if it is absent, and
        /// are saved even when it was already there. Unlisted policies that reference the template
        /// lose it and are saved. All other policies are left untouched, and policies the cache
        /// returns as null are skipped.
        /// </summary>
        private void UpdatePolicyAssignments(string templateGUID, List<string> assignedPolicies, string user)
        {
            var guids = Policy.PolicyListCache.Instance.GUIDs;
            foreach (var guid in guids)
            {
                var policy =
                    Policy.PolicyListCache.Instance.GetPolicy(guid);
                if (policy != null)
                {
                    if (assignedPolicies.Contains(policy.GUID))
                    {
                        if (!policy.FirewallSettings.AssignedTemplates.Contains(templateGUID))
                        {
                            policy.FirewallSettings.AssignedTemplates.Add(templateGUID);
                        }
                        Policy.PolicyListCache.Instance.SavePolicy(
                            policy, false, user);
                    }
                    else if (policy.FirewallSettings.AssignedTemplates.Contains(templateGUID))
                    {
                        policy.FirewallSettings.AssignedTemplates.Remove(templateGUID);

                        Policy.PolicyListCache.Instance.SavePolicy(
                            policy, false, user);

                    }
                }
            }
        }

        /// <summary>
        /// Returns a clone, or null when the GUID is not cached.
        /// </summary>
        public FirewallTemplateDataRow GetTemplate(string templateGUID)
        {
            lock (this._syncRoot)
            {
                if (this._templates.ContainsKey(templateGUID))
                    return this._templates[templateGUID].Clone();
            }
            return null;
        }

        /// <summary>
        /// Builds a new dictionary of clones, keyed by each clone's TemplateGuid.
        /// </summary>
        public Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates()
        {
            lock (this._syncRoot)
            {
                return this._templates.Select(t => t.Value.Clone()).ToDictionary(t => t.TemplateGuid, t => t);
            }
        }

        /// <summary>
        /// Taken by SaveTemplates, GetTemplate and GetFirewallTemplates around every use of
        /// _templates.
        /// </summary>
        private object _syncRoot = new object();

        private Dictionary<string, FirewallTemplateDataRow> _templates = new Dictionary<string, FirewallTemplateDataRow>();
    
    }
}
