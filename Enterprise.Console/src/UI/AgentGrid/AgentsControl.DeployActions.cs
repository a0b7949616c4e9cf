/*
 * Backs the agent grid's context-menu actions. The actions deploy agents, queue uninstall or
 * catalog-removal commands, add machines to a policy's deployment scope, remove Hyper-V agents and
 * recolor the grid. Each action reads the selected rows of gvAgents, skips group rows, and passes
 * agent or policy data to the shared SALC object to save or queue. QueueDeferredWork and
 * GetSelectedAgentGuids form the shared path for commands that only need a list of agent GUIDs.
 * When the popup menu closes, gridPopupMenu_CloseUp removes this handler from CloseUp and removes
 * each ItemClick handler it matches by item name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SystemIcons = System.Drawing.SystemIcons;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Console.UI.AgentGrid
{
  public partial class AgentsControl : XtraUserControl
  {
    #region Grid Event Handlers
    
    #region Actions
    /// <summary>
    /// Deploy runs in four steps: make sure deployment credentials exist, pick an agent SKU and
    /// language, then write one pending deploy record per selected agent and trigger the pusher.
    /// Returning early at any step before the last loop leaves nothing saved.
    /// </summary>
    void Deploy(object sender, ItemClickEventArgs e)
    {
      // With no stored credentials, the credentials dialog comes first. Cancelling it stops the
      // deploy; any other result carries on.
      if (SALC.VssConfig.DeploymentSettings.Credentials.Count < 1)
      {
        using (DeploymentCredentialsDialog dlg = new DeploymentCredentialsDialog {SALC = SALC})
        {
          if (dlg.ShowDialog() == DialogResult.Cancel) return;
        }
      }

      // The WaitCursorChanger is disposed when the block ends, including on the early returns
      // below.
      using (new WaitCursorChanger(this))
      {
        int[] sel = gvAgents.GetSelectedRows();
        if (sel.Length > 0)
        {
          int agentSKU = (int)AgentProductCodeEnum.VEP;
          string agentLang = "EN";
          bool isUpgrade = false;
          // skuMax starts at 401 and is raised to the highest AGENTSKU among the selected rows.
          // Rows with 300 and 405 give 405; rows all below 401 leave it at 401. It only presets
          // the SKU shown in the chooser dialog.
          int skuMax = 401;
          foreach (var rowHandle in sel)
          {
            if (gvAgents.IsGroupRow(rowHandle)) continue;
            var polguid = (string) gvAgents.GetRowCellValue(rowHandle, "POLICYGUID");
            var pol = SALC.Policies.Values.Where(p => p.GUID == polguid).FirstOrDefault();

            if ((int) gvAgents.GetRowCellValue(rowHandle, "AGENTSKU") > skuMax)
              skuMax = (int) gvAgents.GetRowCellValue(rowHandle, "AGENTSKU");
          }

          // An empty language list stops the deploy with an error box before any agent or record
          // is saved.
          var availableLanguages = SALC.GetActiveAgentLanguages();
          if (availableLanguages.Count == 0)
          {
            XtraMessageBox.Show(string.Format(StringResources.AgentInstallation_NoPackagesAvailable_Text,
              Environment.NewLine, SALC.ProductCodeDescription),
              StringResources.AgentInstallation_NoPackagesAvailable_Title,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          agentLang = availableLanguages.First();

          // First() needs at least one active SKU, or it throws.
          var agentSKUs = SALC.GetActiveAgentSKUs();
          agentSKU = (int) agentSKUs.First();

          // With exactly one SKU and one language, the first of each is used with no prompt. The
          // dialog appears only when there is a real choice.
          if (agentSKUs.Count > 1 || availableLanguages.Count > 1)
          {
            using (var dlg = new ChooseAgentType(null, false))
            {
              // The chooser is preset to the first two characters of the registry culture code, in
              // upper case; "de-DE" gives "DE". The code needs that string to be at least two
              // characters long.
              var selectedlang = Arsenal.Utility.GetCultureCodeFromRegistry().Substring(0, 2).ToUpper();

              dlg.SALC = SALC;
              dlg.AgentProductSKU = skuMax;
              dlg.AgentLanguagecode = selectedlang;
              // Only OK takes the dialog's SKU and language; any other result ends the deploy
              // before the loop, so nothing is written.
              if (DialogResult.OK == dlg.ShowDialog(this))
              {
                agentSKU = dlg.AgentProductSKU;
                agentLang = dlg.AgentLanguagecode;
              }
              else
                return;
            }
          }

          // The second loop matches each row to an AgentData by AGENTGUID. Group rows are skipped,
          // as in the first loop.
          foreach (var rowHandle in sel)
          {
            if (gvAgents.IsGroupRow(rowHandle)) continue;
            AgentData agent =
              SALC.Agents.Values.Where(a => a.AGENTGUID == (string) gvAgents.GetRowCellValue(rowHandle, "AGENTGUID")).FirstOrDefault();

            // Only agents with status DeploymentFailed are moved to DeploymentPending and saved; other agents
            // keep their status but still get a deploy record. FirstOrDefault can return null, and
            // agent is dereferenced without a check.
            if (agent.AGENTSTATUS == (int)AgentStatusEnum.DeploymentFailed)
            {
              agent.AGENTSTATUSENUM = AgentStatusEnum.DeploymentPending;
              SALC.SaveAgent(agent);
            }

            // Each record starts as Pending, with MANUALPUSH set to true and the
            // ManualAgentInstallation reason. The status-check and attempt times are set to
            // Arsenal.Utility.NEVER, and ISBETA takes isUpgrade, which stays false here.
            // POLICYNAME is null when no policy has the agent's POLICYGUID.
            var deployDAO = new AgentDeployStatusDAO()
            {
              AGENTNAMEORIP = agent.AGENTNAME,
              AGENTDOMAIN = agent.AGENTDOMAIN,
              AGENTGUID = agent.AGENTGUID,
              AGENTLANGUAGE = agentLang,
              AGENTSKU = agentSKU,
              CREATEDAT = DateTime.UtcNow,
              DEPLOYAT = DateTime.Now,
              ISBETA = isUpgrade,
              LASTDEPLOYREASONID = (int)Arsenal.Data.LastAgentDeployReasonEnum.ManualAgentInstallation,
              LASTDEPLOYSTATUSID = (int)Arsenal.Data.LastAgentDeployStatusEnum.Pending,
              MANUALPUSH = true,
              PACKAGEMSILOG = string.Empty,
              LASTSTATUSCHECKAT = Arsenal.Utility.NEVER,
              LASTDEPLOYATTEMPTEDAT = Arsenal.Utility.NEVER,
              PACKAGERUNTIMELOG = string.Empty,
              POLICYGUID = agent.POLICYGUID,
              UPDATEDAT = DateTime.UtcNow,
              WIN32LASTDEPLOYSTATUSID = (int)Arsenal.Data.LastAgentDeployStatusEnum.Pending,
              COMPETITIVESOFTWARE = string.Empty,
              POLICYNAME = SALC.Policies.Values.Where(p => p.GUID == agent.POLICYGUID).Select(p => p.DisplayName).FirstOrDefault()
            };
            SALC.SaveAgentDeployStatus(deployDAO);

            // DeploymentPusher_DeployNow runs once for each non-group selected row, right after
            // that row's record is saved.
            SALC.DeploymentPusher_DeployNow();
          }

          // The information balloon appears after the loop, so it is shown once per deploy, not
          // once per agent.
          _notify.NotifyImage = SystemIcons.Information.ToBitmap();
          _notify.Show(this, StringResources.RES_Alert, StringResources.RES_AgentsControl_ZenvivioNotified, false);
        }
      }
    }

    /// <summary>
    /// The uninstall command is queued only if the user answers Yes. It covers every non-group
    /// selected row.
    /// </summary>
    void UninstallAgent(object sender, ItemClickEventArgs e)
    {
      if (DialogResult.Yes == XtraMessageBox.Show(ParentForm, StringResources.RES_AgentsControl_UninstallQuestion,
        Brand.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
      {
        QueueDeferredWork(DeferredWorkItemTypeEnum.UninstallAgent, string.Empty);
      }
    }

    /// <summary>
    /// AddToDeploymentScope adds each selected row's AGENTNAME to its policy's machine-list scope
    /// and saves that policy at once. If two rows share a policy, that policy is saved twice, and
    /// the second save includes both machines.
    /// </summary>
    void AddToDeploymentScope(object sender, ItemClickEventArgs e)
    {
      using (new WaitCursorChanger(this))
      {
        var sel = gvAgents.GetSelectedRows();
        if (sel.Length > 0)
        {
          foreach (var rowHandle in sel)
          {
            if (gvAgents.IsGroupRow(rowHandle)) continue;
            var agentguid = (string)gvAgents.GetRowCellValue(rowHandle, "AGENTGUID");
            var polguid = (string)gvAgents.GetRowCellValue(rowHandle, "POLICYGUID");
            // pol is null when no policy has this GUID, and such rows are skipped.
            var pol = SALC.Policies.Values.Where(p => p.GUID == polguid).FirstOrDefault();
            if (pol == null) continue;
            var machineName = (string)gvAgents.GetRowCellValue(rowHandle, "AGENTNAME");

            pol.DeploymentSettings.Scopes.AddMachineListScope(machineName);
            SALC.SavePolicy(pol);
          }
        }
      }
    }

    /// <summary>
    /// Catalog removal goes through the same confirm-then-queue path as uninstall, with its own
    /// prompt and caption.
    /// </summary>
    void RemoveAgentFromCatalog(object sender, ItemClickEventArgs e)
    {
      if (DialogResult.Yes == XtraMessageBox.Show(ParentForm, StringResources.RES_AgentsControl_RemoveFromCatalogQuestion,
        StringResources.RES_AgentsControl_RemoveAgents, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
      {
        QueueDeferredWork(DeferredWorkItemTypeEnum.RemoveAgentFromCatalog, string.Empty);
      }
    }

    /// <summary>
    /// RemoveHyperVAgentFromCatalog reads only the first selected row handle. In the Hyper-V grid
    /// it takes the parent GUID column; otherwise it takes FOREIGNAGENTGUID. The dialog receives
    /// that GUID and SALC.
    /// </summary>
    void RemoveHyperVAgentFromCatalog(object sender, ItemClickEventArgs e)
    {
      var vmGuid = string.Empty;
      if (IsHyperVGrid)
      {
        vmGuid = (string)gvAgents.GetRowCellValue(gvAgents.GetSelectedRows().FirstOrDefault(), "FOREIGNPARENTAGENTGUID");
      }
      else
      {
        vmGuid = (string)gvAgents.GetRowCellValue(gvAgents.GetSelectedRows().FirstOrDefault(), "FOREIGNAGENTGUID");
      }
      
      using (var removeAgent = new RemoveHyperVAgentDialog(SALC, vmGuid))
      {
        removeAgent.ShowDialog();
      }
    }

    /// <summary>
    /// The grid colors are reapplied only when the color dialog closes with OK.
    /// </summary>
    void ChangeGridColors(object sender, ItemClickEventArgs e)
    {
      using (AgentStatusColor chgColor = new AgentStatusColor())
      {
        chgColor.ShowDialog();
        if (DialogResult.OK == chgColor.DialogResult)
        {
          UpdateGridColors();
        }
      }
    }

    /// <summary>
    /// QueueDeferredWork gathers the selected agent GUIDs and queues one command of the given type
    /// for all of them, passing true as the third argument. Any exception is logged and not
    /// rethrown, so the caller and user get no error.
    /// </summary>
    private void QueueDeferredWork(DeferredWorkItemTypeEnum type, string data)
    {
      try
      {
        using (new WaitCursorChanger(this))
        {
          List<string> agentGuids = GetSelectedAgentGuids();
          SALC.QueueAgentCommand(type, data, true, agentGuids);
        }
      }
      catch (Exception ex)
      {
        Logger.Instance.Error(ex, "Failed to queue deferred work for agents.");
      }
    }

    /// <summary>
    /// Group rows are left out. Each AGENTGUID cell value is converted with ToString, so a null
    /// cell would throw. With no selection the list is empty.
    /// </summary>
    private List<string> GetSelectedAgentGuids()
    {
      var agentGuids = new List<string>();
      foreach (var rowHandle in gvAgents.GetSelectedRows())
      {
        if (!gvAgents.IsGroupRow(rowHandle))
        {
          agentGuids.Add(gvAgents.GetRowCellValue(rowHandle, "AGENTGUID").ToString());
        }
      }

      return agentGuids;
    }
    #endregion
    #region GridPopupMenu
    /// <summary>
    /// The handler first removes itself from CloseUp. It then walks every item in barManager1 and
    /// removes the ItemClick handler matched to the item's name.
    /// </summary>
    private void gridPopupMenu_CloseUp(object sender, EventArgs e)
    {
      gridPopupMenu.CloseUp -= gridPopupMenu_CloseUp;
      foreach(var barItem in barManager1.Items)
      {
        // Links[0] requires every bar item to have at least one link. The name is read through
        // that link's Item.
        var barItemLink = ((BarItem) barItem).Links[0];
        switch(barItemLink.Item.Name)
        {
          case "barPrint":
            barItemLink.Item.ItemClick -= Print;
            break;
          case "barRefresh":
            barItemLink.Item.ItemClick -= RefreshClick;
            break;
          case "barCollapseAll":
            barItemLink.Item.ItemClick -= CollapseAll;
            break;
          case "barExpandAll":
            barItemLink.Item.ItemClick -= ExpandAll;
            break;
          case "barAgentDetails":
            barItemLink.Item.ItemClick -= Details;
            break;
          case "barEditNote":
            barItemLink.Item.ItemClick -= EditNote;
            break;
          case "barCheckAgentSoftUpdate":
            barItemLink.Item.ItemClick -= CheckForSoftwareUpdates;
            break;
          case "barScheduleAgentUpgrades":
            barItemLink.Item.ItemClick -= ScheduleAgentUpgrades;
            break;
          case "barCheckAgentThreat":
            barItemLink.Item.ItemClick -= CheckForThreatUpdates;
            break;
          case "barForceFullThreatUpdate":
            barItemLink.Item.ItemClick -= ForceFullThreatUpdate;
            break;
          case "barPurgeDeferredWork":
            barItemLink.Item.ItemClick -= PurgeDeferredWork;
            break;
          case "barSayHello":
            barItemLink.Item.ItemClick -= SayHello;
            break;
          case "barCheckPolicyUpdate":
            barItemLink.Item.ItemClick -= CheckPolicyUpdate;
            break;
          case "barPingAgent":
            barItemLink.Item.ItemClick -= PingAgent;
            break;
          case "barShutdownAgent":
            barItemLink.Item.ItemClick -= ShutdownAgent;
            break;
          case "barStartAgent":
            barItemLink.Item.ItemClick -= StartAgent;
            break;
          case "barIssueRestartCommand":
            barItemLink.Item.ItemClick -= IssueRestartCommand;
            break;
          case "barApplyAgentUpgrade":
            break;
          case "barDeepScan":
            barItemLink.Item.ItemClick -= DeepScan;
            break;
          case "barQuickScan":
            barItemLink.Item.ItemClick -= QuickScan;
            break;
          case "barInstallApprovedPatches":
            barItemLink.Item.ItemClick -= InstallApprovedPatches;
            break;
          case "barScanForMissingPatches":
            barItemLink.Item.ItemClick -= ScanForMissingPatches;
            break;
          case "barAbortScan":
            barItemLink.Item.ItemClick -= AbortScan;
            break;
          case "barPauseScan":
            barItemLink.Item.ItemClick -= PauseScan;
            break;
          case "barResumeScan":
            barItemLink.Item.ItemClick -= ResumeScan;
            break;
          case "barReassignAgent":
            barItemLink.Item.ItemClick -= ReassignAgent;
            break;
          case "barDisposition":
            barItemLink.Item.ItemClick -= Disposition;
            break;
          case "barAddAgent":
            barItemLink.Item.ItemClick -= AddAgent;
            break;
          case "barDeploy":
            barItemLink.Item.ItemClick -= Deploy;
            break;
          case "barUninstallAgent":
            barItemLink.Item.ItemClick -= UninstallAgent;
            break;
          case "barAddToDeploymentScope":
            barItemLink.Item.ItemClick -= AddToDeploymentScope;
            break;
          case "barRemoveAgentFromCatalog":
            barItemLink.Item.ItemClick -= RemoveAgentFromCatalog;
            break;
          case "barGridColor":
            barItemLink.Item.ItemClick -= ChangeGridColors;
            break;
          // Several items share handlers: the Android scan uses DeepScan, the Android threat
          // update uses ForceFullThreatUpdate, and lost device uses Details.
          case "barScanAndroid":
            barItemLink.Item.ItemClick -= DeepScan;
            break;
          case "barForceFullThreatUpdateAndroid":
            barItemLink.Item.ItemClick -= ForceFullThreatUpdate;
            break;
          case "barLostDevice":
            barItemLink.Item.ItemClick -= Details;
            break;
          case "barDeactivateDevice":
            barItemLink.Item.ItemClick -= DeactivateDevice;
            break;
          case "barRemoveHyperVAgentFromCatalog":
            barItemLink.Item.ItemClick -= RemoveHyperVAgentFromCatalog;
            break;
          // Both Hyper-V removal items use the same handler, which picks its GUID column from
          // IsHyperVGrid.
          case "barRemoveHyperVAgentFromCatalogForVM":
            barItemLink.Item.ItemClick -= RemoveHyperVAgentFromCatalog;
            break;
          default:
            break;
        }
      }
    }
    #endregion

    #endregion
  }
}
