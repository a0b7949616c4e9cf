/*
 * Builds a settings page that lists a policy's advanced firewall exceptions in a grid and edits
 * the focused one through text boxes, combo boxes and port and protocol list boxes. The
 * constructor builds lookup lists from enums, which feed the combos, the grid's lookup columns and
 * the add dialogs. The editors write straight into the focused AdvancedExceptionXmlData in the
 * local policy's list. EnableControls, which runs after most changes, refills the editors and
 * decides which buttons work. The list keeps the page's own exceptions ahead of template ones, and
 * add, save, reload and visibility changes all preserve that order, with _nonTemplateCount marking
 * the end of the own block for the move buttons. IsDirty rebuilds the list the way a save would
 * and compares it with the current policy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Foundation;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

// ReSharper disable once CheckNamespace

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
	/// <summary>
	/// The base class supplies _localPolicy, _currentPolicy, IsReadOnly, TemplateEditor and the
	/// title, icon and user-managed label controls. This page edits and saves into _localPolicy,
	/// while IsDirty compares against _currentPolicy.
	/// </summary>
	public class PC_AdvancedExceptionSettings : PC_BasePolicyControl
    {
        /// <summary>
        /// Name the focused exception had when it was loaded into the editors; txtName_Leave puts
        /// it back after rejecting a duplicate or empty name.
        /// </summary>
        private string _previousExceptionName;
        /// <summary>
        /// The exception last loaded into the editors. UpdateEditValues compares it by reference to
        /// tell a real focus change from a plain refresh.
        /// </summary>
        private AdvancedExceptionXmlData _previousException;
        /// <summary>
        /// Action choices for cboAction and the grid's Action column; each Value is the enum's
        /// integer and is matched against AdvancedExceptionXmlData.Action.
        /// </summary>
        private List<FirewallLookupValue> _exceptionActionLookups;
        /// <summary>
        /// Direction choices, matched by integer against AdvancedExceptionXmlData.Direction.
        /// </summary>
        private List<FirewallLookupValue> _directionLookups;
        /// <summary>
        /// Protocol lookups, joined against an exception's protocol integers for display and
        /// filtered to offer only missing protocols in the add dialog.
        /// </summary>
        private List<FirewallLookupValue> _protocolTypeLookups;
        /// <summary>
        /// Port names handed to PC_AddPortDialog; a member whose value is 80 is shown as its
        /// description followed by (80).
        /// </summary>
        private List<FirewallLookupValue> _portNameLookups;
        /// <summary>
        /// Holds an index rather than a count: btnAdd_Click raises it, btnDelete_Click lowers it,
        /// and ResetPolicyValues recomputes it.
        /// </summary>
        private int _nonTemplateCount;

        /// <summary>
        /// Fixed help topic reported by this page to its base.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_BASIC_FW_PROTECTION_ADVANCED_EXCEPTIONS; }
        }

        #region Constructor and Load

        /// <summary>
        /// Builds the lookup lists once. Action and direction lookups are bound to both the grid's
        /// lookup editors and the detail combos, so a stored integer shows the same text in both
        /// places.
        /// </summary>
        public PC_AdvancedExceptionSettings()
        {
            // Must run first, because every control touched below is created there.
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_AdvancedExceptionSettings_PageTitle;

            _exceptionActionLookups = new List<FirewallLookupValue>();
            // Kill is left out of the action choices, so users can pick every action except that
            // one.
            foreach (var action in Enum.GetValues(typeof (FirewallExceptionActionEnum))
                                        .Cast<FirewallExceptionActionEnum>()
                                        .Where(x => x != FirewallExceptionActionEnum.Kill))
            {
                // Description() supplies the display text for actions, while the other lists use
                // GetEnumDescription().
                _exceptionActionLookups.Add(new FirewallLookupValue {
                    Description = action.Description(),
                    Value = (int)action
                });
            }

            // The grid's Action column turns stored integers into descriptions through this
            // lookup.
            lueAction.DataSource = _exceptionActionLookups;

            // The combo holds the same FirewallLookupValue objects, so
            // cboAction_SelectedIndexChanged can cast SelectedItem back to that type.
            cboAction.Properties.Items.AddRange(_exceptionActionLookups);

            _directionLookups = new List<FirewallLookupValue>();
            // Unlike actions, every direction value is offered.
            foreach (var direction in Enum.GetValues(typeof (FirewallPortDirectionEnum)))
            {
                _directionLookups.Add(new FirewallLookupValue {
                    Description = ((FirewallPortDirectionEnum)direction).GetEnumDescription(),
                    Value = (int)direction
                });
            }

            // Shared by the grid's Direction column and the detail combo, as with actions.
            lueDirection.DataSource = _directionLookups;
            cboDirection.Properties.Items.AddRange(_directionLookups);

            _protocolTypeLookups = new List<FirewallLookupValue>();
            // These lookups are bound to no control; UpdateProtocolListBox joins against them and
            // btnAddProtocol_Click filters them.
            foreach (var protocol in Enum.GetValues(typeof (FirewallProtocolTypeEnum)))
            {
                _protocolTypeLookups.Add(new FirewallLookupValue {
                    Description = ((FirewallProtocolTypeEnum)protocol).GetEnumDescription(),
                    Value = (int)protocol
                });
            }

            // Used only as choices in the port dialogs.
            _portNameLookups = new List<FirewallLookupValue>();
            foreach (var portName in Enum.GetValues(typeof (FirewallPortEnum)))
            {
                // Numeric value is appended in parentheses so ports with similar descriptions can
                // still be told apart.
                _portNameLookups.Add(new FirewallLookupValue {
                    Description = String.Format("{0} ({1})", ((FirewallPortEnum) portName).GetEnumDescription(), (int) portName),
                    Value = (int) portName
                });
            }
        }

        /// <summary>
        /// Returns early at design time, so only the running page loads the brand image and the
        /// stored grid layout.
        /// </summary>
        private void PC_AdvancedExceptionSettings_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // Icon is set here rather than in InitializeComponent, which only applies resources to
            // pb32x32.
            pb32x32.Image = Brand.AdvancedExceptions32;

            // In the template editor every row comes from the template being edited, so the
            // template name column is removed and the grid layout is stored under a separate key.
            if (TemplateEditor)
            {
                // Column is removed before InitializeGrid runs with the template-editor layout
                // key.
                gvAdvancedExceptions.Columns.Remove(colTemplateName);
                DevExpressHelper.InitializeGrid(gvAdvancedExceptions, "FirewallAdvancedExceptionsTemplateEditor");
            }
            else
            {
                // Normal policies keep the template column and use their own layout key.
                DevExpressHelper.InitializeGrid(gvAdvancedExceptions, "FirewallAdvancedExceptions");
            }
        }
        #endregion

        #region LoadPolicies and SavePolicies
        /// <summary>
        /// Loading reuses the reset path, so both bind the grid and recompute the own-exception
        /// bound in the same way.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        /// <summary>
        /// Rebinds the grid to the local policy's list and recomputes where the own exceptions end
        /// before the buttons are updated.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // The grid shares the local policy's list instance, so row edits and moves change the
            // policy being edited directly.
            grdAdvancedExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
            // The list keeps every non-template exception ahead of the template ones, so the scan
            // stops at the first entry with a template name. _nonTemplateCount ends as the index
            // of the last own exception, or -1 when there is none, which the move buttons use as
            // their bound.
            _nonTemplateCount = -1;
            // The loop reads TemplateName.Length, so each TemplateName it reaches must be
            // non-null.
            for (int index = 0; index < _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.Count(); index++)
            {
                //Store index of the last non-template exception
                if(_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index].TemplateName.Length > 0)
                    break;
                // Example: with own exceptions at indexes 0 and 1 followed by a template one, the
                // loop sets 0, then 1, and stops at index 2, leaving 1.
                _nonTemplateCount = index;
            }
            // Redraws rows after the rebind, before EnableControls reads the focused row.
            gvAdvancedExceptions.RefreshData();
            // Runs last, once _nonTemplateCount is current, because the move-button checks rely on
            // it.
            EnableControls();
        }

        /// <summary>
        /// Writes the grid's own exceptions, followed by the local policy's template exceptions,
        /// back into the local policy.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // Rows still carrying the placeholder new-item name are dropped, so an added but
            // unnamed exception is never saved. Own exceptions are written first and template
            // exceptions appended after them, keeping the order that the move buttons and the
            // index scan rely on.
            var exceptionList = ((List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource).Where(e => e.Name != (string)Resource.ResourceManager["Const_String_NEWNAME"] && e.TemplateName == string.Empty).ToList();
            // Template exceptions are taken from the local policy rather than the grid, so the
            // grid's copy of them never changes what is saved.
            exceptionList.AddRange(_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.Where(e => e.TemplateName != string.Empty).ToList());
            // Assigns a new list object, so the grid's DataSource still points to the earlier list
            // until ResetPolicyValues or another rebind replaces it.
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List = exceptionList;

        }
        #endregion

        #region EnableControls and IsDirty
        /// <summary>
        /// Sets every editor and button for the focused row, the read-only state and the
        /// built-in-template flag.
        /// </summary>
        public override void EnableControls()
        {
            // Runs first so the list boxes have their DataSource set before the add and delete
            // checks below cast and read them.
            UpdateEditValues();

            base.EnableControls();

            // The user-managed note follows the policy's AllowUsersToConfigureFirewall flag.
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
                lblAdvancedExceptions.Text = StringResources.RES_PC_AdvancedExceptionsSettings_UserManagedSettingsLabel;
            else
                lblAdvancedExceptions.Text = StringResources.RES_PC_AdvancedExceptionsSettings_SettingsLabel;

            
            // In read-only mode this method only turns the move buttons off and changes no other
            // editor.
            if (!IsReadOnly)
            {
                // The value is read by field name from the focused row handle, so it also works
                // when that row is not an AdvancedExceptionXmlData instance in hand.
                var templateName = gvAdvancedExceptions.GetRowCellValue(gvAdvancedExceptions.FocusedRowHandle, "TemplateName") as string;
                // Only exceptions with an empty template name in a policy that is not a built-in
                // template can be edited. A null cell value means there is no focused row, which
                // also disables every editor.
                bool isRootException = templateName != null && templateName == string.Empty && !_currentPolicy.FirewallSettings.IsBuiltInTemplate;

                // Every detail editor follows the same flag, so template rows and built-in
                // templates are shown without being editable.
                txtName.Enabled = isRootException;
                txtDescription.Enabled = isRootException;
                txtFilePath.Enabled = isRootException;
                btnBrowse.Enabled = isRootException;
                btnDelete.Enabled = isRootException;
                cboAction.Enabled = isRootException;
                cboDirection.Enabled = isRootException;
                lbLocalPorts.Enabled = isRootException;
                lbProtocols.Enabled = isRootException;
                lbRemotePorts.Enabled = isRootException;
                btnAddLocalPort.Enabled = isRootException;
                // The protocol add button is disabled once four protocols are listed.
                btnAddProtocol.Enabled = isRootException && ((List<FirewallLookupValue>)lbProtocols.DataSource).Count < 4;
                btnAddRemotePort.Enabled = isRootException;
                // A delete button also needs a selected entry in its list box, since the click
                // handlers remove that selected item.
                btnDeleteLocalPort.Enabled = isRootException && lbLocalPorts.SelectedItem != null;
                btnDeleteProtocol.Enabled = isRootException && lbProtocols.SelectedItem != null;
                btnDeleteRemotePort.Enabled = isRootException && lbRemotePorts.SelectedItem != null;

                // Adding is blocked only for built-in templates; the focused row does not matter.
                btnAdd.Enabled = !_currentPolicy.FirewallSettings.IsBuiltInTemplate;

                // With one exception or none there is nothing to swap with, so both move buttons
                // stay off.
                if (_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.Count > 1)
                {
                    
                    // Uses the data source index, not the grid row handle, so it lines up with the
                    // list positions that _nonTemplateCount counts.
                    int x = gvAdvancedExceptions.GetFocusedDataSourceRowIndex();

                    // Move up is allowed only inside the leading block of non-template exceptions:
                    // position 0 has nothing above it, and anything past _nonTemplateCount belongs
                    // to a template. For example, with three own exceptions (indexes 0 to 2,
                    // _nonTemplateCount 2) followed by template ones, only rows 1 and 2 can move
                    // up.
                    if (x > 0 && x <= _nonTemplateCount)
                        btnMoveUp.Enabled = true;
                    else
                    {
                        // Row 0, template rows, and an empty own block (_nonTemplateCount -1) all
                        // land here.
                        btnMoveUp.Enabled = false;
                    }

                    // Move down stops at _nonTemplateCount so an own exception is never swapped
                    // into the template block that follows it.
                    if (x < _nonTemplateCount)
                        btnMoveDown.Enabled = true;
                    else
                    {
                        // Example: with _nonTemplateCount 2, rows 0 and 1 can move down, while row
                        // 2 and every template row cannot.
                        btnMoveDown.Enabled = false;
                    }
                }
                else
                {
                    // A single exception has nothing to swap with.
                    btnMoveDown.Enabled = false;
                    btnMoveUp.Enabled = false;
                }
            }
            else
            {
                // Read-only pages never allow reordering.
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
            }
            
        }

        /// <summary>
        /// Reports a change when the list a save would write differs from the current policy's
        /// list. With no current policy it returns false.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy != null)
            {
                base.IsDirty();
                // xList is the last applied state; yList is what SavePolicyValues would write
                // right now.
                List<AdvancedExceptionXmlData> xList = _currentPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
                // The comparison list is built the same way as in SavePolicyValues, so the page
                // counts as dirty exactly when saving would change the policy.
                List<AdvancedExceptionXmlData> yList = ((List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource).Where(e => e.Name != (string)Resource.ResourceManager["Const_String_NEWNAME"] && e.TemplateName == string.Empty).ToList();
                // Template exceptions come from the local policy, as in SavePolicyValues, so the
                // grid's copies of them never mark the page dirty.
                yList.AddRange(_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.Where(e => e.TemplateName != string.Empty).ToList());

                // A count difference already settles it; the later checks index both lists by
                // position and need equal lengths.
                if (xList.Count() != yList.Count())
                    return true;

                // Both directions are compared because CompareExeptionLists only looks for items
                // of its first list inside the second, so one pass alone could miss entries that
                // are only in the other list.
                if (CompareExeptionLists(xList, yList))
                    return true;

                // Reverse pass over yList.
                if (CompareExeptionLists(yList, xList))
                    return true;

            }

            // Reached when there is no current policy or every check matched.
            return false;
        }

        /// <summary>
        /// Returns true when the lists differ. The first loop compares by position, so a reorder
        /// alone counts as a change. The second loop matches each item by its scalar fields and
        /// then compares ports as sets, where order does not matter, and protocols by membership
        /// after checking the counts.
        /// </summary>
        private bool CompareExeptionLists(List<AdvancedExceptionXmlData> list1, List<AdvancedExceptionXmlData> list2)
        {
            // Both lists must hold at least list1.Count items; IsDirty guarantees this by checking
            // the counts before calling.
            for (int index = 0; index < list1.Count(); index++) //Ensure order of exceptions have not been changed by user
            {
                // Action is not compared here; the matching step in the second loop covers it.
                if (list1[index].Name != list2[index].Name 
                    || list1[index].ApplicationFilePath != list2[index].ApplicationFilePath
                    || list1[index].Description != list2[index].Description
                    || list1[index].Direction != list2[index].Direction
                    || list1[index].TemplateName != list2[index].TemplateName)
                    return true;
            }

            // For each item in list1, takes the first item in list2 whose scalar fields, Action
            // included, are all equal, and then compares their ports and protocols.
            foreach (AdvancedExceptionXmlData x in list1)
            {
                var y = list2.Where(e => e.Action == x.Action
                                   && e.ApplicationFilePath == x.ApplicationFilePath
                                   && e.Description == x.Description
                                   && e.Direction == x.Direction
                                   && e.Name == x.Name
                                   && e.TemplateName == x.TemplateName).FirstOrDefault();

                // No match means at least one scalar field, such as Action, differs.
                if (y == null)
                    return true;

                // Equal counts are required before the two one-way port checks. Example: [80]
                // against [443] passes the count, but the forward check finds no 80 in the second
                // list and reports a change.
                if (x.LocalPorts.List.Count != y.LocalPorts.List.Count)
                    return true;

                if (ComparePortLists(x.LocalPorts.List, y.LocalPorts.List))
                    return true;

                if (ComparePortLists(y.LocalPorts.List, x.LocalPorts.List))
                    return true;

                if (x.RemotePorts.List.Count != y.RemotePorts.List.Count)
                    return true;

                if (ComparePortLists(x.RemotePorts.List, y.RemotePorts.List))
                    return true;

                if (ComparePortLists(y.RemotePorts.List, x.RemotePorts.List))
                    return true;

                // Protocols are compared by count and then membership, so the same protocols in
                // another order count as equal.
                if (x.Protocols.Count != y.Protocols.Count)
                    return true;

                foreach (int protocol in x.Protocols)
                {
                    if (!y.Protocols.Contains(protocol))
                        return true;
                }
            }
            // Every item matched in order and content.
            return false;
        }

        /// <summary>
        /// Returns true if any port in list1 has no entry in list2 with the same start, end and
        /// type. The caller checks both directions and the counts, so together they amount to set
        /// equality.
        /// </summary>
        private bool ComparePortLists(List<PortXmlData> list1, List<PortXmlData> list2)
        {
            // Match uses start, end and type only, so two PortXmlData instances with equal values
            // count as the same port.
            foreach (PortXmlData portData in list1)
	        {
                List<PortXmlData> portDataList = list2.Where(e => e.PortEnd == portData.PortEnd && e.PortStart == portData.PortStart && e.PortType == portData.PortType).ToList();
                // An empty match list means this port is missing from list2.
                if (portDataList.Count() == 0)
                    return true;
	        }
            return false;
        }
        #endregion

        #region Control Event Handlers

        #region Advanced Exception Grid Handlers
        /// <summary>
        /// Inserts one placeholder exception at the end of the own block and then focuses it for
        /// editing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Works on the grid's list, which can be a different object from the policy list after
            // VisibleChanged or SavePolicyValues replaces one of them.
            var sourceList = (List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource; //Gets all display data
            // Only one placeholder row may exist at a time; pressing Add again just refocuses the
            // existing one.
            if (sourceList.Where(a => a.Name == (string)Resource.ResourceManager["Const_String_NEWNAME"]).Count() == 0) //No New item has previously been added
            {
                List<AdvancedExceptionXmlData> newSourceList = new List<AdvancedExceptionXmlData>();
                // Own rows are taken in their current order, so any reordering made with the move
                // buttons is kept.
                newSourceList = sourceList.Where(a => String.IsNullOrEmpty(a.TemplateName)).ToList(); //Get all exceptions which are not part of a template
                // The new item is placed after the own exceptions and before the template ones,
                // keeping the ordering rule the move buttons depend on.
                newSourceList.Add(new AdvancedExceptionXmlData()); //Add the new item after the non-template exceptions
                // The new row extends the own block by one, so the move bounds must grow with it.
                _nonTemplateCount++;
                // Template rows follow, again in their current order.
                newSourceList.AddRange(sourceList.Where(a => !String.IsNullOrEmpty(a.TemplateName)).ToList());
                // A fresh list is assigned so the grid rebinds to the reordered collection instead
                // of the old reference.
                _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List = new List<AdvancedExceptionXmlData>();
                // The rebuilt list replaces the local policy's list, so the grid and the policy
                // share one instance again.
                _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.AddRange(newSourceList);
                grdAdvancedExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
                // Refresh is needed so the new row exists as a grid row before the focus search
                // below.
                gvAdvancedExceptions.RefreshData();
            }

            //Find the new item and set focus
            for (int i = 0; i < gvAdvancedExceptions.RowCount; i++)
            {
                // Searches by the placeholder name, which also finds a placeholder that was added
                // earlier and never renamed.
                if ((string)gvAdvancedExceptions.GetRowCellValue(i, "Name") == (string)Resource.ResourceManager["Const_String_NEWNAME"])
                {
                    // Changing FocusedRowHandle raises FocusedRowChanged, which loads the row into
                    // the editors and updates the buttons.
                    gvAdvancedExceptions.FocusedRowHandle = i;
                    break;
                }
            }

            // Focus in txtName means leaving it later runs the duplicate and empty-name checks in
            // txtName_Leave.
            txtName.Focus();
        }

        /// <summary>
        /// After rows are removed the focus changes, so the editors and buttons are refreshed for
        /// the new focused row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Read before DeleteSelectedRows, while the selection still holds the rows being
            // removed. Example: own exceptions at indexes 0 to 2 with one selected take the value
            // from 2 to 1.
            _nonTemplateCount -= gvAdvancedExceptions.SelectedRowsCount;
            gvAdvancedExceptions.DeleteSelectedRows();
            // Redraws the grid so the removed rows disappear before the buttons are recomputed.
            gvAdvancedExceptions.RefreshData();
            EnableControls();
        }

        /// <summary>
        /// Each focus change reloads the editors and resets which buttons are enabled.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }
        #endregion

        /// <summary>
        /// Refills the detail editors only when the focused exception changes; otherwise text boxes
        /// that are being typed in would be overwritten by their own echoed values.
        /// </summary>
        private void UpdateEditValues()
        {
            // The cast gives null when there is no focused row.
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // Compared by reference, so a refresh of the same row leaves text the user is
                // still typing untouched.
                if (_previousException != ex)
                {
                    _previousException = ex;

                    // The current name is remembered so that txtName_Leave can restore it when a
                    // new name is rejected.
                    _previousExceptionName = txtName.Text = ex.Name;
                    // Setting the text boxes runs their TextChanged handlers, which write the same
                    // values back into ex.
                    txtDescription.Text = ex.Description;
                    txtFilePath.Text = ex.ApplicationFilePath;
                    // FirstOrDefault yields null when ex.Action has no entry in the lookups, for
                    // example Kill, which the constructor leaves out.
                    cboAction.SelectedItem = _exceptionActionLookups.Where(a => a.Value == ex.Action).FirstOrDefault();
                    cboDirection.SelectedItem = _directionLookups.Where(a => a.Value == ex.Direction).FirstOrDefault();

                    // Null as the item to select makes the first port the selected one.
                    UpdatePortListBox(lbLocalPorts, ex.LocalPorts.List, null);
                    UpdatePortListBox(lbRemotePorts, ex.RemotePorts.List, null);
                    // TCP is the preferred selection; UpdateProtocolListBox falls back to the
                    // first protocol when TCP is absent.
                    UpdateProtocolListBox(ex.Protocols, FirewallProtocolTypeEnum.TCP);
                }
            }
            else
            {
                // With no focused row every editor is cleared, and the list boxes get empty lists
                // rather than null so that later casts of their DataSource still succeed.
                txtName.Text = txtDescription.Text = txtFilePath.Text = string.Empty;
                // Index -1 clears the combo. Its change handler then finds no focused exception
                // and writes nothing.
                cboAction.SelectedIndex = -1;
                cboDirection.SelectedIndex = -1;

                // Empty lists keep the DataSource casts in EnableControls from failing on null.
                UpdatePortListBox(lbLocalPorts, new List<PortXmlData>(), null);
                UpdatePortListBox(lbRemotePorts, new List<PortXmlData>(), null);
                UpdateProtocolListBox(new List<int>(), FirewallProtocolTypeEnum.TCP);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes.
            using (var dlg = new OpenFileDialog())
            {
                // Receives the path text exactly as it stands.
                dlg.InitialDirectory = txtFilePath.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text runs txtFilePath_TextChanged, which stores the path in the
                    // focused exception.
                    txtFilePath.Text = dlg.FileName;
                    // The file name is used as the exception name only while the placeholder name
                    // is still set, so a name the user already typed is kept.
                    if (txtName.Text == (string) Resource.ResourceManager["Const_String_NEWNAME"])
                    {
                        // Keeps only the base file name: a chosen path ending in \app.exe gives
                        // app.
                        txtName.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
                        // Focusing txtName means the generated name is checked for duplicates when
                        // the user leaves the box.
                        txtName.Focus();
                    }
                }
            }
        }
        #endregion

        #region Support Functions
        private void gvAdvancedExceptions_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // The grid's popup menu is adjusted only when it has exactly ten items; any other menu
            // layout is left untouched, because the indexes below apply only to that layout.
            if (e.Menu != null && e.Menu.Items.Count == 10) //Hide unwanted menu items
            {
                // Items 3 and 4 are hidden.
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                // BeginGroup draws a separator above item 5.
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        #region Protocol Functions
        /// <summary>
        /// Adds one protocol to the focused exception through PC_AddProtocolDialog. EnableControls
        /// separately stops this button at four protocols.
        /// </summary>
        private void btnAddProtocol_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // The using block disposes the dialog when the handler ends.
                using (var dlg = new PC_AddProtocolDialog())
                {
                    //Only want to add protocols which are not already included
                    dlg.ProtocolTypeLookups = _protocolTypeLookups.Where(lu => !ex.Protocols.Contains(lu.Value)).ToList();

                    // The result is checked again against ex.Protocols, so a protocol is never
                    // stored twice.
                    if (dlg.ShowDialog() == DialogResult.OK && !ex.Protocols.Contains((int)dlg.SelectedProtocol))
                    {
                        ex.Protocols.Add((int)dlg.SelectedProtocol);
                        // The new protocol becomes the selected entry in the list box.
                        UpdateProtocolListBox(ex.Protocols, dlg.SelectedProtocol);
                    }
                }
            }

            // Runs even when the dialog is cancelled, so the four-protocol limit on the add button
            // is rechecked.
            EnableControls();
        }

        /// <summary>
        /// Removes the selected protocol from the focused exception. The delete button is enabled
        /// only while a protocol is selected.
        /// </summary>
        private void btnDeleteProtocol_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // Each list box item is a lookup whose Value is the stored protocol integer, so
                // removal goes by value.
                ex.Protocols.Remove(((FirewallLookupValue)lbProtocols.SelectedItem).Value);
                // After removal, TCP is selected if still present, otherwise the first entry.
                UpdateProtocolListBox(ex.Protocols, FirewallProtocolTypeEnum.TCP);
            }

            EnableControls();
        }

        /// <summary>
        /// Shows the exception's protocols sorted by description and selects protocolType, falling
        /// back to the first entry when it is not in the list.
        /// </summary>
        private void UpdateProtocolListBox(List<int> newList, FirewallProtocolTypeEnum protocolType)
        {
            // The join keeps only integers that have a lookup, so with stored values 1 and 999
            // where only 1 has a lookup, a single row is shown while both stay in the exception.
            if (newList != null)
            {
                // ReSharper disable InconsistentNaming
                var dataSource = newList
                .Join(_protocolTypeLookups,
                        v => v,
                        lu => lu.Value,
                        (v, lu) => lu)
                .OrderBy(lu => lu.Description).ToList();
                // ReSharper restore InconsistentNaming

                lbProtocols.DataSource = dataSource;
                // IndexOf on a null match gives -1, which the fallback below turns into 0.
                lbProtocols.SelectedIndex = dataSource.IndexOf(dataSource.Where(lu => lu.Value == (int)protocolType).FirstOrDefault());

                // An empty list also lands here.
                if (lbProtocols.SelectedIndex < 0)
                    lbProtocols.SelectedIndex = 0;
            }
            else
            {
                // Null clears the box entirely; the callers in this class pass lists.
                lbProtocols.DataSource = null;
            }

            // Forces a repaint after DataSource and selection change.
            lbProtocols.Refresh();
        }
        #endregion

        #region Port Functions
        /// <summary>
        /// Adds one local port from PC_AddPortDialog to the focused exception and selects it in the
        /// list box.
        /// </summary>
        private void btnAddLocalPort_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // The dialog receives the shared port name lookups; the using block disposes it
                // afterwards.
                using (var ap = new PC_AddPortDialog {PortNameLookups = _portNameLookups})
                {
                    if (ap.ShowDialog() == DialogResult.OK)
                    {
                        // A port with the same start, end and type as an existing one is ignored,
                        // so each port list has no duplicates.
                        if (ex.LocalPorts.List.Where(p => p.PortEnd == ap.PortData.PortEnd && p.PortStart == ap.PortData.PortStart && p.PortType == ap.PortData.PortType).Count() == 0)
                        {
                            // The dialog's PortData object itself is stored in the exception.
                            ex.LocalPorts.List.Add(ap.PortData);
                            // The new port is passed in so it becomes the selected row after
                            // sorting.
                            UpdatePortListBox(lbLocalPorts, ex.LocalPorts.List, ap.PortData);
                        }
                    }
                }
            }
            // Runs even when nothing was added, so the delete button stays in step with the list
            // box selection.
            EnableControls();
        }

        /// <summary>
        /// Removes the selected local port from the focused exception.
        /// </summary>
        private void btnDeleteLocalPort_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // The list box holds a sorted copy of the same PortXmlData references, because
                // OrderBy only reorders them, so Remove finds the selected object.
                ex.LocalPorts.List.Remove((PortXmlData)lbLocalPorts.SelectedItem);
                // The first port is selected again after removal.
                UpdatePortListBox(lbLocalPorts, ex.LocalPorts.List, null);
            }

            EnableControls();
        }

        /// <summary>
        /// Same steps as btnAddLocalPort_Click, applied to RemotePorts and lbRemotePorts.
        /// </summary>
        private void btnAddRemotePort_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;

            if (ex != null)
            {
                using (var ap = new PC_AddPortDialog { PortNameLookups = _portNameLookups })
                {
                    if (ap.ShowDialog() == DialogResult.OK)
                    {
                        // A port equal in start, end and type to an existing remote port is
                        // ignored.
                        if (ex.RemotePorts.List.Where(p => p.PortEnd == ap.PortData.PortEnd && p.PortStart == ap.PortData.PortStart && p.PortType == ap.PortData.PortType).Count() == 0)
                        {
                            ex.RemotePorts.List.Add(ap.PortData);
                            UpdatePortListBox(lbRemotePorts, ex.RemotePorts.List, ap.PortData);
                        }
                    }
                }
            }
            EnableControls();
        }

        /// <summary>
        /// Same steps as btnDeleteLocalPort_Click, applied to remote ports.
        /// </summary>
        private void btnDeleteRemotePort_Click(object sender, EventArgs e)
        {
            var ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
            {
                // Removes by the reference selected in the sorted copy, as for local ports.
                ex.RemotePorts.List.Remove((PortXmlData)lbRemotePorts.SelectedItem);
                UpdatePortListBox(lbRemotePorts, ex.RemotePorts.List, null);
            }
            EnableControls();
        }

        /// <summary>
        /// Shows newList sorted by start port and then end port, and selects itemToSelect or,
        /// without one, the first row. Example: 443-443 and 80-90 are listed as 80-90, then
        /// 443-443.
        /// </summary>
        private void UpdatePortListBox(ListBoxControl listBox, List<PortXmlData> newList, PortXmlData itemToSelect)
        {
            if (newList != null)
            {
                // The list box receives a sorted copy, so selection is found again by matching
                // values rather than by reference.
                listBox.DataSource = newList.OrderBy(p => p.PortStart).ThenBy(e => e.PortEnd).ToList();
                if (itemToSelect != null)
                {
                    var list = (List<PortXmlData>)listBox.DataSource;
                    // The item is matched on start, end and type because the sorted copy may hold
                    // different instances than itemToSelect.
                    listBox.SelectedIndex = list.IndexOf(list.Where(p => p.PortEnd == itemToSelect.PortEnd && p.PortStart == itemToSelect.PortStart && p.PortType == itemToSelect.PortType).FirstOrDefault());
                }
                else
                    listBox.SelectedIndex = 0;
            }
            else
            {
                // Null empties the list box.
                listBox.DataSource = null;
            }
            // Repaints after DataSource and selection change.
            listBox.Refresh();

        }

        #endregion
        #endregion

        #region Visibility Event Handlers
        /// <summary>
        /// Rebuilds the DataSource extensions are stored on this panel. New templates have added new exceptions and need to be updated
        /// </summary>
        private void PC_AdvancedExceptionSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the page becomes visible at run time; hiding the page does nothing.
            if (DesignMode || !Visible)
                return;

            // Own rows come from the grid's current list, so unsaved edits and a placeholder row
            // survive. The grid is given a new list object here.
            grdAdvancedExceptions.DataSource = ((List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource).Where(a => a.TemplateName == string.Empty).ToList();
            ((List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource).AddRange(_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.Where(a => a.TemplateName != string.Empty).ToList());
            // RefreshDataSource makes the grid pick up the rebuilt list before the buttons are
            // recomputed.
            grdAdvancedExceptions.RefreshDataSource();

            // Recomputes editors and buttons for whichever row is focused after the rebind.
            EnableControls();
        }
        #endregion Visibility Event Handlers

        #region Grid View And Edit Value Event Handlers
        /// <summary>
        /// Sorting changes row positions, so the move buttons are recomputed afterwards.
        /// </summary>
        private void gvAdvancedExceptions_EndSorting(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void cboAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedExceptionXmlData ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            // The combo's item is a FirewallLookupValue from _exceptionActionLookups, so its Value
            // is the integer stored in Action.
            if (ex != null)
                ex.Action = ((FirewallLookupValue)cboAction.SelectedItem).Value;

            // Redraws the grid so the Action column shows the new description through lueAction.
            gvAdvancedExceptions.RefreshData();
        }

        private void cboDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedExceptionXmlData ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            // Value comes from _directionLookups, the same objects used by the Direction column.
            if (ex != null)
                ex.Direction = ((FirewallLookupValue)cboDirection.SelectedItem).Value;

            // Redraws the grid so the Direction column shows the change.
            gvAdvancedExceptions.RefreshData();
        }

        /// <summary>
        /// Validates the name when focus leaves txtName; on rejection it shows an error and puts
        /// the previous name back.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            // Checks the grid's own list, which already holds the typed name in the focused row.
            var exceptionList = (List<AdvancedExceptionXmlData>)grdAdvancedExceptions.DataSource;
            // The edited row already holds the typed name through TextChanged, so a count of two
            // means another own exception uses the same name; the check ignores case, and template
            // exceptions are excluded.
            if (exceptionList.Where(a => a.Name.ToUpper() == txtName.Text.ToUpper() && a.TemplateName == string.Empty).Count() == 2)
            {
                // Example: an existing own exception named Web and a typed WEB give a count of 2,
                // so this message appears.
                XtraMessageBox.Show(this, StringResources.RES_PC_AdvancedExceptionsSettings_DuplicateNamePrompt, StringResources.RES_Error);
                // Restoring the text runs txtName_TextChanged, which writes the old name back into
                // the focused exception.
                txtName.Text = _previousExceptionName;
            }
            else
            {
                // An empty name is rejected and the previous name restored.
                if (txtName.Text == string.Empty)
                {
                    // An empty name is rejected the same way.
                    XtraMessageBox.Show(this, StringResources.RES_PC_AdvancedExceptionsSettings_NoNameError, StringResources.RES_Error);
                    txtName.Text = _previousExceptionName;
                }
            }
        }

        /// <summary>
        /// Each keystroke is written straight into the focused exception, so the grid and the dirty
        /// check see edits right away.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Stores each change directly in the focused row; with no focused row the text goes
            // nowhere.
            AdvancedExceptionXmlData ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
                ex.Name = txtName.Text;

            // Redraws so the Name column shows the edit as it is typed.
            gvAdvancedExceptions.RefreshData();
        }

        /// <summary>
        /// Stores the path text in the focused exception on each change, including text set by
        /// btnBrowse_Click.
        /// </summary>
        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            AdvancedExceptionXmlData ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
                ex.ApplicationFilePath = txtFilePath.Text;

            // Redraws so the path column shows the edit.
            gvAdvancedExceptions.RefreshData();
        }

        /// <summary>
        /// Stores the description text in the focused exception on each change.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            AdvancedExceptionXmlData ex = gvAdvancedExceptions.GetFocusedRow() as AdvancedExceptionXmlData;
            if (ex != null)
                ex.Description = txtDescription.Text;

            // Redraws so the Description column shows the edit.
            gvAdvancedExceptions.RefreshData();
        }

        /// <summary>
        /// Swaps the focused own exception with the one above it in the local policy's list.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // EnableControls enables this button only for indexes 1 to _nonTemplateCount, so index
            // - 1 stays inside the own block.
            int index = gvAdvancedExceptions.GetFocusedDataSourceRowIndex();
            AdvancedExceptionXmlData currentException = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index];
            AdvancedExceptionXmlData previousException = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index - 1];
            // The two entries are replaced by clones and swapped in the list, and the grid is then
            // rebound to the list so it shows the new order.
            AdvancedExceptionXmlData tempException = currentException.Clone();
            // Both slots get new objects, so _previousException no longer matches and
            // UpdateEditValues reloads the editors for the moved row.
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index] = previousException.Clone();
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index - 1] = tempException.Clone();

            //Reset data sources
            grdAdvancedExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
            // Redraws the rows in their swapped order before focus is moved.
            gvAdvancedExceptions.RefreshData();
            // Focus follows the moved item to its new position, which also fires FocusedRowChanged
            // and refreshes the buttons.
            gvAdvancedExceptions.FocusedRowHandle = gvAdvancedExceptions.GetRowHandle(index - 1);
        }

        /// <summary>
        /// Swaps the focused own exception with the one below it.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // EnableControls enables this button only below _nonTemplateCount, so index + 1 is
            // still an own exception.
            int index = gvAdvancedExceptions.GetFocusedDataSourceRowIndex();
            AdvancedExceptionXmlData currentException = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index];
            AdvancedExceptionXmlData nextException = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index + 1];
            // The focused item is cloned first so its values survive once its slot is overwritten.
            AdvancedExceptionXmlData tempException = currentException.Clone();
            // Clones go into both slots, just as in btnMoveUp_Click, which forces the editors to
            // reload.
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index] = nextException.Clone();
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List[index + 1] = tempException.Clone();

            //Reset data sources
            grdAdvancedExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
            // Redraws the rows in their new order before focus is moved.
            gvAdvancedExceptions.RefreshData();
            // Focus follows the moved item down one row, which also refreshes the button states.
            gvAdvancedExceptions.FocusedRowHandle = gvAdvancedExceptions.GetRowHandle(index + 1);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblAdvancedExceptions;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtFilePath;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Its text editor is hidden, so only listed actions can be picked.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboAction;
        /// <summary>
        /// Its text editor is hidden as well; the items are the shared direction lookups.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboDirection;
        /// <summary>
        /// Limited to 255 characters, the same limit set for the path and description boxes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// DataSource is a List&lt;FirewallLookupValue&gt; or null; EnableControls casts it to
        /// count entries.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lbProtocols;
        private DevExpress.XtraEditors.SimpleButton btnAddProtocol;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnAddLocalPort;
        /// <summary>
        /// DataSource is a sorted List&lt;PortXmlData&gt; built by UpdatePortListBox, and the
        /// remote list box works the same way.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lbLocalPorts;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton btnAddRemotePort;
        private DevExpress.XtraEditors.ListBoxControl lbRemotePorts;
        private DevExpress.XtraEditors.SimpleButton btnDeleteProtocol;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLocalPort;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRemotePort;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraGrid.GridControl grdAdvancedExceptions;
        /// <summary>
        /// Set non-editable in InitializeComponent, so every change goes through the detail editors
        /// below the grid.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdvancedExceptions;
        /// <summary>
        /// The Load handler removes this column in the template editor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationFilePath;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        /// <summary>
        /// Displays Description for the stored Direction integer through ValueMember Value.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueDirection;
        /// <summary>
        /// Displays Description for the stored Action integer; this lookup is also set read-only.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueAction;
        /// <summary>
        /// Enabled only inside the own block, as set by EnableControls.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Disposes the designer container when present, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized layout from resources and wires the event
        /// handlers above. It also turns off grid editing, grouping, column menus, the filter
        /// editor and the find panel, and disables sorting on every column, so row order matches
        /// the list order that the move buttons change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AdvancedExceptionSettings));
            this.lblAdvancedExceptions = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lbProtocols = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddProtocol = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddLocalPort = new DevExpress.XtraEditors.SimpleButton();
            this.lbLocalPorts = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddRemotePort = new DevExpress.XtraEditors.SimpleButton();
            this.lbRemotePorts = new DevExpress.XtraEditors.ListBoxControl();
            this.btnDeleteProtocol = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteLocalPort = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteRemotePort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.grdAdvancedExceptions = new DevExpress.XtraGrid.GridControl();
            this.gvAdvancedExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueAction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueDirection = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProtocols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLocalPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRemotePorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdvancedExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvancedExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // lblAdvancedExceptions
            // 
            resources.ApplyResources(this.lblAdvancedExceptions, "lblAdvancedExceptions");
            this.lblAdvancedExceptions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAdvancedExceptions.Appearance.Options.UseFont = true;
            this.lblAdvancedExceptions.Name = "lblAdvancedExceptions";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Properties.AccessibleDescription = resources.GetString("txtFilePath.Properties.AccessibleDescription");
            this.txtFilePath.Properties.AccessibleName = resources.GetString("txtFilePath.Properties.AccessibleName");
            this.txtFilePath.Properties.AutoHeight = ((bool)(resources.GetObject("txtFilePath.Properties.AutoHeight")));
            this.txtFilePath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFilePath.Properties.Mask.AutoComplete")));
            this.txtFilePath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.BeepOnError")));
            this.txtFilePath.Properties.Mask.EditMask = resources.GetString("txtFilePath.Properties.Mask.EditMask");
            this.txtFilePath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.IgnoreMaskBlank")));
            this.txtFilePath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFilePath.Properties.Mask.MaskType")));
            this.txtFilePath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFilePath.Properties.Mask.PlaceHolder")));
            this.txtFilePath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.SaveLiteral")));
            this.txtFilePath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.ShowPlaceHolders")));
            this.txtFilePath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFilePath.Properties.MaxLength = 255;
            this.txtFilePath.Properties.NullValuePrompt = resources.GetString("txtFilePath.Properties.NullValuePrompt");
            this.txtFilePath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFilePath.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.AccessibleDescription = resources.GetString("txtDescription.Properties.AccessibleDescription");
            this.txtDescription.Properties.AccessibleName = resources.GetString("txtDescription.Properties.AccessibleName");
            this.txtDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtDescription.Properties.AutoHeight")));
            this.txtDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDescription.Properties.Mask.AutoComplete")));
            this.txtDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDescription.Properties.Mask.BeepOnError")));
            this.txtDescription.Properties.Mask.EditMask = resources.GetString("txtDescription.Properties.Mask.EditMask");
            this.txtDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDescription.Properties.Mask.MaskType")));
            this.txtDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDescription.Properties.Mask.PlaceHolder")));
            this.txtDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDescription.Properties.Mask.SaveLiteral")));
            this.txtDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDescription.Properties.MaxLength = 255;
            this.txtDescription.Properties.NullValuePrompt = resources.GetString("txtDescription.Properties.NullValuePrompt");
            this.txtDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDescription.Properties.NullValuePromptShowForEmptyValue")));
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // cboAction
            // 
            resources.ApplyResources(this.cboAction, "cboAction");
            this.cboAction.Name = "cboAction";
            this.cboAction.Properties.AccessibleDescription = resources.GetString("cboAction.Properties.AccessibleDescription");
            this.cboAction.Properties.AccessibleName = resources.GetString("cboAction.Properties.AccessibleName");
            this.cboAction.Properties.AutoHeight = ((bool)(resources.GetObject("cboAction.Properties.AutoHeight")));
            this.cboAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAction.Properties.Buttons"))))});
            this.cboAction.Properties.NullValuePrompt = resources.GetString("cboAction.Properties.NullValuePrompt");
            this.cboAction.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboAction.Properties.NullValuePromptShowForEmptyValue")));
            this.cboAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboAction.SelectedIndexChanged += new System.EventHandler(this.cboAction_SelectedIndexChanged);
            // 
            // cboDirection
            // 
            resources.ApplyResources(this.cboDirection, "cboDirection");
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.Properties.AccessibleDescription = resources.GetString("cboDirection.Properties.AccessibleDescription");
            this.cboDirection.Properties.AccessibleName = resources.GetString("cboDirection.Properties.AccessibleName");
            this.cboDirection.Properties.AutoHeight = ((bool)(resources.GetObject("cboDirection.Properties.AutoHeight")));
            this.cboDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDirection.Properties.Buttons"))))});
            this.cboDirection.Properties.NullValuePrompt = resources.GetString("cboDirection.Properties.NullValuePrompt");
            this.cboDirection.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboDirection.Properties.NullValuePromptShowForEmptyValue")));
            this.cboDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboDirection.SelectedIndexChanged += new System.EventHandler(this.cboDirection_SelectedIndexChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.AccessibleDescription = resources.GetString("txtName.Properties.AccessibleDescription");
            this.txtName.Properties.AccessibleName = resources.GetString("txtName.Properties.AccessibleName");
            this.txtName.Properties.AutoHeight = ((bool)(resources.GetObject("txtName.Properties.AutoHeight")));
            this.txtName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtName.Properties.Mask.AutoComplete")));
            this.txtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtName.Properties.Mask.BeepOnError")));
            this.txtName.Properties.Mask.EditMask = resources.GetString("txtName.Properties.Mask.EditMask");
            this.txtName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtName.Properties.Mask.IgnoreMaskBlank")));
            this.txtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtName.Properties.Mask.MaskType")));
            this.txtName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtName.Properties.Mask.PlaceHolder")));
            this.txtName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtName.Properties.Mask.SaveLiteral")));
            this.txtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtName.Properties.Mask.ShowPlaceHolders")));
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtName.Properties.MaxLength = 255;
            this.txtName.Properties.NullValuePrompt = resources.GetString("txtName.Properties.NullValuePrompt");
            this.txtName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // lbProtocols
            // 
            resources.ApplyResources(this.lbProtocols, "lbProtocols");
            this.lbProtocols.Name = "lbProtocols";
            // 
            // btnAddProtocol
            // 
            resources.ApplyResources(this.btnAddProtocol, "btnAddProtocol");
            this.btnAddProtocol.Name = "btnAddProtocol";
            this.btnAddProtocol.Click += new System.EventHandler(this.btnAddProtocol_Click);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // btnAddLocalPort
            // 
            resources.ApplyResources(this.btnAddLocalPort, "btnAddLocalPort");
            this.btnAddLocalPort.Name = "btnAddLocalPort";
            this.btnAddLocalPort.Click += new System.EventHandler(this.btnAddLocalPort_Click);
            // 
            // lbLocalPorts
            // 
            resources.ApplyResources(this.lbLocalPorts, "lbLocalPorts");
            this.lbLocalPorts.Name = "lbLocalPorts";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // btnAddRemotePort
            // 
            resources.ApplyResources(this.btnAddRemotePort, "btnAddRemotePort");
            this.btnAddRemotePort.Name = "btnAddRemotePort";
            this.btnAddRemotePort.Click += new System.EventHandler(this.btnAddRemotePort_Click);
            // 
            // lbRemotePorts
            // 
            resources.ApplyResources(this.lbRemotePorts, "lbRemotePorts");
            this.lbRemotePorts.Name = "lbRemotePorts";
            // 
            // btnDeleteProtocol
            // 
            resources.ApplyResources(this.btnDeleteProtocol, "btnDeleteProtocol");
            this.btnDeleteProtocol.Name = "btnDeleteProtocol";
            this.btnDeleteProtocol.Click += new System.EventHandler(this.btnDeleteProtocol_Click);
            // 
            // btnDeleteLocalPort
            // 
            resources.ApplyResources(this.btnDeleteLocalPort, "btnDeleteLocalPort");
            this.btnDeleteLocalPort.Name = "btnDeleteLocalPort";
            this.btnDeleteLocalPort.Click += new System.EventHandler(this.btnDeleteLocalPort_Click);
            // 
            // btnDeleteRemotePort
            // 
            resources.ApplyResources(this.btnDeleteRemotePort, "btnDeleteRemotePort");
            this.btnDeleteRemotePort.Name = "btnDeleteRemotePort";
            this.btnDeleteRemotePort.Click += new System.EventHandler(this.btnDeleteRemotePort_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grdAdvancedExceptions
            // 
            resources.ApplyResources(this.grdAdvancedExceptions, "grdAdvancedExceptions");
            this.grdAdvancedExceptions.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdAdvancedExceptions.EmbeddedNavigator.AccessibleDescription");
            this.grdAdvancedExceptions.EmbeddedNavigator.AccessibleName = resources.GetString("grdAdvancedExceptions.EmbeddedNavigator.AccessibleName");
            this.grdAdvancedExceptions.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdAdvancedExceptions.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.Anchor")));
            this.grdAdvancedExceptions.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.BackgroundImage")));
            this.grdAdvancedExceptions.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdAdvancedExceptions.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.ImeMode")));
            this.grdAdvancedExceptions.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.TextLocation")));
            this.grdAdvancedExceptions.EmbeddedNavigator.ToolTip = resources.GetString("grdAdvancedExceptions.EmbeddedNavigator.ToolTip");
            this.grdAdvancedExceptions.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdAdvancedExceptions.EmbeddedNavigator.ToolTipIconType")));
            this.grdAdvancedExceptions.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdAdvancedExceptions.EmbeddedNavigator.ToolTipTitle");
            this.grdAdvancedExceptions.MainView = this.gvAdvancedExceptions;
            this.grdAdvancedExceptions.Name = "grdAdvancedExceptions";
            this.grdAdvancedExceptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueAction,
            this.lueDirection});
            this.grdAdvancedExceptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvancedExceptions});
            // 
            // gvAdvancedExceptions
            // 
            resources.ApplyResources(this.gvAdvancedExceptions, "gvAdvancedExceptions");
            this.gvAdvancedExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colName,
            this.colDescription,
            this.colApplicationFilePath,
            this.colAction,
            this.colDirection});
            this.gvAdvancedExceptions.GridControl = this.grdAdvancedExceptions;
            this.gvAdvancedExceptions.Name = "gvAdvancedExceptions";
            this.gvAdvancedExceptions.OptionsBehavior.Editable = false;
            this.gvAdvancedExceptions.OptionsCustomization.AllowGroup = false;
            this.gvAdvancedExceptions.OptionsDetail.EnableMasterViewMode = false;
            this.gvAdvancedExceptions.OptionsDetail.ShowDetailTabs = false;
            this.gvAdvancedExceptions.OptionsDetail.SmartDetailExpand = false;
            this.gvAdvancedExceptions.OptionsMenu.EnableColumnMenu = false;
            this.gvAdvancedExceptions.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAdvancedExceptions.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvAdvancedExceptions.OptionsNavigation.AutoFocusNewRow = true;
            this.gvAdvancedExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAdvancedExceptions.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAdvancedExceptions.OptionsView.ColumnAutoWidth = false;
            this.gvAdvancedExceptions.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvAdvancedExceptions.OptionsView.ShowGroupPanel = false;
            this.gvAdvancedExceptions.OptionsView.ShowIndicator = false;
            this.gvAdvancedExceptions.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAdvancedExceptions_ShowGridMenu);
            this.gvAdvancedExceptions.EndSorting += new System.EventHandler(this.gvAdvancedExceptions_EndSorting);
            this.gvAdvancedExceptions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gvAdvancedExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvAdvancedExceptions.OptionsFind.AllowFindPanel = false;
            this.gvAdvancedExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            this.colTemplateName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colApplicationFilePath
            // 
            resources.ApplyResources(this.colApplicationFilePath, "colApplicationFilePath");
            this.colApplicationFilePath.FieldName = "ApplicationFilePath";
            this.colApplicationFilePath.Name = "colApplicationFilePath";
            this.colApplicationFilePath.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colAction
            // 
            resources.ApplyResources(this.colAction, "colAction");
            this.colAction.ColumnEdit = this.lueAction;
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // lueAction
            // 
            resources.ApplyResources(this.lueAction, "lueAction");
            this.lueAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueAction.Buttons"))))});
            this.lueAction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAction.Columns"), resources.GetString("lueAction.Columns1"), ((int)(resources.GetObject("lueAction.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAction.Columns3"))), resources.GetString("lueAction.Columns4"), ((bool)(resources.GetObject("lueAction.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAction.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAction.Columns7"), resources.GetString("lueAction.Columns8"), ((int)(resources.GetObject("lueAction.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAction.Columns10"))), resources.GetString("lueAction.Columns11"), ((bool)(resources.GetObject("lueAction.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAction.Columns13"))))});
            this.lueAction.DisplayMember = "Description";
            this.lueAction.Name = "lueAction";
            this.lueAction.ReadOnly = true;
            this.lueAction.ValueMember = "Value";
            // 
            // colDirection
            // 
            resources.ApplyResources(this.colDirection, "colDirection");
            this.colDirection.ColumnEdit = this.lueDirection;
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // lueDirection
            // 
            resources.ApplyResources(this.lueDirection, "lueDirection");
            this.lueDirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueDirection.Buttons"))))});
            this.lueDirection.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueDirection.Columns"), resources.GetString("lueDirection.Columns1"), ((int)(resources.GetObject("lueDirection.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueDirection.Columns3"))), resources.GetString("lueDirection.Columns4"), ((bool)(resources.GetObject("lueDirection.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueDirection.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueDirection.Columns7"), resources.GetString("lueDirection.Columns8"), ((int)(resources.GetObject("lueDirection.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueDirection.Columns10"))), resources.GetString("lueDirection.Columns11"), ((bool)(resources.GetObject("lueDirection.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueDirection.Columns13"))))});
            this.lueDirection.DisplayMember = "Description";
            this.lueDirection.Name = "lueDirection";
            this.lueDirection.ValueMember = "Value";
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // PC_AdvancedExceptionSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.grdAdvancedExceptions);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnDeleteRemotePort);
            this.Controls.Add(this.btnDeleteLocalPort);
            this.Controls.Add(this.btnDeleteProtocol);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.btnAddRemotePort);
            this.Controls.Add(this.lbRemotePorts);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.btnAddLocalPort);
            this.Controls.Add(this.lbLocalPorts);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.btnAddProtocol);
            this.Controls.Add(this.lbProtocols);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.cboDirection);
            this.Controls.Add(this.cboAction);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblAdvancedExceptions);
            this.ImageName = "AdvancedExceptions16";
            this.ImageNameSelected = "AdvancedExceptions16";
            this.Name = "PC_AdvancedExceptionSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_AdvancedExceptionSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_AdvancedExceptionSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblAdvancedExceptions, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.cboAction, 0);
            this.Controls.SetChildIndex(this.cboDirection, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lbProtocols, 0);
            this.Controls.SetChildIndex(this.btnAddProtocol, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.lbLocalPorts, 0);
            this.Controls.SetChildIndex(this.btnAddLocalPort, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.lbRemotePorts, 0);
            this.Controls.SetChildIndex(this.btnAddRemotePort, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.btnDeleteProtocol, 0);
            this.Controls.SetChildIndex(this.btnDeleteLocalPort, 0);
            this.Controls.SetChildIndex(this.btnDeleteRemotePort, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.grdAdvancedExceptions, 0);
            this.Controls.SetChildIndex(this.btnMoveUp, 0);
            this.Controls.SetChildIndex(this.btnMoveDown, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProtocols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLocalPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRemotePorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdvancedExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvancedExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDirection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
