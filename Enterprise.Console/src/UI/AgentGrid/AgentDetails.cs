/*
 * Shows one agent's details in a tabbed dialog that builds a tab's content only when that tab is
 * shown. The constructor maps each tab page name to a user-control type. On load, the dialog hides
 * tabs that don't fit the agent's device type and VM role, fills the current page and then picks a
 * start tab. Each page change disposes the controls on the page being left, then creates,
 * configures and refreshes a new IAgentTabPage for the new page, so only the shown tab holds
 * content. F1 and F5 act on that tab.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.AgentGrid
{
  public partial class AgentDetails : DevExpress.XtraEditors.XtraForm
  {
    private readonly SiteAccessLayerClient _salc;
    /// <summary>
    /// Keyed by tab page Name. UpdatePage looks up the selected page here, so a page can be filled
    /// only if the constructor added its name.
    /// </summary>
    private Dictionary<string, Type> agentsTabs = new Dictionary<string, Type>();
    private readonly AgentData _agent;
      public readonly bool _showLostDeviceTab;

    public AgentDetails(SiteAccessLayerClient salc, AgentData agent, bool showLostDeviceTab)
    {
      this.InitializeComponent();
      this._salc = salc;
      this._showLostDeviceTab = showLostDeviceTab;
      this._agent = agent;

      this.agentsTabs.Add(this.tabAgentDetails.Name, typeof(AgentDetailsTab));
      this.agentsTabs.Add(this.tabAgentEnvironment.Name, typeof(AgentEnvironmentTab));
      this.agentsTabs.Add(this.tabLastScanSummary.Name, typeof(LastScanSummaryTab));
      this.agentsTabs.Add(this.tabQuarantine.Name, typeof(AgentQuarantineTab));
      this.agentsTabs.Add(this.tabScanHistory.Name, typeof(AgentScanHistoryTab));
      // Only Android and iOS agents get a lost-device control type; for any other device type the
      // lost-device page has no entry.
      if (agent.DEVICETYPE == (int)AgentDeviceTypeEnum.android)
      {
        this.agentsTabs.Add(this.tabLostDevice.Name, typeof(LostDeviceTab));
      }
      else if (agent.DEVICETYPE == (int)AgentDeviceTypeEnum.ios)
      {
        this.agentsTabs.Add(this.tabLostDevice.Name, typeof(iOSLostDeviceTab));
      }
      this.agentsTabs.Add(this.tabApHistory.Name, typeof(AgentApHistoryTab));
      this.agentsTabs.Add(this.tabEmailAvHistory.Name, typeof(AgentEmailAvHistoryTab));
      this.agentsTabs.Add(this.tabMissingPatches.Name, typeof(AgentMissingPatchesTab));
      this.agentsTabs.Add(this.tabInstalledPatches.Name, typeof(AgentInstalledPatchesTab));
      this.agentsTabs.Add(this.tabDeviceControl.Name, typeof(AgentDeviceControlTab));
    }

    private void AgentTabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        this.UpdatePage(e.PrevPage);
    }

    private void UpdatePage(DevExpress.XtraTab.XtraTabPage PrevPage)
    {
        // PrevPage is null on the first call from Load, so nothing is disposed then.
        if (PrevPage != null)
        {
            foreach (Control control in PrevPage.Controls)
            {
                control.Dispose();
            }
        }

      // Throws KeyNotFoundException if the selected page's name is not a key in agentsTabs. A
      // created type that doesn't implement IAgentTabPage is dropped without being added.
      var page = Activator.CreateInstance(this.agentsTabs[this.AgentTabs.SelectedTabPage.Name]) as IAgentTabPage;
      if (page != null)
        {
            page.AgentGuid = this._agent.AGENTGUID;
            page.GridPopupMenu = this.DetailsPopupMenu;
            page.SALC = this._salc;
            page.RefreshControlData();

            this.AgentTabs.SelectedTabPage.Controls.Add(page as Control);
      }
    }

    private void AgentDetails_Load(object sender, EventArgs e)
    {
        // Order matters here: UpdatePage(null) fills the designer's initially selected page.
        // Setting SelectedTabPage afterwards raises SelectedPageChanged, which disposes that
        // content and builds the start tab's content through UpdatePage.
        this.Icon = Brand.BrandedIcon;

        // Hide the tabs that are not appropriate for each device type.
        HideTabsBasedOnAgentDeviceType();

        // Update the current page to get the proper data.
        UpdatePage(null);

        // setting the default tab
        // lost devices jump to the lost device tab
        if (_showLostDeviceTab)
          this.AgentTabs.SelectedTabPage = this.tabLostDevice;
        else if ((AgentDeviceTypeEnum)_agent.DEVICETYPE == AgentDeviceTypeEnum.android)
          this.AgentTabs.SelectedTabPage = this.tabAgentEnvironment;
        else
          this.AgentTabs.SelectedTabPage = this.tabAgentEnvironment;

      // With an empty name, the title from the designer's resources stays.
      if (!String.IsNullOrEmpty(this._agent.AGENTNAME))
      {
        this.Text = string.Format(StringResources.AgentDetails_Title, this._agent.AGENTNAME);
      }
    }


      // Show the tabs that are appropriate for each VM role type.
        private void SetHyperVTabs(AgentData agent)
        {
            // Missing patches is made visible first, so that only Hyper-V VMs and hosts lose it,
            // together with email AV history and installed patches.
            var vmRole = (VMRoleEnum) agent.VMROLE;
            tabMissingPatches.PageVisible = true;
            switch (vmRole)
            {
                case VMRoleEnum.HyperV_VM:
                case VMRoleEnum.HyperV_Host:
                    tabEmailAvHistory.PageVisible = false;
                    tabMissingPatches.PageVisible = false;
                    tabInstalledPatches.PageVisible = false;
                    break;
            }
        }

    // Show or hide the tabs based on the device type.
    private void HideTabsBasedOnAgentDeviceType()
    {
      var deviceType = (AgentDeviceTypeEnum)this._agent.DEVICETYPE;
      // Check the VM role and show/hide the appropriate tabs.
      // Even though this is a VM the tabs need to be added based on the type the vm is acting as.
        SetHyperVTabs(this._agent);
      // Runs after SetHyperVTabs, so the Exchange, Android and iOS cases override its choices.
      // Every branch hides the agent-details page.
      switch (deviceType)
      {
        case AgentDeviceTypeEnum.Exchange:
          this.tabAgentDetails.PageVisible = false;
          this.tabLostDevice.PageVisible = false;
          this.tabApHistory.PageVisible = false;
          this.tabEmailAvHistory.PageVisible = false;
          this.tabMissingPatches.PageVisible = false;
          this.tabInstalledPatches.PageVisible = false;
          break;
        case AgentDeviceTypeEnum.android:
          this.tabAgentDetails.PageVisible = false;
          this.tabQuarantine.PageVisible = false;
          this.tabApHistory.PageVisible = false;
          this.tabEmailAvHistory.PageVisible = false;
          this.tabMissingPatches.PageVisible = false;
          this.tabInstalledPatches.PageVisible = false;
          break;
        case AgentDeviceTypeEnum.ios:
          this.tabAgentDetails.PageVisible = false;
          this.tabQuarantine.PageVisible = false;
          this.tabApHistory.PageVisible = false;
          this.tabEmailAvHistory.PageVisible = false;
          this.tabMissingPatches.PageVisible = false;
          this.tabInstalledPatches.PageVisible = false;
          this.tabLastScanSummary.PageVisible = false;
          this.tabScanHistory.PageVisible = false;
          break;

        // Workstation or Vm tabs.
        default:
          this.tabAgentDetails.PageVisible = false;
          this.tabLostDevice.PageVisible = false;
          // With VMROLE equal to None, the patch tabs follow the premium tier and device control
          // follows endpoint security. For other roles, the patch visibility set by SetHyperVTabs
          // stays, and device control keeps the designer's hidden default.
          if (this._agent.VMROLE == (int)VMRoleEnum.None)
        {
          tabMissingPatches.PageVisible = _salc.IsPremiumOrBetter;
          tabInstalledPatches.PageVisible = _salc.IsPremiumOrBetter;
                    tabDeviceControl.PageVisible = _salc.IsEndpointSecurity;
                    tabFilteredContent.PageVisible = false;
        }
          break;
      }
    }


      private void AgentDetails_KeyDown(object sender, KeyEventArgs e)
      {
          // KeyPreview is set in the designer, so the form receives keys before its child
          // controls. The control that UpdatePage adds is expected at Controls[0].
          IAgentTabPage tabPage = this.AgentTabs.SelectedTabPage.Controls[0] as IAgentTabPage;
          if (tabPage == null) return;

          if (e.KeyData == Keys.F1)
              ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, tabPage.HelpTopic);
          if (e.KeyData == Keys.F5)
              tabPage.RefreshControlData();
      }
  }
}
