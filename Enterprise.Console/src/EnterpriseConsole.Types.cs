/*
 * Declares the nested delegate types, a three-value node-level enum and a policy display-name
 * accessor for the console form. It also declares a small holder that pairs one site's tree node
 * with its group nodes, keyed by policy type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Mail;
using System.ServiceProcess;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Logging;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Management;

namespace Enterprise.Console
{
    /// <summary>
    /// EnterpriseConsole Form
    /// </summary>
    public partial class EnterpriseConsole : DevExpress.XtraEditors.XtraForm
    {
        private delegate void CloseFormDelegate();
        private delegate void TimeToRunPostInstallWizardEventHandler();
        /// <summary>
        /// Parameter lists mirror the policy-changed and connection-state event arguments
        /// (PolicyChangedEventArgs, ConnectionStateChangedEventArgs).
        /// </summary>
        private delegate void UpdatePolicyDelegate(object sender, PolicyChangedEventArgs e);
        private delegate void UpdateSiteNameDelegate(SiteAccessLayerClient salc);
        private delegate void UpdateSiteRegistrationDelegate(string siteHost);
        private delegate void UpdateSiteStatusDelegate(object sender, ConnectionStateChangedEventArgs e);
        private delegate void UpdateVssConfigDelegate(object sender, ConnectionStateChangedEventArgs e);
        /// <summary>
        /// Values take the default underlying numbers in declaration order: SiteLevel 0,
        /// PolicyGroupLevel 1, PolicyLevel 2.
        /// </summary>
        private enum NodeLevelEnum
        {
            SiteLevel,
            PolicyGroupLevel,
            PolicyLevel
        }
        /// <summary>
        /// Returns DisplayName unchanged; a null p throws NullReferenceException.
        /// </summary>
        private static string GetPolicyDisplayName(PolicyXmlData p)
        {
            return p.DisplayName;
        } // GetPolicyDisplayName
    }
    #region Site Sub Tree Nodes Class
    /// <summary>
    /// SiteNode stays null until assigned, and GroupNodes holds at most one node per PolicyTypeEnum
    /// because dictionary keys are unique.
    /// </summary>
    class SiteSubTreeNodes
    {
        public TreeListNode SiteNode = null;
        public Dictionary<PolicyTypeEnum, TreeListNode> GroupNodes = new Dictionary<PolicyTypeEnum, TreeListNode>();
    }
    #endregion
}
