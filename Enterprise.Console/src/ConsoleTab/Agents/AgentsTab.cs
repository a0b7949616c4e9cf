/*
 * Hosts an agent grid on a console tab and configures it when the tab is loaded. LoadControl hands
 * the policy list and the site access client to the grid, picks a layout file from the first
 * policy's type, builds the grid and subscribes to its install request. SALC must be set before
 * LoadControl, since the policy lookup reads from it. The grid's install request is raised again
 * as this tab's own event, with the tab as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Console.UI;
using Enterprise.Console.UI.AgentGrid;
using ZENVIVIO.Business.CommonUI.Help;


namespace Enterprise.Console.ConsoleTab.Agents
{
  public partial class AgentsTab : DevExpress.XtraEditors.XtraUserControl, IConsoleTabPage
  {
    public PopupMenu PopupGrid { get; set; }
    public SiteAccessLayerClient SALC { get; set; }

    public event EventHandler AgentsTab_RightClickedToInstallWindowsAgent;
    
    public HelpTopicEnum HelpTopic
    {
      get { return HelpTopicEnum.HELP_CONSOLE_AGENTS; }
    }
    
    public AgentsTab()
    {
      InitializeComponent();
    }

    public void LoadControl(List<string> PolicyGuids)
    {
      Dock = System.Windows.Forms.DockStyle.Fill;
      agentsControl1.PolicyGuids = PolicyGuids;
      agentsControl1.SALC = SALC;
      // Only the first policy in the list decides the layout, whatever types the later policies
      // have.
      var policyType = SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType;
      if (policyType == (int) PolicyTypeEnum.Android)
        agentsControl1.LayoutFileName = "AndroidAgentsGridLayout.xml";
      else if (policyType == (int)PolicyTypeEnum.iOS)
        agentsControl1.LayoutFileName = "iOSAgentsGridLayout.xml";
      else if (policyType == (int)PolicyTypeEnum.Mac)
        agentsControl1.LayoutFileName = "MacAgentsGridLayout.xml";
      else if (policyType == (int)PolicyTypeEnum.HyperV)
        agentsControl1.LayoutFileName = "HyperVAgentsGridLayout.xml";
      else
        agentsControl1.LayoutFileName = "AgentsGridLayout.xml";
      
      // Called after PolicyGuids, SALC and LayoutFileName are assigned, so those values are in
      // place when the grid is initialized.
      agentsControl1.InitializeAgentGrid();
      agentsControl1.AgentsControl_RightClickedToInstallWindowsAgent += RightClickedToInstallWindowsAgent;
    }

    //Pass the event to the add agent button to open up the deployment tool later
    private void RightClickedToInstallWindowsAgent(object sender, EventArgs e)
    {
      // Copied to a local so the null check and the call use the same handler list.
      var handler = AgentsTab_RightClickedToInstallWindowsAgent;
      if (handler != null)
        handler(this, new EventArgs());
    }

    
  }
}
