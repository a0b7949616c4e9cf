/*
 * Base control for the agent installation wizard pages: it holds the site access client and policy
 * that the install code reads, and offers virtual hooks (counts, dirty flag, enabling, grid
 * refresh) that return neutral defaults here. Two InstallAgents overloads deploy agents through
 * SALC.AddAgents, one for a single named computer and one for the rows selected in a grid. Before
 * deploying, each may show an incompatible-software warning (when the policy uses CART and the
 * console prompt setting is on) and a credentials dialog (when no deployment credentials are
 * stored); cancelling either stops the install. GetComputersOnDomain keeps its search inputs in
 * fields, runs a modal search dialog and returns the list that dialog produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.Dialogs;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentInstallation
{
    public partial class BaseOptions : XtraUserControl
    {
        #region Properties

        /// <summary>
        /// SALC and CurrentPolicy must be assigned before InstallAgents is called, because both
        /// overloads read them directly.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }
        public PolicyXmlData CurrentPolicy { get; set; }
        /// <summary>
        /// Read only by the grid overload of InstallAgents; the single-computer overload takes the
        /// SKU and language code as arguments.
        /// </summary>
        protected int _agentSku;
        protected string _agentLanaguageCode;

        /// <summary>
        /// Pages override these; the base reports zero computers and an unchanged state.
        /// </summary>
        public virtual int TotalComputers
        {
            get { return 0; }
        }

        public virtual int SelectedComputers
        {
            get { return 0; }
        }

        public virtual bool IsDirty
        {
            get { return false; }
        }

        private bool _hideInstalled;
        private string _domain;
        /// <summary>
        /// Replaced with a new list on every GetComputersOnDomain call, then overwritten by the
        /// search dialog's result.
        /// </summary>
        private List<ComputersEligibleForInstall> _computers { get; set; }

        /// <summary>
        /// Probes by binding to rootDSE and enumerating its children, so every read repeats the
        /// LDAP query; any exception, such as no reachable directory, yields false.
        /// </summary>
        protected bool IsActiveDirectoryAvailable
        {
            get
            {
                try
                {
                    var root = new System.DirectoryServices.DirectoryEntry("LDAP://rootDSE");
                    root.Children.Cast<System.DirectoryServices.DirectoryEntry>().Count();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion

        #region Constructors

        public BaseOptions()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Members

        public virtual void EnableControls()
        {
        }

        #region Refresh Computers Grid

        public virtual void RefreshComputersGrid()
        {
        }

        #endregion

        #region Install Agents

        /// <summary>
        /// Runs the CART warning before the credentials check, the reverse of the grid overload.
        /// </summary>
        public virtual void InstallAgents(string computerName, int agentSku, string agentLanguageCode)
        {
            //if install is cart we should check for incompatible software
            if (CurrentPolicy.DeploymentSettings.UseCART && ConsoleConfigCache.Instance.Config.CARTInstallPrompt)
            {
                using (new WaitCursorChanger(this))
                {
                    List<string> sList = SALC.GetIncompatibleSoftwareList();
                    using (IncompatibleProgramsDisplay ipd = new IncompatibleProgramsDisplay(sList))
                    {
                        //first display installation warnings
                        ipd.InstallationWarning = true;
                        // The DoNotShow choice is applied on both Cancel and OK, so ticking it
                        // turns off the prompt setting whichever button closes the dialog; Cancel
                        // also aborts the install.
                        if (DialogResult.Cancel == ipd.ShowDialog())
                        {
                            if (ipd.DoNotShow == true)
                                ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                            return;
                        }
                        else
                        {
                            if (ipd.DoNotShow == true)
                                ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                        }
                    }
                }
            }

            // The credentials dialog appears only when none are stored; cancelling it stops the
            // install, and otherwise the deployment goes ahead with what the dialog saved.
            if (SALC.VssConfig.DeploymentSettings.Credentials.Count == 0)
            {
                using (DeploymentCredentialsDialog dcd = new DeploymentCredentialsDialog())
                {
                    dcd.SALC = this.SALC;
                    dcd.ShowDialog();
                    if (dcd.DialogResult == DialogResult.Cancel)
                        return;
                }
            }

            List<string> computerNameList = new List<string>();
            // AddAgents takes a list, so the single name is wrapped in a one-item list.
            computerNameList.Add(computerName);
            SALC.AddAgents(computerNameList, CurrentPolicy.GUID, GetDomainOrWorkgroupName(), LastAgentDeployReasonEnum.UserDeployment, true, agentSku, agentLanguageCode, false);
        }

        /// <summary>
        /// Uses WMI Win32_ComputerSystem: when partofdomain is false the domain property holds the
        /// workgroup name, returned in upper case. A domain-joined machine, or a WMI failure (which
        /// is logged), falls back to the user's domain, e.g. "corp" becomes "CORP".
        /// </summary>
        protected string GetDomainOrWorkgroupName()
        {
            try
            {
                var query = new System.Management.SelectQuery("Win32_ComputerSystem");
                var searcher = new System.Management.ManagementObjectSearcher(query);
                foreach (System.Management.ManagementObject computerSystem in searcher.Get())
                {
                    if (((bool)(computerSystem["partofdomain"])) == false)
                    {
                        return computerSystem["domain"].ToString().ToUpper();
                    }
                }
            }
            catch
            {
                Logging.Logger.Instance.Error("Could not get machine's domain or workgroup name using WMI.");
            }

            return Environment.UserDomainName.ToUpper();
        }

        /// <summary>
        /// The domain comes from the caller instead of GetDomainOrWorkgroupName, and SKU and
        /// language come from the protected fields.
        /// </summary>
        public virtual void InstallAgents(GridView gridView, string domain)
        {
            if (SALC.VssConfig.DeploymentSettings.Credentials.Count == 0)
            {
                using (DeploymentCredentialsDialog dcd = new DeploymentCredentialsDialog())
                {
                    dcd.SALC = this.SALC;
                    dcd.ShowDialog();
                    if (dcd.DialogResult == DialogResult.Cancel)
                        return;
                }
            }

            List<string> names = new List<string>();
            // GetSelectedRows returns row handles; the ComputerName cell of each is read as text.
            foreach (int row in gridView.GetSelectedRows())
            {
                names.Add(gridView.GetRowCellValue(row, "ComputerName").ToString());
            }

            // With no rows selected neither the CART warning nor AddAgents runs, although the
            // credentials dialog may already have been shown.
            if (names.Count > 0)
            {
                //if install is cart we should check for incompatible software
                if (CurrentPolicy.DeploymentSettings.UseCART && ConsoleConfigCache.Instance.Config.CARTInstallPrompt)
                {
                    using (new WaitCursorChanger(this))
                    {
                        List<string> sList = SALC.GetIncompatibleSoftwareList();
                        using (IncompatibleProgramsDisplay ipd = new IncompatibleProgramsDisplay(sList))
                        {
                            //first display installation warnings
                            ipd.InstallationWarning = true;
                            if (DialogResult.Cancel == ipd.ShowDialog())
                            {
                                if (ipd.DoNotShow == true)
                                    ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                                return;
                            }
                            else
                            {
                                if (ipd.DoNotShow == true)
                                    ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                            }
                        }
                    }
                }

                SALC.AddAgents(names, CurrentPolicy.GUID, domain, LastAgentDeployReasonEnum.UserDeployment, true, _agentSku, _agentLanaguageCode, false);
            }
        }

        #endregion

        #region Key Processor For All GridViews Used In Wizard

        /// <summary>
        /// Handles Tab on a grid so that focus leaves the grid instead of moving between cells, and
        /// makes sure the grid has a selection first.
        /// </summary>
        public virtual void ProcessKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
                GridView view = grid.FocusedView as GridView;

                // With nothing selected, row handle 0 is selected so the page has a selected
                // computer when focus leaves.
                if (view.SelectedRowsCount == 0)
                    view.SelectRow(0);
                else
                {
                    foreach (int rowNo in view.GetSelectedRows())
                    {
                        view.SelectRow(rowNo);
                    }
                }

                // Shift+Tab moves backwards; the remaining arguments restrict the move to tab
                // stops, include nested controls and wrap around at the ends.
                if (e.Modifiers == Keys.Shift)
                {
                    this.SelectNextControl(grid, false, true, true, true);
                }
                else
                {
                    this.SelectNextControl(grid, true, true, true, true);
                }

                // Marking the key handled stops the grid from also processing the Tab.
                e.Handled = true;
            }
        }

        #endregion

        #region Search For Computers On Domain

        /// <summary>
        /// The inputs are kept in fields because SearchForComputers takes no parameters and reads
        /// them from there.
        /// </summary>
        public List<ComputersEligibleForInstall> GetComputersOnDomain(string domain, bool hideInstalled)
        {
            this._domain = domain;
            this._hideInstalled = hideInstalled;
            this._computers = new List<ComputersEligibleForInstall>();

            SearchForComputers();

            return _computers;
        }

        private void SearchForComputers()
        {
            using (SearchForComputers searchForComputers = new SearchForComputers(_domain, _hideInstalled))
            {
                searchForComputers.SALC = this.SALC;
                searchForComputers.ShowDialog();
                // Whatever list the dialog exposes after closing is returned, however the dialog
                // was closed.
                this._computers = searchForComputers.Computers;
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Marked serializable so rows of search results can be serialized.
    /// </summary>
    [Serializable]
    public class ComputersEligibleForInstall
    {
        public string ComputerName { get; set; }
        public string Description { get; set; }
    }
}
