/*
 * Formats and handles input for the agents grid. The cell-draw handler turns raw row values into
 * scan-progress images, severity and status colors, and readable text. The group-row handler gives
 * enum-valued groups the same wording as the cells. The sort handler orders severity by its
 * numeric value and hands the info column to AgentData. A key press moves the selection by
 * searching the first sorted column. Mouse down and mouse move share _downHitInfo: a plain press
 * inside a row records it, and moving far enough from it starts a drag of the selected agents. A
 * double-click or Retry choice opens modal dialogs or notifications through SALC.
 */
namespace Enterprise.Console.UI.AgentGrid
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Console.UI.Dialogs;

    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonUI.Dialogs;
    using ZENVIVIO.Business.CommonUI.Tools;
    using ZENVIVIO.Foundation;

    public partial class AgentsControl : XtraUserControl
    {
        /// <summary>
        /// Runs for every grid cell before it is painted and changes only that cell's appearance
        /// and text. Null cell values are left to the grid's default drawing.
        /// </summary>
        private void gvAgents_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null)
            {
                // The scan-percent column is drawn as an image instead of text. The method returns
                // right after, so none of the color or text logic below reaches this column.
                if (e.Column == this.colScanPercent)
                {
                    // The cell value must be a boxed int. Only 0, 20, 40, 60, 80 and 100 map to
                    // images 0 to 5, so 40 draws Images[2] stretched to the cell bounds. Any other
                    // value draws no image.
                    int scanPercent = (int)e.CellValue;
                    switch (scanPercent)
                    {
                        case 0: 
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[0], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                        case 20:
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[1], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                        case 40:
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[2], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                        case 60:
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[3], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                        case 80:
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[4], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                        case 100:
                            e.Cache.Graphics.DrawImage(this._scanPercentImages.Images[5], e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                            break;
                    }

                    return;
                }

                // Turns on the cell's own text options so that a later HAlignment setting, such as
                // the centered X marks, is used in place of the column default.
                e.Appearance.Options.UseTextOptions = true;

                // default don't color selected rows
                if (!this.gvAgents.IsRowSelected(e.RowHandle))
                {
                    // don't override highest severity found
                    if (e.Column == this.colMostSevereLevelFound)
                    {
                        // Black text keeps the severity label readable on every background below.
                        // The display text comes from the enum's Description() rather than its
                        // numeric value.
                        e.Appearance.ForeColor = Color.Black;
                        e.DisplayText = ((ThreatSeverityEnum)e.CellValue).Description();
                        switch ((ThreatSeverityEnum)e.CellValue)
                        {
                            case ThreatSeverityEnum.NoneFound:
                                e.Appearance.BackColor = Color.White;
                                break;
                            case ThreatSeverityEnum.Potential:
                                e.Appearance.BackColor = Color.LightYellow;
                                break;
                            case ThreatSeverityEnum.LessCritical:
                                e.Appearance.BackColor = Color.Gold;
                                break;
                            case ThreatSeverityEnum.ModeratelyCritical:
                                e.Appearance.BackColor = Color.Orange;
                                break;
                            case ThreatSeverityEnum.HighlyCritical:
                                e.Appearance.BackColor = Color.OrangeRed;
                                break;
                            case ThreatSeverityEnum.ExtremelyCritical:
                                e.Appearance.BackColor = Color.Red;
                                break;
                        }
                    }
                    else if (this._highlightRow || e.Column == this.colAgentStatusDescription)
                    {
                        var agentStatus = (AgentStatusEnum)this.gvAgents.GetRowCellValue(e.RowHandle, "AGENTSTATUSENUM");
                        switch (agentStatus)
                        {
                            // Statuses that have no case below keep the grid's default colors.
                            case AgentStatusEnum.AgentCheckCountHasNotYetReached:
                            case AgentStatusEnum.AgentIsInitializing:
                            case AgentStatusEnum.AgentUpdateHasCompleted:
                            case AgentStatusEnum.ConnectCompleteUnknownResult:
                            case AgentStatusEnum.VirusScanStarted:
                            case AgentStatusEnum.BeginScanning:
                            case AgentStatusEnum.DisconnecitngFromSite:
                            case AgentStatusEnum.AssetsUploadedSuccessfully:
                            case AgentStatusEnum.InstallationComplete:
                            case AgentStatusEnum.WaitingForDispositioningResult:
                                e.Appearance.BackColor = this._clrScanningBackground;
                                e.Appearance.ForeColor = this._clrScanningForeground;
                                break;
                            case AgentStatusEnum.NotInstalled:
                                e.Appearance.BackColor = this._clrNotInstalledBackground;
                                e.Appearance.ForeColor = this._clrNotInstalledForeground;
                                break;

                            case AgentStatusEnum.LoginCompleted:
                            case AgentStatusEnum.UpdateInprogress:
                            case AgentStatusEnum.MultiTenantModeChangedSuccessfully:
                            case AgentStatusEnum.DispositioningDeviceSettingsSuccess:
                            case AgentStatusEnum.TimerStatusCheck:
                                e.Appearance.BackColor = this._clrNormalOperationBackground;
                                e.Appearance.ForeColor = this._clrNormalOperationForeground;
                                break;

                            case AgentStatusEnum.DeploymentFailed_LoginFailed:
                                e.Appearance.BackColor = this._clrInactiveBackground;
                                e.Appearance.ForeColor = this._clrInactiveForeground;
                                break;

                            case AgentStatusEnum.ConnectToSiteFailed:
                            case AgentStatusEnum.UpdateEngineFailed:
                            case AgentStatusEnum.DispositioningDeviceSettingsFailed:
                            case AgentStatusEnum.MultiTenantModeChangeFailed:
                            case AgentStatusEnum.DiagnosticsAcknowledged:
                                e.Appearance.BackColor = this._clrProblemBackground;
                                e.Appearance.ForeColor = this._clrProblemForeground;
                                break;

                            case AgentStatusEnum.AgentShutdown:
                                e.Appearance.BackColor = this._clrAgentShutdownBackground;
                                e.Appearance.ForeColor = this._clrAgentShutdownForeground;
                                break;

                            case AgentStatusEnum.DefsUpdateComplete:
                                e.Appearance.BackColor = this._clrUpdatingDefsBackground;
                                e.Appearance.ForeColor = this._clrUpdatingDefsForeground;
                                break;

                            case AgentStatusEnum.EngineUpdated:
                                e.Appearance.BackColor = this._clrUpdatingSoftwareBackground;
                                e.Appearance.ForeColor = this._clrUpdatingSoftwareForeground;
                                break;

                            case AgentStatusEnum.ScanPaused:
                                e.Appearance.BackColor = this._clrScanPausedBackground;
                                e.Appearance.ForeColor = this._clrScanPausedForeground;
                                break;

                            case AgentStatusEnum.RebootRequired:
                                e.Appearance.BackColor = this._clrRebootRequiredBackground;
                                e.Appearance.ForeColor = this._clrRebootRequiredForeground;
                                break;

                            case AgentStatusEnum.DeploymentScheduled:
                            case AgentStatusEnum.DeploymentCancelled:
                            case AgentStatusEnum.DeployingInstaller:
                            case AgentStatusEnum.DeploymentPending:
                            case AgentStatusEnum.UnableToStartDeployment:
                            case AgentStatusEnum.DownloadingMSI:
                            case AgentStatusEnum.UpgradeAvailable:
                                e.Appearance.BackColor = this._clrDeployingBackground;
                                e.Appearance.ForeColor = this._clrDeployingForeground;
                                break;
                        }
                    }
                }

                // This text formatting sits outside the selection check, so it also applies to
                // selected rows.
                if (e.Column == this.colScanElapsedSeconds)
                {
                    // The cell value must be a boxed long. A value of 0 or 1 shows as 00:00:00,
                    // and 3725 shows as 01:02:05 from the Hours, Minutes and Seconds parts.
                    long secs = (long)e.CellValue;
                    if(secs <= 1)
                    {
                        secs = 0;
                    }

                    TimeSpan time = TimeSpan.FromSeconds(secs);
                    e.DisplayText = string.Format("{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
                }
                else if (e.Column == this.colAgentDWQStatus)
                {
                    // A true value shows the Queued description and false shows nothing.
                    e.DisplayText = (bool)e.CellValue ?
                        Utility.GetEnumDescription(LastAgentDeployStatusEnum.Queued) :
                        string.Empty;
                }
                else if (e.Column == this.colDispositioningNeeded ||
                         e.Column == this.colSoftwareAvailable ||
                         e.Column == this.colThreatDbAvailable ||
                         e.Column == this.colNeedsReboot)
                {
                    // These four boolean columns show a centered X for true and stay blank for
                    // false.
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    e.DisplayText = (bool)e.CellValue ? "X" : string.Empty;
                }
                else if (e.Column == this.colHighestSeverityPatchMissing)
                {
                    // Reads the whole row as AgentData to check its patch count. With zero missing
                    // patches the resource text is shown whatever severity the cell holds.
                    AgentData data = (AgentData)this.gvAgents.GetRow(e.RowHandle);
                    e.DisplayText = data.NUMBERMISSINGPATCHES == 0 ?
                        StringResources.RES_AgentsControl_None_Missing_Patches_Found :
                        Utility.GetEnumDescription((PatchSeverityEnum)e.CellValue);
                }
                else if (e.Column == this.colDeviceType)
                {
                    e.DisplayText = Utility.GetEnumDescription((AgentDeviceTypeEnum)e.CellValue);
                }
                else if (e.Column == this.colWUAStatus)
                {
                    e.DisplayText = Utility.GetEnumDescription((WUAStatusEnum)e.CellValue);
                }
                else if (e.Column == this.colLanguageCode)
                {
                    // The language code itself is the key looked up in InternalResources.
                    e.DisplayText = InternalResources.ResourceManager.GetString((string)e.CellValue);
                }
                else if (e.Column == this.colAgentVersion)
                {
                    // The version cell is colored only when the same row's SOFTWAREAVAILABLE field
                    // is true, and that includes selected rows.
                    bool softwareAvailable = (bool)this.gvAgents.GetRowCellValue(e.RowHandle, "SOFTWAREAVAILABLE");
                    if (softwareAvailable)
                    {
                        e.Appearance.BackColor = this._clrSoftwareUpdateAvailableBackground;
                        e.Appearance.ForeColor = this._clrSoftwareUpdateAvailableForeground;
                    }
                }
                else if (e.CellValue != null && e.CellValue.GetType() == typeof(DateTime))
                {
                    // The listed scan and detection timestamps go through GetDateOrNever. Any
                    // other DateTime column goes through GetLocalDateOrNever.
                    if (e.Column == this.colLastScanCompleteAt ||
                        e.Column == this.colLastSevereDetectionAt ||
                        e.Column == this.colLastHighDetectionAt ||
                        e.Column == this.colLastElevatedDetectionAt ||
                        e.Column == this.colLastModerateDetectionAt ||
                        e.Column == this.colLastLowDetectionAt ||
                        e.Column == this.colLastPatchScanAt ||
                        e.Column == this.colLastDetectionAt)
                    {
                        e.DisplayText = Utility.GetDateOrNever((DateTime)e.CellValue);
                    }
                    else
                    {
                        e.DisplayText = Utility.GetLocalDateOrNever((DateTime)e.CellValue);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the modal details dialog for one agent, with a wait cursor held until the dialog
        /// closes.
        /// </summary>
        private void AgentDetails(AgentData agent, bool showLostDeviceTab)
        {
            using (new WaitCursorChanger(this))
            {
                // Android and iOS agents are looked up again by GUID through SALC. If the lookup
                // returns null, a notification with the platform's title and message is shown
                // instead and no dialog opens.
                if (agent.DEVICETYPE == (int)AgentDeviceTypeEnum.android ||
                    agent.DEVICETYPE == (int)AgentDeviceTypeEnum.ios)
                {
                    if (this.SALC.GetAgentByGuid(agent.AGENTGUID) == null)
                    {
                        this._notify.NotifyImage = SystemIcons.Information.ToBitmap();
                        this._notify.Show(
                            this,
                            agent.DEVICETYPE == (int)AgentDeviceTypeEnum.android ? StringResources.RES_PC_AndroidPolicySettings_PageTitle : StringResources.RES_PC_iOSPolicySettings_PageTitle,
                            agent.DEVICETYPE == (int)AgentDeviceTypeEnum.android ? StringResources.RES_AndroidDeviceIsNoLongerAvailable : StringResources.RES_iOSDeviceIsNoLongerAvailable,
                            false);
                        return;
                    }
                }

                // The dialog is disposed as soon as ShowDialog returns.
                using (var agentDetails = new AgentDetails(this.SALC, agent, showLostDeviceTab))
                {
                    agentDetails.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Double-clicking a data row opens details without the lost-device tab.
        /// </summary>
        private void grdAgents_DoubleClick(object sender, EventArgs e)
        {
            // Group rows have no AgentData behind them, so they are skipped before the focused row
            // is cast.
            if (this.gvAgents.IsGroupRow(this.gvAgents.FocusedRowHandle))
            {
                return;
            }

            // The event args are cast to MouseEventArgs to get the click location. Clicks that
            // miss a row, or land in the info column, do nothing.
            GridHitInfo hitInfo = this.gvAgents.CalcHitInfo(((MouseEventArgs)e).Location);
            if (hitInfo != null && hitInfo.InRow && hitInfo.Column != this.colInfo)
            {
                var agent = (AgentData)this.gvAgents.GetFocusedRow();
                this.AgentDetails(agent, false);
            }
        }

        /// <summary>
        /// Fetches the agent's offline, incompatible-OS and untrusted-certificate alerts and shows
        /// one modal AgentAlertDialog per alert, one after another.
        /// </summary>
        private void ShowAlertsForAgent(AgentData agent)
        {
            var alerts = this.SALC.GetAlertDAOs(ScopeEnum.Agent, agent.AGENTGUID, AlertTypeEnum.Offline_Agent, AlertTypeEnum.IncompatibleOS, AlertTypeEnum.UntrustedCertificates);
            foreach (AlertDAO dao in alerts)
            {
                using (var dialog = new AgentAlertDialog(this.SALC, agent.AGENTGUID, (AlertTypeEnum)dao.AlertTypeLookupID, agent.AGENTNAME, dao.Alert_EN))
                {
                    DialogResult result = dialog.ShowDialog();
                    // Only a Retry result on an offline-agent alert leads to a notification about
                    // retrying installation. Other results, and Retry on the other alert types,
                    // just move on to the next alert.
                    if (result == DialogResult.Retry && dao.AlertTypeLookupID == (int)AlertTypeEnum.Offline_Agent)
                    {
                        using (var notificationControl = new NotificationControl())
                        {
                            notificationControl.Show(this, string.Empty, string.Format(StringResources.AgentsControl_RetryAPInstallationOnVM, agent.AGENTNAME));
                        }
                    }
                }
            }
        }

        private void grdAgents_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData must equal F5 exactly, so F5 pressed with a modifier key does not poll.
            if (e.KeyData == Keys.F5)
            {
                this.SALC.WakeupAndPollSite();
            }
        }

        /// <summary>
        /// Columns not handled here keep Handled false and use the grid's default sort.
        /// </summary>
        private void gvAgents_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Compares the underlying severity ints rather than the description text, so rows sort
            // by severity rank. This column is matched by its Name string.
            if (e.Column.Name == "colMostSevereLevelFound")
            {                
                int value1 = (int)e.Value1;
                int value2 = (int)e.Value2;

                e.Result = value1.CompareTo(value2);
                e.Handled = true;
            }
            else if (e.Column == this.colInfo)
            {
                // Either row object that is not AgentData reaches the comparer as null.
                e.Result = AgentData.CompareForInfoColumn(e.RowObject1 as AgentData, e.RowObject2 as AgentData);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Jumps the selection to the first row whose sorted text starts at or after the typed
        /// letter. This needs at least one sorted column and more than one row.
        /// </summary>
        private void gvAgents_KeyPress(object sender, KeyPressEventArgs e)
        {
            // if we're sorting by something 
            if (this.gvAgents.SortedColumns.Count > 0 && this.gvAgents.RowCount > 1)
            {
                string keyChar = e.KeyChar.ToString().ToUpper(); // Normally AGENTNAME is our first sort column
                int startRange = 0; // starting position of our search
                int endRange = this.gvAgents.RowCount - 1; // end of our search
                // Binary search over row indexes 0 to RowCount-1, comparing only the uppercased
                // first character of the first sorted column's display text. It narrows to the
                // lowest index whose first letter is at or after the key. Example with rows A, B,
                // C, D and key C: index 1 (B) gives start=1; index 2 (C) gives end=2; index 1
                // again equals start, so start=2, and row C is chosen.
                while (startRange < endRange) // binary search
                {
                    int index = ((endRange - startRange) / 2) + startRange; // current row to inspect
                    string value =
                        (this.gvAgents.GetRowCellDisplayText(index, this.gvAgents.SortedColumns[0].FieldName) ?? string.Empty).ToUpper();
                    
                    // Rows with empty text are treated like a match, so the search keeps looking
                    // at lower indexes.
                    if (value.Length < 1) // something not right
                    {
                        endRange = index;
                    }
                    else
                    {
                        if (keyChar[0] <= value[0])
                        {
                            endRange = index;  // what we're looking for is before the center row
                        }
                        else if (startRange == index)  // we've fallen down to the last two records
                        {
                            startRange = endRange;
                        }
                        else
                        {
                            startRange = index; // what we're looking for is after the center row
                        }
                    }
                }

                // A row that is only partly visible or off screen is scrolled to the top of the
                // view.
                if (this.gvAgents.IsRowVisible(startRange) != RowVisibleState.Visible)
                {
                    //if not visible, go to the begining of the record
                    this.gvAgents.TopRowIndex = startRange;
                }

                // Replaces any multi-row selection with the single found row.
                this.gvAgents.ClearSelection();
                this.gvAgents.SelectRow(startRange);
            }
        }

        /// <summary>
        /// Records where a possible drag began; grdAgents_MouseMove reads it.
        /// </summary>
        private void grdAgents_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first so a press that does not qualify can't leave an earlier press's hit
            // info behind.
            this._downHitInfo = null;

            GridHitInfo hitInfo = this.gvAgents.CalcHitInfo(new Point(e.X, e.Y));
            // Presses with Ctrl, Shift or Alt, presses outside rows and presses on the row
            // indicator never start a drag, so normal multi-select clicks keep working.
            if (ModifierKeys != Keys.None || !hitInfo.InRow || hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                // Modifying keys are pressed or grid's empty space or indicator is clicked.
                return;
            }

            this._downHitInfo = hitInfo;
        }

        /// <summary>
        /// Starts a drag of the selected agents once the pointer leaves the system drag rectangle
        /// around the recorded press point.
        /// </summary>
        private void grdAgents_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._downHitInfo != null)
            {
                var dragSize = SystemInformation.DragSize;
                // The rectangle is centered on the press point. With a 4x4 DragSize at (100,50) it
                // spans (98,48) to (102,52), and leaving it starts the drag.
                var r = new Rectangle(
                    new Point(
                        this._downHitInfo.HitPoint.X - dragSize.Width / 2,
                        this._downHitInfo.HitPoint.Y - dragSize.Height / 2),
                    dragSize);

                if (!r.Contains(new Point(e.X, e.Y)))
                {
                    int[] selectedRows = this.gvAgents.GetSelectedRows();
                    if (selectedRows != null)
                    {
                        // Group rows among the selection are skipped, so the list can end up
                        // empty, and then no drag is started.
                        var list = new AgentsDragDropList(selectedRows.Length);

                        foreach (int r1 in selectedRows)
                        {
                            if (!this.gvAgents.IsGroupRow(r1))
                            {
                                list.Agents.Add((AgentData)this.gvAgents.GetRow(r1));
                            }
                        }

                        if (list.Agents.Count > 0)
                        {
                            // DoDragDrop does not return until the drop finishes or is cancelled.
                            this.gvAgents.GridControl.DoDragDrop(list, DragDropEffects.Move);
                        }
                    }

                    // Clearing the hit info stops a second drag from starting on the same press.
                    // Marking the mouse args handled keeps the grid from processing this move.
                    this._downHitInfo = null;
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        /// <summary>
        /// Replaces the group caption for four enum columns with "Caption: description", matching
        /// the wording the cells show. Other grouped columns keep the default text.
        /// </summary>
        private void gvAgents_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var view = sender as GridView;
            var info = e.Info as GridGroupRowInfo;
            if (info.Column == this.colHighestSeverityPatchMissing)
            {
                var value = (PatchSeverityEnum)view.GetGroupRowValue(e.RowHandle, info.Column);
                info.GroupText = string.Format(
                    "{0}: {1}",
                    info.Column.Caption,
                    Utility.GetEnumDescription(value));
            }
            else if (info.Column == this.colDeviceType)
            {
                var value = (AgentDeviceTypeEnum)view.GetGroupRowValue(e.RowHandle, info.Column);
                info.GroupText = string.Format(
                    "{0}: {1}",
                    info.Column.Caption,
                    Utility.GetEnumDescription(value));
            }
            else if (info.Column == this.colMostSevereLevelFound)
            {
                // Severity groups use the Description() extension, the same source as the cell
                // text, while the other columns use Utility.GetEnumDescription.
                var value = (ThreatSeverityEnum)view.GetGroupRowValue(e.RowHandle, info.Column);
                info.GroupText = string.Format(
                    "{0}: {1}",
                    info.Column.Caption,
                    value.Description());
            }
            else if (info.Column == this.colWUAStatus)
            {
                var value = (WUAStatusEnum)view.GetGroupRowValue(e.RowHandle, info.Column);
                info.GroupText = string.Format(
                    "{0}: {1}",
                    info.Column.Caption,
                    Utility.GetEnumDescription(value));
            }
        }
    }
}
