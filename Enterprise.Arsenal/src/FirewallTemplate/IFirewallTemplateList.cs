using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.FirewallTemplate
{
    /// <summary>
    /// Interface to the Firewall Template List Singleton
    /// </summary>
    public interface IFirewallTemplateList
    {
        /// <summary>
        /// Loads templates before the other members are used.
        /// </summary>
        void Initialize();
        /// <summary>
        /// Save and update changes in the Firewall Template List to the Database
        /// </summary>
        /// <param name="templates">templates to save</param>
        /// <param name="updateAssignedPolicies">update policies using this template if a template template has changed</param>
        void SaveTemplates(List<FirewallTemplateDataRow> templates, bool updateAssignedPolicies, String user);
        /// <summary>
        /// Get template by guid
        /// </summary>
        /// <param name="templateGUID">template guid to find</param>
        /// <returns>Template or null if template is not found</returns>
        FirewallTemplateDataRow GetTemplate(string templateGUID);
        /// <summary>
        /// Get Current Templates
        /// </summary>
        /// <returns>Templates</returns>
        Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates();
    }
}
