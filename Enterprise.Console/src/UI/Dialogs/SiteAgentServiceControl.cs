/*
 * Runs a remote start or stop of one named Windows service across a set of agents and shows a
 * running log of the outcome for each. The constructors store the start/stop choice and either an
 * explicit agent list or a policy GUID. The Load handler sets the title and defers the work to the
 * first Application.Idle, so the form is already on screen. That handler picks the agents, runs
 * the service command on each protected agent and appends a line per agent. It checks after each
 * agent whether Cancel was pressed, and enables OK only when the loop finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Agent;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class SiteAgentServiceControl : XtraForm
    {
        private bool _startSvc;
        private string _policyGuid;

        private SiteAccessLayerClient _currentSalc;
        private List<AgentData> _agentList;

        /// <summary>
        /// Used when the agents are named directly; a null or empty list later falls back to every
        /// agent known to salc.
        /// </summary>
        public SiteAgentServiceControl(bool StartService, List<AgentData> AgentList, SiteAccessLayerClient salc)
        {
            InitializeComponent();

            _startSvc = StartService;
            _agentList = AgentList;
            _currentSalc = salc;
        }

        /// <summary>
        /// Used when the agents are picked by policy; a non-empty GUID takes precedence over any
        /// agent list.
        /// </summary>
        public SiteAgentServiceControl(bool StartService, string PolicyGuid, SiteAccessLayerClient salc)
        {
            InitializeComponent();

            _startSvc = StartService;
            _policyGuid = PolicyGuid;
            _currentSalc = salc;
        }

        private void AgentServiceControl_Load(object sender, EventArgs e)
        {
            Text = (_startSvc ? StringResources.RES_SiteAgentServiceControl_StartText : StringResources.RES_SiteAgentServiceControl_StopText);

            // Deferring to Idle lets the form paint before the blocking remote calls begin.
            Application.Idle += new EventHandler(AgentServiceControl_OnLoaded);
        }

        private void AgentServiceControl_OnLoaded(object sender, EventArgs e)
        {
            // Unsubscribing first makes the handler run once, since Idle fires repeatedly.
            Application.Idle -= new EventHandler(AgentServiceControl_OnLoaded);

            // One controller is reused for every agent by retargeting its MachineName inside the
            // loop.
            ServiceController SBAMController = new ServiceController("SBAMSvc");

            using (WaitCursorChanger cc = new WaitCursorChanger(this))
            {
                // verify we have some agents with this policy
                if (string.IsNullOrEmpty(_policyGuid))
                {
                    // Setting DialogResult ends the dialog early with Cancel; returning here also
                    // skips enabling OK.
                    if (_currentSalc.Agents.Count == 0) { DialogResult = DialogResult.Cancel; return; }
                }
                else
                {
                    if (_currentSalc.Agents.Values.Where(a => a.POLICYGUID == _policyGuid).Count() == 0) { DialogResult = DialogResult.Cancel; return; }
                }

                // get the agents we will work with
                List<AgentData> currentAgents = new List<AgentData>();

                if (string.IsNullOrEmpty(_policyGuid))
                {
                    if (_agentList == null || _agentList.Count == 0)
                    {
                        currentAgents = _currentSalc.Agents.Values.ToList<AgentData>();
                    }
                    else
                    {
                        currentAgents = _agentList;
                    }
                }
                else
                {
                    currentAgents = _currentSalc.Agents.Values.Where(a => a.POLICYGUID == _policyGuid).ToList<AgentData>();
                }

                // Holds the last policy heading written, so a heading is only output when the
                // policy name changes between protected agents; for agents A(P1), B(P1), C(P2),
                // headings appear before A and before C only.
                string currentPolicy = string.Empty;

                foreach (AgentData ad in currentAgents)
                {
                    // new line for results
                    if (txtResults.Text.Length > 0) { txtResults.Text += Environment.NewLine; }

                    // Unprotected agents produce no result line.
                    if (ad.IsProtected)
                    {
                        // output the policy we are processing now
                        if (currentPolicy != ad.POLICYNAME)
                        {
                            currentPolicy = ad.POLICYNAME;
                            txtResults.Text += string.Format(StringResources.RES_SiteAgentServiceControl_BeginningAgentStart, currentPolicy, Environment.NewLine);
                        }

                        // client services in v2.x systems do not support remote startup/shutdown
                        Version currentVersion = new Version(ad.AGENTVERSION);
                        Version verSupports = new Version(3, 0, 0);

                        // The check is strictly greater than 3.0.0, so an agent at exactly 3.0.0
                        // is skipped while 3.1 is processed.
                        if (currentVersion > verSupports)
                        {
                            // A failure on one agent is logged with its message and the loop moves
                            // on to the next.
                            try
                            {
                                SBAMController.MachineName = ad.AGENTNAME;

                                if (_startSvc)
                                {
                                    // If the service is already in the requested state, no command
                                    // is sent; only a note is logged.
                                    if (SBAMController.Status == ServiceControllerStatus.Running)
                                    {
                                        txtResults.Text += ad.AGENTNAME + " " + StringResources.RES_SiteAgentServiceControl_ResultsRunning;
                                    }
                                    else
                                    {
                                        SBAMController.Start();
                                        txtResults.Text += ad.AGENTNAME + " " + StringResources.RES_SiteAgentServiceControl_ResultsStarted;
                                    }
                                }
                                else
                                {
                                    if (SBAMController.Status == ServiceControllerStatus.Stopped)
                                    {
                                        txtResults.Text += ad.AGENTNAME + " " + StringResources.RES_SiteAgentServiceControl_ResultsStoppedAlready;
                                    }
                                    else
                                    {
                                        SBAMController.Stop();
                                        txtResults.Text += ad.AGENTNAME + " " + StringResources.RES_SiteAgentServiceControl_ResultsStopped;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                txtResults.Text += ad.AGENTNAME + " " + StringResources.RES_SiteAgentServiceControl_ResultsFailed + " " + ex.Message;
                            }
                        }
                        else
                        {
                            txtResults.Text += string.Format(StringResources.RES_SiteAgentServiceControl_ResultsSkipped, ad.AGENTNAME);
                        }


                        // Moving the caret to the end and scrolling keeps the newest result line
                        // visible.
                        txtResults.Select(txtResults.Text.Length, txtResults.Text.Length);
                        txtResults.ScrollToCaret();

                        // Pumps messages so the log repaints and a Cancel click can be handled
                        // mid-loop; btnCancel carries DialogResult.Cancel, which is what the next
                        // check sees.
                        Application.DoEvents();

                        // if the user pressed cancel, bail out
                        if (DialogResult == DialogResult.Cancel) { return; }
                    }
                }
            }

            // Reached only after every agent is processed; Cancel is disabled and OK becomes the
            // way to close.
            btnCancel.Enabled = false;
            btnOk.Enabled = true;
        }
    }
}
