/*
 * Edits one device-control exclusion and, on OK, adds it to its category. The constructor keeps
 * the site client, the category and the exclusion, which is null when creating a new one. On Load,
 * the form lays itself out from the category's type and flags, copies the exclusion into the
 * controls, loads its user and group entities into exclusionList (the list box's data source), and
 * sets which controls are enabled. Add and Remove rewrite _exclusion.Entities and then rebuild
 * exclusionList from it. OK checks the name, copies the controls back into _exclusion, adds it to
 * _category.Exclusions and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    public partial class DeviceControlExclusionDialog : XtraForm
    {
        #region Private Variables

        /// <summary>
        /// Used only to build the add-user-or-group dialog in btnAdd_Click.
        /// </summary>
        private readonly SiteAccessLayerClient _salc;

        /// <summary>
        /// Drives the layout, the title and the duplicate-name check, and receives the exclusion
        /// when OK is accepted.
        /// </summary>
        private readonly CategoryXmlData _category;
        /// <summary>
        /// Null for a new exclusion until btnAdd_Click or btnOk_Click creates one, so later clicks
        /// reuse the same object and its GUID.
        /// </summary>
        private ExclusionXmlData _exclusion;

        #endregion

        private DeviceTypeEnum DeviceType { get { return (DeviceTypeEnum)_category.Type; } }

        /// <summary>
        /// Shared between the list box, which is bound to it, and the add dialog, which receives
        /// the same list instance.
        /// </summary>
        List<ActiveDirectoryEntity> exclusionList = new List<ActiveDirectoryEntity>();

        #region Initialization
        public DeviceControlExclusionDialog(SiteAccessLayerClient salc, CategoryXmlData category, ExclusionXmlData exclusion)
        {
            InitializeComponent();
            _salc = salc;
            _category = category;
            _exclusion = exclusion;
            // Binding this early means the list box already tracks exclusionList before Load fills
            // it.
            lbUserGroups.DataSource = exclusionList;
        }

        /// <summary>
        /// Runs once from Load, before values are loaded, because LoadExclusionValues and GetAccess
        /// read the Visible flags set here.
        /// </summary>
        void SetDialogLayoutAndSize()
        {
            // The local names treat category type 1 as storage and type 3 as port; every other
            // type shows only the access radios.
            var isStorage = _category.Type == 1;
            var isPort = _category.Type == 3;

            var isPortOrStorage = isStorage || isPort;

            grpConnections.Visible = isPortOrStorage;
            grpEncryption.Visible = isPortOrStorage;
            grpDrives.Visible = isPort;

            cbRead.Visible = isPortOrStorage;
            cbWrite.Visible = isPortOrStorage;

            if(isStorage)
            {
                rbOtherPermissions.Visible = false;
            }
            else
            {
                rbFullAccess.Visible = !isPortOrStorage;
                rbOtherPermissions.Visible = isPortOrStorage;
                rbReadOnlyAccess.Visible = _category.CanBeSetToReadOnly && !isPort;

                if(!_category.CanBeSetToReadOnly )
                {
                    // Without a read-only option, full access takes over its slot so no gap is
                    // left.
                    rbFullAccess.Location = rbReadOnlyAccess.Location;
                }
            }

            cbEncrypt.Visible = isPort;
            cbDecrypt.Visible = isPort;
            cbExportToMedia.Visible = isPort;
            cbImport.Visible = isPort;

            grpDevice.Visible = _category.CanBeDeviceSpecific;
            grpUserGroups.Visible = _category.CanBeUserSpecific;

            if (!isPort)
            {
                // The form loses the height that the permissions group gives up by shrinking to
                // the connections group's size, plus the encryption group's height when that group
                // is hidden. For example, with permissions at 200, connections at 120 and
                // encryption at 60, a non-storage category shrinks by 80 + 60 = 140, and storage
                // shrinks by 80.
                Height = Height - (grpPermissions.Size.Height - grpConnections.Size.Height) - ( isStorage ? 0 : grpEncryption.Size.Height);
                grpEncryption.Location = new Point(grpEncryption.Location.X, grpEncryption.Location.Y - (grpPermissions.Size.Height - grpConnections.Size.Height));
                grpPermissions.Size = grpConnections.Size;
            }
            
            if (!grpDevice.Visible)
            {
                // The user-groups panel moves into the device panel's slot, and the form narrows
                // by the horizontal distance between the two.
                Width = Width - (grpUserGroups.Location.X - grpDevice.Location.X);
                grpUserGroups.Location = grpDevice.Location;
            }
            if (!grpUserGroups.Visible)
            {
                // Removes the gap to the right of the device panel plus the user-groups width.
                // With device at X=10 and width 200 and user groups at X=220 and width 180, this
                // gives (220 - 210) + 180 = 190.
                Width = Width - (grpUserGroups.Location.X - (grpDevice.Location.X + grpDevice.Width) + grpUserGroups.Width);
            }

            // Must run after all resizing, since it centres using the final Width and Height.
            Location = CalculateLocation();
        }

        /// <summary>
        /// Reads Owner, so the dialog must be shown with an owner or this throws. For example, an
        /// owner at (100,50) sized 800x600 and a dialog sized 400x300 give a centre of (500,350)
        /// and a result of (300,200).
        /// </summary>
        Point CalculateLocation()
        {
            var parentCenterX = Owner.Location.X + Owner.Width / 2;
            var parentCenterY = Owner.Location.Y + Owner.Height / 2;

            return new Point(parentCenterX - Width / 2, parentCenterY - Height / 2);
        }

        /// <summary>
        /// Rebuilds exclusionList from _exclusion.Entities, which is the stored copy, so Add and
        /// Remove edit Entities and then call this.
        /// </summary>
        private void LoadUsersAndGroupExclusions()
        {
            exclusionList.Clear();
            lbUserGroups.Items.Clear();

            if (_exclusion != null)
            {
                foreach (ExclusionEntity exclusionEntity in _exclusion.Entities)
                {
                    // Type is stored as ImageIndex + 1.
                    exclusionList.Add(new ActiveDirectoryEntity { SID = exclusionEntity.SID, Type = exclusionEntity.ImageIndex + 1, Name = exclusionEntity.Name });
                }
            }
            ((CurrencyManager)lbUserGroups.BindingContext[lbUserGroups.DataSource]).Refresh();
        
        }

        /// <summary>
        /// The DesignMode guard keeps the designer from touching _category and Owner, which exist
        /// only at run time.
        /// </summary>
        private void DeviceControlExclusionDialog_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Icon = Brand.BrandedIcon;

                Text = string.Format(StringResources.DeviceExclusionsDialog_Title, _category.TypeDescription);

                SetDialogLayoutAndSize();

                // Must follow SetDialogLayoutAndSize, because rbOtherPermissions is checked only
                // if it is visible.
                LoadExclusionValues(_exclusion);
                LoadUsersAndGroupExclusions();

                // Runs after the values are loaded, because it reads rbOtherPermissions.Checked
                // and the list selection.
                EnableControls(DeviceType);
                lbUserGroups.DataSource = exclusionList;   
            }
        }

        /// <summary>
        /// A null exclusion leaves every control at its designer default, with no radio checked and
        /// an empty name.
        /// </summary>
        private void LoadExclusionValues(ExclusionXmlData exclusion)
        {
            if (exclusion != null)
            {
                txtExclusionName.Text = exclusion.Name;

                // Permissions
                rbBlockAllAccess.Checked = (exclusion.AccessAsEnum == DeviceControlAccessEnum.AllowNone);
                // The radios match only on exact values, so a mixed mask such as read plus encrypt
                // checks none of them and is carried by the check boxes.
                rbReadOnlyAccess.Checked = (exclusion.AccessAsEnum == DeviceControlAccessEnum.AllowRead);
                rbFullAccess.Checked = (exclusion.AccessAsEnum == DeviceControlAccessEnum.AllowReadWrite);

                // This is true when any of the six flags is set, and only if the radio is visible
                // after layout.
                rbOtherPermissions.Checked = rbOtherPermissions.Visible && exclusion.AccessAsEnum.
                                HasAnyFlag(DeviceControlAccessEnum.AllowRead,
                                    DeviceControlAccessEnum.AllowWrite,
                                    DeviceControlAccessEnum.ExportMedia,
                                    DeviceControlAccessEnum.ImportKey,
                                    DeviceControlAccessEnum.AccessEncrypt,
                                    DeviceControlAccessEnum.AccessDecrypt);

                // The check boxes mirror the individual flags whatever radio is chosen, so
                // switching to other permissions shows the stored mask.
                cbRead.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.AllowRead);
                cbWrite.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.AllowWrite);
                cbImport.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.ImportKey);
                cbExportToMedia.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.ExportMedia);
                cbEncrypt.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.AccessEncrypt);
                cbDecrypt.Checked = exclusion.AccessAsEnum.HasFlag(DeviceControlAccessEnum.AccessDecrypt);

                // Encryption
                rbBothEncryptionTypes.Checked = (exclusion.EncryptionAsEnum == DeviceControlEncryptionEnum.SXS_DEV_ENC_BOTH);
                rbSelfContainedEncryption.Checked = (exclusion.EncryptionAsEnum == DeviceControlEncryptionEnum.SXS_DEV_ENCRYPTED);
                rbUnencrypted.Checked = (exclusion.EncryptionAsEnum == DeviceControlEncryptionEnum.SXS_DEV_UNENCRYPTED);

                // Connection
                rbAll.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_ALL);
                rbUSB.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_USB);
                rbFireWire.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_FIREWIRE);
                rbATAIDE.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_ATA_IDE);
                rbSCSI.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_SCSI);
                rbPCMCIA.Checked = (exclusion.BusAsEnum == DeviceControlBusEnum.SXS_DEV_BUS_PCMCIA);

                //Drives
                rbBothDriveTypes.Checked = (exclusion.DriveTypeAsEnum == DeviceControlDriveEnum.SXS_DEV_ALL_DRIVES);
                rbHardDrivesOnly.Checked = (exclusion.DriveTypeAsEnum == DeviceControlDriveEnum.SXS_DEV_HARDDRIVE);
                rbNonHardDrivesOnly.Checked = (exclusion.DriveTypeAsEnum == DeviceControlDriveEnum.SXS_DEV_NON_HARDDRIVE);

                // Device
                txtExclusionFriendlyName.Text = exclusion.DeviceFriendlyName;
                // The hardware ID and serial fill straight from the exclusion, and btnOk_Click
                // later requires an ID whenever a serial is given.
                txtHardwareID.Text = exclusion.HardwareID;
                txtHardwareSerialNumber.Text = exclusion.HardwareSerialID;
            }
        }

        /// <summary>
        /// Removable devices always get read and write enabled. Other types enable the six check
        /// boxes only while other permissions is checked.
        /// </summary>
        private void EnableControls(DeviceTypeEnum deviceType)
        {
            btnRemove.Enabled = lbUserGroups.SelectedIndices.Count > 0;

            if (DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE == deviceType)
            {
                cbRead.Enabled = true;
                cbWrite.Enabled = true;
            }
            else
            {
                EnableOtherPermissionsControls(rbOtherPermissions.Checked);
            }
        }

        private void EnableOtherPermissionsControls(bool enabled)
        {
            cbRead.Enabled = enabled;
            cbWrite.Enabled = enabled; 
            cbEncrypt.Enabled = enabled;
            cbDecrypt.Enabled = enabled;
            cbExportToMedia.Enabled = enabled;
            cbImport.Enabled = enabled;
        }

        /// <summary>
        /// Ignores the exclusion with the same GUID, so an edited exclusion may keep its own name.
        /// Names are compared with ordinal, case-sensitive equality, and a null category never
        /// reports a clash.
        /// </summary>
        private bool IsExclusionNameAlreadyUsed(CategoryXmlData category, string GUID, string name)
        {
            if (category == null)
            {
                return false;
            }

            return category.Exclusions.Any(e => e.GUID != GUID && e.Name == name);
        }

        #endregion

        #region Events

        /// <summary>
        /// Each early return shows a warning and leaves the dialog open. DialogResult is set only
        /// after every check passes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Test if a adding a new name
                if (txtExclusionName.Text == string.Empty)
                {
                    XtraMessageBox.Show(StringResources.DeviceExclusionsDialog_EnterName, StringResources.DeviceExclusionsDialog_ExclusionNameError,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Only an exactly empty name is rejected; a name of spaces passes.
                    txtExclusionName.Focus();
                    return;
                }

                if (_exclusion == null)
                {
                    // Created before the duplicate check so that a new exclusion has a GUID to
                    // compare against.
                    _exclusion = new ExclusionXmlData();
                }

                // Test that name doesn't already exist
                if (IsExclusionNameAlreadyUsed(_category, _exclusion.GUID, txtExclusionName.Text))
                {
                    XtraMessageBox.Show(StringResources.DeviceExclusionsDialog_DuplicateName, StringResources.DeviceExclusionsDialog_ExclusionNameError,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                // Runs before the serial check below, so that check tests the text just copied
                // into the exclusion.
                UpdateExclusionFromUI(_exclusion);

                if (!string.IsNullOrEmpty(_exclusion.HardwareSerialID) && string.IsNullOrEmpty(_exclusion.HardwareID))
                {
                    XtraMessageBox.Show(StringResources.DeviceExclusionsDialog_NoModelIDDefined, StringResources.DeviceExclusionsDialog_ExclusionNoModelIDError,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                // OK let's save everything
                _category.Exclusions.Add(_exclusion);

                // This warning only informs; the exclusion has already been added and the dialog
                // still closes with OK.
                if (_category.FullAccess && _exclusion.AccessAsEnum == DeviceControlAccessEnum.AllowRead)
                {
                    XtraMessageBox.Show(StringResources.DeviceExclusionsDialog_ExclusionNotApplicable, StringResources.DeviceExclusionsDialog_ExclusionNotApplicableTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void UpdateExclusionFromUI(ExclusionXmlData exclusion)
        {
            exclusion.Name = txtExclusionName.Text;

            // Permissions 
            exclusion.Access = GetAccess();

            // Connections
            exclusion.Bus = GetConnections();

            // Drives
            exclusion.DriveType = GetDriveType();

            // Encryption
            exclusion.Encryption = GetEncryption();

            // Device
            exclusion.DeviceFriendlyName = txtExclusionFriendlyName.Text;
            exclusion.HardwareID = txtHardwareID.Text;
            exclusion.HardwareSerialID = txtHardwareSerialNumber.Text;
            
            exclusion.Entities = GetExclusionEntities();
        }

        /// <summary>
        /// Entities are rebuilt from the list box items, with ImageIndex copied from each item.
        /// </summary>
        private List<ExclusionEntity> GetExclusionEntities()
        {
            // Reads the items the list box currently shows, so it matches exclusionList after the
            // last reload.
            List<ExclusionEntity> userExclusions = new List<ExclusionEntity>();
            for (int i = 0; i < lbUserGroups.ItemCount; i++)
            {
                ActiveDirectoryEntity item = lbUserGroups.GetItemValue(i) as ActiveDirectoryEntity;
                userExclusions.Add(new ExclusionEntity { Name = item.Name, SID = item.SID, ImageIndex = item.ImageIndex });
            }
            return userExclusions;
        }

        private int GetEncryption()
        {
            if (rbBothEncryptionTypes.Checked)
            {
                return (int)DeviceControlEncryptionEnum.SXS_DEV_ENC_BOTH;
            }
            else if (rbSelfContainedEncryption.Checked)
            {
                return (int)DeviceControlEncryptionEnum.SXS_DEV_ENCRYPTED;
            }
            else if (rbUnencrypted.Checked)
            {
                return (int)DeviceControlEncryptionEnum.SXS_DEV_UNENCRYPTED;
            }
            // Returns 0 when no encryption radio is checked, which happens for a new exclusion if
            // the user picks none.
            return 0;
        }

        private int GetDriveType()
        {
            if (rbBothDriveTypes.Checked)
            {
                return (int)DeviceControlDriveEnum.SXS_DEV_ALL_DRIVES;
            }
            else if (rbHardDrivesOnly.Checked)
            {
                return (int)DeviceControlDriveEnum.SXS_DEV_HARDDRIVE;
            }
            else if (rbNonHardDrivesOnly.Checked)
            {
                return (int)DeviceControlDriveEnum.SXS_DEV_NON_HARDDRIVE;
            }
            return 0;
        }

        private int GetConnections()
        {
            if (rbAll.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_ALL;
            }
            else if (rbUSB.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_USB;
            }
            else if (rbFireWire.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_FIREWIRE;
            }
            else if (rbATAIDE.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_ATA_IDE;
            }
            else if (rbSCSI.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_SCSI;
            }
            else if (rbPCMCIA.Checked)
            {
                return (int)DeviceControlBusEnum.SXS_DEV_BUS_PCMCIA;
            }

            // Unlike encryption and drive type, an unchosen connection gives -1 rather than 0.
            return -1;
        }

        private int GetAccess()
        {
            // Visible is tested because hidden radios can still be checked from
            // LoadExclusionValues and must not decide the result.
            if (rbFullAccess.Visible && rbFullAccess.Checked)
            {
                return (int)DeviceControlAccessEnum.AllowReadWrite;
            }
            else if (rbReadOnlyAccess.Visible && rbReadOnlyAccess.Checked)
            {
                return (int)DeviceControlAccessEnum.AllowRead;
            }
            else if (rbBlockAllAccess.Visible && rbBlockAllAccess.Checked)
            {
                return (int)DeviceControlAccessEnum.AllowNone;
            }
            else
            {
                // ORs the checked boxes into a flag mask; for example, Read plus Write gives
                // AllowRead | AllowWrite. If no box is checked, the result is 0.
                return (cbRead.Checked ? (int)DeviceControlAccessEnum.AllowRead : 0) |
                       (cbWrite.Checked ? (int)DeviceControlAccessEnum.AllowWrite : 0) |
                       (cbEncrypt.Checked ? (int)DeviceControlAccessEnum.AccessEncrypt : 0) |
                       (cbDecrypt.Checked ? (int)DeviceControlAccessEnum.AccessDecrypt : 0) |
                       (cbExportToMedia.Checked ? (int)DeviceControlAccessEnum.ExportMedia : 0) |
                       (cbImport.Checked ? (int)DeviceControlAccessEnum.ImportKey : 0);
            }
        }


        private void lbUserGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemove.Enabled = lbUserGroups.SelectedIndices.Count > 0;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Indices are removed highest first so that earlier removals don't shift later ones;
            // selections at 1 and 3 remove 3 and then 1. This relies on Entities being in list-box
            // order, which LoadUsersAndGroupExclusions keeps.
            List<int> selectedIndexes = lbUserGroups.SelectedIndices.Cast<int>().OrderByDescending(x => x).ToList();
            if (selectedIndexes != null)
            {
                foreach (int index in selectedIndexes)
                {
                    _exclusion.Entities.RemoveAt(index);
                }
            }
            LoadUsersAndGroupExclusions();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The add dialog gets exclusionList itself, and after it closes that list is treated
            // as the full set of chosen users and groups.
            using (PC_DeviceControlAddGroupOrUserExclusion dialog = new PC_DeviceControlAddGroupOrUserExclusion(_salc, exclusionList))
            {
                dialog.ShowDialog();

                // The result of ShowDialog is not checked, so Entities is rebuilt from
                // exclusionList whether the user confirmed or cancelled.
                if (_exclusion == null)
                {
                    _exclusion = new ExclusionXmlData();
                }
                else
                {
                    _exclusion.Entities.Clear();
                }

                if (exclusionList.Count > 0)
                {
                    foreach (ActiveDirectoryEntity item in exclusionList)
                    {
                        _exclusion.Entities.Add(new ExclusionEntity { Name = item.Name, SID = item.SID, ImageIndex = item.ImageIndex });
                    }
                }

                LoadUsersAndGroupExclusions();
            }
        }
        #endregion

        private void rbOtherPermissions_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the six permission boxes enabled only while other permissions is chosen.
            EnableOtherPermissionsControls(((CheckEdit) sender).Checked);
        }

        private void EnableOKButton(object sender, EventArgs e)
        {
            // When the other-permissions radio is hidden, as for storage, the check boxes count on
            // their own without it.
            var canBeLessThan = rbOtherPermissions.Visible;
            var otherPermissions = (canBeLessThan && rbOtherPermissions.Checked);

            // OK is enabled only with a non-empty name and either a visible checked access radio
            // or at least one checked permission box that counts. A storage category with a name
            // and Read ticked qualifies. A port category with Read ticked but other permissions
            // unchecked does not.
            btnOk.Enabled = txtExclusionName.Text.Length > 0 && 
                            ((rbBlockAllAccess.Visible && rbBlockAllAccess.Checked)
                             || (rbReadOnlyAccess.Visible && rbReadOnlyAccess.Checked)
                             || (rbFullAccess.Visible && rbFullAccess.Checked)
                             || ((!canBeLessThan || otherPermissions) 
                                 && (cbRead.Checked || cbWrite.Checked || cbEncrypt.Checked || cbDecrypt.Checked || cbExportToMedia.Checked || cbImport.Checked)));
        }

        private void cbEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Encrypt forces Export to media on, but unchecking Encrypt leaves Export as
            // it was. When this changes the box, its own handler also re-runs EnableOKButton.
            cbExportToMedia.Checked = cbEncrypt.Checked || cbExportToMedia.Checked; 
            EnableOKButton(sender, e);
        }
    }
}
