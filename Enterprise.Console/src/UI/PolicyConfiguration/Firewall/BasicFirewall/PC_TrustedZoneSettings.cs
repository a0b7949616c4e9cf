/*
 * Edits the trusted zones in a firewall policy: a grid lists the zones and the text boxes and
 * combo below it edit the focused zone. ResetPolicyValues binds the grid straight to the local
 * policy's zone list, so each edit handler writes into that list's row objects as the user types,
 * adds and deletes act on the same list, and SavePolicyValues writes back a copy without rows
 * still carrying the placeholder new name. EnableControls is the shared refresh: it first copies
 * the focused row into the editors through UpdateEditValues, then sets which controls are enabled
 * and which address fields are shown for the chosen address type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonUI.Help;

// ReSharper disable InconsistentNaming

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    public partial class PC_TrustedZoneSettings : PC_BasePolicyControl
    {
        /// <summary>
        /// Row handle seen by the last address-type change; cboAddressType_SelectedIndexChanged
        /// compares against it to tell a change the user made on the same row from the first change
        /// raised for a newly focused row.
        /// </summary>
        private int _previousrow;
        /// <summary>
        /// Text an address box held when it was entered, restored by the Leave handlers when the
        /// new text fails validation.
        /// </summary>
        private string _previousIP;
        /// <summary>
        /// Zone name loaded by UpdateEditValues, restored by txtName_Leave when the edited name is
        /// empty or a duplicate.
        /// </summary>
        private string _previousZoneName;
        /// <summary>
        /// Row object last loaded into the editors, compared by reference so editors are only
        /// reloaded when a different zone gets focus.
        /// </summary>
        private TrustedZoneXmlData _previousZone;
        /// <summary>
        /// One entry per address type enum value; the same instances fill the combo and the grid's
        /// lookup editor, so UpdateEditValues can select a combo item by matching Value.
        /// </summary>
        private List<FirewallLookupValue> _addressTypeLookups;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_BASIC_FW_PROTECTION_TRUSTED_ZONES; }
        }


        public PC_TrustedZoneSettings()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_TrustedZoneSettings_PageTitle;
            // The designer binds the grid lookup by Value and shows Description, so the grid's
            // AddressType column displays these same texts.
            _addressTypeLookups = new List<FirewallLookupValue>();
            foreach (var addressType in (FirewallAddressTypeEnum[]) Enum.GetValues(typeof (FirewallAddressTypeEnum)))
            {
                _addressTypeLookups.Add(new FirewallLookupValue { Description = addressType.GetEnumDescription(), Value = (int)addressType});
            }
            lueAddressType.DataSource = _addressTypeLookups;
            cboAddressType.Properties.Items.AddRange(_addressTypeLookups);
            // Starts at the first row handle, so the first type change on row 0 is treated as a
            // change on the same row.
            _previousrow = 0;
 
        }

        #region UI Events

        private void PC_TrustedZonesSettings_Load(object sender, EventArgs e)
        {
            // Hands the view and a layout file name to the shared grid helper; the page image is
            // only set outside the designer.
            DevExpressHelper.InitializeGrid(gvTrustedZones, "FirewallTrustedZones.xml");
            if (!DesignMode)
            {
                pb32x32.Image = Brand.TrustedZones32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // The grid's data source is the local policy's list object itself, not a copy, so row
            // edits, adds and deletes change the local policy directly until SavePolicyValues
            // replaces the list.
            grdTrustedZones.DataSource = _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List;
            gvTrustedZones.RefreshData();
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // Rows whose name still equals the placeholder new name are dropped, so a zone added
            // but never named is not saved.
            _localPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List = ((List<TrustedZoneXmlData>)grdTrustedZones.DataSource).Where(e => e.ZoneName != (string)Resource.ResourceManager["Const_String_NEWNAME"]).ToList();
 
        }

        public override void EnableControls()
        {
            // Runs first so the combo holds the focused row's address type before the address
            // labels and fields below are chosen from it.
            UpdateEditValues();
            base.EnableControls();
 
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;
            if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                lblTrustedZones.Text = StringResources.RES_PC_TrustedZoneSettings_UserManagedSettingsLabel;
            }
            else
            {
                lblTrustedZones.Text = StringResources.RES_PC_TrustedZoneSettings_SettingsLabel;
            }

            // In read-only mode the enabled states of the buttons and editors are left as they
            // are; only labels and field visibility are updated.
            if (!IsReadOnly)
            {
                btnAdd.Enabled = true;
                var trustedZone = gvTrustedZones.GetRow(gvTrustedZones.FocusedRowHandle) as TrustedZoneXmlData;

                var enableControl = (trustedZone != null);


                if (enableControl)
                {
                    // The two built-in site service zones, matched by exact name, stay selectable
                    // but cannot be edited or deleted.
                    if (trustedZone.ZoneName == "ZENVIVIO Site Service IPv4" || trustedZone.ZoneName == "ZENVIVIO Site Service IPv6") { enableControl = false; }
                }

                txtName.Enabled = enableControl;
                txtDescription.Enabled = enableControl;
                btnDelete.Enabled = enableControl;
                cboAddressType.Enabled = enableControl;
                txtIPAddress1.Enabled = enableControl;
                txtIPAddress2.Enabled = enableControl;
            }
            // With no type selected, or a value outside Host, Range and Subnet, both address
            // fields and labels are hidden.
            var selectedItem = cboAddressType.SelectedItem as FirewallLookupValue;

            if (selectedItem != null)
            {
                lblIPAddress1.Visible = true;
                txtIPAddress1.Visible = true;

                switch ((FirewallAddressTypeEnum)selectedItem.Value)
                {
                    case FirewallAddressTypeEnum.Host:
                        lblIPAddress2.Visible = false;
                        txtIPAddress2.Visible = false;
                        lblIPAddress1.Text = StringResources.RES_PC_TrustedZoneSettings_IPAddressLabel;
                        break;
                    case FirewallAddressTypeEnum.Range:
                        lblIPAddress2.Visible = true;
                        txtIPAddress2.Visible = true;
                        lblIPAddress1.Text = StringResources.RES_PC_TrustedZoneSettings_FirstIPAddressLabel;
                        lblIPAddress2.Text = StringResources.RES_PC_TrustedZoneSettings_LastIPAddressLabel;
                        break;
                    case FirewallAddressTypeEnum.Subnet:
                        lblIPAddress2.Visible = true;
                        txtIPAddress2.Visible = true;
                        lblIPAddress1.Text = StringResources.RES_PC_TrustedZoneSettings_NetworkAddressLabel;
                        lblIPAddress2.Text = StringResources.RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel;
                        break;
                    default:
                        lblIPAddress1.Visible = false;
                        lblIPAddress2.Visible = false;
                        txtIPAddress1.Visible = false;
                        txtIPAddress2.Visible = false;
                        break;
                }
               
            }
            else
            {
                lblIPAddress1.Visible = false;
                lblIPAddress2.Visible = false;
                txtIPAddress1.Visible = false;
                txtIPAddress2.Visible = false;
            }

        }

        /// <summary>
        /// Returns false while no current policy is loaded. Otherwise compares the current policy's
        /// zones with the grid rows minus placeholder-named rows: a different count is a change,
        /// and so is any zone in either list without a match on all five fields in the other. Both
        /// directions are checked because a one-way check misses cases such as current [A, B]
        /// against local [A, A], where every local zone is found in current but B is not found
        /// locally.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy == null) return false;
            base.IsDirty();

            var currentPolicyTrustedZones = _currentPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List;
            var localZones = ((List<TrustedZoneXmlData>)grdTrustedZones.DataSource).Where(e => e.ZoneName != (string)Resource.ResourceManager["Const_String_NEWNAME"]).ToList();

            if (currentPolicyTrustedZones.Count() != localZones.Count()) return true;
            if (CompareLists(currentPolicyTrustedZones, localZones)) return true;
            if (CompareLists(localZones, currentPolicyTrustedZones)) return true;
            return false;
        }

        /// <summary>
        /// Returns true when some zone in list1 has no zone in list2 with equal start, end, type,
        /// description and name; an empty list1 returns false.
        /// </summary>
        private bool CompareLists(List<TrustedZoneXmlData> list1, List<TrustedZoneXmlData> list2)
        {
            foreach (var tz in list1)
            {
                if (list2.Where(e =>
                                    e.AddressEnd == tz.AddressEnd
                                    && e.AddressStart == tz.AddressStart
                                    && e.AddressType == tz.AddressType
                                    && e.ZoneDescription == tz.ZoneDescription
                                    && e.ZoneName == tz.ZoneName).Count() == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A new blank zone is appended only when no row already carries the placeholder name, so
        /// repeated clicks reuse one pending row; the loop then focuses the first row with that
        /// name and moves the cursor to the name box.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var trustedZones = (List<TrustedZoneXmlData>)grdTrustedZones.DataSource;
            if (trustedZones.Where(a => a.ZoneName == (string)Resource.ResourceManager["Const_String_NEWNAME"]).Count() == 0)
            {
                trustedZones.Add(new TrustedZoneXmlData());
                gvTrustedZones.RefreshData();
            }
            for (int i = 0; i < gvTrustedZones.RowCount; i++)
            {
                if ((string) gvTrustedZones.GetRowCellValue(i, "ZoneName") == (string) Resource.ResourceManager["Const_String_NEWNAME"])
                {
                    gvTrustedZones.FocusedRowHandle = i;
                    break;
                }
            }

            txtName.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected rows from the bound list; EnableControls then loads whichever
            // row gets focus, or clears the editors when none remains.
            gvTrustedZones.DeleteSelectedRows();
            gvTrustedZones.RefreshData();
            EnableControls();
        }

        private void gvTrustedZones_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// The reference check keeps this from overwriting the editors while the same row stays
        /// focused, which matters because EnableControls runs on every address type change. Setting
        /// each editor's text raises its TextChanged handler, which writes the same value back to
        /// the row.
        /// </summary>
        private void UpdateEditValues()
        {
            var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;
            if (tz != null)
            {
                if (_previousZone != tz)
                {
                    _previousZone = tz;
                    _previousZoneName = txtName.Text = tz.ZoneName;
                    txtDescription.Text = tz.ZoneDescription;
                    cboAddressType.SelectedItem = _addressTypeLookups.Where(a => a.Value == tz.AddressType).FirstOrDefault();
                    txtIPAddress1.Text = tz.AddressStart;
                    txtIPAddress2.Text = tz.AddressEnd;
                }
            }
            else
            {
                // With no focused row every editor is cleared and the combo selection removed,
                // which also hides the address fields in EnableControls.
                txtName.Text = txtDescription.Text = txtIPAddress1.Text = txtIPAddress2.Text = string.Empty;
                cboAddressType.SelectedIndex = -1;
            }

        }

        private void cboAddressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;

            if (tz != null && cboAddressType.SelectedItem != null)
            {
                tz.AddressType = ((FirewallLookupValue) cboAddressType.SelectedItem).Value;
                var rowHandle = gvTrustedZones.FocusedRowHandle;
                if (rowHandle == _previousrow)
                {
                    switch ((FirewallAddressTypeEnum)tz.AddressType)
                    {
                        case FirewallAddressTypeEnum.Host:
                            txtIPAddress2.Text = string.Empty;
                            break;
                        case FirewallAddressTypeEnum.Range:
                            txtIPAddress2.Text = txtIPAddress1.Text;
                            break;
                        case FirewallAddressTypeEnum.Subnet:
                            if (tz.AddressEnd == "0.0.0.0" || tz.AddressEnd == tz.AddressStart || tz.AddressEnd.Length == 0)
                            {
                                txtIPAddress2.Text = string.Empty;
                            }
                            break;
                    }
                }
                else { _previousrow = rowHandle; }


            }
            gvTrustedZones.RefreshData();
            EnableControls();
        }

        /// <summary>
        /// Copies every keystroke into the focused row so the grid shows the name live; validation
        /// waits for txtName_Leave.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
 
            var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;
            if (tz != null)
            {
                tz.ZoneName = txtName.Text;
            }
            gvTrustedZones.RefreshData();
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            var trustedZones = (List<TrustedZoneXmlData>) grdTrustedZones.DataSource;
            // The focused row already holds the typed name, so a case-insensitive count of exactly
            // 2 means it matches one other zone; for example renaming "Lab" to "OFFICE" beside
            // "Office" gives 2 and reverts to the loaded name. The empty-name check only runs when
            // this one does not fire.
            if (trustedZones.Where(a => a.ZoneName.ToUpper() == txtName.Text.ToUpper()).Count() == 2)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_TrustedZoneSettings_DuplicateZoneNamePrompt, StringResources.RES_Error);
                txtName.Text = _previousZoneName;
            }
            else if (txtName.Text == string.Empty)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_TrustedZoneSettings_NoNamePrompt, StringResources.RES_Error);
                txtName.Text = _previousZoneName;
            }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;
            if (tz != null)
            {
                tz.ZoneDescription = txtDescription.Text;
            }
            gvTrustedZones.RefreshData();
        }

        /// <summary>
        /// Only acts on a menu of exactly ten items: it hides the items at index 3 and 4 and starts
        /// a separator group at index 5.
        /// </summary>
        private void gvTrustedZones_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        /// <summary>
        /// The row is only updated when the text passes ValidStartAddress, so partial text that
        /// fails to parse leaves the last valid address in the row. The stored value is the parsed
        /// address's own string form, so "2001:0DB8:0000::1" is stored as "2001:db8::1".
        /// </summary>
        private void txtIPAddress1_TextChanged(object sender, EventArgs e)
        {
            string errorMsg;
            if (ValidStartAddress(out errorMsg))
            {
                var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;
                if (tz != null)
                {
                    tz.AddressStart = IPAddress.Parse(txtIPAddress1.Text).ToString();
                }
                gvTrustedZones.RefreshData();
            }
        }

        /// <summary>
        /// Reverts to the text saved on entry, which raises TextChanged again and writes that value
        /// back to the row if it validates.
        /// </summary>
        private void txtIPAddress1_Leave(object sender, EventArgs e)
        {
            string errorMsg;
            if (!ValidStartAddress(out errorMsg))
            {
                XtraMessageBox.Show(this, string.Format(StringResources.RES_PC_TrustedZoneSettings_InvalidIPPrompt, errorMsg), StringResources.RES_Error);
                txtIPAddress1.Text = _previousIP;
                
            }
        }

        /// <summary>
        /// Same write-back rule as the first address, checked with ValidEndAddress for the current
        /// type.
        /// </summary>
        private void txtIPAddress2_TextChanged(object sender, EventArgs e)
        {
            string errorMsg;
            if (ValidEndAddress(out errorMsg))
            {
                var tz = gvTrustedZones.GetFocusedRow() as TrustedZoneXmlData;
                if (tz != null)
                {
                    tz.AddressEnd = IPAddress.Parse(txtIPAddress2.Text).ToString();
                }
                gvTrustedZones.RefreshData();
            }
        }

        private void txtIPAddress2_Leave(object sender, EventArgs e)
        {
            string errorMsg;
            if (!ValidEndAddress(out errorMsg))
            {
                XtraMessageBox.Show(this, string.Format(StringResources.RES_PC_TrustedZoneSettings_InvalidIPPrompt, errorMsg), StringResources.RES_Error);
                txtIPAddress2.Text = _previousIP;

            }
        }


        /// <summary>
        /// Fails only on text that does not parse as an address, or, for Range, when the end
        /// address also parses and the extension rejects the pair as a range; if the end does not
        /// parse yet, the start is accepted alone. The combo must have a selected item, as its
        /// value is read without a check.
        /// </summary>
        private bool ValidStartAddress(out string errorMessage)
        {
            errorMessage = null;
            IPAddress addressStart;

            if (IPAddress.TryParse(txtIPAddress1.Text, out addressStart))
            {
                if (((FirewallLookupValue)cboAddressType.SelectedItem).Value == (int)FirewallAddressTypeEnum.Range)
                {
                    IPAddress addressEnd;
                    if (IPAddress.TryParse(txtIPAddress2.Text, out addressEnd))
                    {
                        // check that the start address forms a valid range with the end address
                        if (addressStart.IsValidIPRange(addressEnd) == false)
                        {
                            errorMessage = StringResources.RES_PC_TrustedZoneSettings_InvalidStartIPPrompt;
                            return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                errorMessage = StringResources.RES_PC_TrustedZoneSettings_InvalidFormatPrompt;
                return false;
            }
        }

        /// <summary>
        /// The end text must parse; Host then accepts any address, Range checks the pair like
        /// ValidStartAddress, and Subnet requires the extension to accept it as a mask. A parseable
        /// address under any other type leaves the switch and gets the format message.
        /// </summary>
        private bool ValidEndAddress(out string errorMessage)
        {
            errorMessage = null;
            IPAddress addressEnd;

            if (IPAddress.TryParse(txtIPAddress2.Text, out addressEnd))
            {
                switch ((FirewallAddressTypeEnum)((FirewallLookupValue)cboAddressType.SelectedItem).Value)
                {
                    case FirewallAddressTypeEnum.Host:
                        return true;
                    case FirewallAddressTypeEnum.Range:
                    {
                        IPAddress addressStart;
                        if (IPAddress.TryParse(txtIPAddress1.Text, out addressStart))
                        {
                            // check that the end address forms a valid range with the start address
                            if (addressStart.IsValidIPRange(addressEnd) == false)
                            {
                                errorMessage = StringResources.RES_PC_TrustedZoneSettings_InvalidEndIPPrompt;
                                return false;
                            }
                        }
                        return true;
                    }
                    case FirewallAddressTypeEnum.Subnet:
                        // check that the end address is a valid mask
                        if (addressEnd.IsValidSubnetMask() == false)
                        {
                            errorMessage = StringResources.RES_PC_TrustedZoneSettings_InvalidMaskPrompt;
                            return false;

                        }
                        return true;
                }
            }
            errorMessage = StringResources.RES_PC_TrustedZoneSettings_InvalidFormatPrompt;
            return false;
        }

        /// <summary>
        /// The designer gives the address column no field name, so its text comes from each row's
        /// AddressDisplayText.
        /// </summary>
        private void gvTrustedZones_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colAddress)
            {
                TrustedZoneXmlData data = gvTrustedZones.GetRow(e.RowHandle) as TrustedZoneXmlData;
                if (data != null)
                {
                    e.DisplayText = data.AddressDisplayText;
                }
            }
        }
        #endregion

        /// <summary>
        /// Wired to the Enter event of both address boxes; it reads the text from the sender, so
        /// the value held is always that of the box most recently entered.
        /// </summary>
        private void txtIPAddress1_Enter(object sender, EventArgs e)
        {
            _previousIP = ((TextEdit) sender).Text;
        }

        /// <summary>
        /// Reruns EnableControls each time the page becomes visible, so labels and enabled states
        /// follow the policy flags as they stand when it is shown.
        /// </summary>
        private void PC_TrustedZoneSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (Visible)
                {
                    // force a call to enable controls
                    EnableControls();
                }
            }
        }
    }
}
