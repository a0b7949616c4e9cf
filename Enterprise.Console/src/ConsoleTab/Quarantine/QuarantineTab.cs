namespace Enterprise.Console.ConsoleTab.Quarantine
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Console.Helpers;
    using Enterprise.Console.UI.Dialogs;
    using Enterprise.Logging;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonUI.Help;

    /// <summary>
    /// The threats quarantined on the agents of the selected site, group or policy: one row per
    /// threat with the number of agents and the latest quarantine time. Double-clicking a row
    /// opens the threat's details, where it can be deleted or unquarantined.
    /// </summary>
    public class QuarantineTab : XtraUserControl, IConsoleTabPage
    {
        private IContainer components;
        private GridControl grdQuarantine;
        private GridView gvQuarantine;
        private GridColumn clmThreatName;
        private GridColumn clmCategory;
        private GridColumn clmSeverity;
        private GridColumn clmAgentCount;
        private GridColumn clmLastQuarantinedAt;
        /// <summary>
        /// Empty until LoadControl runs, which means the whole site.
        /// </summary>
        private List<string> _policyGuids = new List<string>();

        public QuarantineTab()
        {
            this.InitializeComponent();
            base.Dock = DockStyle.Fill;
        }

        public PopupMenu PopupGrid { get; set; }
        public SiteAccessLayerClient SALC { get; set; }

        public HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_CONSOLE_QUARANTINE;
            }
        }

        /// <summary>
        /// An empty list means the whole site. Several policies (a group) are read one by one and
        /// a threat found under more than one of them is shown once.
        /// </summary>
        public void LoadControl(List<string> PolicyGuids)
        {
            // Kept so a reload after the details dialog uses the same site, group or policy.
            this._policyGuids = PolicyGuids;
            try
            {
                // This also runs on every reload, including the one after the details dialog
                // closes.
                DevExpressHelper.InitializeGrid(this.gvQuarantine, "QuarantineLayout.xml");
                List<QuarantinedThreatDAO> threats;
                if (PolicyGuids.Count == 0)
                {
                    threats = this.SALC.GetQuarantinedThreats(string.Empty);
                }
                else
                {
                    // Rows from several policies are merged by ThreatID. Name, category and
                    // severity come from the first policy in list order, agent counts are added
                    // and the latest time wins. For example, 3 agents at 10:00 and 2 agents at
                    // 11:30 make one row of 5 agents at 11:30.
                    threats = PolicyGuids.SelectMany(guid => this.SALC.GetQuarantinedThreats(guid))
                        .GroupBy(t => t.ThreatID)
                        .Select(g => new QuarantinedThreatDAO
                        {
                            ThreatID = g.Key,
                            ThreatName = g.First().ThreatName,
                            ThreatCategory = g.First().ThreatCategory,
                            ThreatSeverity = g.First().ThreatSeverity,
                            AgentCount = g.Sum(t => t.AgentCount),
                            LastQuarantinedAt = g.Max(t => t.LastQuarantinedAt)
                        })
                        .ToList();
                }
                // Clearing first makes the grid rebind to the new list instead of keeping state
                // from the old one.
                this.grdQuarantine.DataSource = null;
                this.grdQuarantine.DataSource = threats;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its previous rows. The error is only logged and
                // nothing is shown to the user.
                Logger.Instance.Error(ex, "Failed to load the quarantined threats.");
            }
        }

        private void gvQuarantine_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no position, so the hit is taken from the current mouse position
            // in grid coordinates. Double-clicks on headers or empty space are ignored.
            GridHitInfo hitInfo = this.gvQuarantine.CalcHitInfo(this.grdQuarantine.PointToClient(Control.MousePosition));
            if (!hitInfo.InRow)
            {
                return;
            }
            // The cast yields null for any row that is not a quarantined threat, and such rows
            // open nothing.
            QuarantinedThreatDAO threat = this.gvQuarantine.GetRow(hitInfo.RowHandle) as QuarantinedThreatDAO;
            if (threat != null)
            {
                using (QuarantinedThreatDetails details = new QuarantinedThreatDetails(threat.ThreatID, threat.ThreatName, threat.ThreatCategory, this.SALC))
                {
                    details.ShowDialog(this);
                }
                // The dialog may have deleted or unquarantined the threat, so the list is read
                // again for the same scope.
                this.LoadControl(this._policyGuids);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sort by last quarantine time, newest first.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdQuarantine = new GridControl();
            this.gvQuarantine = new GridView();
            this.clmThreatName = new GridColumn();
            this.clmCategory = new GridColumn();
            this.clmSeverity = new GridColumn();
            this.clmAgentCount = new GridColumn();
            this.clmLastQuarantinedAt = new GridColumn();
            ((ISupportInitialize) this.grdQuarantine).BeginInit();
            ((ISupportInitialize) this.gvQuarantine).BeginInit();
            base.SuspendLayout();
            this.grdQuarantine.Dock = DockStyle.Fill;
            this.grdQuarantine.MainView = this.gvQuarantine;
            this.grdQuarantine.Name = "grdQuarantine";
            this.grdQuarantine.ViewCollection.AddRange(new BaseView[] { this.gvQuarantine });
            this.gvQuarantine.Columns.AddRange(new GridColumn[] { this.clmThreatName, this.clmCategory, this.clmSeverity, this.clmAgentCount, this.clmLastQuarantinedAt });
            this.gvQuarantine.GridControl = this.grdQuarantine;
            this.gvQuarantine.Name = "gvQuarantine";
            this.gvQuarantine.OptionsBehavior.Editable = false;
            this.gvQuarantine.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvQuarantine.OptionsView.ShowIndicator = false;
            this.gvQuarantine.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.gvQuarantine.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.clmLastQuarantinedAt, DevExpress.Data.ColumnSortOrder.Descending) });
            this.gvQuarantine.DoubleClick += new EventHandler(this.gvQuarantine_DoubleClick);
            this.clmThreatName.Caption = "Threat";
            this.clmThreatName.FieldName = "ThreatName";
            this.clmThreatName.Name = "clmThreatName";
            this.clmThreatName.Visible = true;
            this.clmThreatName.VisibleIndex = 0;
            this.clmCategory.Caption = "Category";
            this.clmCategory.FieldName = "ThreatCategory";
            this.clmCategory.Name = "clmCategory";
            this.clmCategory.Visible = true;
            this.clmCategory.VisibleIndex = 1;
            this.clmSeverity.Caption = "Severity";
            this.clmSeverity.FieldName = "ThreatSeverity";
            this.clmSeverity.Name = "clmSeverity";
            this.clmSeverity.Visible = true;
            this.clmSeverity.VisibleIndex = 2;
            this.clmAgentCount.Caption = "Agents";
            this.clmAgentCount.FieldName = "AgentCount";
            this.clmAgentCount.Name = "clmAgentCount";
            this.clmAgentCount.Visible = true;
            this.clmAgentCount.VisibleIndex = 3;
            this.clmLastQuarantinedAt.Caption = "Last quarantined";
            this.clmLastQuarantinedAt.DisplayFormat.FormatString = "G";
            this.clmLastQuarantinedAt.FieldName = "LastQuarantinedAt";
            this.clmLastQuarantinedAt.Name = "clmLastQuarantinedAt";
            this.clmLastQuarantinedAt.Visible = true;
            this.clmLastQuarantinedAt.VisibleIndex = 4;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grdQuarantine);
            base.Name = "QuarantineTab";
            ((ISupportInitialize) this.grdQuarantine).EndInit();
            ((ISupportInitialize) this.gvQuarantine).EndInit();
            base.ResumeLayout(false);
        }
    }
}
