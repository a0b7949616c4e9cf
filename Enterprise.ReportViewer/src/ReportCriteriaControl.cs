/*
 * Shows a scheduled report's criteria as date pickers, checkable DevExpress trees and a sort-order
 * control, and converts between those controls and a ReportCriteria object. Setting
 * CurrentScheduledReportR keeps the criteria and calls SetScreenLayout, which shows, positions and
 * fills the controls the report's layout asks for. LoadReportValues then checks tree nodes to
 * match the stored criteria. SaveReportValues validates and writes GetReportCriteria's result back
 * to LocalScheduledReportR, and IsDirty compares the XML forms of the stored and rebuilt criteria.
 * treeList_AfterCheckNode keeps check states consistent by pushing a node's state down to its
 * subtree and rolling it up into Checked or Indeterminate parents, and _currentScreenLayout holds
 * the previous layout so most trees are rebuilt only when their visibility changes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Clone;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.Reporting.Reports;
using ZENVIVIO.Foundation;
using Enterprise.Arsenal.Reporting;

namespace Enterprise.ReportViewer
{
    /// <summary>
    /// Its overrides (CurrentScheduledReportR, LoadReportValues, SaveReportValues, IsDirty,
    /// ValidateControl, EnableControls) form the load, edit and save cycle for one scheduled report
    /// on top of BaseReportSchedulerControl.
    /// </summary>
    public class ReportCriteriaControl : BaseReportSchedulerControl
    {
        /// <summary>
        /// Tells SetSitesPoliciesAgents whether to add agent nodes under each policy node. Yes
        /// builds a site, policy type, policy, agent tree; No stops at policies.
        /// </summary>
        enum PopulateAgentsEnum
        {
            No,
            Yes
        }

        /// <summary>
        /// Negative so that adding it moves a control up. HideDateRangeAndReportName uses it to
        /// move live controls, and AdjustLocation applies it to locations read from a layout.
        /// </summary>
        public const int NEGATIVE_Y_OFFSET = -52;

        private bool _hideDateRange;
        /// <summary>
        /// Hides only the date labels and pickers. Unlike HideDateRangeAndReportName, it moves no
        /// control, so the space stays empty.
        /// </summary>
        public bool HideDateRange
        {
            get { return _hideDateRange; }
            set { _hideDateRange = value; SetDateRangeVisibility(); }
        }

        /// <summary>
        /// Also read by AdjustLocation, so layouts applied after it is set are shifted as well.
        /// </summary>
        private bool _hideDateRangeAndReportName;

        [Description("Hides the date range and report name. All visible controls are moved up to fill the space.")]
        [DefaultValue(false)]
        public bool HideDateRangeAndReportName
        {
            get { return _hideDateRangeAndReportName; }
            set
            {
                // Controls are shifted only on a real change. Setting the same value twice would
                // otherwise move every control by another 52 pixels.
                bool shift = _hideDateRangeAndReportName != value;
                _hideDateRangeAndReportName = value;
                SetDateRangeVisibility();
                lblReportName.Visible = !_hideDateRangeAndReportName;

                // Move everything up.
                if (shift)
                foreach (Control c in Controls)
                {
                    // Shifts every child control up by 52 pixels when hiding, and back down when
                    // showing. AdjustLocation applies the same offset to locations that come from a layout.
                    c.Location = new Point(c.Location.X, c.Location.Y + (value ? NEGATIVE_Y_OFFSET : -NEGATIVE_Y_OFFSET));
                }
            }
        }
		/// <summary>
		/// Criteria of the loaded report. GetReportCriteria clones it and overwrites only the parts
		/// whose trees have nodes, so fields with no filled control on this layout pass through
		/// unchanged.
		/// </summary>
		private ReportCriteria _currentReportCriteria;

		/// <summary>
		/// This property has only a setter, and assigning a report drives the whole load sequence.
		/// value and value.ReportCriteria are used without a null check.
		/// </summary>
		public override ScheduledReport CurrentScheduledReportR
		{
			set
			{
				// The criteria must be assigned before SetScreenLayout. PopulatePoliciesAndAgents
				// reads the Show*Policies flags from _currentReportCriteria while it builds the
				// trees.
				_currentReportCriteria = value.ReportCriteria;

				// The screen layout comes from the report type found by name, while the sort
				// columns come from the saved criteria.
				BaseReport currentBaseReport = BaseReport.GetBaseReportByReportName(value.ReportName);
				// SetScreenLayout builds and positions the trees, and LoadReportValues then checks
				// nodes in them. _currentScheduledReportR is set only after both, and IsDirty
				// compares against it.
				SetScreenLayout(currentBaseReport.ReportScreenLayout, _currentReportCriteria.AvailableColumns, _currentReportCriteria.SelectedColumns);

				// load page values into report
				LoadReportValues();

				// set current report reference
				_currentScheduledReportR = value;
			}
		}

        /// <summary>
        /// Called from both hide setters. SetStartDate and SetEndDate also set these controls'
        /// visibility from a layout, so whichever runs later decides what shows.
        /// </summary>
        private void SetDateRangeVisibility()
        {
            // The date controls show only when neither hide flag is set.
            lblEndDate.Visible = !_hideDateRangeAndReportName && !_hideDateRange;
            lblStartDate.Visible = !_hideDateRangeAndReportName && !_hideDateRange;
            dteEndDate.Visible = !_hideDateRangeAndReportName && !_hideDateRange;
            dteStartDate.Visible = !_hideDateRangeAndReportName && !_hideDateRange;
        }

		/// <summary>
		/// The first SetScreenLayout compares each tree's new visibility against the flags of this
		/// default instance.
		/// </summary>
		private ReportCriteriaScreenLayout _currentScreenLayout = new ReportCriteriaScreenLayout();
		/// <summary>
		/// Null until a report is assigned. IsDirty reports no change while it is null.
		/// </summary>
		private ScheduledReport _currentScheduledReportR;

        public ReportCriteriaControl()
        {
            InitializeComponent();

            // Initialize controls that require different functionality than traditional DevExpress controls

            // Date Range
            dteStartDate.ContextMenuStrip = new ContextMenuStrip();
            // Each picker gets its own empty context menu strip, so a right click on it offers no
            // items.
            dteEndDate.ContextMenuStrip = new ContextMenuStrip();
            // The default range is the last 30 days, ending today.
            dteStartDate.DateTime = DateTime.Today.AddDays(-30);
            // These defaults hold only until SetReportCriteria copies the stored dates in.
            dteEndDate.DateTime = DateTime.Today;            
        }

        /// <summary>
        /// Layout locations are given for the full panel. When the report name row is hidden, they
        /// move up by the same 52 pixels as the controls.
        /// </summary>
        private Point AdjustLocation(Point location)
        {
            if (_hideDateRangeAndReportName)
            {
                // Example: a layout location of (10, 200) becomes (10, 148) while the row is
                // hidden.
                return new Point(location.X, location.Y + NEGATIVE_Y_OFFSET);
            }
            return location;
        }


        /// <summary>
        /// Only visibility and tab stop come from the layout. The picker keeps its designer
        /// location and tab index.
        /// </summary>
        private void SetStartDate(ControlProperties cp)
        {
            lblStartDate.Visible = cp.IsVisible;
            dteStartDate.Visible = cp.IsVisible;
            dteStartDate.TabStop = cp.IsTabStop;
        }

        /// <summary>
        /// Mirrors SetStartDate for the end picker and its label.
        /// </summary>
        private void SetEndDate(ControlProperties cp)
        {
            lblEndDate.Visible = cp.IsVisible;
            dteEndDate.Visible = cp.IsVisible;
            dteEndDate.TabStop = cp.IsTabStop;
        }

		/// <summary>
		/// Unlike the other tree setters, this one clears and rebuilds on every call whatever the
		/// previous layout was. Any user checks are therefore lost, and SetReportCriteria must run
		/// afterwards to restore them from the criteria.
		/// </summary>
		private void SetSitesPoliciesAgents(ControlProperties cp, DevExpress.XtraTreeList.TreeList treeListControl, PopulateAgentsEnum populateAgents)
		{
			treeListControl.Visible = cp.IsVisible;
			treeListControl.Location = AdjustLocation(cp.Location);
			treeListControl.TabStop = cp.IsTabStop;
            // TabIndex is taken from the layout here and for the manufacturer and patch severity
            // trees. The other trees keep the designer's tab order.
            treeListControl.TabIndex = cp.TabOrder;
			// Cleared on every call, and refilled only when visible and connected. A hidden or
			// offline tree therefore has no FirstNode, and GetReportCriteria relies on that to
			// skip it.
			treeListControl.Nodes.Clear();
			// The tree is filled from the database only when it is both visible and SALC reports a
			// connection.
			if (cp.IsVisible && SALC.IsConnected)
			{
                // The root caption says whether agents are listed under the policies.
                string multiSitePoliciesAgentsName = (populateAgents == PopulateAgentsEnum.No ? StringResources.RES_ReportCriteriaControl_SitesPoliciesNodeName : StringResources.RES_ReportCriteriaControl_SitesPoliciesAgentsNodeName);

                // Unhooked while the tree is built so that setting Checked on each appended node
                // does not cascade. It is hooked again once the tree is complete and expanded.
                treeListControl.AfterCheckNode -= treeList_AfterCheckNode;
				// A parent id of -1 makes this a top-level node. It and every node appended below
				// start checked, so a fresh tree comes up fully selected.
				DevExpress.XtraTreeList.Nodes.TreeListNode sitesPoliciesNode = treeListControl.AppendNode(new object[] { multiSitePoliciesAgentsName }, -1);
				sitesPoliciesNode.Checked = true;

				// All policies are read once and filtered per site in memory, rather than queried
				// per site.
				List<ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO> allPolicies = SALC.GetAllPolicies();

				foreach (SiteCriteriaData site in SALC.GetAllSiteCriteriaFromDB())
				{
					// The site GUID is stored as the node's Tag. GetReportCriteria and
					// SetReportCriteria read it back as a string.
					DevExpress.XtraTreeList.Nodes.TreeListNode siteNode = treeListControl.AppendNode(new object[] { site.SiteName }, sitesPoliciesNode.Id, site.SiteGuid);

					// Two lists are passed. The site's policies from allPolicies carry type and
					// default flags, and the site's criteria policies carry names and agents. A
					// policy appears only when it is in both.
					PopulatePoliciesAndAgents(treeListControl, siteNode, allPolicies.Where(p => p.SiteGUID == site.SiteGuid).ToList(), site.Policies, populateAgents);
				}
				// Expanded only after every node has been added.
				treeListControl.ExpandAll();
				treeListControl.AfterCheckNode += treeList_AfterCheckNode;
			}
		}

        /// <summary>
        /// Adds one group node per allowed policy type under a site. Windows is always tried; the
        /// other allowed types depend on the flags in _currentReportCriteria.
        /// </summary>
        private void PopulatePoliciesAndAgents(DevExpress.XtraTreeList.TreeList treeListControl, DevExpress.XtraTreeList.Nodes.TreeListNode siteNode, List<ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO> policiesOfSite, 
			List<PolicyCriteriaData> sitePolicies, PopulateAgentsEnum populateAgents)
        {
			// Enum.GetValues yields every declared value sorted by underlying value, so group
			// order under a site follows that order, not the order of the cases.
			foreach (PolicyTypeEnum policyType in Enum.GetValues(typeof(PolicyTypeEnum)))
			{
				switch (policyType)
				{
					case PolicyTypeEnum.Undefined:
					case PolicyTypeEnum.iOS:
					case PolicyTypeEnum.Server: case PolicyTypeEnum.SVA: case PolicyTypeEnum.HDP: case PolicyTypeEnum.STAND_ALONE: case PolicyTypeEnum.StateBased: case PolicyTypeEnum.FullScan: case PolicyTypeEnum.Incremental: case PolicyTypeEnum.ActiveDirectory: case PolicyTypeEnum.VDESktop: case PolicyTypeEnum.OVERRIDE: case PolicyTypeEnum.LOCAL: case PolicyTypeEnum.PatchManagement:
						// Skip these, they should never get to here
						break;
					case PolicyTypeEnum.Windows:
						// The lambda picks which DTO flag marks the default policy for this type.
						// AddPolicyGroup uses it to put that policy first.
						AddPolicyGroup(treeListControl, siteNode, policiesOfSite, sitePolicies, PolicyTypeEnum.Windows, p => p.IsDefault, populateAgents);
						break;
					case PolicyTypeEnum.Mac:
						// Mac, Android (TaskManagerPolicy) and Hyper-V groups appear only when the
						// criteria allow them. GetReportCriteria relies on the same flags.
						if (_currentReportCriteria.ShowMacPolicies)
						{
							AddPolicyGroup(treeListControl, siteNode, policiesOfSite, sitePolicies, PolicyTypeEnum.Mac, p => p.IsMacDefault, populateAgents);
						}
						break;
					case PolicyTypeEnum.Android:
						if (_currentReportCriteria.ShowAndroidPolicies)
						{
							AddPolicyGroup(treeListControl, siteNode, policiesOfSite, sitePolicies, PolicyTypeEnum.Android, p => p.IsAndroidDefault, populateAgents);
						}
						break;
					case PolicyTypeEnum.HyperV:
						if (_currentReportCriteria.ShowHyperVPolicies)
						{
							AddPolicyGroup(treeListControl, siteNode, policiesOfSite, sitePolicies, PolicyTypeEnum.HyperV, p => p.IsHyperVDefault, populateAgents);
						}
						break;
					default:
						// Every PolicyTypeEnum value needs a case here. A new value throws while
						// the tree is being built.
						throw new ArgumentException(string.Format("Policy type {0} is not handled", policyType));
				}
			}
        }

		/// <summary>
		/// Adds the group for one policy type under a site. groupNode starts null and is passed
		/// through each AddPolicyNode call, so the group node exists only if at least one policy is
		/// actually added.
		/// </summary>
		private void AddPolicyGroup(DevExpress.XtraTreeList.TreeList treeListControl, DevExpress.XtraTreeList.Nodes.TreeListNode siteNode, List<ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO> policiesOfSite, 
			List<PolicyCriteriaData> allSitePolicies, PolicyTypeEnum policyType, Func<ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO, bool> IsDefault, PopulateAgentsEnum populateAgents)
		{
			// The DTO stores its type as an int, so the enum value is cast for the comparison.
			List<ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO> policiesOfSiteAndType = policiesOfSite.Where(p => p.PolicyType == (int)policyType).ToList();
            // The default policy of a type is listed first, and the remaining policies follow by
            // display name. Policies with no entry in the site's criteria are left out.
            ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO defaultPolicy = policiesOfSiteAndType.Where(p => IsDefault(p)).FirstOrDefault();
            DevExpress.XtraTreeList.Nodes.TreeListNode groupNode = null;
            if (defaultPolicy != null)
            {
                // If a GUID appears more than once in the criteria, only the first entry is used.
                PolicyCriteriaData defaultSitePolicy = allSitePolicies.Where(pc => pc.PolicyGuid == defaultPolicy.GUID).FirstOrDefault();
                if (defaultSitePolicy != null)
                {
                    groupNode = AddPolicyNode(treeListControl, siteNode, groupNode, defaultSitePolicy, policyType, populateAgents);
                }
            }

			// The default is excluded here, and a second policy also flagged as default is neither
			// picked first nor listed in this loop. Example: non-default policies named B and A
			// are added as A, then B.
			foreach (ZENVIVIO.Business.Common.Entities.DTOs.PolicyLimitedDTO policyXml in policiesOfSiteAndType.Where(p => !IsDefault(p)).OrderBy(p => p.DisplayName))
			{
				PolicyCriteriaData sitePolicy = allSitePolicies.Where(pc => pc.PolicyGuid == policyXml.GUID).FirstOrDefault();
				if (sitePolicy != null)
				{
					groupNode = AddPolicyNode(treeListControl, siteNode, groupNode, sitePolicy, policyType, populateAgents);
				}
			}
		}

		/// <summary>
		/// Returns the group node, new or passed in, so the caller can hand it to the next call for
		/// the same type.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode AddPolicyNode(DevExpress.XtraTreeList.TreeList treeListControl, DevExpress.XtraTreeList.Nodes.TreeListNode siteNode, DevExpress.XtraTreeList.Nodes.TreeListNode groupNode, 
			PolicyCriteriaData policy, PolicyTypeEnum policyType, PopulateAgentsEnum populateAgents)
		{
			// The group node is created only when the first policy of its type is added, so a type
			// with no policies for the site gets no group node.
			if (groupNode == null)
			{
                // The group node's Tag is the PolicyTypeEnum value itself. GetReportCriteria never
                // reads it and only walks its children.
                groupNode = treeListControl.AppendNode(new object[] { policyType.GetEnumDescription() }, siteNode, policyType);
				groupNode.Checked = true;
			}

			// A policy node's Tag is the policy GUID string, which GetReportCriteria collects into
			// PolicyGuids.
			DevExpress.XtraTreeList.Nodes.TreeListNode policyNode = treeListControl.AppendNode(new object[] { policy.PolicyName }, groupNode, policy.PolicyGuid);
			policyNode.Checked = true;

			if (populateAgents == PopulateAgentsEnum.Yes)
			{
				// Agents come from the criteria data passed in, not from a separate database
				// lookup.
				foreach (AgentCriteriaData agent in policy.Agents)
				{
					// An agent node's Tag is the agent GUID string, which GetReportCriteria
					// collects into AgentGuids.
					DevExpress.XtraTreeList.Nodes.TreeListNode agentNode = treeListControl.AppendNode(new object[] { agent.AgentName }, policyNode.Id, agent.AgentGuid);
					agentNode.Checked = true;
				}
			}
			return groupNode;
		}

		/// <summary>
		/// Builds a flat severity tree: an All root and one child per severity from the lookup.
		/// </summary>
		private void SetSeverity(ControlProperties cp)
		{
			tlSeverity.Visible = cp.IsVisible;
			tlSeverity.Location = AdjustLocation(cp.Location);
			tlSeverity.TabStop = cp.IsTabStop;

			// The tree is rebuilt only when visibility differs from the previous layout.
			// _currentScreenLayout is replaced only at the end of SetScreenLayout, so this
			// compares against the old layout. If the layout stays visible, the existing nodes and
			// their checks are kept.
			if (_currentScreenLayout.Severity.IsVisible != cp.IsVisible)
			{
				tlSeverity.Nodes.Clear();

				if (cp.IsVisible)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = tlSeverity.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);
					DevExpress.XtraTreeList.Nodes.TreeListNode severityNode = null;
					// Each severity key becomes the child's Tag as a boxed int. GetReportCriteria
					// unboxes it with (int), and RectifyTreeList matches it with Equals.
					foreach (KeyValuePair<int, string> severity in SALC.GetThreatSeverityLookupCriteria())
					{
						severityNode = tlSeverity.AppendNode(new object[] { severity.Value }, allNode.Id);
						severityNode.Tag = severity.Key;
					}

					allNode.Checked = true;
					// Checks the root and cascades it down, so a freshly built tree starts with
					// everything selected.
					treeList_AfterCheckNode(tlSeverity, new DevExpress.XtraTreeList.NodeEventArgs(allNode));
					tlSeverity.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Builds a flat site list under an All root. GetReportCriteria and SetReportCriteria never
		/// read this tree, so its checks matter only to ValidateControl.
		/// </summary>
		private void SetSiteService(ControlProperties cp)
		{
			tlSiteService.Visible = cp.IsVisible;
			tlSiteService.Location = AdjustLocation(cp.Location);
			tlSiteService.TabStop = cp.IsTabStop;
			// If this tree becomes visible while offline, it stays empty. A later layout with the
			// same visibility skips this rebuild, so the tree stays empty until its visibility
			// changes.
			if (_currentScreenLayout.SiteService.IsVisible != cp.IsVisible)
			{
				tlSiteService.Nodes.Clear();
				if (cp.IsVisible && SALC.IsConnected)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = tlSiteService.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);
					foreach (Enterprise.Arsenal.SiteAccessLayer.SiteData siteData in SALC.GetAllSitesFromDB())
					{
						// The whole SiteData object is stored as Tag, unlike the GUID strings used
						// in the policy trees.
						tlSiteService.AppendNode(new object[] { siteData.SITENAME }, allNode.Id, siteData);
					}
					// CheckNode sets the root and cascades in one call. The other setters get the
					// same effect by setting Checked and calling the handler.
					CheckNode(allNode);
					tlSiteService.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Children come from every ScanTypesEnum value, with the int value as Tag.
		/// GetReportCriteria does not read this tree, tlMonitors or tlAPEventType, so their checks
		/// only take part in validation.
		/// </summary>
		private void SetScanType(ControlProperties cp)
		{
			tlScanType.Visible = cp.IsVisible;
			tlScanType.Location = AdjustLocation(cp.Location);

			tlScanType.TabStop = cp.IsTabStop;

			if (_currentScreenLayout.ScanType.IsVisible != cp.IsVisible)
			{
				tlScanType.Nodes.Clear();

				if (cp.IsVisible)
				{
					// Here scanTypeNode is the root and allNode holds the most recently added
					// child.
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = null;
					DevExpress.XtraTreeList.Nodes.TreeListNode scanTypeNode = tlScanType.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);

					foreach (ScanTypesEnum scanType in Enum.GetValues(typeof(ScanTypesEnum)))
					{
						allNode = tlScanType.AppendNode(new object[] { scanType.GetEnumDescription() }, scanTypeNode.Id);
						allNode.Tag = (int)scanType;
					}

					scanTypeNode.Checked = true;
					// Called directly because the designer attaches no AfterCheckNode handler to
					// tlScanType.
					treeList_AfterCheckNode(tlScanType, new DevExpress.XtraTreeList.NodeEventArgs(scanTypeNode));
					tlScanType.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Flat tree of monitor types under an All root, with each type's int value as Tag.
		/// </summary>
		private void SetMonitors(ControlProperties cp)
		{
			tlMonitors.Visible = cp.IsVisible;
			tlMonitors.Location = AdjustLocation(cp.Location);

			tlMonitors.TabStop = cp.IsTabStop;

			if (_currentScreenLayout.Monitors.IsVisible != cp.IsVisible)
			{
				tlMonitors.Nodes.Clear();

				if (cp.IsVisible)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = null;
					DevExpress.XtraTreeList.Nodes.TreeListNode monitorTypesNode = tlMonitors.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);

					foreach (MonitorTypesEnum monitorType in Enum.GetValues(typeof(MonitorTypesEnum)))
					{
						// Excluded by its description text, not by enum value.
						if (monitorType.Description() != "Unassigned")
						{
							allNode = tlMonitors.AppendNode(new object[] { monitorType.Description() }, monitorTypesNode.Id);
							allNode.Tag = (int)monitorType;
						}
					}

					monitorTypesNode.Checked = true;
					// Called directly to cascade the root check down. tlMonitors has no designer
					// AfterCheckNode handler.
					treeList_AfterCheckNode(tlMonitors, new DevExpress.XtraTreeList.NodeEventArgs(monitorTypesNode));
					tlMonitors.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Same shape as SetMonitors. Entries whose description is "Unassigned" are skipped, and
		/// the int value is the Tag.
		/// </summary>
		private void SetAPEventType(ControlProperties cp)
		{
			tlAPEventType.Visible = cp.IsVisible;
			tlAPEventType.Location = AdjustLocation(cp.Location);

			tlAPEventType.TabStop = cp.IsTabStop;

			if (_currentScreenLayout.APEventType.IsVisible != cp.IsVisible)
			{
				tlAPEventType.Nodes.Clear();

				if (cp.IsVisible)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = null;
					DevExpress.XtraTreeList.Nodes.TreeListNode apEventTypeNode = tlAPEventType.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);

					foreach (APEventTypeEnum apEventType in Enum.GetValues(typeof(APEventTypeEnum)))
					{
						if (apEventType.GetEnumDescription() != "Unassigned")
						{
							allNode = tlAPEventType.AppendNode(new object[] { apEventType.GetEnumDescription() }, apEventTypeNode.Id);
							allNode.Tag = (int)apEventType;
						}
					}

					apEventTypeNode.Checked = true;
					treeList_AfterCheckNode(tlAPEventType, new DevExpress.XtraTreeList.NodeEventArgs(apEventTypeNode));
					tlAPEventType.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Flat tree of threat actions under an All root. Its int tags are read back into Actions
		/// by GetReportCriteria.
		/// </summary>
		private void SetAction(ControlProperties cp)
		{
			tlAction.Visible = cp.IsVisible;
			tlAction.Location = AdjustLocation(cp.Location);
			tlAction.TabStop = cp.IsTabStop;

			if (_currentScreenLayout.Action.IsVisible != cp.IsVisible)
			{
				tlAction.Nodes.Clear();

				if (cp.IsVisible)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = null;
					DevExpress.XtraTreeList.Nodes.TreeListNode actionsNode = tlAction.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);

					foreach (ThreatActionEnum action in Enum.GetValues(typeof(ThreatActionEnum)))
					{
						// Unknown is never offered as an action.
						if (ThreatActionEnum.Unknown != action)
						{
							// The action's int value is the Tag, which GetReportCriteria unboxes
							// and RectifyTreeList matches against the stored Actions.
							allNode = tlAction.AppendNode(new object[] { action.GetEnumDescription() }, actionsNode.Id);
							allNode.Tag = (int)action;
						}
					}

					actionsNode.Checked = true;
					treeList_AfterCheckNode(tlAction, new DevExpress.XtraTreeList.NodeEventArgs(actionsNode));
					tlAction.ExpandAll();
				}
			}
		}

        /// <summary>
        /// Builds a three-level tree: All, then manufacturers, then their products. Manufacturer
        /// nodes carry MANUFACTURERID and product nodes carry PRODUCTID as Tag, and only product
        /// tags are read back.
        /// </summary>
        private void SetManufacturerProduct(ControlProperties cp)
        {
            tlManufacturerProduct.Visible = cp.IsVisible;
            tlManufacturerProduct.Location = AdjustLocation(cp.Location);
			tlManufacturerProduct.TabStop = cp.IsTabStop;
            tlManufacturerProduct.TabIndex = cp.TabOrder;
            if (_currentScreenLayout.ManufacturerProduct.IsVisible != cp.IsVisible)
            {
				// Fetched before the visibility check, so it runs even when the tree ends up
				// hidden.
				List<PatchProductDAO> allProducts = SALC.GetAllPatchProducts();
				tlManufacturerProduct.Nodes.Clear();

                // Without a connection the tree stays empty. ValidateControl then rejects a
                // visible empty tree.
                if (cp.IsVisible && SALC.IsConnected)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode allNode =
                        tlManufacturerProduct.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);

                    // Manufacturers are sorted by name. Products keep the order
                    // GetAllPatchProducts returned them in.
                    foreach (PatchManufacturerDAO patchManufacturer in SALC.GetAllPatchManufacturers().OrderBy(p => p.ManufacturerName))
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode manufacturerNode =
                            tlManufacturerProduct.AppendNode(new object[] { patchManufacturer.ManufacturerName }, allNode.Id);
                        manufacturerNode.Tag = patchManufacturer.MANUFACTURERID;

                        // A manufacturer with no products still gets a childless node. Checking it
                        // stores nothing, because GetReportCriteria reads only product nodes.
                        foreach (PatchProductDAO patchProduct in allProducts.Where(p => p.ManufacturerID == patchManufacturer.MANUFACTURERID).ToList())
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode productNode =
                                tlManufacturerProduct.AppendNode(new object[] { patchProduct.ProductName }, manufacturerNode.Id);
                            productNode.Tag = patchProduct.PRODUCTID;
                        }
                    }
                    allNode.Checked = true;
                    treeList_AfterCheckNode(tlManufacturerProduct, new DevExpress.XtraTreeList.NodeEventArgs(allNode));
                    tlManufacturerProduct.ExpandAll();
                }
            }
        }

		/// <summary>
		/// Flat tree of patch severities under an All root, with each severity key as an int Tag.
		/// </summary>
		private void SetPatchSeverity(ControlProperties cp)
		{
			tlPatchSeverity.Visible = cp.IsVisible;
			tlPatchSeverity.Location = AdjustLocation(cp.Location);

			tlPatchSeverity.TabStop = cp.IsTabStop;
            tlPatchSeverity.TabIndex = cp.TabOrder;
            
            if (_currentScreenLayout.PatchSeverity.IsVisible != cp.IsVisible)
			{
				tlPatchSeverity.Nodes.Clear();

				if (cp.IsVisible)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode allNode = tlPatchSeverity.AppendNode(new object[] { StringResources.RES_ReportCriteriaControl_AllNodeName }, -1);
					DevExpress.XtraTreeList.Nodes.TreeListNode severityNode = null;

                    // Don't show the Unknown severity.
					foreach (KeyValuePair<int, string> severity in SALC.GetPatchSeverityLookupCriteria())
					{
                        // Key 0 is left out, so it can never be selected or stored.
                        if (severity.Key != 0)
                        {
                            severityNode = tlPatchSeverity.AppendNode(new object[] { severity.Value }, allNode.Id);
                            severityNode.Tag = severity.Key;
                        }
					}                    
					allNode.Checked = true;
					treeList_AfterCheckNode(tlPatchSeverity, new DevExpress.XtraTreeList.NodeEventArgs(allNode));
					tlPatchSeverity.ExpandAll();
				}
			}
		}

        /// <summary>
        /// Only visibility and location come from the layout. The tab settings in cp are not
        /// applied to the sort control.
        /// </summary>
        private void SetSortBy(ControlProperties cp)
        {
            reportSortOrderControl1.Visible = cp.IsVisible;
            
            // The location is applied only while visible. A hidden sort control keeps its last
            // position.
            if (reportSortOrderControl1.Visible)
            {
                reportSortOrderControl1.Location = AdjustLocation(cp.Location);
            }
        }

		/// <summary>
		/// Overrides the base with no action, so nothing on this control is enabled or disabled
		/// here.
		/// </summary>
		public override void EnableControls()
		{
		}

		/// <summary>
		/// Builds a new criteria object from the current control state. Each tree section runs only
		/// when that tree has a root node, so a hidden or unfilled tree leaves the cloned value.
		/// The sections share one rule: a Checked root sets the All flag and leaves the list empty,
		/// and an Indeterminate root lists the tags of checked leaves.
		/// </summary>
		private ReportCriteria GetReportCriteria()
		{
			// Fields that have no filled tree on this layout are carried over from the clone
			// unchanged.
			ReportCriteria reportCriteria = _currentReportCriteria.Clone();

			if (tlSitesPoliciesAgents.Nodes.FirstNode != null)
			{
				reportCriteria.Sites = new List<SiteCriteria>(); // start out with empty site list, we add site criteria if the site
				// AgentGuids is reset together with Sites. Only agents under policies that are not
				// fully checked are added to it.
				reportCriteria.AgentGuids = new List<string>();
				// Written to _currentReportCriteria as well as to the clone, so that SetReportCriteria
				// can later restore the fully checked tree from it.
				_currentReportCriteria.DisplayAllSites = tlSitesPoliciesAgents.Nodes.FirstNode.CheckState == CheckState.Checked;
				reportCriteria.DisplayAllSites = _currentReportCriteria.DisplayAllSites;
				// "All sites" is stored only when the root is checked and the Android, Mac and
				// Hyper-V policy types are all shown. If any type is hidden, a checked root does
				// not cover those hidden policies, so the selection is listed explicitly instead.
				if (tlSitesPoliciesAgents.Nodes.FirstNode.CheckState == CheckState.Checked && 
					_currentReportCriteria.ShowAndroidPolicies && _currentReportCriteria.ShowMacPolicies && _currentReportCriteria.ShowHyperVPolicies)
				{
					// Sites stays empty on this path, because the All flag stands for every site.
					reportCriteria.AllSites = true;
				}
				else
				{
					reportCriteria.AllSites = false;
					foreach (DevExpress.XtraTreeList.Nodes.TreeListNode siteNode in tlSitesPoliciesAgents.Nodes.FirstNode.Nodes)
					{
						// AllAgents starts false and PolicyGuids empty. The site is kept only if
						// one of the branches below fills them.
						SiteCriteria siteCriteria = new SiteCriteria() { SiteGuid = (string)siteNode.Tag, AllAgents = false, PolicyGuids = new List<string>() };
						
						if (siteNode.CheckState == CheckState.Checked && _currentReportCriteria.ShowAndroidPolicies && _currentReportCriteria.ShowMacPolicies && _currentReportCriteria.ShowHyperVPolicies) 
						{
							// they checked the site node, so we know all polices and agents are selected.
							siteCriteria.AllAgents = true;
						}
						else if (siteNode.CheckState == CheckState.Indeterminate || !_currentReportCriteria.ShowAndroidPolicies || !_currentReportCriteria.ShowMacPolicies || !_currentReportCriteria.ShowHyperVPolicies)
						{
							// Reached for a partly checked site, or for any site when a policy
							// type is hidden. A fully unchecked site with all types shown skips
							// this walk. Example: with Mac hidden, a checked site with two checked
							// policies yields both GUIDs and AllAgents false.
							foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyTypeNode in siteNode.Nodes)
							{
								foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyNode in policyTypeNode.Nodes)
								{
									if (policyNode.CheckState == CheckState.Checked)
									{
										// they check the policy node, so we know all agents is selected.
										siteCriteria.PolicyGuids.Add((string)policyNode.Tag);
									}
									else if (policyNode.CheckState == CheckState.Indeterminate || !_currentReportCriteria.ShowAndroidPolicies || !_currentReportCriteria.ShowMacPolicies || !_currentReportCriteria.ShowHyperVPolicies)
									{
										// iterate through the agents
										foreach (DevExpress.XtraTreeList.Nodes.TreeListNode agentNode in policyNode.Nodes)
										{
											if (agentNode.CheckState == CheckState.Checked)
											{
												// Agent GUIDs go into one list for the whole
												// criteria, not per site. A site whose only
												// selections are agents adds GUIDs here, but its
												// SiteCriteria, with no policies, is not added to
												// Sites.
												reportCriteria.AgentGuids.Add((string)agentNode.Tag);
											}
										}
									}
								}
							}
						}

						// Only add this site if they selected at least one agent or policy
						if (siteCriteria.AllAgents || siteCriteria.PolicyGuids.Count > 0)
						{
							reportCriteria.Sites.Add(siteCriteria);
						}
					}
				}
			}
			// Nodes will only be populated on reports that need them.
            if (tlSitesPolicies.Nodes.FirstNode != null)
            {
                // When both site trees are filled, this section runs second and replaces the Sites
                // list and AllSites value set above.
                reportCriteria.Sites = new List<SiteCriteria>(); // start out with empty site list, we add site criteria if the site

                if (tlSitesPolicies.Nodes.FirstNode.CheckState == CheckState.Checked && 
					_currentReportCriteria.ShowAndroidPolicies && _currentReportCriteria.ShowMacPolicies && _currentReportCriteria.ShowHyperVPolicies)
                {
                    reportCriteria.AllSites = true;
                }
                else
                {
                    reportCriteria.AllSites = false;
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode siteNode in tlSitesPolicies.Nodes.FirstNode.Nodes)
                    {
                        // Policy nodes in this tree have no children, so each is Checked or
                        // Unchecked. Every site is walked whatever its own state.
                        SiteCriteria siteCriteria = new SiteCriteria() { SiteGuid = (string)siteNode.Tag, AllAgents = false, PolicyGuids = new List<string>() };

                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyTypeNode in siteNode.Nodes)
                        {
                            // iterate through the policies
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyNode in policyTypeNode.Nodes)
                            {
                                if (policyNode.CheckState == CheckState.Checked)
                                {
                                    siteCriteria.PolicyGuids.Add((string)policyNode.Tag);
                                }
                            }
                        }

                        // Only add this site if they selected at least one policy
                        if (siteCriteria.PolicyGuids.Count > 0)
                        {
                            reportCriteria.Sites.Add(siteCriteria);
                        }
                    }
                }
            }
            if (tlSeverity.Nodes.FirstNode != null)
            {
                reportCriteria.Severity = new List<int>();
                // With the root checked, the All flag is set and the list stays empty. When the
                // root is Unchecked, the list is also left empty.
                if (tlSeverity.Nodes.FirstNode.CheckState == CheckState.Checked)
                {
                    reportCriteria.AllSeverity = true;
                }
                else
                {
                    reportCriteria.AllSeverity = false;
                    // Nodes will only be populated on reports that need them.
                    if (tlSeverity.Nodes.FirstNode.CheckState == CheckState.Indeterminate)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlSeverity.Nodes.FirstNode.Nodes)
                        {
                            if (node.CheckState == CheckState.Checked)
                            {
                                // Example: with severities 1, 2 and 3 shown and only 2 checked,
                                // the root is Indeterminate, AllSeverity is false and Severity
                                // becomes [2].
                                reportCriteria.Severity.Add((int)node.Tag);
                            }
                        }
                    }
                }
            }

			// Same three cases as severity: a Checked root sets AllPatchSeverity, an Indeterminate
			// root lists the checked keys, and an Unchecked root leaves an empty list.
			if (tlPatchSeverity.Nodes.FirstNode != null)
			{
				reportCriteria.PatchSeverity = new List<int>();
				if (tlPatchSeverity.Nodes.FirstNode.CheckState == CheckState.Checked)
				{
					reportCriteria.AllPatchSeverity = true;
				}
				else
				{
					reportCriteria.AllPatchSeverity = false;
					// Nodes will only be populated on reports that need them.
					if (tlPatchSeverity.Nodes.FirstNode.CheckState == CheckState.Indeterminate)
					{
						foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlPatchSeverity.Nodes.FirstNode.Nodes)
						{
							if (node.CheckState == CheckState.Checked)
							{
								reportCriteria.PatchSeverity.Add((int)node.Tag);
							}
						}
					}
				}
			}

            // Only product IDs are collected. A checked manufacturer counts through its checked
            // products, so manufacturer IDs are never stored.
            if (tlManufacturerProduct.Nodes.FirstNode != null)
            {
                reportCriteria.ManufacturerProducts = new List<int>();
                if (tlManufacturerProduct.Nodes.FirstNode.CheckState == CheckState.Checked)
                {
                    reportCriteria.AllManufacturerProducts = true;
                }
                else
                {
                    reportCriteria.AllManufacturerProducts = false;
                    // Nodes will only be populated on reports that need them.
                    if (tlManufacturerProduct.Nodes.FirstNode.CheckState == CheckState.Indeterminate)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode manufacturerNode in tlManufacturerProduct.Nodes.FirstNode.Nodes)
                        {
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode productNode in manufacturerNode.Nodes)
                            {
                                if (productNode.CheckState == CheckState.Checked)
                                {
                                    reportCriteria.ManufacturerProducts.Add((int)productNode.Tag);
                                }
                            }
                        }
                    }
                }
            }

            // Same three cases for actions, reading the int tags of the checked children.
            if (tlAction.Nodes.FirstNode != null)
			{
				reportCriteria.Actions = new List<int>();
				if (tlAction.Nodes.FirstNode.CheckState == CheckState.Checked)
				{
					reportCriteria.AllActions = true;
				}
				else
				{
					reportCriteria.AllActions = false;
					// Nodes will only be populated on reports that need them.
					if (tlAction.Nodes.FirstNode.CheckState == CheckState.Indeterminate)
					{
						foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlAction.Nodes.FirstNode.Nodes)
						{
							if (node.CheckState == CheckState.Checked)
							{
								reportCriteria.Actions.Add((int)node.Tag);
							}
						}
					}
				}
			}

            // SortBy
            if (reportSortOrderControl1.AvailableColumns != null)
            {
                reportCriteria.AvailableColumns = reportSortOrderControl1.AvailableColumns;
            }
            else
            {
                // Null lists from the sort control become empty lists, so the result never holds
                // null sort columns.
                reportCriteria.AvailableColumns = new List<SortColumnData>();
            }

            if (reportSortOrderControl1.SelectedColumns != null)
            {
                reportCriteria.SelectedColumns = reportSortOrderControl1.SelectedColumns;
            }
            else
            {
                reportCriteria.SelectedColumns = new List<SortColumnData>();
            }

            // Drops the time of day. A start picked at 14:30 is stored as 00:00:00.000 of that
            // day.
            reportCriteria.StartDate = new DateTime(dteStartDate.DateTime.Year, dteStartDate.DateTime.Month, dteStartDate.DateTime.Day);
			// Extends the end to 23:59:59.999, so the whole end day is included in the range.
			reportCriteria.EndDate = new DateTime(dteEndDate.DateTime.Year, dteEndDate.DateTime.Month, dteEndDate.DateTime.Day, 23, 59, 59, 999);
			// The dates and sort columns are always written, read from the controls even when
			// those are hidden.
			return reportCriteria;
		}

		/// <summary>
		/// Reverses GetReportCriteria by checking nodes in the built trees to match
		/// _currentReportCriteria. It must run after SetScreenLayout, because it reads
		/// _currentScreenLayout and the trees that call built.
		/// </summary>
		private void SetReportCriteria()
		{
			// Nodes will only be populated on reports that need them.
			DevExpress.XtraTreeList.TreeList tl = tlSitesPolicies.Visible ? tlSitesPolicies : tlSitesPoliciesAgents;
			// GetReportCriteria writes DisplayAllSites only from the agents tree, but it is tested
			// here for whichever site tree was chosen.
			if (_currentReportCriteria.DisplayAllSites)
			{
				// Check all nodes.
				if (tl.Nodes.FirstNode != null)
				{
					CheckNode(tl.Nodes.FirstNode);
				}
			}
			else if (tl.Nodes.FirstNode != null)
			{
				// Check only those nodes that we have for each site, policy type, policy and agent(s).
				UnCheckNode(tl.Nodes.FirstNode);
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode siteNode in tl.Nodes.FirstNode.Nodes)
				{
					// Looked up by the site GUID in the node's Tag. A site missing from Sites gets
					// null, so only its agents can be checked.
					SiteCriteria sc = _currentReportCriteria.Sites.Where(s => s.SiteGuid == (string)siteNode.Tag).FirstOrDefault();
					if (sc != null && sc.AllAgents)
					{
						// Checking the site checks its whole subtree. The loops below may check
						// some of those nodes again, which leaves them checked.
						CheckNode(siteNode);
					}

					foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyTypeNode in siteNode.Nodes)
					{
						foreach (DevExpress.XtraTreeList.Nodes.TreeListNode policyNode in policyTypeNode.Nodes)
						{
							// A stored policy checks its whole subtree, so its agents are not
							// looked at individually.
							if (sc != null && sc.PolicyGuids.Where(p => p == (string)policyNode.Tag).Count() > 0)
							{
								CheckNode(policyNode);
								continue;
							}	

							foreach (DevExpress.XtraTreeList.Nodes.TreeListNode agentNode in policyNode.Nodes)
							{
								// AgentGuids is one list for all sites, so a stored agent GUID
								// checks every node with that Tag, under any site or policy.
								if (_currentReportCriteria.AgentGuids.Where(a => a == (string)agentNode.Tag).Count() > 0)
								{
									CheckNode(agentNode);
								}
							}
						}
					}
				}
			}

			// Severity
			if (_currentScreenLayout.Severity.IsVisible)
			{
				// Precondition: when the layout shows severity, tlSeverity already has a root.
				// Unlike the manufacturer section, this section does not test FirstNode.
				if (_currentReportCriteria.AllSeverity)
				{
					CheckNode(tlSeverity.Nodes.FirstNode);
				}
				else
				{
					// The root is unchecked first, then RectifyTreeList checks each stored value.
					// With an empty list everything stays unchecked, and ValidateControl will then
					// reject the tree.
					UnCheckNode(tlSeverity.Nodes.FirstNode);
                    RectifyTreeList(tlSeverity, _currentReportCriteria.Severity);                    
				}
			}

			// Action
			if (_currentScreenLayout.Action.IsVisible)
			{
				if (_currentReportCriteria.AllActions)
				{
					CheckNode(tlAction.Nodes.FirstNode);
				}
				else
				{
					UnCheckNode(tlAction.Nodes.FirstNode);
                    // Same pattern as severity, restoring the stored action values.
                    RectifyTreeList(tlAction, _currentReportCriteria.Actions);
				}
			}

            // Manufacturer Product
            if (_currentScreenLayout.ManufacturerProduct.IsVisible && tlManufacturerProduct.Nodes.FirstNode != null)
            {
                if (_currentReportCriteria.AllManufacturerProducts)
                {
                    CheckNode(tlManufacturerProduct.Nodes.FirstNode);
                }
                else
                {
                    UnCheckNode(tlManufacturerProduct.Nodes.FirstNode);                    
                    // Walks manufacturers, then products, because product nodes sit one level
                    // deeper than in the flat trees.
                    RectifyManufacturerProductTreeList(tlManufacturerProduct, _currentReportCriteria.ManufacturerProducts);
                }
            }

			// PatchSeverity
			if (_currentScreenLayout.PatchSeverity.IsVisible)
			{
				if (_currentReportCriteria.AllPatchSeverity)
				{
					CheckNode(tlPatchSeverity.Nodes.FirstNode);
				}
				else
				{
					UnCheckNode(tlPatchSeverity.Nodes.FirstNode);
                    // Same pattern as severity, restoring the stored patch severity keys.
                    RectifyTreeList(tlPatchSeverity, _currentReportCriteria.PatchSeverity); 
				}
			}

			// Date Range
			dteStartDate.DateTime = _currentReportCriteria.StartDate;
			// An end date saved by GetReportCriteria already ends at 23:59:59.999, so reading it
			// back gives the same value and the date alone does not make IsDirty true.
			dteEndDate.DateTime = _currentReportCriteria.EndDate;
		}

		private void UnCheckNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			// Setting Checked alone does not cascade, so the handler is called explicitly to
			// update children and parents.
			node.Checked = false;
			treeList_AfterCheckNode(node.TreeList, new DevExpress.XtraTreeList.NodeEventArgs(node));
		}

		/// <summary>
		/// Mirror of UnCheckNode. node.TreeList is passed as the sender, which the handler casts to
		/// TreeList.
		/// </summary>
		private void CheckNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			node.Checked = true;
			treeList_AfterCheckNode(node.TreeList, new DevExpress.XtraTreeList.NodeEventArgs(node));
        }

        /// <summary>
        /// Checks each child of the root whose Tag equals a stored value. Only the level directly
        /// below the root is examined, which suits the flat severity and action trees.
        /// Precondition: the tree has a root.
        /// </summary>
        private void RectifyTreeList<T>(DevExpress.XtraTreeList.TreeList treeList, List<T> criteriaList)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList.Nodes.FirstNode.Nodes)
            {
                // Uses object.Equals against the boxed Tag. Stored values must be of the same type
                // as the tags, which are ints here. For example, a stored long 3 would not match
                // an int tag 3.
                if (criteriaList.Where(severity => severity.Equals(node.Tag)).Count() > 0)
                {
                    // Each CheckNode call reruns the upward pass. Example: with [2] stored among
                    // children 1, 2 and 3, only child 2 is checked and the root becomes
                    // Indeterminate.
                    CheckNode(node);
                }
            }
        }

        /// <summary>
        /// Two-level counterpart of RectifyTreeList that matches product tags under each
        /// manufacturer. Precondition: the tree has a root.
        /// </summary>
        private void RectifyManufacturerProductTreeList<T>(DevExpress.XtraTreeList.TreeList treeList, List<T> criteriaList)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode manufacturerNode in treeList.Nodes.FirstNode.Nodes)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode productNode in manufacturerNode.Nodes)
                {
                    if (criteriaList.Where(productId => productId.Equals(productNode.Tag)).Count() > 0)
                    {
                        // Checking a product rolls up, so its manufacturer becomes Checked when
                        // all of its products match and Indeterminate otherwise.
                        CheckNode(productNode);
                    }
                }
            }
        }

		/// <summary>
		/// Shared check handler. It unhooks itself while it cascades so that setting Checked on
		/// child and parent nodes does not call it again for each node. The finally block
		/// re-attaches it even if the cascade throws. The setters and CheckNode/UnCheckNode also
		/// call it directly, because several trees never have this event wired up.
		/// </summary>
		private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// sender must be a TreeList. Direct calls pass the tree explicitly.
			DevExpress.XtraTreeList.TreeList treeList = (DevExpress.XtraTreeList.TreeList)sender;

			treeList.AfterCheckNode -= treeList_AfterCheckNode;
			try
			{
				// From MSDN: When the CheckState property is set to CheckState.Indeterminate, all child nodes are made visible, 
				// and their check state is left unchanged. When an individual check box is clicked, 
				// its check state is changed from Indeterminate to Checked.
				if (e.Node.CheckState == CheckState.Indeterminate)
				{
					// Indeterminate is turned into Checked before cascading, so clicking a partly
					// selected node selects its whole subtree.
					e.Node.CheckState = CheckState.Checked;
				}

				// Children are updated first, then parents, so the parents see the final state of
				// this node's subtree.
				CheckAllChildNodes(e.Node);
				UpdateParentCheckState(e.Node);
			}
			finally
			{
				// This runs even when the tree had no subscription before, because removing a
				// handler that is not attached does nothing. After the first direct call, every
				// tree passed in here has the handler attached, so later user clicks on it cascade
				// too.
				treeList.AfterCheckNode += treeList_AfterCheckNode;
			}
		}

		/// <summary>
		/// Sets the parent to this node's state, then makes it Indeterminate if any sibling differs
		/// or is itself Indeterminate. The walk goes up to level 0. For example, with three
		/// children where two are checked and one is unchecked, the parent becomes Indeterminate,
		/// and so do all of its ancestors.
		/// </summary>
		private void UpdateParentCheckState(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
		{
			if (treeListNode.Level > 0) // root node is level 0
			{
				// Checked is set first and then overwritten with Indeterminate if needed, so when
				// every sibling agrees the parent takes this node's state.
				treeListNode.ParentNode.Checked = treeListNode.Checked;
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeListNode.ParentNode.Nodes)
				{
					if (node.Checked != treeListNode.Checked || node.CheckState == CheckState.Indeterminate)
					{
						treeListNode.ParentNode.CheckState = CheckState.Indeterminate;
						break;
					}
				}

				// We need to walk up the parent nodes too
				UpdateParentCheckState(treeListNode.ParentNode);
			}

		}

		/// <summary>
		/// Pushes a node's state down its whole subtree, so checking a root selects every leaf
		/// below it.
		/// </summary>
		private void CheckAllChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeListNode.Nodes)
			{
				// Setting Checked gives each child a plain Checked or Unchecked state, which
				// clears any Indeterminate in the subtree.
				node.Checked = treeListNode.Checked;
				CheckAllChildNodes(node);
			}
		}

		/// <summary>
		/// Loads values only. It assumes the layout was already applied through SetScreenLayout.
		/// </summary>
		public override void LoadReportValues()
		{
			SetReportCriteria();
		}


        /// <summary>
        /// Public, so a layout can be applied on its own. CurrentScheduledReportR also calls it
        /// before loading values.
        /// </summary>
        public void SetScreenLayout(ReportCriteriaScreenLayout screenLayout, List<SortColumnData> availableColumns, List<SortColumnData> selectedColumns)
		{
			lblReportName.Text = screenLayout.ReportName;

			SetStartDate(screenLayout.StartDate);
			SetEndDate(screenLayout.EndDate);

			SetSiteService(screenLayout.SiteService);
			SetSitesPoliciesAgents(screenLayout.SitesPolicies, tlSitesPolicies, PopulateAgentsEnum.No);
			// If both site trees are visible, GetReportCriteria takes Sites from tlSitesPolicies,
			// and SetReportCriteria restores only tlSitesPolicies.
			SetSitesPoliciesAgents(screenLayout.SitesPoliciesAgents, tlSitesPoliciesAgents, PopulateAgentsEnum.Yes);
			SetSeverity(screenLayout.Severity);
			SetScanType(screenLayout.ScanType);
			SetMonitors(screenLayout.Monitors);
			SetAPEventType(screenLayout.APEventType);
			SetAction(screenLayout.Action);
			SetManufacturerProduct(screenLayout.ManufacturerProduct);
			SetPatchSeverity(screenLayout.PatchSeverity);
			SetSortBy(screenLayout.SortBy);

            // Sort columns are loaded only for layouts that show sorting. GetReportCriteria
            // substitutes empty lists when the control's lists are null.
            if (screenLayout.SortBy.IsVisible)
            {
                // Configure the sort display controls based on the available columns for the current report & the order they need to be sorted in.
                reportSortOrderControl1.SetAvailableAndSelectedColumns(availableColumns, selectedColumns);
            }
			
			// Must come after all Set* calls, because they compare against the previous layout to
			// decide whether to rebuild.
			_currentScreenLayout = screenLayout;
		}

		public override bool SaveReportValues()
		{
			// Writes the criteria only when validation passes and a local scheduled report exists.
			// Otherwise it returns false and stores nothing.
			if (ValidateControl() && LocalScheduledReportR != null)
			{
				// The new criteria object replaces the scheduled report's criteria as a whole.
				LocalScheduledReportR.ReportCriteria = GetReportCriteria();
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// Compares the XML form of the stored criteria with criteria rebuilt from the controls.
        /// Any difference, including sort columns or a date moved to its day bounds, counts as a
        /// change. With no scheduled report loaded it is never dirty.
        /// </summary>
        public override bool IsDirty()
        {
			// Each call rebuilds the criteria from the controls and stores nothing on the report.
			// When the agents tree is filled, it still writes DisplayAllSites onto
			// _currentReportCriteria.
			return _currentScheduledReportR != null && _currentScheduledReportR.ReportCriteria.ToXmlString() != GetReportCriteria().ToXmlString();
        }

		/// <summary>
		/// Checks the date order first, then every visible tree. It stops at the first failure, so
		/// at most one message is shown.
		/// </summary>
		protected override bool ValidateControl()
		{
            // The end date must not be earlier than the start date. Equal dates are allowed.
            if (dteEndDate.DateTime < dteStartDate.DateTime)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_ReportCriteriaControl_InvalidDateRangeMessage, 
                    StringResources.RES_DataEntryError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

			// Validate none of the visible tree controls have their first node unchecked, this means none of their siblings were selected either.
			foreach (var control in Controls)
			{
				// Only direct child controls found by type are checked, which covers every
				// TreeList added in InitializeComponent that is currently visible.
				if (control is DevExpress.XtraTreeList.TreeList)
				{
					DevExpress.XtraTreeList.TreeList treeList = (DevExpress.XtraTreeList.TreeList)control;
					if (treeList.Visible)
					{
						// A visible tree with no nodes, for example when offline, fails validation
						// without showing a message.
						if (treeList.Nodes.FirstNode == null)
						{
							return false;
						}

						// The root is Unchecked only when no child is checked, because any checked
						// child makes it Checked or Indeterminate.
						if (treeList.Nodes.FirstNode.CheckState == CheckState.Unchecked)
						{
                            // The message names the tree by its first column's caption.
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, string.Format(StringResources.RES_ReportCriteriaControl_NoItemsSelectedMessage, treeList.Columns[0].Caption), 
                                StringResources.RES_DataEntryError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
					}
				}
			}
			return true;
		}

		#region - Designer Generated -
		[SuppressMessage("Microsoft.Design", "CA1001", Justification = "Components will be disposed of in the dispose method")]
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		#region Designer generated controls
		private DevExpress.XtraEditors.LabelControl lblStartDate;
		private DevExpress.XtraEditors.LabelControl lblEndDate;
		private DevExpress.XtraEditors.DateEdit dteStartDate;
		private DevExpress.XtraEditors.DateEdit dteEndDate;
        private ReportSortOrderControl reportSortOrderControl1;
		/// <summary>
		/// Three-level site, policy type and policy tree with agents under each policy. The
		/// designer attaches AfterCheckNode to it.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList tlSitesPoliciesAgents;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlSitesPoliciesAgentsColumn1;
		private DevExpress.XtraEditors.LabelControl lblReportName;
		private DevExpress.XtraTreeList.TreeList tlSeverity;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlSeverityColumn1;
		private DevExpress.XtraTreeList.TreeList tlScanType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlScanTypeColumn1;
		private DevExpress.XtraTreeList.TreeList tlAPEventType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlAPEventTypeColumn1;
		private DevExpress.XtraTreeList.TreeList tlMonitors;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlMonitorsColumn1;
		private DevExpress.XtraTreeList.TreeList tlAction;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlDispositionColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.TreeList tlSiteService;
        private DevExpress.XtraTreeList.TreeList tlManufacturerProduct;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcManufacturerProductColumn1;
        private DevExpress.XtraTreeList.TreeList tlPatchSeverity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPatchSeverityColumn1;
        /// <summary>
        /// Same tree without agent nodes. Its handler is attached only by SetSitesPoliciesAgents or
        /// a direct handler call.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlSitesPolicies;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlSitesPoliciesColumn1;
        #endregion

		/// <summary>
		/// Creates the controls, applies localized text and layout from the resource file, and
		/// gives every tree check boxes with Indeterminate allowed and editing off. Only
		/// tlSitesPoliciesAgents, tlSeverity and tlSiteService get AfterCheckNode attached here.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Windows Designer")]
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportCriteriaControl));
			this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
			this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
			this.dteStartDate = new DevExpress.XtraEditors.DateEdit();
			this.dteEndDate = new DevExpress.XtraEditors.DateEdit();
			this.reportSortOrderControl1 = new Enterprise.ReportViewer.ReportSortOrderControl();
			this.tlSitesPoliciesAgents = new DevExpress.XtraTreeList.TreeList();
			this.tlSitesPoliciesAgentsColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lblReportName = new DevExpress.XtraEditors.LabelControl();
			this.tlSeverity = new DevExpress.XtraTreeList.TreeList();
			this.tlSeverityColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlScanType = new DevExpress.XtraTreeList.TreeList();
			this.tlScanTypeColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlAPEventType = new DevExpress.XtraTreeList.TreeList();
			this.tlAPEventTypeColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlMonitors = new DevExpress.XtraTreeList.TreeList();
			this.tlMonitorsColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlAction = new DevExpress.XtraTreeList.TreeList();
			this.tlDispositionColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlSiteService = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlManufacturerProduct = new DevExpress.XtraTreeList.TreeList();
			this.tlcManufacturerProductColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlPatchSeverity = new DevExpress.XtraTreeList.TreeList();
			this.tlcPatchSeverityColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlSitesPolicies = new DevExpress.XtraTreeList.TreeList();
			this.tlSitesPoliciesColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlSitesPoliciesAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlSeverity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlScanType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlAPEventType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlMonitors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlAction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlSiteService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlManufacturerProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPatchSeverity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSitesPolicies)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.Name = "lblStartDate";
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.Name = "lblEndDate";
            // 
            // dteStartDate
            // 
            resources.ApplyResources(this.dteStartDate, "dteStartDate");
            this.dteStartDate.Name = "dteStartDate";
            this.dteStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteStartDate.Properties.Buttons"))))});
            this.dteStartDate.Properties.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dteStartDate.Properties.NullValuePrompt = resources.GetString("dteStartDate.Properties.NullValuePrompt");
            this.dteStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteStartDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dteStartDate.Properties.VistaTimeProperties.NullValuePrompt");
            // 
            // dteEndDate
            // 
            resources.ApplyResources(this.dteEndDate, "dteEndDate");
            this.dteEndDate.Name = "dteEndDate";
            this.dteEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteEndDate.Properties.Buttons"))))});
            this.dteEndDate.Properties.NullValuePrompt = resources.GetString("dteEndDate.Properties.NullValuePrompt");
            this.dteEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dteEndDate.Properties.VistaTimeProperties.NullValuePrompt");
            // 
            // reportSortOrderControl1
            // 
            resources.ApplyResources(this.reportSortOrderControl1, "reportSortOrderControl1");
            this.reportSortOrderControl1.Name = "reportSortOrderControl1";
            // 
            // tlSitesPoliciesAgents
            // 
            this.tlSitesPoliciesAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlSitesPoliciesAgentsColumn1});
            resources.ApplyResources(this.tlSitesPoliciesAgents, "tlSitesPoliciesAgents");
            this.tlSitesPoliciesAgents.Name = "tlSitesPoliciesAgents";
            this.tlSitesPoliciesAgents.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlSitesPoliciesAgents.OptionsBehavior.Editable = false;
            this.tlSitesPoliciesAgents.OptionsMenu.EnableColumnMenu = false;
            this.tlSitesPoliciesAgents.OptionsMenu.EnableFooterMenu = false;
            this.tlSitesPoliciesAgents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSitesPoliciesAgents.OptionsView.ShowCheckBoxes = true;
            this.tlSitesPoliciesAgents.OptionsView.ShowIndicator = false;
            this.tlSitesPoliciesAgents.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            // 
            // tlSitesPoliciesAgentsColumn1
            // 
            resources.ApplyResources(this.tlSitesPoliciesAgentsColumn1, "tlSitesPoliciesAgentsColumn1");
            this.tlSitesPoliciesAgentsColumn1.FieldName = "Policies";
            this.tlSitesPoliciesAgentsColumn1.Name = "tlSitesPoliciesAgentsColumn1";
            // 
            // lblReportName
            // 
            this.lblReportName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblReportName.Appearance.Font")));
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Name = "lblReportName";
            // 
            // tlSeverity
            // 
            this.tlSeverity.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlSeverityColumn1});
            resources.ApplyResources(this.tlSeverity, "tlSeverity");
            this.tlSeverity.Name = "tlSeverity";
            this.tlSeverity.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlSeverity.OptionsBehavior.Editable = false;
            this.tlSeverity.OptionsMenu.EnableColumnMenu = false;
            this.tlSeverity.OptionsMenu.EnableFooterMenu = false;
            this.tlSeverity.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSeverity.OptionsView.ShowCheckBoxes = true;
            this.tlSeverity.OptionsView.ShowIndicator = false;
            this.tlSeverity.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            // 
            // tlSeverityColumn1
            // 
            resources.ApplyResources(this.tlSeverityColumn1, "tlSeverityColumn1");
            this.tlSeverityColumn1.FieldName = "Severity";
            this.tlSeverityColumn1.Name = "tlSeverityColumn1";
            // 
            // tlScanType
            // 
            this.tlScanType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlScanTypeColumn1});
            resources.ApplyResources(this.tlScanType, "tlScanType");
            this.tlScanType.Name = "tlScanType";
            this.tlScanType.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlScanType.OptionsBehavior.Editable = false;
            this.tlScanType.OptionsMenu.EnableColumnMenu = false;
            this.tlScanType.OptionsMenu.EnableFooterMenu = false;
            this.tlScanType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlScanType.OptionsView.ShowCheckBoxes = true;
            this.tlScanType.OptionsView.ShowIndicator = false;
            // 
            // tlScanTypeColumn1
            // 
            resources.ApplyResources(this.tlScanTypeColumn1, "tlScanTypeColumn1");
            this.tlScanTypeColumn1.FieldName = "Scan Type";
            this.tlScanTypeColumn1.Name = "tlScanTypeColumn1";
            // 
            // tlAPEventType
            // 
            this.tlAPEventType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlAPEventTypeColumn1});
            resources.ApplyResources(this.tlAPEventType, "tlAPEventType");
            this.tlAPEventType.Name = "tlAPEventType";
            this.tlAPEventType.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlAPEventType.OptionsBehavior.Editable = false;
            this.tlAPEventType.OptionsMenu.EnableColumnMenu = false;
            this.tlAPEventType.OptionsMenu.EnableFooterMenu = false;
            this.tlAPEventType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlAPEventType.OptionsView.ShowCheckBoxes = true;
            this.tlAPEventType.OptionsView.ShowIndicator = false;
            // 
            // tlAPEventTypeColumn1
            // 
            resources.ApplyResources(this.tlAPEventTypeColumn1, "tlAPEventTypeColumn1");
            this.tlAPEventTypeColumn1.FieldName = "AP Event Type";
            this.tlAPEventTypeColumn1.Name = "tlAPEventTypeColumn1";
            // 
            // tlMonitors
            // 
            this.tlMonitors.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlMonitorsColumn1});
            resources.ApplyResources(this.tlMonitors, "tlMonitors");
            this.tlMonitors.Name = "tlMonitors";
            this.tlMonitors.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlMonitors.OptionsBehavior.Editable = false;
            this.tlMonitors.OptionsMenu.EnableColumnMenu = false;
            this.tlMonitors.OptionsMenu.EnableFooterMenu = false;
            this.tlMonitors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMonitors.OptionsView.ShowCheckBoxes = true;
            this.tlMonitors.OptionsView.ShowIndicator = false;
            // 
            // tlMonitorsColumn1
            // 
            resources.ApplyResources(this.tlMonitorsColumn1, "tlMonitorsColumn1");
            this.tlMonitorsColumn1.FieldName = "Monitors";
            this.tlMonitorsColumn1.Name = "tlMonitorsColumn1";
            // 
            // tlAction
            // 
            this.tlAction.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlDispositionColumn1});
            resources.ApplyResources(this.tlAction, "tlAction");
            this.tlAction.Name = "tlAction";
            this.tlAction.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlAction.OptionsBehavior.Editable = false;
            this.tlAction.OptionsMenu.EnableColumnMenu = false;
            this.tlAction.OptionsMenu.EnableFooterMenu = false;
            this.tlAction.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlAction.OptionsView.ShowCheckBoxes = true;
            this.tlAction.OptionsView.ShowIndicator = false;
            // 
            // tlDispositionColumn1
            // 
            resources.ApplyResources(this.tlDispositionColumn1, "tlDispositionColumn1");
            this.tlDispositionColumn1.FieldName = "Action";
            this.tlDispositionColumn1.Name = "tlDispositionColumn1";
            // 
            // tlSiteService
            // 
            this.tlSiteService.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlSiteService, "tlSiteService");
            this.tlSiteService.Name = "tlSiteService";
            this.tlSiteService.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlSiteService.OptionsBehavior.Editable = false;
            this.tlSiteService.OptionsMenu.EnableColumnMenu = false;
            this.tlSiteService.OptionsMenu.EnableFooterMenu = false;
            this.tlSiteService.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSiteService.OptionsView.ShowCheckBoxes = true;
            this.tlSiteService.OptionsView.ShowIndicator = false;
            this.tlSiteService.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "SiteName";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // tlManufacturerProduct
            // 
            this.tlManufacturerProduct.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcManufacturerProductColumn1});
            resources.ApplyResources(this.tlManufacturerProduct, "tlManufacturerProduct");
            this.tlManufacturerProduct.Name = "tlManufacturerProduct";
            this.tlManufacturerProduct.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlManufacturerProduct.OptionsBehavior.Editable = false;
            this.tlManufacturerProduct.OptionsMenu.EnableColumnMenu = false;
            this.tlManufacturerProduct.OptionsMenu.EnableFooterMenu = false;
            this.tlManufacturerProduct.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlManufacturerProduct.OptionsView.ShowCheckBoxes = true;
            this.tlManufacturerProduct.OptionsView.ShowIndicator = false;
            // 
            // tlcManufacturerProductColumn1
            // 
            resources.ApplyResources(this.tlcManufacturerProductColumn1, "tlcManufacturerProductColumn1");
            this.tlcManufacturerProductColumn1.FieldName = "Product";
            this.tlcManufacturerProductColumn1.Name = "tlcManufacturerProductColumn1";
            // 
            // tlPatchSeverity
            // 
            this.tlPatchSeverity.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPatchSeverityColumn1});
            resources.ApplyResources(this.tlPatchSeverity, "tlPatchSeverity");
            this.tlPatchSeverity.Name = "tlPatchSeverity";
            this.tlPatchSeverity.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlPatchSeverity.OptionsBehavior.Editable = false;
            this.tlPatchSeverity.OptionsMenu.EnableColumnMenu = false;
            this.tlPatchSeverity.OptionsMenu.EnableFooterMenu = false;
            this.tlPatchSeverity.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlPatchSeverity.OptionsView.ShowCheckBoxes = true;
            this.tlPatchSeverity.OptionsView.ShowIndicator = false;
            // 
            // tlcPatchSeverityColumn1
            // 
            resources.ApplyResources(this.tlcPatchSeverityColumn1, "tlcPatchSeverityColumn1");
            this.tlcPatchSeverityColumn1.FieldName = "Product";
            this.tlcPatchSeverityColumn1.Name = "tlcPatchSeverityColumn1";
            // 
            // tlSitesPolicies
            // 
            this.tlSitesPolicies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlSitesPoliciesColumn1});
            resources.ApplyResources(this.tlSitesPolicies, "tlSitesPolicies");
            this.tlSitesPolicies.Name = "tlSitesPolicies";
            this.tlSitesPolicies.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlSitesPolicies.OptionsBehavior.Editable = false;
            this.tlSitesPolicies.OptionsMenu.EnableColumnMenu = false;
            this.tlSitesPolicies.OptionsMenu.EnableFooterMenu = false;
            this.tlSitesPolicies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSitesPolicies.OptionsView.ShowCheckBoxes = true;
            this.tlSitesPolicies.OptionsView.ShowIndicator = false;
            // 
            // tlSitesPoliciesColumn1
            // 
            resources.ApplyResources(this.tlSitesPoliciesColumn1, "tlSitesPoliciesColumn1");
            this.tlSitesPoliciesColumn1.FieldName = "Policies";
            this.tlSitesPoliciesColumn1.Name = "tlSitesPoliciesColumn1";
            // 
            // ReportCriteriaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlSitesPolicies);
            this.Controls.Add(this.tlPatchSeverity);
            this.Controls.Add(this.tlManufacturerProduct);
            this.Controls.Add(this.tlSiteService);
            this.Controls.Add(this.tlAction);
            this.Controls.Add(this.tlMonitors);
            this.Controls.Add(this.tlAPEventType);
            this.Controls.Add(this.tlScanType);
            this.Controls.Add(this.tlSeverity);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.tlSitesPoliciesAgents);
            this.Controls.Add(this.reportSortOrderControl1);
            this.Controls.Add(this.dteEndDate);
            this.Controls.Add(this.dteStartDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblStartDate);
            this.Name = "ReportCriteriaControl";
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSitesPoliciesAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSeverity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlScanType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAPEventType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMonitors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSiteService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlManufacturerProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPatchSeverity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSitesPolicies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container if one exists, then lets the base class release the
			// child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
