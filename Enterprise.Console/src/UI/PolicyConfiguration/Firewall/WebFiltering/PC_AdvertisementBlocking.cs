/*
 * A policy page that lists advertisement-blocking rules in a grid and lets the admin add, edit,
 * toggle and delete them. ResetPolicyValues builds one list from the admin's own rules, marked
 * with RuleID -1, and the system rules from SALC, then binds it to the grid. The URL box and
 * Enabled check write straight into the focused row object. EnableControls, through
 * UpdateEditValues, copies the focused row back into those editors. SavePolicyValues and IsDirty
 * project the same list into two policy parts: the admin rules, and the IDs of disabled system
 * rules.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonUI.Help;

#endregion

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering
{
    public class PC_AdvertisementBlocking : PC_BasePolicyControl
    {
        /// <summary>
        /// URL the focused row had when it was loaded into txtDomain; txtDomain_Leave puts it back
        /// when the entered text is rejected.
        /// </summary>
        private string _previousURL;
        /// <summary>
        /// Row last copied into the editors, compared by reference so UpdateEditValues reloads the
        /// editors only when focus moves to a different row object.
        /// </summary>
        private AdvertisementBlockingData _previousBlockedAdvertisement;
        /// <summary>
        /// Text of a freshly added, not yet named row; rows with this URL are skipped by save and
        /// IsDirty, and btnAdd uses it to find the pending row.
        /// </summary>
        private string _pleaseURL;

        private IContainer components;
        private SimpleButton btnAdd;
        private SimpleButton btnDelete;
        private TextEdit txtDomain;
        private LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl grdAdvertisementBlocking;
        private GridView gvAdvertisementBlocking;
        private DevExpress.XtraGrid.Columns.GridColumn colURL;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colUseRegex;
        private DevExpress.XtraGrid.Columns.GridColumn colAddedBy;
        private CheckEdit cbEnabled;

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_WEB_FILTERING_ADVERTISEMENT_WEB_SITES; }
        }

        public PC_AdvertisementBlocking()
        {
            InitializeComponent();
            _pleaseURL = Enterprise.Arsenal.Resource.ResourceManager["Const_String_NEWURL"];

            lblPageTitle.Text = StringResources.RES_PC_AdvertisementBlocking_PageTitle;
        }

        # region Event Handlers

        /// <summary>
        /// Control_Load
        /// </summary>
        private void PC_AdvertisementBlocking_Load(object sender, EventArgs e)
        {
            DevExpressHelper.InitializeGrid(gvAdvertisementBlocking, "FirewallAdvertisementBlocking");

            // UseRegex stays hidden but is still carried through load, save and the dirty check.
            colUseRegex.Visible = false;

            // Brand images are only assigned at run time, not in the designer.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AdvertisementFiltering32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Loading and resetting share one path: the grid is always rebuilt from _localPolicy.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Admin rules are copied into new row objects with RuleID -1. That value is what later
            // marks a row as editable, saved as an admin rule and shown with the admin label.
            var list = _localPolicy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters.List.Select(a => new AdvertisementBlockingData()
            {
                AdRuleEnabled = a.AdRuleEnabled,
                URL = a.URL,
                RuleID = -1,
                UseRegex = a.UseRegex
            }).ToList();
            // System rules are appended after the admin rules with their own RuleIDs; save and
            // IsDirty treat any RuleID of 0 or more as a system rule.
            list.AddRange(SALC.GetWebFilterAdvertisementRules());

            // Each stored disabled ID unchecks the first row with that RuleID; IDs with no
            // matching row are ignored.
            foreach (var ruleID in _localPolicy.FirewallSettings.WebFilterSettings.DisabledAdvertisements)
            {
                var item = list.Where(a => a.RuleID == ruleID).FirstOrDefault();
                if (item != null)
                {
                    item.AdRuleEnabled = false;
                }
            }

            // Warning - Very counter-intuitive. GridView.RefreshData called on DataSource change does not clear
            // current SelectedRow. Resulting in event firing but GetFocusedRow returning Row Before Change.
            this.gvAdvertisementBlocking.FocusedRowChanged -= new FocusedRowChangedEventHandler(gvAdvertisementBlocking_FocusedRowChanged);
            grdAdvertisementBlocking.DataSource = list;
            gvAdvertisementBlocking.RefreshData();
            this.gvAdvertisementBlocking.FocusedRowChanged += new FocusedRowChangedEventHandler(gvAdvertisementBlocking_FocusedRowChanged);

            // Rebinding may leave a different row focused, so the editors and buttons are
            // re-synced.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // The cast relies on ResetPolicyValues having bound a List of
            // AdvertisementBlockingData, so a reset or load must come before any save.
            var list = (List<AdvertisementBlockingData>)grdAdvertisementBlocking.DataSource;

            // Save disabled, leftover system rules.
            _localPolicy.FirewallSettings.WebFilterSettings.DisabledAdvertisements = new List<int>();
            // Only unchecked system rules are stored. For example, if system rules 5 and 9 are
            // unchecked, the result is [5, 9], and all other system rules count as enabled.
            _localPolicy.FirewallSettings.WebFilterSettings.DisabledAdvertisements.AddRange(list.Where(a => a.RuleID >= 0 && a.AdRuleEnabled == false).Select(a => a.RuleID).ToList());

            //Save admin-created rules.
            _localPolicy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters.List = new List<AdvertisementFilterXmlData>();
            // Admin rules are rebuilt from scratch, which drops deleted rows and any unnamed
            // placeholder row.
            _localPolicy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters.List.AddRange(list.Where(a => a.RuleID == -1 && a.URL != _pleaseURL).Select(a => new AdvertisementFilterXmlData
            {
                AdRuleEnabled = a.AdRuleEnabled,
                URL = a.URL,
                UseRegex = a.UseRegex
            }).ToList());
        }

        /// <summary>
        /// Enable/Disable controls based on current state
        /// </summary>
        public override void EnableControls()
        {
            // Editors are synced to the focused row before the base class and the code below set
            // enabled states.
            UpdateEditValues();

            base.EnableControls();
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            if (!IsReadOnly)
            {
                this.btnAdd.Enabled = true;
                var currentRow = gvAdvertisementBlocking.GetFocusedRow() as AdvertisementBlockingData;
                if (currentRow != null)
                {
                    // Admin rows (RuleID -1) can be renamed and deleted; system rows can only be
                    // switched on or off.
                    bool editable = currentRow.RuleID == -1;
                    txtDomain.Enabled = editable;
                    btnDelete.Enabled = editable;
                    cbEnabled.Enabled = true;
                }
                else
                {
                    this.btnDelete.Enabled = false;
                    cbEnabled.Enabled = false;
                }
            }
        }

        public override bool IsDirty()
        {
            // Without a stored policy to compare against, the page never reports changes.
            if (_currentPolicy != null)
            {
                // Check for changes with admin-added filters
                var list = (List<AdvertisementBlockingData>)grdAdvertisementBlocking.DataSource;
                // Same projection as SavePolicyValues, so the check compares exactly what would be
                // saved.
                var list1 = list.Where(a => a.RuleID == -1 && a.URL != _pleaseURL).Select(a => new AdvertisementFilterXmlData
                {
                    AdRuleEnabled = a.AdRuleEnabled,
                    URL = a.URL,
                    UseRegex = a.UseRegex
                }).ToList();

                var list2 = _currentPolicy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters.List;

                // A differing count is already a change; when counts match, checking both
                // directions catches a rule that exists on only one side.
                if (list1.Count != list2.Count)
                    return true;

                // For example, if "ads.com" is enabled here but disabled in the stored list, no
                // item matches on all three fields, so the page is dirty.
                if (CompareLists(list1, list2))
                    return true;
                if (CompareLists(list2, list1))
                    return true;


                // Check for changes with our defined filters
                var definedFilters = list.Where(a => a.RuleID >= 0 && a.AdRuleEnabled == false).Select(a => a.RuleID).ToList();
                var definedFilters2 = _currentPolicy.FirewallSettings.WebFilterSettings.DisabledAdvertisements;

                if (definedFilters.Count != definedFilters2.Count)
                    return true;

                foreach (int ruleID in definedFilters)
                {
                    if (!definedFilters2.Contains(ruleID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as an item of list1 has no item in list2 with equal enabled flag,
        /// URL and regex flag; order and repeats are not considered.
        /// </summary>
        private bool CompareLists(List<AdvertisementFilterXmlData> list1, List<AdvertisementFilterXmlData> list2)
        {
            foreach (AdvertisementFilterXmlData data in list1)
            {
                if (list2.Where(a => a.AdRuleEnabled == data.AdRuleEnabled && a.URL == data.URL && a.UseRegex == data.UseRegex).Count() == 0)
                    return true;
            }
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var list = (List<AdvertisementBlockingData>)grdAdvertisementBlocking.DataSource;

            // At most one pending row is added; pressing Add again just refocuses it.
            if (list.Where(a => a.URL == _pleaseURL).Count() == 0)
            {
                list.Add(new AdvertisementBlockingData());
                gvAdvertisementBlocking.RefreshData();
            }

            // Row handles follow the current sort, so the pending row is found by its URL instead
            // of assuming it is last. Focusing it fires FocusedRowChanged, which loads it into the
            // editors.
            for (int x = 0; x < gvAdvertisementBlocking.RowCount; x++)
            {
                if (((string)gvAdvertisementBlocking.GetRowCellValue(x, "URL")) == _pleaseURL)
                {
                    gvAdvertisementBlocking.FocusedRowHandle = x;
                    break;
                }
            }
            txtDomain.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the rows from the bound list; the button is enabled only while an admin row
            // is focused.
            gvAdvertisementBlocking.DeleteSelectedRows();
            gvAdvertisementBlocking.RefreshData();
            EnableControls();
        }

        private void gvAdvertisementBlocking_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Each focus change reloads the editors and the button states for the new row.
            EnableControls();
        }

        private void UpdateEditValues()
        {
            var row = gvAdvertisementBlocking.GetFocusedRow() as AdvertisementBlockingData;
            if (row != null)
            {
                // Re-syncing the same row would overwrite text the user is still typing, so the
                // editors are only loaded on a real row change.
                if (!object.ReferenceEquals(_previousBlockedAdvertisement, row))
                {
                    _previousBlockedAdvertisement = row;
                    _previousURL = txtDomain.Text = row.URL;
                    cbEnabled.Checked = row.AdRuleEnabled;
                }
            }
            else
            {
                // With no focused row, the editors are cleared so they do not show a stale rule.
                txtDomain.Text = string.Empty;
                cbEnabled.Checked = false;
            }
        }

        private void txtDomain_TextChanged(object sender, EventArgs e)
        {
            var row = gvAdvertisementBlocking.GetFocusedRow() as AdvertisementBlockingData;
            if (row != null)
            {
                // Typing changes the bound row at once; the grid repaints and save reads it with
                // no separate commit step.
                row.URL = txtDomain.Text;
            }
            gvAdvertisementBlocking.RefreshData();
        }

        private void txtDomain_Leave(object sender, EventArgs e)
        {
            if (txtDomain.Text.StartsWith(@"http:\\"))
                txtDomain.Text = txtDomain.Text.Replace(@"http:\\", string.Empty);

            if (txtDomain.Text.StartsWith("http://"))
                txtDomain.Text = txtDomain.Text.Replace("http://", string.Empty);

            if (txtDomain.Text.StartsWith("www."))
                txtDomain.Text = txtDomain.Text.Replace("www.", string.Empty);

            var list = (List<AdvertisementBlockingData>)grdAdvertisementBlocking.DataSource;
            // The focused row already holds the typed text through TextChanged, so it matches
            // itself. A count of 2 means one other row has the same URL, ignoring case.
            if (list.Where(a => a.URL.ToUpper() == txtDomain.Text.ToUpper()).Count() == 2)
            {
                // Two is okay. One is always the blank one. Only display an error if Two Exist, neither being the blank one.
                XtraMessageBox.Show(this, StringResources.RES_PC_AdvertisementBlocking_DuplicateURLPrompt, StringResources.RES_Error);
                // Restoring the old URL also writes it back into the row through TextChanged.
                txtDomain.Text = _previousURL;
            }
            else
            {
                // An empty name is rejected the same way and the previous URL is restored.
                if (txtDomain.Text == string.Empty)
                {
                    XtraMessageBox.Show(this, StringResources.RES_PC_AdvertisementBlocking_NoNamePrompt, StringResources.RES_Error);
                    txtDomain.Text = _previousURL;
                }
            }
        }

        private void gvAdvertisementBlocking_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            //if menu is not null
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                //remove "Delete Summaries" and "Edit Summaries" menu item
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                // Starts a separator before the first remaining item.
                e.Menu.Items[5].BeginGroup = true;
            }

        }

        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            var row = gvAdvertisementBlocking.GetFocusedRow() as AdvertisementBlockingData;
            if (row != null)
            {
                // The check box writes the flag straight into the bound row, as the URL box does.
                row.AdRuleEnabled = cbEnabled.Checked;
            }
            gvAdvertisementBlocking.RefreshData();
        }



        private void gvAdvertisementBlocking_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // colAddedBy has no bound field, so its text comes from RuleID: -1 shows the admin
            // label, any other value shows the definition label.
            if (e.Column == colAddedBy)
            {
                if ((int)gvAdvertisementBlocking.GetRowCellValue(e.RowHandle, "RuleID") == -1)
                    e.DisplayText = StringResources.RES_PC_AdvertisementBlocking_AdminLabel;
                else
                    e.DisplayText = StringResources.RES_PC_AdvertisementBlocking_DefinitionLabel;
            }

        }


        private void gvAdvertisementBlocking_EndSorting(object sender, EventArgs e)
        {
            // Sorting can change which row is focused, so the editors are re-synced.
            EnableControls();
        }
        #endregion

        /// <summary>
        /// Form_VisibleChanged
        /// </summary>
        private void PC_AdvertisementBlocking_VisibleChanged(object sender, EventArgs e)
        {
            // when form is first initiated, .DesignMode for form is returning .FALSE., causing UI issues
            if (!DesignMode && Visible)
            {
                // Reopening the page refreshes button states and editor values.
                EnableControls();   // Done this was so we don't need to create a seperate HOOK in all Control.
            }
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components before the base class disposes the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AdvertisementBlocking));
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.txtDomain = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.grdAdvertisementBlocking = new DevExpress.XtraGrid.GridControl();
            this.gvAdvertisementBlocking = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUseRegex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdvertisementBlocking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvertisementBlocking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtDomain.Properties.Mask.EditMask = resources.GetString("txtDomain.Properties.Mask.EditMask");
            this.txtDomain.Properties.MaxLength = 255;
            this.txtDomain.Properties.NullValuePrompt = resources.GetString("txtDomain.Properties.NullValuePrompt");
            this.txtDomain.TextChanged += new System.EventHandler(this.txtDomain_TextChanged);
            this.txtDomain.Leave += new System.EventHandler(this.txtDomain_Leave);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // grdAdvertisementBlocking
            // 
            resources.ApplyResources(this.grdAdvertisementBlocking, "grdAdvertisementBlocking");
            this.grdAdvertisementBlocking.MainView = this.gvAdvertisementBlocking;
            this.grdAdvertisementBlocking.Name = "grdAdvertisementBlocking";
            this.grdAdvertisementBlocking.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvertisementBlocking});
            // 
            // gvAdvertisementBlocking
            // 
            this.gvAdvertisementBlocking.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colURL,
            this.colEnabled,
            this.colUseRegex,
            this.colAddedBy});
            this.gvAdvertisementBlocking.GridControl = this.grdAdvertisementBlocking;
            this.gvAdvertisementBlocking.Name = "gvAdvertisementBlocking";
            this.gvAdvertisementBlocking.OptionsBehavior.Editable = false;
            this.gvAdvertisementBlocking.OptionsCustomization.AllowGroup = false;
            this.gvAdvertisementBlocking.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAdvertisementBlocking.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvAdvertisementBlocking.OptionsNavigation.AutoFocusNewRow = true;
            this.gvAdvertisementBlocking.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAdvertisementBlocking.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAdvertisementBlocking.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvAdvertisementBlocking.OptionsView.ShowGroupPanel = false;
            this.gvAdvertisementBlocking.OptionsView.ShowIndicator = false;
            this.gvAdvertisementBlocking.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvAdvertisementBlocking_CustomDrawCell);
            this.gvAdvertisementBlocking.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAdvertisementBlocking_ShowGridMenu);
            this.gvAdvertisementBlocking.EndSorting += new System.EventHandler(this.gvAdvertisementBlocking_EndSorting);
            this.gvAdvertisementBlocking.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAdvertisementBlocking_FocusedRowChanged);
            this.gvAdvertisementBlocking.OptionsFilter.AllowFilterEditor = false;
            this.gvAdvertisementBlocking.OptionsFind.AllowFindPanel = false;
            this.gvAdvertisementBlocking.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colURL
            // 
            resources.ApplyResources(this.colURL, "colURL");
            this.colURL.FieldName = "URL";
            this.colURL.Name = "colURL";
            this.colURL.OptionsColumn.AllowEdit = false;
            // 
            // colEnabled
            // 
            resources.ApplyResources(this.colEnabled, "colEnabled");
            this.colEnabled.FieldName = "AdRuleEnabled";
            this.colEnabled.Name = "colEnabled";
            // 
            // colUseRegex
            // 
            resources.ApplyResources(this.colUseRegex, "colUseRegex");
            this.colUseRegex.FieldName = "UseRegex";
            this.colUseRegex.Name = "colUseRegex";
            this.colUseRegex.OptionsColumn.AllowEdit = false;
            // 
            // colAddedBy
            // 
            resources.ApplyResources(this.colAddedBy, "colAddedBy");
            this.colAddedBy.Name = "colAddedBy";
            this.colAddedBy.OptionsColumn.AllowEdit = false;
            // 
            // cbEnabled
            // 
            resources.ApplyResources(this.cbEnabled, "cbEnabled");
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Properties.Caption = resources.GetString("cbEnabled.Properties.Caption");
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbEnabled);
            this.Controls.Add(this.grdAdvertisementBlocking);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnDelete);
            this.ImageName = "AdvertisementFiltering16";
            this.ImageNameSelected = "AdvertisementFiltering16";
            this.Name = "PC_AdvertisementBlocking";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_AdvertisementBlocking_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_AdvertisementBlocking_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.txtDomain, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.grdAdvertisementBlocking, 0);
            this.Controls.SetChildIndex(this.cbEnabled, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdvertisementBlocking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvertisementBlocking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
