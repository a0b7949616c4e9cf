/*
 * Shows the policy's network exceptions in a read-only grid, and lets the user set the four
 * firewall actions (trusted and not trusted, inbound and outbound) of the focused row through four
 * combo boxes. The constructor builds one list of action lookups that the grid's lookup editor and
 * all four combos share. ResetPolicyValues merges the server's exceptions into the local policy
 * list and binds that list to the grid. Focus changes and visibility call EnableControls, which
 * copies the focused row's actions into the combos, and each combo's selection handler writes its
 * value back into the row. SavePolicyValues and IsDirty both skip rows whose Name equals the
 * resource's new-name constant.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    public partial class PC_NetworkExceptionSettings : PC_BasePolicyControl
    {
        #region Declarations

        /// <summary>
        /// The same FirewallLookupValue objects are added to every combo, so UpdateEditValues can
        /// select a combo entry by passing the object found in this list.
        /// </summary>
        private List<FirewallLookupValue> _exceptionActionLookups;
        private LabelControl lblNetworkExceptions;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private ComboBoxEdit cboNotTrustedInbound;
        private LabelControl labelControl7;
        private ComboBoxEdit cboNotTrustedOutbound;
        private ComboBoxEdit cboTrustedInbound;
        private ComboBoxEdit cboTrustedOutbound;
        private GridControl grdNetworkExceptions;
        private GridView gvNetworkExceptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueProtocolType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueFirewallExceptionAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luePortDirection;
        private System.Windows.Forms.BindingSource networkExceptionXmlDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedOutboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedOutboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedInboundRule;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedOutboundRule;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedInboundRule;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedOutboundRule;

        #endregion

        #region Base overrides

        public override HelpTopicEnum HelpTopic => HelpTopicEnum.HELP_FW_BASIC_FW_PROTECTION_NETWORK_EXCEPTIONS;

        #endregion

        #region Startup and Init

        public PC_NetworkExceptionSettings()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_NetworkExceptionSettings_PageTitle;
                                
            // Each enum member except AskUser becomes one lookup, holding its Description() text
            // and its int value, in the order Enum.GetValues returns them.
            _exceptionActionLookups = new List<FirewallLookupValue>();
            // AskUser is left out, so a row holding that value matches no lookup and
            // FirstOrDefault in UpdateEditValues returns null for it.
            var actions = Enum.GetValues(typeof(FirewallExceptionActionEnum)).Cast<FirewallExceptionActionEnum>().Where(x => x != FirewallExceptionActionEnum.AskUser);
            foreach (var item in actions)
            {
                _exceptionActionLookups.Add(new FirewallLookupValue { Description = item.Description(), Value = (int)item });
            }

            // The designer sets ValueMember to Value and DisplayMember to Description, so the four
            // action columns show this text for the int stored in each row.
            lueFirewallExceptionAction.DataSource = _exceptionActionLookups;
            foreach (var value in this._exceptionActionLookups)
            {
                cboNotTrustedInbound.Properties.Items.Add(value);
                cboNotTrustedOutbound.Properties.Items.Add(value);
                cboTrustedInbound.Properties.Items.Add(value);
                cboTrustedOutbound.Properties.Items.Add(value);
            }
        }

        private void PC_NetworkExceptionSettings_Load(object sender, EventArgs e)
        {
            DevExpressHelper.InitializeGrid(gvNetworkExceptions, "FirewallNetworkExceptions");
            
            // Brand images are only assigned at run time.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.NetworkExceptions32;
            }
        }

        #endregion

        #region Overridden Methods

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Loading and resetting share one path, so both rebuild the grid from _localPolicy.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // load local collection with server DB values
            foreach (var ne in SALC.GetNetworkExceptions())
            {
                // A server exception is appended only when no local entry has the same ID, so
                // local edits take precedence. Example: local IDs {1,2} and server IDs {2,3} give
                // {1,2,3}, with 2 kept as the local copy.
                if (_localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List.Where(e => e.ID == ne.ID).Count() == 0)
                {
                    _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List.Add(ne);
                }
            }

            // treat local collection like local values
            grdNetworkExceptions.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List;
            // The bound list may be the same object that was just changed in place, so the view is
            // refreshed explicitly.
            gvNetworkExceptions.RefreshData();

            // Puts the focused row's actions into the combos after rebinding.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            // The cast below needs the List that ResetPolicyValues binds to the grid, so that
            // method must have run first.
            base.SavePolicyValues();

            // remove default name (not an exception)
            var oList = ((List<NetworkExceptionXmlData>)grdNetworkExceptions.DataSource).Where(e => e.Name != (string)Resource.ResourceManager["Const_String_NEWNAME"]).ToList();
            // The policy's list is replaced by a new list that holds only the rows that are not
            // placeholders.
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List = new List<NetworkExceptionXmlData>();
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List.AddRange(oList);
        }

        public override void EnableControls()
        {
            // Setting SelectedItem here raises the combo handlers, which write back the value just
            // read from the row, so the row does not change. A null lookup fails their type check,
            // so the row is left alone.
            UpdateEditValues();
            base.EnableControls();
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                lblNetworkExceptions.Text = StringResources.RES_PC_NetworkExceptionSettings_UserManagedSettingsLabel;
            }
            else
            {
                lblNetworkExceptions.Text = StringResources.RES_PC_NetworkExceptionSettings_SettingsLabel;
            }

            if (!IsReadOnly)
            {

                // The combos can be edited only when the page is not read-only and the current
                // policy is not a built-in template. When read-only, this block leaves Enabled as
                // it was.
                var b = !_currentPolicy.FirewallSettings.IsBuiltInTemplate;
                cboNotTrustedInbound.Enabled = b;
                cboNotTrustedOutbound.Enabled = b;
                cboTrustedInbound.Enabled = b;
                cboTrustedOutbound.Enabled = b;
            }
        }

        /// <summary>
        /// Reports no change when there is no current policy, no connection, or a standard client.
        /// Otherwise it compares the saved list with the grid's list, minus placeholder rows.
        /// </summary>
        public override Boolean IsDirty()
        {
            if (_currentPolicy != null && SALC.IsConnected)
            {
                if (SALC.IsStandard)
                {
                    // Standard client
                    return false;
                }
                else
                {
                    List<NetworkExceptionXmlData> oRvLocalPolicyList = _currentPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List;
                    List<NetworkExceptionXmlData> oLvLocalPolicyList = ((List<NetworkExceptionXmlData>)grdNetworkExceptions.DataSource).Where(e => e.Name != (string)Resource.ResourceManager["Const_String_NEWNAME"]).ToList();

                    // Example: saved {A} and grid {A, B} differ in count, so the method returns at
                    // once.
                    if (oRvLocalPolicyList.Count() != oLvLocalPolicyList.Count())
                    {
                        // counts don't match so no need to check for other differences
                        return true;
                    }

                    // Checking both directions catches duplicates. Saved {A, A} against grid {A,
                    // B}: every saved item finds a match, but B has none among the saved items, so
                    // the second check reports the change.
                    if (CompareLists(oRvLocalPolicyList, oLvLocalPolicyList))
                    {
                        // compare RV -> LV
                        return true;
                    }

                    if (CompareLists(oLvLocalPolicyList, oRvLocalPolicyList))
                    {
                        // compare LV -> RV
                        return true;
                    }
                }
            }           
            return false;
        }

        #endregion

        #region Helper Functions


        /// <summary>
        /// Returns true as soon as one element of list1 has no element in list2 with the same Name
        /// and the same four action values. Description and the rule columns play no part. Two
        /// empty lists, or an empty list1, give false.
        /// </summary>
        private bool CompareLists(List<NetworkExceptionXmlData> list1, List<NetworkExceptionXmlData> list2)
        {
            foreach (var pe in list1)
            {
                if ((from e in list2 where e.Name == pe.Name
                                           && e.ID == e.ID
                                           && e.NotTrustedInboundAction == pe.NotTrustedInboundAction
                                           && e.NotTrustedOutboundAction == pe.NotTrustedOutboundAction
                                           && e.TrustedInboundAction == pe.TrustedInboundAction
                                           && e.TrustedOutboundAction == pe.TrustedOutboundAction
                     select e).Count() == 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void gvNetworkExceptions_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Moving the focus reloads the combos from the newly focused row.
            this.EnableControls();
        }

        private void UpdateEditValues()
        {
            // When no data row has focus, for example in an empty grid, all four combos are
            // cleared to index -1.
            if (gvNetworkExceptions.GetFocusedRow() is NetworkExceptionXmlData ne)
            {
                cboNotTrustedInbound.SelectedItem = this._exceptionActionLookups.Where(a => a.Value == ne.NotTrustedInboundAction).FirstOrDefault();
                cboNotTrustedOutbound.SelectedItem = this._exceptionActionLookups.Where(a => a.Value == ne.NotTrustedOutboundAction).FirstOrDefault();
                cboTrustedInbound.SelectedItem = this._exceptionActionLookups.Where(a => a.Value == ne.TrustedInboundAction).FirstOrDefault();
                cboTrustedOutbound.SelectedItem = this._exceptionActionLookups.Where(a => a.Value == ne.TrustedOutboundAction).FirstOrDefault();
            }
            else
            {
                cboNotTrustedInbound.SelectedIndex = -1;
                cboTrustedInbound.SelectedIndex = -1;
                cboNotTrustedOutbound.SelectedIndex = -1;
                cboTrustedOutbound.SelectedIndex = -1;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The row is written only when a data row has focus and the selection is a lookup.
        /// Clearing the combo to -1 therefore leaves the row unchanged, and refreshing the view
        /// shows the new action text in the grid. The other three handlers follow this pattern.
        /// </summary>
        private void cboTrustedInbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gvNetworkExceptions.GetFocusedRow() is NetworkExceptionXmlData row && cboTrustedInbound.SelectedItem is FirewallLookupValue)
            {
                row.TrustedInboundAction = ((FirewallLookupValue)cboTrustedInbound.SelectedItem).Value;
            }

            gvNetworkExceptions.RefreshData();
        }       

        private void cboNotTrustedInbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gvNetworkExceptions.GetFocusedRow() is NetworkExceptionXmlData row && cboNotTrustedInbound.SelectedItem is FirewallLookupValue)
            {
                row.NotTrustedInboundAction = ((FirewallLookupValue)cboNotTrustedInbound.SelectedItem).Value;
            }

            gvNetworkExceptions.RefreshData();
        }

        private void cboTrustedOutbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gvNetworkExceptions.GetFocusedRow() is NetworkExceptionXmlData row && cboTrustedOutbound.SelectedItem is FirewallLookupValue)
            {
                row.TrustedOutboundAction = ((FirewallLookupValue)cboTrustedOutbound.SelectedItem).Value;
            }

            gvNetworkExceptions.RefreshData();
        }

        /// <summary>
        /// Together with the three handlers above, this makes the combos the only way to edit
        /// actions, since the grid view is set to not editable.
        /// </summary>
        private void cboNotTrustedOutbound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gvNetworkExceptions.GetFocusedRow() is NetworkExceptionXmlData row && cboNotTrustedOutbound.SelectedItem is FirewallLookupValue)
            {
                row.NotTrustedOutboundAction = ((FirewallLookupValue)cboNotTrustedOutbound.SelectedItem).Value;
            }

            gvNetworkExceptions.RefreshData();
        }

        private void gvNetworkExceptions_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Items are hidden by position, and only when the menu holds exactly ten entries. Any
            // other menu layout is shown unchanged.
            if (e.Menu == null)
                return;

            // Remove sorting options from Right Click context menu
            if (((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Count == 10)
            {
                ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items[3].Visible = false;
                ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items[4].Visible = false;
                ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items[5].BeginGroup = true;
            }
        }

        private void PC_NetworkExceptionSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the page becomes visible at run time, the label text, the combo states and
            // the user-managed notice are recomputed from the current policy values.
            if (!DesignMode && Visible)
            {
                EnableControls();
            }
        }

        #endregion
    }
}
