/*
 * Edits the firewall's application exception rules for a policy, with a grid listing the rules and
 * text boxes and four action combo boxes editing the focused row in place. ResetPolicyValues
 * merges the default rules into the local policy's list and binds the grid to it; VisibleChanged
 * later rebuilds the grid's list from its own user rows plus the policy's template rows.
 * EnableControls runs on each focus, sort or delete, first copying the focused row into the
 * editors through UpdateEditValues and then enabling them by row kind. Each editor's change
 * handler writes straight back into the focused row object, and Leave handlers revert duplicate or
 * empty names and paths. SavePolicyValues and IsDirty both filter out placeholder and template
 * rows in the same way before storing or comparing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    public partial class PC_ApplicationExceptionSettings : Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl
    {
        #region Member Variables

        /// <summary>
        /// Name shown when the current row was first focused; txtName_Leave restores it when an
        /// edit is rejected.
        /// </summary>
        private string _previousExceptionName;
        /// <summary>
        /// Path shown when the current row was first focused; txtFilePath_Leave restores it when an
        /// edit is rejected.
        /// </summary>
        private string _previousFilePath;
        /// <summary>
        /// Row last loaded into the editors, compared by reference so the two snapshots above are
        /// taken only when focus moves to a different row.
        /// </summary>
        private ApplicationExceptionXmlData _previousException;
        /// <summary>
        /// Action choices shared by the grid's lookup editor and all four combo boxes, so a combo's
        /// SelectedItem can be matched back to a row's integer action.
        /// </summary>
        private List<FirewallLookupValue> _exceptionActionLookups;

        #endregion Member Variables

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic { get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_FW_BASIC_FW_PROTECTION_APPLICATION_EXCEPTIONS; } }

        #region Constructor
        public PC_ApplicationExceptionSettings()
        {
            InitializeComponent();
            TemplateEditor = false;
            lblPageTitle.Text = StringResources.RES_PC_ApplicationExceptionSettings_PageTitle;
            _exceptionActionLookups = new List<FirewallLookupValue>();
            // NoAction is left out, so a row holding it has no matching lookup; each remaining
            // enum member becomes one entry whose Value is its integer and whose text comes from
            // Description().
            var actionEnums = Enum.GetValues(typeof(FirewallExceptionActionEnum)).Cast<FirewallExceptionActionEnum>().Where(x => x != FirewallExceptionActionEnum.NoAction);
            foreach (var actionEnum in actionEnums) {
                _exceptionActionLookups.Add(
                    new FirewallLookupValue() {
                        Description = actionEnum.Description(),
                        Value = (int)actionEnum
                    });
            }
            // The same list object backs the lookup editor used by all four action columns,
            // mapping each stored integer to its description.
            repositoryItemLookUpEdit1.DataSource = _exceptionActionLookups;
            // The same lookup instances go into every combo, so UpdateEditValues can select them
            // by reference after finding them with FirstOrDefault.
            foreach (var actionLookup in _exceptionActionLookups) {
                cboNotTrustedInbound.Properties.Items.Add(actionLookup);
                cboNotTrustedOutbound.Properties.Items.Add(actionLookup);
                cboTrustedInbound.Properties.Items.Add(actionLookup);
                cboTrustedOutbound.Properties.Items.Add(actionLookup);
            }
        }
        #endregion

        #region Events
        private void PC_ApplicationExceptionSettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode) {
                pb32x32.Image = Enterprise.Brand.ApplicationExceptions32;
                // TemplateEditor is set false in the constructor and read here at load; the
                // template editor drops the template-name column and keeps its grid layout under a
                // separate key.
                if (TemplateEditor) {
                    gvAppExceptions.Columns.Remove(colTemplateName);
                    DevExpressHelper.InitializeGrid(gvAppExceptions, "FirewallApplicationExceptionsTemplateEditor");
                } else {
                    DevExpressHelper.InitializeGrid(gvAppExceptions, "FirewallApplicationExceptions");
                }
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Loading and resetting share one path, so the default-rule merge and the grid binding
            // happen on both.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            if (!TemplateEditor) {
                // Outside the template editor, defaults from SALC are merged into the local list
                // without creating duplicates.
                foreach (var defaultException in SALC.GetDefaultApplicationExceptions()) {
                    // The catch-all entry is added as a new rule with every action 0, and only
                    // when no row has IsDefaultRule yet; a second reset adds nothing.
                    if (defaultException.ApplicationPath == "Any other application") {
                        if (_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.
                            Where(
                                e => e.IsDefaultRule).Count() == 0)
                            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(
                                new ApplicationExceptionXmlData() {
                                    ApplicationName = defaultException.ApplicationPath,
                                    ApplicationPath = defaultException.ApplicationPath,
                                    Description = defaultException.ApplicationPath,
                                    IsDefaultRule = true,
                                    IsRuleFromDefs = false,
                                    NotTrustedInboundAction = 0,
                                    NotTrustedOutboundAction = 0,
                                    TemplateName = string.Empty,
                                    TrustedInboundAction = 0,
                                    TrustedOutboundAction = 0
                                }
                                );
                    } else {
                        // Any other default is added as the same object SALC returned, unless a
                        // definitions rule already has its path, compared case-insensitively, for
                        // example "C:\APP.EXE" matches "c:\app.exe".
                        if (_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Where(
                            e => e.IsRuleFromDefs && e.ApplicationPath.ToUpper() == defaultException.ApplicationPath.ToUpper()).Count() == 0)
                            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(defaultException);
                    }
                }
            }
            // The grid is bound to the policy's own list object, replacing the designer's binding
            // source; casts of DataSource to List<ApplicationExceptionXmlData> elsewhere depend on
            // this having run.
            grdApplicationExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List;
            gvAppExceptions.RefreshData();
            // Fills the editors from whichever row the grid now focuses, or clears them if there
            // is none.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            var exceptionsToSave = new List<ApplicationExceptionXmlData>();
            // User rows come from the grid, skipping rows still holding the new-name or new-path
            // resource text and any row with a template name.
            exceptionsToSave.AddRange((
                    from e
                    in ((List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource)
                    where e.ApplicationName != Resource.ResourceManager["Const_String_NEWNAME"] && e.ApplicationPath != Resource.ResourceManager["Const_String_NEWFILEPATH"] && e.TemplateName == string.Empty
                    select e
                ).ToList());
            // Template rows are taken from the local policy rather than the grid, so the saved
            // list holds user rows first and template rows after them.
            exceptionsToSave.AddRange((
                from t in _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List where t.TemplateName != string.Empty select t).ToList());
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List = exceptionsToSave;
        }

        public override void EnableControls()
        {
            if (!DesignMode) {
                // Editors are filled before the enable flags are worked out, so the focused row's
                // values show even when the page is read-only.
                UpdateEditValues();
                base.EnableControls();
                ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;
                if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
                    lblApplicationExceptions.Text = StringResources.RES_PC_ApplicationExceptionSettings_UserManagedSettingsLabel;
                else
                    lblApplicationExceptions.Text = StringResources.RES_PC_ApplicationExceptionSettings_SettingsLabel;
                if (!IsReadOnly) {
                    // Both flags stay false when no row is focused, which disables every editor
                    // and the Delete button.
                    bool isModifyable = false;
                    bool isNotTrustedActionModifyable = false;
                    var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
                    if (row != null) {
                        // Name, path, description, Browse and Delete are open only for a user row
                        // in a policy that is not a built-in template, and never for the default
                        // rule or a rule from definitions.
                        isModifyable =
                            row.TemplateName == string.Empty
                            &&
                            !_currentPolicy.FirewallSettings.IsBuiltInTemplate
                            &&
                            !row.IsDefaultRule
                            && !row.IsRuleFromDefs;
                        // The actions have a looser rule: the default rule and definitions rules
                        // may still have their actions changed as long as they carry no template
                        // name.
                        isNotTrustedActionModifyable =
                            row.TemplateName == string.Empty
                            &&
                            !_currentPolicy.FirewallSettings.IsBuiltInTemplate;
                    }
                    txtName.Enabled = isModifyable;
                    txtDescription.Enabled = isModifyable;
                    txtFilePath.Enabled = isModifyable;
                    btnBrowse.Enabled = isModifyable;
                    btnDelete.Enabled = isModifyable;
                    cboNotTrustedInbound.Enabled = isNotTrustedActionModifyable;
                    cboNotTrustedOutbound.Enabled = isNotTrustedActionModifyable;
                    cboTrustedInbound.Enabled = isNotTrustedActionModifyable;
                    cboTrustedOutbound.Enabled = isNotTrustedActionModifyable;
                    // Adding depends only on the policy not being a built-in template, not on
                    // which row is focused.
                    btnAdd.Enabled = !_currentPolicy.FirewallSettings.IsBuiltInTemplate;
                }
            }
        }

        public override bool IsDirty()
        {
            if (_currentPolicy != null && SALC.IsConnected) {
                // The only firewall setting in Standard is the Enable flag.  The Enable flag
                // results in a dirty flag that causes a SaveChanges, which isn't desirable when user can't change the
                // Enable flag.
                if (SALC.IsStandard) {
                    return false;
                }
                // The displayed side is built with the same filters and order as SavePolicyValues,
                // so it is compared against exactly what a save would store.
                var currentExceptions = _currentPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List;
                var displayedExceptions = (from e in (List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource where e.ApplicationName != Resource.ResourceManager["Const_String_NEWNAME"] && e.ApplicationPath != Resource.ResourceManager["Const_String_NEWFILEPATH"] && e.TemplateName == string.Empty select e).ToList();
                displayedExceptions.AddRange(from e in _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List where e.TemplateName != string.Empty select e);

                // A different count is dirty at once; otherwise both directions are checked, since
                // equal counts can still hide a mismatch, for example current [A, A] and displayed
                // [A, B].
                if (currentExceptions.Count() != displayedExceptions.Count())
                    return true;
                // Current against displayed finds rows that were edited or removed; in the example
                // every A matches, so this returns false.
                if (CompareLists(currentExceptions, displayedExceptions))
                    return true;
                // Displayed against current finds rows that were added or changed; in the example
                // B has no match, so the page is dirty.
                if (CompareLists(displayedExceptions, currentExceptions))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as some item of list1 has no item in list2 equal on name, path,
        /// description, template name and all four actions; IsDefaultRule and IsRuleFromDefs are
        /// not compared. Two empty lists give false.
        /// </summary>
        bool CompareLists(List<ApplicationExceptionXmlData> list1, List<ApplicationExceptionXmlData> list2)
        {
            foreach (var ae in list1)
            {
                if (list2.Where(
                    e =>
                        e.ApplicationName == ae.ApplicationName
                        && e.ApplicationPath == ae.ApplicationPath
                        && e.Description == ae.Description
                        && e.NotTrustedInboundAction == ae.NotTrustedInboundAction
                        && e.NotTrustedOutboundAction == ae.NotTrustedOutboundAction
                        && e.TemplateName == ae.TemplateName
                        && e.TrustedInboundAction == ae.TrustedInboundAction
                        && e.TrustedOutboundAction == ae.TrustedOutboundAction).Count() == 0)
                    return true;
            }
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var displayedExceptions = (List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource;
            // A new row is added only when no row already holds the new-name or new-path resource
            // text, so repeated clicks reuse one pending row instead of stacking blank ones.
            if (displayedExceptions.Where(
                    a =>
                        a.ApplicationName == Resource.ResourceManager["Const_String_NEWNAME"]
                        ||
                        a.ApplicationPath == Resource.ResourceManager["Const_String_NEWFILEPATH"]).Count() == 0) {
                displayedExceptions.Add(new ApplicationExceptionXmlData());
                // Refreshing first lets the loop below see the new row in view order, which can
                // differ from list order because of sorting.
                gvAppExceptions.RefreshData();
            }
            // Focus goes to the first view row whose name or path still equals the placeholder
            // text; moving focus fires FocusedRowChanged, which loads that row into the editors.
            for (var i = 0; i < gvAppExceptions.RowCount; i++) {
                if ((string)gvAppExceptions.GetRowCellValue(i, "ApplicationName") == Resource.ResourceManager["Const_String_NEWNAME"]) {
                    gvAppExceptions.FocusedRowHandle = i;
                    break;
                }
                if ((string)gvAppExceptions.GetRowCellValue(i, "ApplicationPath") == Resource.ResourceManager["Const_String_NEWFILEPATH"]) {
                    gvAppExceptions.FocusedRowHandle = i;
                    break;
                }
            }
            txtName.Focus();

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete is enabled only for modifiable rows, so this removes a user row from the
            // bound list.
            gvAppExceptions.DeleteSelectedRows();
            gvAppExceptions.RefreshData();
            // Focus has moved to another row or to none, so the editors and their enabled state
            // must be recomputed.
            EnableControls();
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }

        private void UpdateEditValues()
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if (row != null) {
                // The snapshots are kept while the same row stays focused, so a rejected edit
                // reverts to the value seen when the row was first entered, not the last
                // keystroke.
                if (_previousException != row) {
                    _previousException = row;
                    // Setting the text fires txtName_TextChanged, which writes the same value back
                    // into the row.
                    _previousExceptionName = txtName.Text = row.ApplicationName;
                    _previousFilePath = txtFilePath.Text = row.ApplicationPath;
                    
                }
                txtDescription.Text = row.Description;
                txtFilePath.Text = row.ApplicationPath;
                // A row action with no lookup gives null here, which clears the combo; the
                // SelectedIndexChanged handlers skip a null selection, so the row keeps its stored
                // value.
                cboNotTrustedInbound.SelectedItem = _exceptionActionLookups.Where(a => a.Value == row.NotTrustedInboundAction).FirstOrDefault();
                cboNotTrustedOutbound.SelectedItem = _exceptionActionLookups.Where(a => a.Value == row.NotTrustedOutboundAction).FirstOrDefault();
                cboTrustedInbound.SelectedItem = _exceptionActionLookups.Where(a => a.Value == row.TrustedInboundAction).FirstOrDefault();
                cboTrustedOutbound.SelectedItem = _exceptionActionLookups.Where(a => a.Value == row.TrustedOutboundAction).FirstOrDefault();
            } else {
                // With no focused row every editor is cleared; the change handlers find no row and
                // write nothing.
                txtName.Text = txtDescription.Text = txtFilePath.Text = string.Empty;
                cboNotTrustedInbound.SelectedIndex = -1;
                cboTrustedInbound.SelectedIndex = -1;
                cboNotTrustedOutbound.SelectedIndex = -1;
                cboTrustedOutbound.SelectedIndex = -1;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                // The dialog opens in whatever the path box holds, which may be a full file path
                // rather than a folder.
                dialog.InitialDirectory = txtFilePath.Text;
                if (dialog.ShowDialog() == DialogResult.OK) {
                    // Setting the path fires txtFilePath_TextChanged, which stores it into the
                    // focused row.
                    txtFilePath.Text = dialog.FileName;
                    // The name is filled only while it still equals the new-name text, for example
                    // choosing "C:\Tools\app.exe" sets it to "app", and a name the user already
                    // typed is kept.
                    if (txtName.Text == Resource.ResourceManager["Const_String_NEWNAME"]) {
                        txtName.Text = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
                        txtName.Focus();
                    }
                }
            }
        }

        private void cboTrustedInbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null && cboTrustedInbound.SelectedItem != null) {
                // A row action with no lookup (NoAction) leaves the combo empty, and the row
                // keeps its action.
                row.TrustedInboundAction = ((FirewallLookupValue)cboTrustedInbound.SelectedItem).Value;
            }
            // Refreshing makes the grid's lookup column show the new action's description at once.
            gvAppExceptions.RefreshData();
        }

        private void cboNotTrustedInbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null && cboNotTrustedInbound.SelectedItem != null) {
                // Stores the chosen lookup's integer into the focused row's untrusted inbound
                // action.
                row.NotTrustedInboundAction = ((FirewallLookupValue)cboNotTrustedInbound.SelectedItem).Value;
            }
            gvAppExceptions.RefreshData();
        }

        private void cboTrustedOutbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null && cboTrustedOutbound.SelectedItem != null) {
                // Stores the chosen lookup's integer into the focused row's trusted outbound
                // action.
                row.TrustedOutboundAction = ((FirewallLookupValue)cboTrustedOutbound.SelectedItem).Value;
            }
            gvAppExceptions.RefreshData();
        }

        private void cboNotTrustedOutbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null && cboNotTrustedOutbound.SelectedItem != null) {
                // Stores the chosen lookup's integer into the focused row's untrusted outbound
                // action.
                row.NotTrustedOutboundAction = ((FirewallLookupValue)cboNotTrustedOutbound.SelectedItem).Value;
            }
            gvAppExceptions.RefreshData();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null) {
                // Each keystroke is written into the row, so by the time Leave runs the focused
                // row already holds the typed name.
                row.ApplicationName = txtName.Text;
            }
            gvAppExceptions.RefreshData();
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Because the focused row already carries the typed name, a count of 2 means exactly
            // one other user row has it, ignoring case; default, definitions and template rows
            // never count.
            if ((from a in (List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource where a.ApplicationName.ToUpper() == txtName.Text.ToUpper() && a.TemplateName == string.Empty && !a.IsDefaultRule && !a.IsRuleFromDefs select a).Count() == 2) {
                XtraMessageBox.Show(this, StringResources.RES_PC_ApplicationExceptionSettings_DuplicatePrompt, StringResources.RES_Error);
                txtName.Text = _previousExceptionName;
            } else {
                // An empty name is refused in the same way and reverts to the snapshot taken when
                // the row was focused.
                if (txtName.Text == string.Empty) {
                    XtraMessageBox.Show(this, StringResources.RES_PC_ApplicationExceptionSettings_NoNamePrompt, StringResources.RES_Error);
                    txtName.Text = _previousExceptionName;
                }
            }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null) {
                // The description has no Leave check, so any text, including empty, is accepted.
                row.Description = txtDescription.Text;
            }
            gvAppExceptions.RefreshData();
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            var row = gvAppExceptions.GetFocusedRow() as ApplicationExceptionXmlData;
            if(row != null) {
                // Each keystroke is written into the row, so txtFilePath_Leave sees the focused
                // row already holding the typed path.
                row.ApplicationPath = txtFilePath.Text;
            }
            gvAppExceptions.RefreshData();
        }

        private void gvAppExceptions_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // The menu is changed only when it has exactly 10 items; then the items at positions 3
            // and 4 are hidden and the item at 5 starts a new group.
            if (e.Menu != null && e.Menu.Items.Count == 10) {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        private void PC_ApplicationExceptionSettings_VisibleChanged(object sender, EventArgs e)
        {
            //Refresh the datasource when the control becomes visible.
            if (!DesignMode && Visible) {
                // The grid gets a new list made of its own non-template rows, so the grid no
                // longer shares the policy's list object after this point.
                grdApplicationExceptions.DataSource =
                    (from
                    a
                    in
                    ((List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource)
                    where a.TemplateName == string.Empty select a).ToList();
                ((List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource).AddRange((
                    from
                        t 
                    in 
                        _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List
                    where t.TemplateName != string.Empty select t));
                // Template rows are re-read from the local policy on each show, so they follow any
                // change made elsewhere while this page was hidden.
                grdApplicationExceptions.RefreshDataSource();

                // this always happens after resetting the gridControl's DataSource
                this.EnableControls();
            }

        }

        private void gvAppExceptions_EndSorting(object sender, EventArgs e)
        {
            // Sorting can change which row is focused without a focus event being handled here, so
            // the editors are reloaded.
            this.EnableControls();
        }

        private void txtFilePath_Leave(object sender, EventArgs e)
        {
            // Same rule as txtName_Leave applied to paths: a case-insensitive count of 2 among
            // user rows means the focused row duplicates one other row.
            if ((from a in (List<ApplicationExceptionXmlData>)grdApplicationExceptions.DataSource where a.ApplicationPath.ToUpper() == txtFilePath.Text.ToUpper() && a.TemplateName == string.Empty && !a.IsDefaultRule && !a.IsRuleFromDefs select a).Count() == 2) {
                XtraMessageBox.Show(this, StringResources.RES_PC_ApplicationExceptionSettings_DuplicateFilePathPrompt, StringResources.RES_Error);
                txtFilePath.Text = _previousFilePath;
            } else {
                // An empty path is refused and reverts to the path seen when the row was first
                // focused.
                if (txtFilePath.Text == string.Empty) {
                    XtraMessageBox.Show(this, StringResources.RES_PC_ApplicationExceptionSettings_NoFilePathPrompt, StringResources.RES_Error);
                    txtFilePath.Text = _previousFilePath;
                }
            }
        }
        #endregion
    }
}
