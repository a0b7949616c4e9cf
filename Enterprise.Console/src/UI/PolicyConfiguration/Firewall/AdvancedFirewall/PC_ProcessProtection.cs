/*
 * Edits the process protection part of a firewall policy: one action chosen in a combo box, and a
 * grid of allowed injectors. The grid is bound to the local policy's AllowedInjectors list.
 * txtName and txtFilePath write straight into the focused row object, and EnableControls copies
 * the focused row back into those boxes through UpdateEditValues. Rows with a non-empty
 * TemplateName can't be edited or deleted here. SavePolicyValues and IsDirty each build the same
 * combined list: the grid's non-template rows that don't carry the Const_String_NEWNAME name,
 * followed by the template rows from the local policy list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Helpers.Cryptography;

using Enterprise.Console.Helpers;
using Enterprise.Console.UI.PolicyConfiguration.Firewall;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using Enterprise.Console;
using ZENVIVIO.Business.CommonUI.Help;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    public partial class PC_ProcessProtection : PC_BasePolicyControl
    {
        /// <summary>
        /// Name shown in txtName when the focused row last changed; txtName_Leave puts it back when
        /// a typed name is rejected.
        /// </summary>
        private string _previousInjectorName = null;
        /// <summary>
        /// Row last copied into the text boxes. UpdateEditValues reloads the boxes only when the
        /// focused row is a different object, so repeated EnableControls calls for the same row
        /// leave the user's typing in place.
        /// </summary>
        private AllowedInjectorXmlData _previousInjector = null;
        
        /// <summary>
        /// Built once in the constructor and shared by the combo items and the lookup in
        /// ResetPolicyValues, so SelectedItem is always one of these instances.
        /// </summary>
        private List<FirewallLookupValue> _exceptionActionLookups = null;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_ADVANCED_FW_PROTECTION_PROCESS_PROTECTION; }
        }

        /// <summary>
        /// Fills the combo with one FirewallLookupValue for each FirewallExceptionActionEnum value
        /// except UseDefault, in the order Enum.GetValues returns them.
        /// </summary>
        public PC_ProcessProtection()
            : base()
        {
            InitializeComponent();

            this.lblPageTitle.Text = StringResources.RES_PC_ProcessProtection_PageTitle;

            // Get the exception actions list and load them into the combo box (exclude Use Default for this location)
            this._exceptionActionLookups = new List<FirewallLookupValue>();
            foreach (FirewallExceptionActionEnum enumEntry in Enum.GetValues(typeof(FirewallExceptionActionEnum)))
            {
                if (enumEntry != FirewallExceptionActionEnum.UseDefault)
                {
                    this._exceptionActionLookups.Add(new FirewallLookupValue()
                    {
                        Description = enumEntry.Description(),
                        Value = (int)enumEntry
                    });
                }
            }

            this.cboUnkownInjectorAction.Properties.Items.AddRange(this._exceptionActionLookups);
        }

        /// <summary>
        /// Runs its setup only at run time. In template editor mode it removes the template column,
        /// hides the action label, combo and separator, and moves the remaining controls up.
        /// </summary>
        private void PC_ProcessProtection_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.pb32x32.Image = Brand.ProcessProtection32;

                if (this.TemplateEditor)
                {
                    this.gvProcessProtection.Columns.Remove(this.colTemplateName);
                    this.gvProcessProtection.InitializeGrid("FirewallProcessProtectionTemplateEditor");
                    this.lblCodeInjection.Visible = false;
                    this.cboUnkownInjectorAction.Visible = false;
                    this.seperatorLine.Visible = false;

                    // Each moved control keeps its X; one at Y = 200 moves to 135.
                    int shiftY = -65;

                    this.lblAllowedInjectors.Location = new Point(this.lblAllowedInjectors.Location.X, this.lblAllowedInjectors.Location.Y + shiftY);
                    this.grdProcessProtection.Location = new Point(this.grdProcessProtection.Location.X, this.grdProcessProtection.Location.Y + shiftY);
                    this.btnAdd.Location = new Point(this.btnAdd.Location.X, this.btnAdd.Location.Y + shiftY);
                    this.btnBrowse.Location = new Point(this.btnBrowse.Location.X, this.btnBrowse.Location.Y + shiftY);
                    this.btnDelete.Location = new Point(this.btnDelete.Location.X, this.btnDelete.Location.Y + shiftY);
                    this.lblName.Location = new Point(this.lblName.Location.X, this.lblName.Location.Y + shiftY);
                    this.lblPath.Location = new Point(this.lblPath.Location.X, this.lblPath.Location.Y + shiftY);
                    this.txtName.Location = new Point(this.txtName.Location.X, this.txtName.Location.Y + shiftY);
                    this.txtFilePath.Location = new Point(this.txtFilePath.Location.X, this.txtFilePath.Location.Y + shiftY);
                }
                else
                {
                    // Grid layout key for the normal view; the template editor mode uses a
                    // separate key.
                    this.gvProcessProtection.InitializeGrid("FirewallProcessProtection");
                }
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Reloading is the same as resetting, once the base class has loaded.
            this.ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Picks the lookup whose Value equals the current policy's action. If none match,
            // FirstOrDefault gives null and the combo stays empty, and then both SavePolicyValues
            // and IsDirty skip the action.
            this.cboUnkownInjectorAction.SelectedItem = this._exceptionActionLookups.Where(a => a.Value == this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.UnknownInjectorAction).FirstOrDefault();
            // Binds the local policy's list object itself, so grid and text box edits change the
            // local policy's injector objects directly.
            this.grdProcessProtection.DataSource = this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List;
            this.gvProcessProtection.RefreshData();

            this.EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // save data
            if (this.cboUnkownInjectorAction.SelectedItem != null)
            {
                // The cast holds because the combo only ever receives FirewallLookupValue items
                // from the constructor.
                this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.UnknownInjectorAction = ((FirewallLookupValue)this.cboUnkownInjectorAction.SelectedItem).Value;
            }
            // Keeps the old list so its template rows can be copied after the property is
            // replaced.
            List<AllowedInjectorXmlData> previousInjectors = this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List;
            this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List = new List<AllowedInjectorXmlData>();
            // Saved order is the user's rows first, in grid order, with the placeholder-named row
            // left out.
            this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List.AddRange(((List<AllowedInjectorXmlData>)(this.grdProcessProtection.DataSource)).Where(e => e.InjectorName != Arsenal.Resource.ResourceManager["Const_String_NEWNAME"] && e.TemplateName == string.Empty).ToList());
            this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List.AddRange(previousInjectors.Where(a => a.TemplateName != string.Empty).ToList());
        }

        public override void EnableControls()
        {
            // Runs first so the text boxes show the focused row before the base class sets enabled
            // states.
            this.UpdateEditValues();

            base.EnableControls();

            // Set the warning label
            this.ShowUserManagedText = this._localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            // change label for user managed policies
            if (this._localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                this.lblCodeInjection.Text = StringResources.RES_PC_ProcessProtection_UserManagedSettingsLabel;
            }
            else
            {
                this.lblCodeInjection.Text = StringResources.RES_PC_ProcessProtection_SettingsLabel;
            }

            if (!this.IsReadOnly)
            {
                // With no focused row, for example on an empty grid, this is null and every row
                // editing control is disabled.
                string templateName = (this.gvProcessProtection.GetRowCellValue(this.gvProcessProtection.FocusedRowHandle, "TemplateName") as string);
                // A row can be edited only when its TemplateName is exactly empty and the current
                // policy is not a built-in template.
                bool enabled = templateName != null && templateName == string.Empty && !this._currentPolicy.FirewallSettings.IsBuiltInTemplate;

                this.txtName.Enabled = enabled;
                this.txtFilePath.Enabled = enabled;
                this.btnBrowse.Enabled = enabled;

                this.btnDelete.Enabled = enabled;
                // Adding depends only on the built-in template flag, not on which row is focused.
                this.btnAdd.Enabled = !this._currentPolicy.FirewallSettings.IsBuiltInTemplate;
            }
        }

        public override bool IsDirty()
        {
            if (this._currentPolicy != null)
            {
                // After the base call, the dirty check is: action changed, then row count changed,
                // then each list checked for an item missing from the other.
                base.IsDirty();

                // Check exception action
                if (this.cboUnkownInjectorAction.SelectedItem != null && this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.UnknownInjectorAction != ((FirewallLookupValue)this.cboUnkownInjectorAction.SelectedItem).Value)
                {
                    // Reached only when an action is selected and its value differs from the
                    // current policy's action.
                    return true;
                }
                
                // build a list of old data to compare against (exclude empty and includate the allowed injectors)
                List<AllowedInjectorXmlData> oldExceptions = this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List;
                
                // build a list of new data to compare against (exclude empty and includate the allowed injectors)
                List<AllowedInjectorXmlData> newExceptions = ((List<AllowedInjectorXmlData>)(this.grdProcessProtection.DataSource)).Where(e => e.InjectorName != Arsenal.Resource.ResourceManager["Const_String_NEWNAME"] && e.TemplateName == string.Empty).ToList();
                // Template rows come from the local policy list, so only user rows are compared
                // with the grid's contents.
                newExceptions.AddRange(this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List.Where(a => a.TemplateName != string.Empty).ToList());

                // determine if any item was deleted or added
                if (oldExceptions.Count() != newExceptions.Count())
                {
                    // One add or one delete changes the count and is caught here without comparing
                    // items.
                    return true;
                }

                // if either set of exceptions contains an item not in the other set there was a change
                if (CompareLists(oldExceptions, newExceptions))
                {
                    // Example: old {A,B} against new {A,C} has equal counts, but B has no match in
                    // the new list, so this returns true.
                    return true;
                }
                // Matching ignores how many times an item appears, so {A,A,B} and {A,B,B} compare
                // as equal.
                if (CompareLists(newExceptions, oldExceptions))
                {
                    return true;
                }
            }

            // Also the result when no current policy is set.
            return false;
        }

        /// <summary>
        /// Returns true as soon as an item of list1 has no item in list2 with the same
        /// InjectorName, InjectorFilePath and TemplateName; an empty list1 returns false.
        /// </summary>
        private bool CompareLists(List<AllowedInjectorXmlData> list1, List<AllowedInjectorXmlData> list2)
        {
            foreach (AllowedInjectorXmlData a in list1)
            {
                if (list2.Where(e => e.InjectorName == a.InjectorName && e.InjectorFilePath == a.InjectorFilePath && e.TemplateName == a.TemplateName).Count() == 0)
                {
                    return true;
                }
            }

            return false;
        }
        
        #region Events

        /// <summary>
        /// Adds a row only if no row already has the Const_String_NEWNAME name. The loop then
        /// focuses the first row with that name, if there is one, so the text boxes load it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // add to the allowed injector dataset
            List<AllowedInjectorXmlData> allowedInjectors = (List<AllowedInjectorXmlData>)this.grdProcessProtection.DataSource;
            if (allowedInjectors.Where(a => a.InjectorName == Arsenal.Resource.ResourceManager["Const_String_NEWNAME"]).Count() == 0)
            {
                allowedInjectors.Add(new AllowedInjectorXmlData());
                this.gvProcessProtection.RefreshData();
            }

            // focus on the new item
            for (int i = 0; i < this.gvProcessProtection.RowCount; i++)
            {
                // get the data row
                string name = (string)this.gvProcessProtection.GetRowCellValue(i, "InjectorName");

                // if new, make a note of array element
                if (name == Arsenal.Resource.ResourceManager["Const_String_NEWNAME"])
                {
                    // Setting the handle raises FocusedRowChanged, which runs EnableControls and
                    // loads this row into the text boxes.
                    this.gvProcessProtection.FocusedRowHandle = i;
                    break;
                }
            }

            // focus on the name
            this.txtName.Focus();
        }

        /// <summary>
        /// Removes the selected rows from the bound list itself. EnableControls then loads
        /// whichever row gets focus, or clears the boxes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // delete the selected row
            this.gvProcessProtection.DeleteSelectedRows();
            this.gvProcessProtection.RefreshData();
            this.EnableControls();
        }

        /// <summary>
        /// Focus moves are the main path by which the text boxes are reloaded and the buttons
        /// re-enabled.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.EnableControls();
        }

        private void UpdateEditValues()
        {
            // Null when no row has focus.
            AllowedInjectorXmlData selectedInjector = this.gvProcessProtection.GetFocusedRow() as AllowedInjectorXmlData;
            if (selectedInjector != null)
            {
                if (this._previousInjector != selectedInjector)
                {
                    this._previousInjector = selectedInjector;
                    // Setting txtName raises txtName_TextChanged, which writes the same name back
                    // into the row.
                    this._previousInjectorName = this.txtName.Text = selectedInjector.InjectorName;
                    this.txtFilePath.Text = selectedInjector.InjectorFilePath;
                }
            }
            else
            {
                // Clearing both boxes fires their TextChanged handlers, which do nothing to the
                // data while no row has focus.
                this.txtName.Text = this.txtFilePath.Text = string.Empty;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // update the processcontrol application name field
            AllowedInjectorXmlData selectedInjector = this.gvProcessProtection.GetFocusedRow() as AllowedInjectorXmlData;
            if (selectedInjector != null)
            {
                // Writes on every keystroke, so the row already holds the new name when
                // txtName_Leave checks for duplicates.
                selectedInjector.InjectorName = this.txtName.Text;
            }

            this.gvProcessProtection.RefreshData();
        }

        /// <summary>
        /// The edited row already holds the typed name, so a count of exactly 2 means one other
        /// non-template row has the same name, ignoring case. Example: rows "Tool" and a new row
        /// typed "TOOL" give 2.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            // check for duplicates
            List<AllowedInjectorXmlData> allowedInjectors = (List<AllowedInjectorXmlData>)this.grdProcessProtection.DataSource;
            if (allowedInjectors.Where(a => a.InjectorName != null && a.InjectorName.ToUpper() == this.txtName.Text.ToUpper() && a.TemplateName == string.Empty).Count() == 2)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_ProcessProtection_DuplicateError, StringResources.RES_Error);
                // Restoring the text fires txtName_TextChanged, which writes the earlier name back
                // into the row.
                this.txtName.Text = this._previousInjectorName;
                return;
            }

            // Checked only after the duplicate test; an empty name is rejected and the earlier
            // name restored.
            if (this.txtName.Text == string.Empty)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_ProcessProtection_NoNameError, StringResources.RES_Error);
                this.txtName.Text = this._previousInjectorName;
                return;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileBrowser = new OpenFileDialog())
            {
                // Starts the dialog from whatever the path box holds.
                fileBrowser.InitialDirectory = this.txtFilePath.Text;
                if (fileBrowser.ShowDialog() == DialogResult.OK)
                {
                    this.txtFilePath.Text = fileBrowser.FileName;
                    if (this.txtName.Text == Resource.ResourceManager["Const_String_NEWNAME"])
                    {
                        // Replaces the name only while it is still Const_String_NEWNAME;
                        // C:\Tools\hook.dll gives "hook".
                        this.txtName.Text = System.IO.Path.GetFileNameWithoutExtension(fileBrowser.FileName);
                        this.txtName.Focus();
                    }
                }
            }
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            AllowedInjectorXmlData selectedInjector = this.gvProcessProtection.GetFocusedRow() as AllowedInjectorXmlData;
            if (selectedInjector != null)
            {
                // The path is stored before the hash is tried, so it is kept even when hashing
                // fails.
                selectedInjector.InjectorFilePath = this.txtFilePath.Text;

                try
                {
                    // Runs on every text change, so partial paths typed by hand also go to the
                    // helper.
                    selectedInjector.InjectorMD5 = MD5Helper.CalculateHashForFile(this.txtFilePath.Text);
                }
                catch (Exception ex)
                {
                    // On failure the row keeps its earlier InjectorMD5 value and only a log entry
                    // is written.
                    Logger.Instance.Error(ex, "Failed to calculate MD5 for {0}", txtFilePath.Text);
                }
            }

            this.gvProcessProtection.RefreshData();
        }

        private void gvProcessProtection_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Changes the menu only when it has exactly 10 items; it hides items 3 and 4 and
            // starts a new group at item 5.
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        private void PC_ProcessProtection_VisibleChanged(object sender, EventArgs e)
        {
            // fix an issue with the grid not refreshing
            if (!DesignMode && Visible)
            {
                // Builds a new list from the grid's non-template rows plus the local policy's
                // template rows. Assigning a new List object makes the grid bind again.
                this.grdProcessProtection.DataSource = ((List<AllowedInjectorXmlData>)(this.grdProcessProtection.DataSource)).Where(a => a.TemplateName == string.Empty).ToList();
                ((List<AllowedInjectorXmlData>)(this.grdProcessProtection.DataSource)).AddRange(this._localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List.Where(a => a.TemplateName != string.Empty).ToList());

                this.grdProcessProtection.RefreshDataSource();
                this.EnableControls();
            }
        }

        private void gvProcessProtection_EndSorting(object sender, EventArgs e)
        {
            // Sorting can put a different object at the focused row handle, so the text boxes and
            // buttons are refreshed.
            this.EnableControls();
        }

        #endregion
    }
}
