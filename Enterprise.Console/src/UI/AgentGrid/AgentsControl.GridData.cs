/*
 * Keeps the agent grid's bound list in step with agent change notifications, and loads the grid's
 * status colors from an XML config file. UpdateAgentGridData walks the changed agent GUIDs and,
 * for each one, replaces, adds or removes a row in the binding source's list. The choice depends
 * on whether the agent is still a protected computer and whether its policy is in PolicyGuids.
 * UpdateGridColors reads a highlight flag and background/foreground color pairs into the control's
 * fields, then applies the selected pair to the view's row appearances. Both methods log
 * exceptions and swallow them.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.Linq;
using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI;
using Enterprise.Logging;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentsControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A changed agent that is protected and whose policy is in PolicyGuids is replaced in
        /// place or added. One that is protected but has another policy loses its existing row, and
        /// one no longer protected is removed. For example, an agent moved to a policy outside
        /// PolicyGuids disappears from the grid.
        /// </summary>
        private void UpdateAgentGridData(AgentsChangedEventArgs e)
        {
            try
            {
                SuspendLayout();

                // The cast assumes the binding source's DataSource is a List<AgentData>, and
                // changes made here go to that same list.
                List<AgentData> agents = (List<AgentData>)agentDataBindingSource.DataSource;

                foreach (string agentGuid in e.ChangedAgentGuids)
                {
                    // agent is null when this GUID has no row in the grid yet.
                    AgentData agent = agents.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();

                    if (SALC.ProtectedComputers.ContainsKey(agentGuid))
                    {
                        AgentData updatedAgent = SALC.Agents[agentGuid];

                        if (PolicyGuids.Contains(updatedAgent.POLICYGUID))
                        {
                            if (agent != null)
                            {
                                // Writing by index changes the underlying list directly, so no
                                // list-change notification is raised for it; the ResetBindings
                                // call in finally is what makes the grid show the new object.
                                agents[agents.IndexOf(agent)] = updatedAgent;
                            }
                            else
                            {
                                // Adding through the binding source appends to the same list that
                                // was cast above.
                                agentDataBindingSource.Add(updatedAgent);
                            }
                        }
                        else if (agent != null)
                        {
                            agentDataBindingSource.Remove(agent);
                        }
                    }
                    else
                    {
                        agentDataBindingSource.Remove(agent);
                    }                     
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so GUIDs after the failing one are not processed,
                // while rows already changed stay changed.
                Logger.Instance.Error(ex, "Failed to update agents grid data.");
            }
            finally
            {
                ResumeLayout();
                // ResetBindings(false) makes bound controls reread every item without refreshing
                // the schema, which also covers the in-place replacements.
                agentDataBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// The HighlightRow flag is an attribute on the root element, and each color is a child
        /// element holding a signed 32-bit ARGB integer.
        /// </summary>
        private void UpdateGridColors()
        {
            try
            {
                string path = Utility.GetConfigFilePath("AgentGridStatusColors.xml");

                XElement doc = XElement.Load(path);

                _highlightRow = Convert.ToBoolean(doc.Attribute("HighlightRow").Value);

                // A missing element or non-numeric text throws here or on a later line, and every
                // field after that point keeps its previous value.
                _clrAgentShutdownBackground = Color.FromArgb(Convert.ToInt32(doc.Element("AgentShutdownBackground").Value));
                _clrAgentShutdownForeground = Color.FromArgb(Convert.ToInt32(doc.Element("AgentShutdownForeground").Value));
                _clrDeployingBackground = Color.FromArgb(Convert.ToInt32(doc.Element("DeployingBackground").Value));
                _clrDeployingForeground = Color.FromArgb(Convert.ToInt32(doc.Element("DeployingForeground").Value));
                _clrInactiveBackground = Color.FromArgb(Convert.ToInt32(doc.Element("InactiveBackground").Value));
                _clrInactiveForeground = Color.FromArgb(Convert.ToInt32(doc.Element("InactiveForeground").Value));
                _clrNormalOperationBackground = Color.FromArgb(Convert.ToInt32(doc.Element("NormalOperationBackground").Value));
                _clrNormalOperationForeground = Color.FromArgb(Convert.ToInt32(doc.Element("NormalOperationForeground").Value));
                _clrNotInstalledBackground = Color.FromArgb(Convert.ToInt32(doc.Element("NotInstalledBackground").Value));
                _clrNotInstalledForeground = Color.FromArgb(Convert.ToInt32(doc.Element("NotInstalledForeground").Value));
                _clrProblemBackground = Color.FromArgb(Convert.ToInt32(doc.Element("ProblemBackground").Value));
                _clrProblemForeground = Color.FromArgb(Convert.ToInt32(doc.Element("ProblemForeground").Value));
                _clrRebootRequiredBackground = Color.FromArgb(Convert.ToInt32(doc.Element("RebootRequiredBackground").Value));
                _clrRebootRequiredForeground = Color.FromArgb(Convert.ToInt32(doc.Element("RebootRequiredForeground").Value));
                _clrScanningBackground = Color.FromArgb(Convert.ToInt32(doc.Element("ScanningBackground").Value));
                _clrScanningForeground = Color.FromArgb(Convert.ToInt32(doc.Element("ScanningForeground").Value));
                _clrScanPausedBackground = Color.FromArgb(Convert.ToInt32(doc.Element("ScanPausedBackground").Value));
                _clrScanPausedForeground = Color.FromArgb(Convert.ToInt32(doc.Element("ScanPausedForeground").Value));
                _clrUpdatingDefsBackground = Color.FromArgb(Convert.ToInt32(doc.Element("UpdatingDefsBackground").Value));
                _clrUpdatingDefsForeground = Color.FromArgb(Convert.ToInt32(doc.Element("UpdatingDefsForeground").Value));
                _clrUpdatingSoftwareBackground = Color.FromArgb(Convert.ToInt32(doc.Element("UpdatingSoftwareBackground").Value));
                _clrUpdatingSoftwareForeground = Color.FromArgb(Convert.ToInt32(doc.Element("UpdatingSoftwareForeground").Value));
                _clrSelectedBackground = Color.FromArgb(Convert.ToInt32(doc.Element("SelectedBackground").Value));
                _clrSelectedForeground = Color.FromArgb(Convert.ToInt32(doc.Element("SelectedForeground").Value));
                _clrSoftwareUpdateAvailableBackground = Color.FromArgb(Convert.ToInt32(doc.Element("SoftwareUpdateAvailableBackground").Value));
                _clrSoftwareUpdateAvailableForeground = Color.FromArgb(Convert.ToInt32(doc.Element("SoftwareUpdateAvailableForeground").Value));

                // Set focused and selected row colors to match what we normally use
                gvAgents.Appearance.SelectedRow.BackColor = _clrSelectedBackground;
                // The focused row and the row shown when the grid loses focus get the same
                // background as selected rows, so a selected row looks alike in every state.
                gvAgents.Appearance.FocusedRow.BackColor = _clrSelectedBackground;
                gvAgents.Appearance.HideSelectionRow.BackColor = _clrSelectedBackground;

                // The foreground colors are set the same way as the backgrounds, so the text
                // contrast matches the configured selection pair.
                gvAgents.Appearance.FocusedRow.ForeColor = _clrSelectedForeground;
                gvAgents.Appearance.SelectedRow.ForeColor = _clrSelectedForeground;
                gvAgents.Appearance.HideSelectionRow.ForeColor = _clrSelectedForeground;
            }
            catch (Exception ex)
            {
                // Because the exception is swallowed, a bad or missing file leaves the colors and
                // the highlight flag at whatever values they had before, possibly partly updated.
                Logger.Instance.Error(ex, "Failed to load agent status grid colors.");
            }
        }
    }
}
