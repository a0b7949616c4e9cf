/*
 * Shows a dashboard panel with nine background subsystems of the service, each marked red, yellow
 * or green. LoadControlsData reads one status snapshot from SALC.ServiceStatus and calls
 * GetSubSystemRYGStatus once per subsystem. That call turns a status and a last-change time into a
 * typed row of the SubSystemRYG table in dashboardData1. The table is then cleared and refilled in
 * sorted order. The tree list is bound to that table through redYellowGreenBindingSource and takes
 * each node's image from the row's Indicator value in imgIndicators. The two mouse handlers work
 * as a pair: MouseMove sets the widget cursor, and MouseDown opens a modal RYGLegend for the
 * clicked row only while the hand cursor is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    /// <summary>
    /// Dashboard widget for controller status RYG values.
    /// </summary>
    public class SubSystemControllerStatusRYGWidget : WidgetControl
    {
        #region Designer generated variables
        /// <summary>
        /// Created first in InitializeComponent and passed to the BindingSource and ImageCollection
        /// constructors, so those two components register with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed dataset whose SubSystemRYG table holds one row per subsystem. LoadControlsData
        /// empties and refills this table on each load, and the tree reads it only through the
        /// binding source.
        /// </summary>
        private Arsenal.Data.DashboardData dashboardData1;
        /// <summary>
        /// Its DataSource is redYellowGreenBindingSource and its ImageIndexFieldName is
        /// "Indicator", so a row's Indicator number selects the node image from imgIndicators,
        /// which is its SelectImageList.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlRYG;
        /// <summary>
        /// Read-only text editor for the name column, drawn underlined in blue like the column's
        /// own cell appearance.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit SubSystemNameEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// DataMember "SubSystemRYG" on dashboardData1 points the tree at that one table, so
        /// changes to its rows show up in the tree without any rebinding.
        /// </summary>
        private BindingSource redYellowGreenBindingSource;
        /// <summary>
        /// Shared by the tree as its SelectImageList and by the image combo and image edit
        /// repository items, so all of them resolve the same image indexes.
        /// </summary>
        private DevExpress.Utils.ImageCollection imgIndicators;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// Bound to the SubSystemName field. MouseMove passes this column to GetCursorForTreeList
        /// when it works out which cursor to show.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSubSystemName;
        /// <summary>
        /// Shows LastChangedAt with the "G" format, the general short date plus long time of the
        /// current culture.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLastChangedAt;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SubSystemControllerStatusRYGWidget"/> class.
        /// </summary>
        public SubSystemControllerStatusRYGWidget()
        {
            // Must run first because it creates imgIndicators. Adding images before it would use a
            // null field and throw.
            this.InitializeComponent();
            // The tree's image index comes from the Indicator column, so images must be added in
            // this order: index 0 red, 1 yellow, 2 green. This runs after InitializeComponent,
            // which already loads a resource image stream into the collection, so these three are
            // appended after whatever that stream holds.
            this.imgIndicators.Images.Add(Brand.BulletRed16);
            this.imgIndicators.Images.Add(Brand.BulletYellow16);
            this.imgIndicators.Images.Add(Brand.BulletGreen16);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Load the controller status RYG widget.
        /// </summary>
        public override void LoadControlsData()
        {
            // The base load runs outside the try block, so an exception it throws is not caught or
            // logged by the handler below and reaches the caller.
            base.LoadControlsData();

            // Any failure here, including one partway through the adds below, is logged and
            // swallowed. In that case the table keeps whatever rows it held before the failure, so
            // the panel may show stale or partial data rather than an error.
            try
            {
                // Every status and timestamp below is read from this one snapshot, so all rows
                // describe the same moment.
                var serviceStatus = SALC.ServiceStatus;
                
                // Rows go into a list first so they can be sorted before any reaches the table.
                // Until the loop below adds them, the rows made by GetSubSystemRYGStatus are
                // detached and not shown.
                var subSystemCtrlStatus = new List<DashboardData.SubSystemRYGRow>();
                // Each call passes a display name, the status, the last-change time and the type.
                // ToLocalTime is needed because the aging tests compare against DateTime.Now,
                // which is local time, so a UTC time would be off by the local offset.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_DeferredWork,
                    serviceStatus.DeferredWorkAgentPinger,
                    serviceStatus.DeferredWorkAgentPingerAt.ToLocalTime(),
                    VssSubSystemTypeEnum.DeferredWorkAgentPinger));
                // Licensing is one of the types with its own aging rules, including a slow
                // OK-to-yellow step measured in hours.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_Licensing,
                    serviceStatus.Licensing,
                    serviceStatus.LicensingAt.ToLocalTime(),
                    VssSubSystemTypeEnum.Licensing));
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_SoftwareUpdates,
                    serviceStatus.SoftwareUpdateReconciler,
                    serviceStatus.SoftwareUpdateReconcilerAt.ToLocalTime(),
                    VssSubSystemTypeEnum.SoftwareUpdateReconciler));
                // The type stored here, ThreatDefUpdateReconciler, and not the display name, is
                // what MouseDown uses later to choose the legend text.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_DefinitionUpdates,
                    serviceStatus.ThreatDefUpdateReconciler,
                    serviceStatus.ThreatDefUpdateReconcilerAt.ToLocalTime(),
                    VssSubSystemTypeEnum.ThreatDefUpdateReconciler));
                // The colour of this row also depends on the deployment settings read in
                // GetSubSystemRYGStatus, not only on this snapshot.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_AutoDeploymentQueuer,
                     serviceStatus.AutoDeploymentQueuer,
                    serviceStatus.AutoDeploymentQueuerAt.ToLocalTime(),
                    VssSubSystemTypeEnum.AutoDeploymentQueuer));
                // The deployment pusher has the shortest pending limit of all types, so its row
                // can turn red within minutes.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_DeploymentPusher,
                    serviceStatus.DeploymentPusher,
                    serviceStatus.DeploymentPusherAt.ToLocalTime(),
                    VssSubSystemTypeEnum.DeploymentPusher));
                // Agent event processing has no case of its own in GetSubSystemRYGStatus and is
                // coloured by the default rules, though MouseDown gives it its own red legend
                // text.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_AgentEventProcessor,
                    serviceStatus.AgentEventProcessing,
                    serviceStatus.AgentEventProcessingAt.ToLocalTime(),
                    VssSubSystemTypeEnum.AgentEventProcessing));
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_DataPurge,
                    serviceStatus.DatabasePurge,
                    serviceStatus.DatabasePurgeAt.ToLocalTime(),
                    VssSubSystemTypeEnum.DatabasePurge));
                // The last of the nine rows. A new subsystem needs an Add here, a colour rule in
                // GetSubSystemRYGStatus if the defaults do not fit, and a legend case in
                // MouseDown.
                subSystemCtrlStatus.Add(this.GetSubSystemRYGStatus(
                    StringResources.SubSystemController_ScheduledReports,
                    serviceStatus.ScheduledReportProcessor,
                    serviceStatus.ScheduledReportProcessorAt.ToLocalTime(),
                    VssSubSystemTypeEnum.ScheduledReportProcessor));

                // Sort properly.
                this.dashboardData1.SubSystemRYG.Rows.Clear();
                // Indicator is 0 for red, 1 for yellow and 2 for green, so ascending order puts
                // red first. Within one colour the most recently changed service comes first.
                // OrderBy is a stable sort, so rows that tie on both keys keep the order they were
                // added in above.
                foreach (var row in subSystemCtrlStatus.OrderBy(a => a.Indicator).ThenByDescending(a => a.LastChangedAt))
                {
                    // Rows are created with NewRow on this same table, which is what lets Rows.Add
                    // accept them. A row from another table would be rejected.
                    this.dashboardData1.SubSystemRYG.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the dashboard keeps running.
                Logger.Instance.Error(ex, "Failed to load subsystem controller status RYG values.");
            }
        }
            
        #endregion

        #region Private Methods
        /// <summary>
        /// Gets the sub system RYG status.
        /// </summary>
        /// <param name="subSystemName">Name of the sub system.</param>
        /// <param name="subSystemStatus">The sub system status.</param>
        /// <param name="lastChangedAt">The last changed at.</param>
        /// <param name="subSystemId">The sub system type.</param>
        private DashboardData.SubSystemRYGRow GetSubSystemRYGStatus(
            string subSystemName,
            VssSubSystemStatusEnum subSystemStatus,
            DateTime lastChangedAt,
            VssSubSystemTypeEnum subSystemId)
        {
            // NewRow gives a row with this table's columns but leaves it detached.
            // LoadControlsData attaches it later with Rows.Add.
            var row =
                this.dashboardData1.SubSystemRYG.NewRow() as DashboardData.SubSystemRYGRow;

            //default the indiciator as green
            row.Indicator = 2;

            // The name is shown in the tree and also used as the legend caption when the row is
            // clicked.
            row.SubSystemName = subSystemName;
            row.LastChangedAt = lastChangedAt;
            // Stored as an int column. MouseDown casts it back to VssSubSystemTypeEnum to pick the
            // legend text.
            row.SubSystemType = (int)subSystemId;

            // The time is read once, so every threshold in this call compares against the same
            // instant.
            var currentTime = DateTime.Now;

            // Each type has its own aging thresholds. Types without a case, such as deferred work,
            // software updates, definition updates and agent event processing, fall through to the
            // default rules.
            switch (subSystemId)
            {
                // Every age test below uses a strict less-than, so an age exactly at a threshold
                // keeps the milder colour. A lastChangedAt later than now, for example after clock
                // skew, fails every test and stays green.
                case VssSubSystemTypeEnum.Licensing:
                    switch (subSystemStatus)
                    {
                        // Idle is the state these rules age over time.
                        case VssSubSystemStatusEnum.Idle:
                            // For licensing, an OK status that has not changed for more than 36
                            // hours turns yellow, and red after 48. For example, OK last changed
                            // 40 hours ago gives yellow, and 50 hours ago gives red.
                            if (lastChangedAt.AddHours(36) < currentTime)
                            {
                                // The outer test already passed 36 hours, so this inner test only
                                // separates yellow from red.
                                if (lastChangedAt.AddHours(48) < currentTime)
                                {
                                    // 0 is red in the Indicator scale used by the sort and the
                                    // image index.
                                    row.Indicator = 0;
                                }
                                else
                                {
                                    row.Indicator = 1;
                                }
                            }
                            // This break leaves only the inner status switch. The break after it
                            // leaves the type switch.
                            break;
                        // Example: pending for 10 minutes stays green, and for 20 minutes turns
                        // red.
                        case VssSubSystemStatusEnum.InProgress:
                            // A licensing status still pending after 15 minutes is treated as
                            // stuck and shown red. Below that it stays green.
                            if (lastChangedAt.AddMinutes(15) < currentTime)
                            {
                                row.Indicator = 0;
                            }
                            break;
                        // A warning is yellow at any age, with no time test.
                        case VssSubSystemStatusEnum.HasWarning:
                            row.Indicator = 1;
                            break;
                        // An error is red at any age. A status value with no case here keeps the
                        // green default.
                        case VssSubSystemStatusEnum.Error:
                            row.Indicator = 0;
                            break;
                    }
                    break;
                // Both the scheduling flag and the daily schedule are read from SALC.VssConfig on
                // every call, so a settings change takes effect on the next load.
                case VssSubSystemTypeEnum.AutoDeploymentQueuer:
                    // When scheduled deployment is off, the queuer always stays green whatever its
                    // status.
                    if (SALC.VssConfig.DeploymentSettings.EnableScheduledDeployment)
                    {
                        DateTime testValidTime;
                        // DateTime.Parse throws on a null string as well as an unreadable one, and
                        // both cases reach the catch.
                        try
                        {
                            // The parsed value is not used. The parse only checks that the daily
                            // schedule is readable. If it is not, the break leaves the switch and
                            // the row stays green.
                            testValidTime = DateTime.Parse(SALC.VssConfig.DeploymentSettings.DailySchedule);
                        }
                        catch (Exception)
                        {
                            // This break is inside the type case and not inside the status switch,
                            // so it skips all status rules for this row.
                            break;
                        }
                        switch (subSystemStatus)
                        {
                            // Example: Idle last changed 50 hours ago gives red, and 20 hours ago
                            // stays green.
                            case VssSubSystemStatusEnum.Idle:
                                // For the queuer, OK turns yellow after 24 hours without a change
                                // and red after 48. For example, 30 hours gives yellow.
                                if (lastChangedAt.AddHours(24) < currentTime)
                                {
                                    if (lastChangedAt.AddHours(48) < currentTime)
                                    {
                                        row.Indicator = 0;
                                    }
                                    else
                                    {
                                        row.Indicator = 1;
                                    }
                                }
                                break;
                            // Example: pending for 45 minutes stays green, and for 61 minutes
                            // turns red.
                            case VssSubSystemStatusEnum.InProgress:
                                // A queuer that is still pending after one hour is shown red.
                                if (lastChangedAt.AddMinutes(60) < currentTime)
                                {
                                    row.Indicator = 0;
                                }
                                break;
                            // Warning and error colours here apply only when scheduled deployment
                            // is on and the schedule parses. Otherwise the queuer stays green even
                            // in error.
                            case VssSubSystemStatusEnum.HasWarning:
                                row.Indicator = 1;
                                break;
                            case VssSubSystemStatusEnum.Error:
                                row.Indicator = 0;
                                break;
                        }
                    }
                    break;
                // Database purge has the longest limits of all types, in days rather than hours.
                case VssSubSystemTypeEnum.DatabasePurge:
                    switch (subSystemStatus)
                    {
                        // Example: Idle last changed 80 hours ago gives red, and 30 hours ago
                        // stays green.
                        case VssSubSystemStatusEnum.Idle:
                            // For database purge, OK turns yellow after 48 hours and red after 72.
                            // For example, 60 hours gives yellow.
                            if (lastChangedAt.AddHours(48) < currentTime)
                            {
                                if (lastChangedAt.AddHours(72) < currentTime)
                                {
                                    row.Indicator = 0;
                                }
                                else
                                {
                                    row.Indicator = 1;
                                }
                            } break;
                        // Example: pending for 90 minutes stays green, and for 130 minutes turns
                        // red.
                        case VssSubSystemStatusEnum.InProgress:
                            // A purge that is still pending after two hours is shown red.
                            if (lastChangedAt.AddMinutes(120) < currentTime)
                            {
                                row.Indicator = 0;
                            }
                            break;
                        case VssSubSystemStatusEnum.HasWarning:
                            row.Indicator = 1;
                            break;
                        case VssSubSystemStatusEnum.Error:
                            row.Indicator = 0;
                            break;
                    }
                    break;
                // Only pending, warning and error are handled for the pusher. Any other status
                // keeps the green default.
                case VssSubSystemTypeEnum.DeploymentPusher:
                    switch (subSystemStatus)
                    {
                        // The deployment pusher has no OK case, so OK stays green however old it
                        // is. Pending turns red after only 5 minutes.
                        case VssSubSystemStatusEnum.InProgress:
                            // Example: pending for 4 minutes stays green, and for 6 minutes turns
                            // red.
                            if (lastChangedAt.AddMinutes(5) < currentTime)
                            {
                                row.Indicator = 0;
                            }
                            break;
                        case VssSubSystemStatusEnum.HasWarning:
                            row.Indicator = 1;
                            break;
                        case VssSubSystemStatusEnum.Error:
                            row.Indicator = 0;
                            break;
                    }
                    break;
                // Unlike the other types, scheduled reports age both the Idle and the pending
                // status.
                case VssSubSystemTypeEnum.ScheduledReportProcessor:
                    switch (subSystemStatus)
                    {
                        // For scheduled reports, OK and Pending share the same rules. Over 120
                        // minutes gives red, and over 60 gives yellow. For example, 90 minutes
                        // gives yellow.
                        case VssSubSystemStatusEnum.Idle:
                        // Example: 30 minutes stays green, and 150 minutes gives red.
                        case VssSubSystemStatusEnum.InProgress:
                            // The red test must come before the yellow one, because any age over
                            // 120 minutes also passes the 60-minute test.
                            if (lastChangedAt.AddMinutes(120) < currentTime)
                            {
                                row.Indicator = 0;
                            }
                            else if (lastChangedAt.AddMinutes(60) < currentTime)
                            {
                                row.Indicator = 1;
                            }
                            break;
                        case VssSubSystemStatusEnum.HasWarning:
                            row.Indicator = 1;
                            break;
                        case VssSubSystemStatusEnum.Error:
                            row.Indicator = 0;
                            break;
                    }
                    break;
                // Covers every type with no case above, which among the rows LoadControlsData
                // builds means deferred work, software updates, definition updates and agent event
                // processing.
                default:
                    // In the default branch OK is never aged and always stays green. Only a
                    // pending status older than one hour turns red.
                    switch (subSystemStatus)
                    {
                        // The braces give each case its own scope. They do not change how the
                        // cases behave.
                        case VssSubSystemStatusEnum.InProgress:
                            {
                                // Example: pending for 70 minutes turns red, and for 50 minutes
                                // stays green.
                                if (lastChangedAt.AddMinutes(60) < currentTime)
                                {
                                    row.Indicator = 0;
                                }
                                break;
                            }
                        case VssSubSystemStatusEnum.HasWarning:
                            {
                                row.Indicator = 1;
                                break;
                            }
                        case VssSubSystemStatusEnum.Error:
                            {
                                row.Indicator = 0;
                                break;
                            }
                    }
                    break;
            }
            // The row goes back still detached. Only the caller adds it to the table, after
            // sorting.
            return row;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the MouseDown event of the tlRYG control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void tlRYG_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored, so only a left click opens a legend.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The hand cursor is set by the MouseMove handler. Checking it here limits the
                // legend to clicks where that cursor is showing, which presumably means over the
                // subsystem name column.
                if (this.Cursor == Cursors.Hand)
                {
                    // CalcHitInfo maps the click position in tree coordinates to a tree element.
                    // Node is null when the click falls on the header or on empty space below the
                    // last row.
                    var hitInfo = tlRYG.CalcHitInfo(new Point(e.X, e.Y));
                    if (hitInfo.Node != null)
                    {
                        // The tree is bound through a BindingSource to a DataTable, so each node's
                        // record is a DataRowView. The `as` cast yields null for any other row
                        // type, and that case is skipped.
                        var subSystemRow = ((DataRowView)(this.tlRYG.GetDataRecordByNode(hitInfo.Node))).Row as DashboardData.SubSystemRYGRow;
                        // Only a SubSystemRYG row carries the name and type needed for the legend.
                        if (subSystemRow != null)
                        {
                            // The name is used twice: as the legend title and as the start of the
                            // dialog caption.
                            string caption = subSystemRow.SubSystemName;
                            // SubSystemType holds the enum stored as an int when the row was
                            // built. The legend texts chosen here should match the colour rules in
                            // GetSubSystemRYGStatus for the same type.
                            switch ((VssSubSystemTypeEnum)subSystemRow.SubSystemType)
                            {
                                // Each case sets the same six properties and differs only in which
                                // resource strings it picks for the explanation and the red and
                                // yellow texts.
                                case VssSubSystemTypeEnum.AgentEventProcessing:
                                    // The legend is modal and disposed when it closes, so each
                                    // click builds a fresh dialog.
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        // The caption is the subsystem name followed by the
                                        // SubsystemLegend resource string.
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_AgentEventProcessor_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_AgentEventProcessor_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_YellowText_RaisedWarning;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        // ShowDialog blocks until the legend closes, and the using
                                        // block then disposes it.
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                case VssSubSystemTypeEnum.DeploymentPusher:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_DeploymentPusher_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_DeploymentPusher_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_YellowText_RaisedWarning;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // Definition updates, deferred work and software updates share the
                                // generic pending text for red and the raised-warning text for
                                // yellow, and differ only in their explanation.
                                case VssSubSystemTypeEnum.ThreatDefUpdateReconciler:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_DefinitionUpdates_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_RedText_ProgressPending;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_YellowText_RaisedWarning;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                case VssSubSystemTypeEnum.DeferredWorkAgentPinger:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_DeferredWork_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_RedText_ProgressPending;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_YellowText_RaisedWarning;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // Licensing gets its own red and yellow texts, matching its
                                // hour-based aging rules.
                                case VssSubSystemTypeEnum.Licensing:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_Licensing_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_Licensing_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_Licensing_YellowText;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                case VssSubSystemTypeEnum.SoftwareUpdateReconciler:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_SoftwareUpdates_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_RedText_ProgressPending;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_YellowText_RaisedWarning;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // The queuer has its own red and yellow texts, since its colours
                                // depend on scheduled deployment settings as well as on age.
                                case VssSubSystemTypeEnum.AutoDeploymentQueuer:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_AutoDeploymentQueuer_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_AutoDeploymentQueuer_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_AutoDeploymentQueuer_YellowText;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // Database purge gets its own red and yellow texts for its
                                // day-long limits.
                                case VssSubSystemTypeEnum.DatabasePurge:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_DataPurge_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_DataPurge_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_DataPurge_YellowText;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // Scheduled reports get their own texts, since they age Idle as
                                // well as pending.
                                case VssSubSystemTypeEnum.ScheduledReportProcessor:
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_ScheduledReports_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_ScheduledReports_RedText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_ScheduledReports_YellowText;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                                // Types without their own legend get generic text for the red and
                                // yellow criteria.
                                default:
                                    // Used for any type value without a case above. Both red and
                                    // yellow show the same criteria-not-applicable text.
                                    using (var rygLegend = new RYGLegend())
                                    {
                                        rygLegend.DialogCaption = caption + StringResources.SubsystemLegend;
                                        rygLegend.Title = caption;
                                        rygLegend.Explanation = StringResources.SubSystemController_subSystemName_Default_Explanation;
                                        rygLegend.RedText = StringResources.SubSystemController_subSystemName_Default_CriteriaNAText;
                                        rygLegend.YellowText = StringResources.SubSystemController_subSystemName_Default_CriteriaNAText;
                                        rygLegend.GreenText = StringResources.SubSystemController_subSystemName_GreenText;
                                        rygLegend.ShowDialog();
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the tlRYG control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void tlRYG_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is recomputed on every move, so the MouseDown check reflects the cell
            // currently under the pointer.
            Cursor = WidgetControl.GetCursorForTreeList(e, this.tlRYG, this.colSubSystemName, this);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding source and the image collection, so
            // disposing it releases both.
            if (disposing && (components != null))
            {
                // Only the managed container is released here, and only when disposing is true, as
                // the standard Dispose pattern requires.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control's own cleanup always
            // happens.
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubSystemControllerStatusRYGWidget));
            this.dashboardData1 = new Enterprise.Arsenal.Data.DashboardData();
            this.tlRYG = new DevExpress.XtraTreeList.TreeList();
            this.colSubSystemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SubSystemNameEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colLastChangedAt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.redYellowGreenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgIndicators = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlRYG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubSystemNameEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWidgetTitle
            // 
            this.lblWidgetTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWidgetTitle.Appearance.Options.UseFont = true;
            this.lblWidgetTitle.Appearance.Options.UseTextOptions = true;
            this.lblWidgetTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
            // 
            // dashboardData1
            // 
            this.dashboardData1.DataSetName = "DashboardData";
            this.dashboardData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tlRYG
            // 
            this.tlRYG.Appearance.FooterPanel.BackColor = System.Drawing.Color.NavajoWhite;
            this.tlRYG.Appearance.FooterPanel.BorderColor = System.Drawing.Color.NavajoWhite;
            this.tlRYG.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlRYG.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseFont = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlRYG.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlRYG.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlRYG.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlRYG.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlRYG.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlRYG.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlRYG.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlRYG.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlRYG.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.tlRYG.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlRYG.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlRYG.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlRYG.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlRYG.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tlRYG.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlRYG.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlRYG.Appearance.OddRow.Options.UseBackColor = true;
            this.tlRYG.Appearance.OddRow.Options.UseForeColor = true;
            this.tlRYG.Appearance.Preview.BackColor = System.Drawing.Color.Cornsilk;
            this.tlRYG.Appearance.Preview.ForeColor = System.Drawing.Color.Blue;
            this.tlRYG.Appearance.Preview.Options.UseBackColor = true;
            this.tlRYG.Appearance.Preview.Options.UseForeColor = true;
            this.tlRYG.Appearance.Preview.Options.UseTextOptions = true;
            this.tlRYG.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlRYG.Appearance.Row.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tlRYG.Appearance.Row.Options.UseForeColor = true;
            this.tlRYG.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(138)))));
            this.tlRYG.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.tlRYG.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlRYG.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlRYG.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlRYG.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSubSystemName,
            this.colLastChangedAt});
            this.tlRYG.DataSource = this.redYellowGreenBindingSource;
            this.tlRYG.ImageIndexFieldName = "Indicator";
            resources.ApplyResources(this.tlRYG, "tlRYG");
            this.tlRYG.Name = "tlRYG";
            this.tlRYG.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlRYG.OptionsBehavior.AutoNodeHeight = false;
            this.tlRYG.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlRYG.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlRYG.OptionsBehavior.ImmediateEditor = false;
            this.tlRYG.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlRYG.OptionsBehavior.MoveOnEdit = false;
            this.tlRYG.OptionsBehavior.ResizeNodes = false;
            this.tlRYG.OptionsBehavior.SmartMouseHover = false;
            this.tlRYG.OptionsMenu.EnableColumnMenu = false;
            this.tlRYG.OptionsMenu.EnableFooterMenu = false;
            this.tlRYG.OptionsPrint.PrintHorzLines = false;
            this.tlRYG.OptionsPrint.PrintVertLines = false;
            this.tlRYG.OptionsPrint.UsePrintStyles = true;
            this.tlRYG.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlRYG.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlRYG.OptionsView.AutoWidth = false;
            this.tlRYG.OptionsView.ShowButtons = false;
            this.tlRYG.OptionsView.ShowFocusedFrame = false;
            this.tlRYG.OptionsView.ShowIndicator = false;
            this.tlRYG.OptionsView.ShowRoot = false;
            this.tlRYG.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.SubSystemNameEdit,
            this.repositoryItemImageComboBox1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1});
            this.tlRYG.SelectImageList = this.imgIndicators;
            this.tlRYG.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlRYG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlRYG_MouseDown);
            this.tlRYG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlRYG_MouseMove);
            // 
            // colSubSystemName
            // 
            this.colSubSystemName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.colSubSystemName.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.colSubSystemName.AppearanceCell.Options.UseFont = true;
            this.colSubSystemName.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.colSubSystemName, "colSubSystemName");
            this.colSubSystemName.ColumnEdit = this.SubSystemNameEdit;
            this.colSubSystemName.FieldName = "SubSystemName";
            this.colSubSystemName.Name = "colSubSystemName";
            this.colSubSystemName.OptionsColumn.AllowEdit = false;
            this.colSubSystemName.OptionsColumn.AllowFocus = false;
            this.colSubSystemName.OptionsColumn.AllowMove = false;
            this.colSubSystemName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSubSystemName.OptionsColumn.ReadOnly = true;
            this.colSubSystemName.OptionsColumn.ShowInCustomizationForm = false;
            this.colSubSystemName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // SubSystemNameEdit
            // 
            this.SubSystemNameEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.SubSystemNameEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.SubSystemNameEdit.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.SubSystemNameEdit.Appearance.Options.UseFont = true;
            this.SubSystemNameEdit.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.SubSystemNameEdit, "SubSystemNameEdit");
            this.SubSystemNameEdit.Name = "SubSystemNameEdit";
            this.SubSystemNameEdit.ReadOnly = true;
            // 
            // colLastChangedAt
            // 
            resources.ApplyResources(this.colLastChangedAt, "colLastChangedAt");
            this.colLastChangedAt.FieldName = "LastChangedAt";
            this.colLastChangedAt.Format.FormatString = "G";
            this.colLastChangedAt.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastChangedAt.Name = "colLastChangedAt";
            this.colLastChangedAt.OptionsColumn.AllowEdit = false;
            this.colLastChangedAt.OptionsColumn.AllowFocus = false;
            this.colLastChangedAt.OptionsColumn.AllowMove = false;
            this.colLastChangedAt.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLastChangedAt.OptionsColumn.ShowInCustomizationForm = false;
            this.colLastChangedAt.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            // 
            // redYellowGreenBindingSource
            // 
            this.redYellowGreenBindingSource.DataMember = "SubSystemRYG";
            this.redYellowGreenBindingSource.DataSource = this.dashboardData1;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.ReadOnly = true;
            this.repositoryItemImageComboBox1.ShowPopupShadow = false;
            this.repositoryItemImageComboBox1.SmallImages = this.imgIndicators;
            // 
            // imgIndicators
            // 
            this.imgIndicators.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgIndicators.ImageStream")));
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Images = this.imgIndicators;
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.ReadOnly = true;
            this.repositoryItemImageEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageEdit1.ShowMenu = false;
            this.repositoryItemImageEdit1.ShowPopupShadow = false;
            // 
            // SubSystemControllerStatusRYGWidget
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlRYG);
            this.Name = "SubSystemControllerStatusRYGWidget";
            this.Controls.SetChildIndex(this.tlRYG, 0);
            this.Controls.SetChildIndex(this.lblWidgetTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlRYG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubSystemNameEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
