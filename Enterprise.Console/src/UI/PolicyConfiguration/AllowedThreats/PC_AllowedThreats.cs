/*
 * Shows the threats a policy allows in a grid bound to a dataset, and lets the user remove them or
 * open a threat's details. ResetPolicyValues fills the dataset from _currentPolicy's
 * allowed-threat list, looking each id up through SALC. Removing rewrites that list from the
 * remaining grid rows and then reloads the grid. SavePolicyValues hands the list to _localPolicy,
 * and IsDirty compares the two lists by count and by ThreatId. Selection changes and right-clicks
 * keep the Remove and Details commands enabled only when they can act.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.PolicyConfiguration.AllowedThreats
{
    public partial class PC_AllowedThreats : PC_BasePolicyControl
    {
        public PC_AllowedThreats()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_AllowedThreats_PageTitle;
        }

        /// <summary>
        /// The brand image is set only at run time, so the designer never touches it.
        /// </summary>
        private void PC_AllowedThreats_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.PolicyAllowedThreats32;
            }
        }

        #region Inherited methods

        /// <summary>
        /// Any reload also rebuilds the grid, because ResetPolicyValues refills the dataset from
        /// the current list.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Clearing first keeps rows from an earlier fill from showing twice.
            allowedThreatsDataSet.Clear();
            foreach (AllowedThreatXmlData panel in _currentPolicy.AllowedThreats.List)
            {
                Arsenal.DatabaseAccessLayer.AddAllowedThreatsDetailDAO threat = SALC.GetThreatInfomationWithThreatID(panel.ThreatId);
                // An id whose lookup returns a ThreatID of 0 or less gets no grid row but stays in
                // the policy list.
                if (threat.ThreatID > 0)
                {
                    allowedThreatsDataSet.Threats.AddThreatsRow(threat.ThreatID, threat.ThreatName, threat.ThreatCategoryName, threat.ThreatLevel);
                }
            }
            
            // The first row is selected before EnableControls reads the selection count, so Remove
            // is ready at once when the list has rows.
            gvAllowedThreats.SelectRow(0);
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            _localPolicy.AllowedThreats.List = _currentPolicy.AllowedThreats.List;
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // Remove needs a writable page and at least one selected row.
            btnRemove.Enabled = !IsReadOnly && gvAllowedThreats.SelectedRowsCount > 0;
        }

        /// <summary>
        /// Returns true when the counts differ or when any ThreatId is in one list but not the
        /// other. For example, current {5,7} and local {5,9} have equal counts, but 9 is missing
        /// from current, so the page is dirty. With no _currentPolicy it returns false.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy != null)
            {
                // check the count. if they do not match then the policy is dirty
                if (_currentPolicy.AllowedThreats.List.Count != _localPolicy.AllowedThreats.List.Count)
                {
                    return true;
                }

                // if not dirty yet check if the values have changed.
                foreach (AllowedThreatXmlData localThreat in _localPolicy.AllowedThreats.List)
                {
                    if (_currentPolicy.AllowedThreats.List.Where(a => a.ThreatId == localThreat.ThreatId).Count() == 0)
                    {
                        return true;
                    }
                }

                foreach (AllowedThreatXmlData localThreat in _currentPolicy.AllowedThreats.List)
                {
                    if (_localPolicy.AllowedThreats.List.Where(a => a.ThreatId == localThreat.ThreatId).Count() == 0)
                    { 
                        return true;
                    }

                }
            }

            return false;
        }

        #endregion

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveAllowedThreats();
        }

        private void RemoveAllowedThreats()
        {
            // The prompt names the local policy. Cancel leaves the rows and the list unchanged.
            DialogResult confirmation = XtraMessageBox.Show(this, string.Format(StringResources.RES_PC_AllowedThreats_RemoveThreatsPrompt, _localPolicy.Name),
                                                                  StringResources.RES_PC_AllowedThreats_RemoveDialogTitle,
                                                                  MessageBoxButtons.OKCancel,
                                                                  MessageBoxIcon.Asterisk);
            if (DialogResult.OK == confirmation)
            {
                gvAllowedThreats.DeleteSelectedRows();
                // The list is rebuilt from the rows left in the dataset after the deletion, plus the
                // entries that are not shown in the grid, so the grid and _currentPolicy agree before reloading.
                List<AllowedThreatXmlData> hiddenThreats = _currentPolicy.AllowedThreats.List.Where(a => SALC.GetThreatInfomationWithThreatID(a.ThreatId).ThreatID <= 0).ToList();
                _currentPolicy.AllowedThreats.List = new List<AllowedThreatXmlData>(hiddenThreats);
                // The loop must run after DeleteSelectedRows so that it sees only the rows that
                // remain.
                foreach (System.Data.DataRow arow in allowedThreatsDataSet.Threats.Rows)
                {
                     // Each row becomes a new entry built from its ID, name and category; severity
                     // is not passed on.
                     _currentPolicy.AllowedThreats.List.Add(new AllowedThreatXmlData(arow.Field<long>("ThreatID"), arow.Field<string>("ThreatName"), arow.Field<string>("Category")));
                }
                // The grid is refilled from the rebuilt list, which drops the lookup-failed
                // entries again from view.
                LoadPolicyValues();
            }
            // This runs after both OK and Cancel, so the button state matches the selection in
            // either case.
            EnableControls();
        }

        private void gvAllowedThreats_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only Severity has custom sorting set in the designer; for other columns Handled
            // stays false and the grid sorts them the usual way.
            if (e.Column == colSeverity)
            {
                int val1 = GetSeverityValue((string)e.Value1);
                int val2 = GetSeverityValue((string)e.Value2);

                e.Result = val1.CompareTo(val2);
                e.Handled = true;
            }
        }

        // severity column is sorted by the string value, so sorting this column is incorrect. Make it sort by the severity value integer.
        private int GetSeverityValue(string severity)
        {
            // A negative lookup result is clamped to 0 and then the value is negated. Values 3 and
            // 1 become -3 and -1, so an ascending sort puts 3 first, and unknown descriptions,
            // which become 0, sort last.
            int searchValue = SALC.GetSeverityValueFromSeverityDescription(severity);
            if (searchValue < 0)
            {
                searchValue = 0;
            }
            return (searchValue * -1);

        }

        private void ShowThreatDetails()
        {
            try
            {
                // The values come from the focused row, not the selection. Any exception while
                // reading the cells or starting the process shows the warning below instead.
                string Id = gvAllowedThreats.GetRowCellValue(gvAllowedThreats.FocusedRowHandle, "ThreatID").ToString();
                string name = gvAllowedThreats.GetRowCellValue(gvAllowedThreats.FocusedRowHandle, "ThreatName").ToString();
                string category = gvAllowedThreats.GetRowCellValue(gvAllowedThreats.FocusedRowHandle, "Category").ToString();

                Process.Start(Utility.BuildThreatsUrl(Id, name, category));
            }
            catch
            {
                XtraMessageBox.Show(this,StringResources.RES_PC_AllowedThreats_DisplayDetailError, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void grdAllowedThreats_DoubleClick(object sender, EventArgs e)
        {
            // The hit test opens details only when the double-click lands on a row.
            GridHitInfo info = gvAllowedThreats.CalcHitInfo(((MouseEventArgs)e).Location);
            if (info != null && info.InRow)
            {
                ShowThreatDetails();
            }
        }

        private void barThreatDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowThreatDetails();
        }

        private void barRemove_ItemClick(object sender, ItemClickEventArgs e)
        {

            RemoveAllowedThreats();
        }

        private void grdAllowedThreats_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Details needs exactly one selected row, and Remove needs at least one.
                barThreatDetails.Enabled = gvAllowedThreats.SelectedRowsCount == 1;
                barRemove.Enabled        = gvAllowedThreats.SelectedRowsCount > 0;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void gvAllowedThreats_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableControls();
        }

        private void gvAllowedThreats_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // The menu is changed only when it has exactly 10 items: the items at 3 and 4 are
            // hidden and a new group starts at 5. Any other menu is shown as it comes.
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        #region Help

        public override HelpTopicEnum HelpTopic
        {
            // Both branches return the same topic, so every policy type gets the same help page.
            get { return _localPolicy.PolicyType == (int)PolicyTypeEnum.Windows ? HelpTopicEnum.HELP_POLICY_ALLOWED_THREATS : HelpTopicEnum.HELP_POLICY_ALLOWED_THREATS; }
        }

        #endregion
    }
}
