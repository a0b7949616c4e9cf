/*
 * Lets the user pick a reporting database, lists that database's scheduled reports in a tree, and
 * edits the focused report through three tab controls (criteria, schedule, output). Changing the
 * database or the focused node first calls SaveScheduledReport(true), which prompts, validates and
 * saves pending edits. Only after that does it reload the tree or call UpdateNodeData, which
 * caches the report in the node's Tag and hands both it and an editable clone to every control.
 * Each event handler that reaches the database runs inside a retry loop driven by
 * PromptUserToRetryDBConnection, whose Cancel choice closes the form. Button state is recomputed
 * by EnableControls, either directly or on the next idle pass when UpdateApplyEnabledNeeded is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Clone;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.Reporting.Reports;

namespace Enterprise.ReportViewer
{
    public partial class ReportScheduler : XtraForm, IApplyUpdateable
    {
        /// <summary>
        /// Holds the criteria, schedule and output controls in that order. EnableControls and
        /// SaveScheduledReport walk this list, so a control left out is never checked for changes
        /// or validated.
        /// </summary>
        private readonly List<BaseReportSchedulerControl> _schedulerControls = new List<BaseReportSchedulerControl>();
        /// <summary>
        /// The object stored in the focused node's Tag. It is also the caption source of the save
        /// prompt, so it must be set before any control can report itself dirty.
        /// </summary>
        private ScheduledReport _currentReportData = null;
        /// <summary>
        /// A clone of _currentReportData that the controls edit; this is the object
        /// SALC.SaveScheduledReport writes.
        /// </summary>
        private ScheduledReport _localReportData = null;
        /// <summary>
        /// Created and registered in the Load handler, and unregistered in FormClosed.
        /// </summary>
        private MyMessageFilter _msgFilter = null;

        /// <summary>
        /// Polled on every Application.Idle; when true, EnableControls runs once and the flag is
        /// cleared.
        /// </summary>
        public bool UpdateApplyEnabledNeeded { get; set; }
        /// <summary>
        /// Client for the selected database. It is assigned only after a successful save check in
        /// cboReportDBs_SelectedIndexChanged, and is used to put the combo back when that check
        /// fails.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }
        public ScheduledReport ScheduledReport { get; set; }

        /// <summary>
        /// Builds only the designer layout: the control list, database list and report tree stay
        /// empty.
        /// </summary>
        public ReportScheduler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: controls are registered and cross-linked first, then the database
        /// combo's selection loads the tree, and only then is the tree's focus handler attached, so
        /// the report passed in gets loaded last.
        /// </summary>
        public ReportScheduler(SiteAccessLayerClient salc, ScheduledReport ScheduledReport)
        {
            InitializeComponent();
            _schedulerControls.Add(reportCriteriaControl1);
            _schedulerControls.Add(reportScheduleControl1);
            _schedulerControls.Add(reportOutputControl1);
            reportScheduleControl1.ReportCriteriaControlReference = reportCriteriaControl1;
            reportScheduleControl1.ReportOutputControlReference = reportOutputControl1;

            //set current report database
            cboReportDBs.Properties.Items.AddRange(SiteAccessLayerClientCache.SALCS.Values);
            // The handler is attached only after the list is filled and the selection cleared, so
            // the SelectedItem assignments below are what first run it and fill the tree.
            cboReportDBs.SelectedIndex = -1;
            cboReportDBs.SelectedIndexChanged += cboReportDBs_SelectedIndexChanged;
            cboReportDBs.SelectedItem = salc;
            // Falls back to the first cached client when salc is not in the list; this expects the
            // cache to hold at least one client.
            if (cboReportDBs.SelectedItem == null) cboReportDBs.SelectedItem = cboReportDBs.Properties.Items[0];

            //load valid scheduled reports
            tlScheduledReports.FocusedNode = null;  // null the current focused node to avoid data corruption with the new report
            // Attached after focus was cleared, so from now on every focus change goes through the
            // save check and UpdateNodeData.
            tlScheduledReports.FocusedNodeChanged += tlScheduledReports_FocusedNodeChanged;
            // Matches by the display text of column 0 against JobName; with duplicate names, the
            // first node in the list wins.
            foreach (TreeListNode n in tlScheduledReports.Nodes)
            {
                if (n.GetDisplayText(0) == ScheduledReport.JobName)
                {
                    tlScheduledReports.FocusedNode = n;
                    break;
                }
            }
            //if we didn't find this report in list, append it (this will be the newly created report)
            if (tlScheduledReports.FocusedNode == null)
            {
                // A report not found in the database list is appended with itself as Tag, so
                // UpdateNodeData uses this object instead of fetching it by name; setting focus
                // runs that load.
                tlScheduledReports.FocusedNode = tlScheduledReports.AppendNode(new object[] { ScheduledReport.JobName }, -1, ScheduledReport);
            }
        }

        /// <summary>
        /// Before switching databases, pending edits on the current report are saved or discarded.
        /// The tree is rebuilt from the new client only if that succeeds; a load failure is logged
        /// and offers Retry or closing the form.
        /// </summary>
        private void cboReportDBs_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retry = true;
            while (retry)
            {
                try
                {
                    if (SaveScheduledReport(true))
                    {
                        SALC = (SiteAccessLayerClient)cboReportDBs.SelectedItem;
                        List<ScheduledReport> reports = SALC.GetScheduledReports();
                        // Each new node's Tag is the ScheduledReport returned by
                        // GetScheduledReports, so no fetch by name is needed when it gets focus.
                        tlScheduledReports.Nodes.Clear();
                        foreach (ScheduledReport sr in reports)
                        {
                            tlScheduledReports.AppendNode(new object[] { sr.JobName }, -1, sr);
                        }
                    }
                    else
                    {
                        // The handler is detached while the combo goes back to the previous
                        // client, so that restoring it does not trigger another save and reload.
                        cboReportDBs.SelectedIndexChanged -= cboReportDBs_SelectedIndexChanged;
                        cboReportDBs.SelectedItem = SALC;
                        cboReportDBs.SelectedIndexChanged += cboReportDBs_SelectedIndexChanged;
                    }
                    retry = false;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, @"Failed to load reporting database to configure scheduled reports.");
                    retry = PromptUserToRetryDBConnection();
                }
            }
            EnableControls();
        }

        /// <summary>
        /// At this point _currentReportData and _localReportData still belong to the previously
        /// focused report, so the save check applies to it before UpdateNodeData switches to the
        /// new node.
        /// </summary>
        private void tlScheduledReports_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            bool retry = true;
            while (retry)
            {
                try
                {
                    if (tlScheduledReports.FocusedNode != null)
                    {
                        if (SaveScheduledReport(true))
                        {
                            UpdateNodeData();
                        }
                        else
                        {
                            // When the old report fails validation, focus returns to e.OldNode
                            // with the handler detached, keeping the user on the invalid report
                            // without a second save attempt.
                            tlScheduledReports.FocusedNodeChanged -= tlScheduledReports_FocusedNodeChanged;
                            tlScheduledReports.FocusedNode = e.OldNode;
                            tlScheduledReports.FocusedNodeChanged += tlScheduledReports_FocusedNodeChanged;
                        }
                    }
                    retry = false;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, @"Failed to load scheduled report from database.");
                    retry = PromptUserToRetryDBConnection();
                }
            }

            EnableControls();
            //due to an issue with checked-listbox and losing scrollbar data we must use this function here.
            reportScheduleControl1.SetControlPositionAndVisibility();
        }

        /// <summary>
        /// Expects a focused node and a set SALC. A null Tag, either never loaded or cleared by a
        /// save, is filled by fetching the report by its job name. Controls then get the cached
        /// object as current and a fresh clone as local, so any unsaved edits are dropped.
        /// </summary>
        private void UpdateNodeData()
        {
            //cache scheduled report if not already
            if(tlScheduledReports.FocusedNode.Tag == null)
                tlScheduledReports.FocusedNode.Tag = SALC.GetScheduledReportByJobName(tlScheduledReports.FocusedNode.GetDisplayText(0));
            //track current and cloned objects
            _currentReportData = (ScheduledReport)tlScheduledReports.FocusedNode.Tag;
            // Edits go to the clone only, leaving the cached object unchanged until
            // SALC.SaveScheduledReport writes the clone.
            _localReportData = _currentReportData.Clone();
            //pass the report controls the local object
            foreach (BaseReportSchedulerControl control in _schedulerControls)
            {
                control.SALC = SALC;
                control.LocalScheduledReportR = _localReportData;
                control.CurrentScheduledReportR = _currentReportData;
            }
        }

        /// <summary>
        /// The idle handler and message filter added here are removed again in
        /// ReportScheduler_FormClosed.
        /// </summary>
        private void PropertyPage_Load(object sender, EventArgs e)
        {
            //only run this logic at run time
            if (!DesignMode)
            {
                // Apply branding to form before it is shown
                BrandMe();
                // Attach to the idle event to process periodic UI logic
                Application.Idle += Application_Idle;
                _msgFilter = new MyMessageFilter();
                _msgFilter.FilteredForm = this;
                Application.AddMessageFilter(_msgFilter);
                //refresh control display
                EnableControls();
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Enable or disable various buttons based on what's changed on the page
            if (UpdateApplyEnabledNeeded)
            {
                EnableControls();
                UpdateApplyEnabledNeeded = false;
            }
        }

        /// <summary>
        /// Each brand colour component is turned to text and parsed as Int32; Color.FromArgb throws
        /// unless each value is between 0 and 255. For example, R=0, G=102, B=204 gives an opaque
        /// mid-blue.
        /// </summary>
        private void BrandMe()
        {
            Icon = Brand.BrandedIcon;
            pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
            pnlBlank.BackgroundImage = Brand.ConsoleMainPage_blank;
            //apply brand to labels
            Int32 R = Int32.Parse(Brand.ColorSiteR.ToString());
            Int32 G = Int32.Parse(Brand.ColorSiteG.ToString());
            Int32 B = Int32.Parse(Brand.ColorSiteB.ToString());
            // Transparent backgrounds let the panel's branded background image show through the
            // labels and the combo.
            lblScheduledReportInstructions.BackColor = lblReportDB.BackColor = lblReportDBName.BackColor = cboReportDBs.BackColor = Color.Transparent;
            lblScheduledReportInstructions.ForeColor = lblReportDB.ForeColor = Color.FromArgb(255, R, G, B);
            R = Int32.Parse(Brand.ColorPolicyR.ToString());
            G = Int32.Parse(Brand.ColorPolicyG.ToString());
            B = Int32.Parse(Brand.ColorPolicyB.ToString());
            lblReportDBName.ForeColor = cboReportDBs.ForeColor = Color.FromArgb(255, R, G, B);
            //update form title
            Text = Brand.ProductName + " - " + Application.ProductVersion;
        }

        /// <summary>
        /// With fewer than two databases the name is shown as a label instead of the combo: 1 item
        /// shows the label, 2 items show the combo. An empty tree disables the editing panel, hides
        /// the tabs and disables OK.
        /// </summary>
        private void EnableControls()
        {
            lblReportDBName.Text = cboReportDBs.Text;
            lblReportDBName.Visible = cboReportDBs.Properties.Items.Count < 2;
            cboReportDBs.Visible = !lblReportDBName.Visible;
            panelControl3.Enabled = tlScheduledReports.Nodes.Count > 0;
            xtraTabControl1.Visible = panelControl3.Enabled;
            btnOK.Enabled = panelControl3.Enabled;
            //determine if the current edited object requires a save
            bool saveNeeded = false;
            foreach (BaseReportSchedulerControl control in _schedulerControls)
            {
                if (control.IsDirty())
                {
                    saveNeeded = true;
                    break;
                }
            }
            // Apply is enabled only when at least one control reports changes and the tree has
            // nodes.
            btnApply.Enabled = saveNeeded && tlScheduledReports.Nodes.Count > 0;
        }

        /// <summary>
        /// Saves current scheduled report report settings and sets a clone of it back to the repository
        /// </summary>
        /// <param name="promptIfDirty">Determines if we should prompt before saving - if user chooses not to save returnvalue == true</param>
        /// <returns>True unless save fails processing criteria</returns>
        private bool SaveScheduledReport(Boolean promptIfDirty)
        {
            // A No answer resets every control's current report and returns true, so the caller
            // goes ahead as if nothing needed saving. A Yes answer falls through to the validation
            // below.
            if (promptIfDirty)
            {
                //determine if any of the controls are dirty and prompt
                foreach (BaseReportSchedulerControl control in _schedulerControls)
                {
                    if (control.IsDirty())
                    {
                        if (DialogResult.No == XtraMessageBox.Show(StringResources.RES_ReportScheduler_SaveChangesPrompt, _currentReportData.JobName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                        {
                            //sync current data again, so there is definetly nothing to save
                            foreach (BaseReportSchedulerControl c in _schedulerControls)
                            {
                                c.CurrentScheduledReportR = _currentReportData;
                            }
                            return true;
                        }
                    }
                }
            }

            // Each dirty control validates and stores its own values. The first one that fails has
            // its tab page brought forward, and the method returns false before anything is
            // written to the database.
            bool saveRequired = false;
            //verify settings are valid, if not return false without saving
            foreach (BaseReportSchedulerControl control in _schedulerControls)
            {
                if (control.IsDirty())
                {
                    saveRequired = true;
                    if (!control.SaveReportValues())
                    {
                        //focus referencing xtra page if it isn't already
                        if (xtraTabControl1.SelectedTabPage != (XtraTabPage)control.Parent)
                        {
                            xtraTabControl1.SelectedTabPage = (XtraTabPage)control.Parent;
                        }
                        return false;
                    }
                }
            }

            // Nothing is written unless some control was dirty.
            if (saveRequired)
            {
                //set the record in the repository
                SALC.SaveScheduledReport(_localReportData);
                //update any node in the list if found
                foreach (TreeListNode node in tlScheduledReports.Nodes)
                {
                    // Nodes are matched by ScheduledReportGuid rather than by name, because the
                    // save may have renamed the job; a node whose Tag is already null cannot
                    // match.
                    ScheduledReport sr = node.Tag as ScheduledReport;
                    if (sr != null && sr.ScheduledReportGuid == _localReportData.ScheduledReportGuid)
                    {
                        node.SetValue(0, _localReportData.JobName);
                        node.Tag = null;    //clear tag to pull back schedule report from database on next read
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prompt to retry db connection failure or close form. Returns true when the user chose Retry.
        /// </summary>
        private bool PromptUserToRetryDBConnection()
        {
            if (DialogResult.Cancel == XtraMessageBox.Show(StringResources.RES_ReportScheduler_ReportDBUnavailableMessage, StringResources.RES_Error, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error))
            {
                Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves without prompting, because OK means keep the changes. On a validation failure
        /// DialogResult is reset to None so the form stays open. FormClosing skips its prompt when
        /// DialogResult is OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool retry = true;
            while (retry)
            {
                try
                {
                    if (SaveScheduledReport(false))
                    {
                        Close();
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                    }
                    retry = false;
                }
                catch
                {
                    retry = PromptUserToRetryDBConnection();
                }
            }
        }

        /// <summary>
        /// After a successful save the node's Tag is null, so UpdateNodeData reads the stored
        /// report back and gives the controls a fresh clone, which clears their dirty state.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                bool retry = true;
                while (retry)
                {
                    try
                    {
                        if (SaveScheduledReport(false))
                        {
                            UpdateNodeData();
                        }
                        retry = false;
                    }
                    catch
                    {
                        retry = PromptUserToRetryDBConnection();
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Undoes the idle hook and message filter set up in PropertyPage_Load.
        /// </summary>
        private void ReportScheduler_FormClosed(object sender, FormClosedEventArgs e)
        {
            //detach from the idle event
            Application.Idle -= Application_Idle;
            //detach from the message loop
            Application.RemoveMessageFilter(_msgFilter);
        }

        /// <summary>
        /// Any close other than OK, such as Cancel, the title bar button or the retry prompt's
        /// Close, prompts to save. A report that fails validation cancels the close.
        /// </summary>
        private void ReportScheduler_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if using close button or external close, prompt to save
            if (DialogResult != DialogResult.OK)
            {
                bool retry = true;
                while (retry)
                {
                    try
                    {
                        if (!SaveScheduledReport(true))
                        {
                            e.Cancel = true;
                        }
                        retry = false;
                    }
                    catch
                    {
                        retry = PromptUserToRetryDBConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Right-clicking a node focuses it first, which runs the save check and load, before the
        /// menu is shown.
        /// </summary>
        private void tlScheduledReports_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hi = tlScheduledReports.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.Node != null)
                {
                    tlScheduledReports.FocusedNode = hi.Node;
                    popScheduledReport.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Saves first, then builds the report named in the scheduled report, applies its criteria
        /// and the start and end times computed from the schedule, and fills it from SALC. A failed
        /// fill shows the returned message and calls WakeupAndPollSite.
        /// </summary>
        private void barRunReportNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                if (tlScheduledReports.FocusedNode != null)
                {
                    bool retry = true;
                    while (retry)
                    {
                        try
                        {
                            if (SaveScheduledReport(true))
                            {
                                // The Tag is null here when the save just cleared it, so it is
                                // reloaded before being read.
                                if (tlScheduledReports.FocusedNode.Tag == null) UpdateNodeData();
                                ScheduledReport sr = tlScheduledReports.FocusedNode.Tag as ScheduledReport;
                                if (sr != null)
                                {
                                    string errorMessage = string.Empty;
                                    BaseReport br = BaseReport.GetBaseReportByReportName(sr.ReportName);
                                    br.Initialize();
                                    br.Criteria = sr.ReportCriteria;
                                    DateTime startTime, endTime;
                                    Utility.GetScheduledReportStartTime(sr, out startTime, out endTime);
                                    br.Criteria.StartDate = startTime;
                                    br.Criteria.EndDate = endTime;
                                    if (br.Fill(ref errorMessage, SALC))
                                    {
                                        br.Preview();
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show(this, errorMessage, StringResources.RES_ReportExecutionError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        SALC.WakeupAndPollSite();
                                    }
                                }
                            }
                            retry = false;
                        }
                        catch
                        {
                            retry = PromptUserToRetryDBConnection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a confirmed copy, the database handler is called directly to rebuild the tree. Its
        /// own save check finds nothing dirty, because the save above already went through.
        /// </summary>
        private void barCopyScheduledReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlScheduledReports.FocusedNode != null)
            {
                bool retry = true;
                while (retry)
                {
                    try
                    {
                        if (SaveScheduledReport(true))
                        {
                            if (tlScheduledReports.FocusedNode.Tag == null) UpdateNodeData();
                            using (CopyReportDialog crd = new CopyReportDialog((ScheduledReport)tlScheduledReports.FocusedNode.Tag))
                            {
                                if (crd.ShowDialog() == DialogResult.OK)
                                {
                                    //reload reports in list
                                    cboReportDBs_SelectedIndexChanged(cboReportDBs, new EventArgs());
                                }
                            }
                        }
                        retry = false;
                    }
                    catch
                    {
                        retry = PromptUserToRetryDBConnection();
                    }
                }
            }
        }

        private void barDeleteScheduledReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlScheduledReports.FocusedNode != null)
            {
                bool retry = true;
                while (retry)
                {
                    try
                    {
                        if (SaveScheduledReport(true))
                        {
                            if (tlScheduledReports.FocusedNode.Tag == null) UpdateNodeData();
                            bool deleted = true;
                            // Keeps retrying while the delete returns false. Choosing Cancel
                            // closes the form and leaves the node in place.
                            while (!SALC.DeleteScheduledReport(((ScheduledReport)tlScheduledReports.FocusedNode.Tag).ScheduledReportGuid))
                            {
                                if (!PromptUserToRetryDBConnection()) { deleted = false; break; }
                            }
                            if (deleted)
                                tlScheduledReports.Nodes.Remove(tlScheduledReports.FocusedNode);
                        }
                        retry = false;
                    }
                    catch
                    {
                        retry = PromptUserToRetryDBConnection();
                    }
                }
                // Refreshes the controls afterwards, which disables editing if the last node was
                // removed.
                EnableControls();
            }
        }

        /// <summary>
        /// Receives F1 from any child control, because the form's KeyPreview is on.
        /// </summary>
        private void ReportScheduler_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_REPORT_VIEWER_SCHEDULING);
            }
        }
    }
}
