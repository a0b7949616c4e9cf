/*
 * Lists the agents that another site protects for one policy and keeps that list current while the
 * dialog is open. The constructor subscribes to the client's AgentsChanged event, and FormClosing
 * unsubscribes. Each event is marshalled to the UI thread, where only the changed agents are
 * merged from a fresh query into the bound list. The Load handler runs the first query, and the
 * Refresh button asks the client to inquire the listed computers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class ProtectedByAnotherSite : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed to every protected-by-another-site query.
        /// </summary>
        private string PolicyGuid = string.Empty;

        private SiteAccessLayerClient _SALC { get; set; }

        public ProtectedByAnotherSite(SiteAccessLayerClient SALC, string policyGuid)
        {
            InitializeComponent();
            this.PolicyGuid = policyGuid;
            _SALC = SALC;

            // Events that arrive before the window handle exists are dropped by OnAgentsChanged.
            _SALC.AgentsChanged += OnAgentsChanged;
        }

        private void ProtectedByAnotherSite_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;

            DevExpressHelper.InitializeGrid(gvComputer, "ProtectedByAnotherSiteLayout.xml");

            grdComputers.DataSource = agentDataBindingSource;
            // The merge code casts this DataSource back to List<AgentData>, so it must stay a list
            // of that type.
            agentDataBindingSource.DataSource = _SALC.GetAgentsProtectedByOtherVSS(this.PolicyGuid);
        }

        private void ProtectedByAnotherSite_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            _SALC.AgentsChanged -= OnAgentsChanged;
        }

        private delegate void UpdateProtectedByAnotherSiteGridDelegate(AgentsChangedEventArgs e);
        /// <summary>
        /// For each GUID reported as changed, compares the fresh query with the bound list. An
        /// agent present in both is replaced in place, one only in the query is added, and one only
        /// in the grid is removed.
        /// </summary>
        private void UpdateProtectedByOtherSiteGridData(AgentsChangedEventArgs e)
        {
            try
            {
                SuspendLayout();

                List<AgentData> gridData = (List<AgentData>)agentDataBindingSource.DataSource;
                List<AgentData> changedData = _SALC.GetAgentsProtectedByOtherVSS(this.PolicyGuid);

                // If an agent in the list was changed, update what is in the list.
                // Otherwise add it to the list. Order isn't important, so just add it
                // to the end.
                foreach(string agentGuid in e.ChangedAgentGuids)
                {
                    // For example, with A and B in the grid, changed GUIDs B and C, and a query
                    // returning A and C, B is removed, C is added, and A is untouched because it
                    // was not reported as changed.
                    AgentData oldData = gridData.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();
                    AgentData newData = changedData.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();

                    if(newData != null)
                    {
                        if(oldData != null)
                        {
                            // Update data
                            gridData[gridData.IndexOf(oldData)] = newData;
                        }
                        else
                        {
                            // Add agent
                            agentDataBindingSource.Add(newData);
                        }
                    }
                    else if (oldData != null)
                    {
                        // Remove agent
                        agentDataBindingSource.Remove(oldData);
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures are only logged; anything merged before the error stays, and
                // ResumeLayout still runs.
                Logger.Instance.Error(ex, "Failed to update protected by other site computers grid data.");
            }
            finally
            {
                ResumeLayout();
            }
        }

        private void OnAgentsChanged(object sender, AgentsChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                // Invoke runs the merge on the UI thread and blocks the raising thread until it
                // finishes.
                Invoke(new UpdateProtectedByAnotherSiteGridDelegate(UpdateProtectedByOtherSiteGridData), new object[] { e });
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ProtectedByAnotherSite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                // F1 opens the help topic for this dialog.
                HelpManager.ShowHelp(this, HelpTopicEnum.HELP_CONSOLE_AGENTS_PROTECTED_BY_ANOTHER_VSS);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Does nothing when disconnected or when no agent is protected by another site; the
            // GUIDs are re-queried rather than taken from the grid.
            if( _SALC.IsConnected )
            {
                List<string> ids = _SALC.GetAgentsProtectedByOtherVSS(this.PolicyGuid).ConvertAll(a => a.AGENTGUID);
                if( ids.Count > 0 )
                {
                    _SALC.InquireComputers(ids);
                }
            }
        }
    }
}
