/*
 * Lets an administrator turn a pasted access code into an authorization code that grants temporary
 * access to one device category. The trimmed code is decoded into a request time, and only a valid
 * code unlocks the category tree, permission check boxes, bus, drive and encryption choices, and
 * the day and hour lists. Picking a tree node shows the option groups that fit that category and
 * resets the radio choices. Every selection change goes through EnableControls, which recomputes
 * what is enabled and the expiry label. Authorize folds the choices into the shared exclusion
 * object and passes it to the site access client, after which the inputs lock and only the result
 * and Copy stay active.
 */
namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    #region NAMESPACES

    using System;
    using System.Drawing;
    using UI;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;
    using Enterprise.Arsenal.Policy.DeviceControl;
    using Enterprise.Arsenal.Policy.DeviceControl.Enums;
    using Enterprise.Arsenal.SiteAccessLayer;

    #endregion

    public partial class PC_DeviceControlTemporaryOfflineAccessDialog : DevExpress.XtraEditors.XtraForm
    {
        #region FIELDS

        /// <summary>
        /// Reused for every Authorize click; only its four fields are overwritten, from the current
        /// selections.
        /// </summary>
        private Enterprise.Arsenal.Policy.DeviceControl.ExclusionXmlData _exclusion;
        /// <summary>
        /// The client that generates authorization codes; while it is null, Authorize does nothing.
        /// </summary>
        private Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient _salc;
        /// <summary>
        /// Built lazily by Categories and then reused.
        /// </summary>
        private Enterprise.Arsenal.Policy.DeviceControl.CategoryXmlData[] _categories;
        /// <summary>
        /// Where the designer put the encryption group; the focus handler moves the group and uses
        /// this to put it back.
        /// </summary>
        private Point grpEncryptionLocation;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Builds the list on first read, caching it in _categories, so later reads return the same
        /// array; each entry starts with AllowReadWrite access.
        /// </summary>
        public CategoryXmlData[] Categories
        {
            get
            {
                if (_categories == null)
                {
                    // Set the default order of the categories - This matters
                    _categories = new[]
                    {
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_SCREADER, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_CD, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_USBPORT, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.FloppyVirtual, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_MODEM, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_ROOT, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_MODEM, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_SCREADER, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_USB, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_SCANNER, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_TAPE, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_NOT_AVAILABLE, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_FLOPPY, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_WIRELESS, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_INTERNAL_HDD, true, DeviceControlAccessEnum.AllowReadWrite),
                        new CategoryXmlData(DeviceTypeEnum.ZipDrive, true, DeviceControlAccessEnum.AllowReadWrite),
                    };
                }

                return _categories;
            }
        }

        public string RequestCode
        {
            // Trimmed, so spaces around a pasted code do not count toward the 16-character check
            // in GetLocalTimeFromTimestamp.
            get { return txtRequestCode.Text.Trim(); }
        }

        #endregion

        #region CONSTRUCTORS

        public PC_DeviceControlTemporaryOfflineAccessDialog(SiteAccessLayerClient salc)
        {
            // Call UI designer generated code.
            InitializeComponent();

            _salc = salc;
            // Defaults match the radio buttons the designer checks: all buses, all drives,
            // encrypted or not.
            _exclusion = new ExclusionXmlData
            {
                Access = (int)DeviceControlAccessEnum.AllowReadWrite,
                Bus = (int)DeviceControlBusEnum.SXS_DEV_BUS_ALL,
                DriveType = (int)DeviceControlDriveEnum.SXS_DEV_ALL_DRIVES,
                Encryption = (int)DeviceControlEncryptionEnum.SXS_DEV_ENC_BOTH,
            };

            // We move this group back and forth depending we need it
            // do this so we don't have "extra" groups we don't need
            grpEncryptionLocation = grpEncryption.Location;
        }

        #endregion

        #region EXPOSED METHODS

        #endregion

        #region INTERNAL FUNCTIONS

        #endregion

        #region CONTROL EVENT HANDLERS

        private void btnAuthorize_Click(object sender, EventArgs e)
        {
            // With no focused node there is no category to authorize, so the click is ignored.
            if (_salc != null && tlDeviceCategories.FocusedNode != null)
            {
                // Grab the category from the tag
                CategoryXmlData category = (CategoryXmlData)tlDeviceCategories.FocusedNode.Tag;

                // Setup the exclusion from the user selections
                _exclusion.Access = (cbRead.Checked ? (int)DeviceControlAccessEnum.AllowRead : 0) |
                    (cbWrite.Checked ? (int)DeviceControlAccessEnum.AllowWrite : 0) |
                    (cbFullAccess.Checked ? (int)DeviceControlAccessEnum.AllowReadWrite : 0) |
                    (cbEncrypt.Checked ? (int)DeviceControlAccessEnum.AccessEncrypt : 0) |
                    (cbDecrypt.Checked ? (int)DeviceControlAccessEnum.AccessDecrypt : 0) |
                    (cbExport.Checked ? (int)DeviceControlAccessEnum.ExportMedia : 0) |
                    (cbImport.Checked ? (int)DeviceControlAccessEnum.ImportKey : 0);

                // The checks run in order, so if none of All, USB, Fireware, ATA or SCSI is
                // checked the bus falls through to PCMCIA.
                _exclusion.Bus = rbAll.Checked ? (int)DeviceControlBusEnum.SXS_DEV_BUS_ALL :
                    rbUSB.Checked ? (int)DeviceControlBusEnum.SXS_DEV_BUS_USB :
                    rbFireware.Checked ? (int)DeviceControlBusEnum.SXS_DEV_BUS_FIREWIRE :
                    rbATA.Checked ? (int)DeviceControlBusEnum.SXS_DEV_BUS_ATA_IDE :
                    rbSCSI.Checked ? (int)DeviceControlBusEnum.SXS_DEV_BUS_SCSI : (int)DeviceControlBusEnum.SXS_DEV_BUS_PCMCIA;
                // As with the bus, anything other than Both or Hard drives becomes non-hard
                // drives.
                _exclusion.DriveType = rbBoth.Checked ? (int)DeviceControlDriveEnum.SXS_DEV_ALL_DRIVES :
                    rbHardDrives.Checked ? (int)DeviceControlDriveEnum.SXS_DEV_HARDDRIVE : (int)DeviceControlDriveEnum.SXS_DEV_NON_HARDDRIVE;
                _exclusion.Encryption = rbEncryptedAndNot.Checked ? (int)DeviceControlEncryptionEnum.SXS_DEV_ENC_BOTH :
                    rbSelfEncrypted.Checked ? (int)DeviceControlEncryptionEnum.SXS_DEV_ENCRYPTED : (int)DeviceControlEncryptionEnum.SXS_DEV_UNENCRYPTED;

                // Generate the code, fill the textbox and enable the controls
                txtAuthCode.Text = _salc.GenerateTemporaryAuthorizationCode((uint)category.Type, _exclusion, (uint)cboDays.SelectedIndex, (uint)cboHours.SelectedIndex, RequestCode);

                // The code box is now filled, so this locks the request inputs and enables the
                // code, its label and Copy when the text has 32 characters.
                EnableControls();
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copy the entire code to the clipboard
            txtAuthCode.SelectAll();
            // SelectAll comes first because Copy places only the selected text on the clipboard.
            txtAuthCode.Copy();
        }

        private void PopulateTreeList()
        {
            TreeListNode node;
            foreach (var category in Categories)
            {
                // Add each category we care about to the grid
                node = tlDeviceCategories.AppendNode(new object[] { category.TypeDescription, category.AccessDescription }, -1, category);
                // The icon is found by looking up the category's image key among the names given
                // to the image collection.
                node.StateImageIndex = deviceControlImageCollection.Images.Keys.IndexOf(category.ImageKey);
            }
        }

        private void PC_DeviceControlTemporaryOfflineAccessDialog_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the brand icon and the data are not needed.
            if (!this.DesignMode)
            {
                // Set the window icon
                this.Icon = Brand.BrandedIcon;

                // Fill the tree
                this.PopulateTreeList();

                // Fill and select the days/ hours
                FillTimeComboBox(cboDays, 8, "day");
                // Setting SelectedIndex raises SelectedIndexChanged, which already runs
                // EnableControls through request_changed.
                cboDays.SelectedIndex = 0;
                FillTimeComboBox(cboHours, 24, "hour");
                // Index 1 is "1 hour", so a new request defaults to zero days and one hour.
                cboHours.SelectedIndex = 1;

                // Check the "All", "Both", etc boxes
                rbAll.Checked = true;
                // The encryption group's Both is not set here; the designer already checks it.
                rbBoth.Checked = true;

                // Disable the area that we need the user to enter the request code first
                EnableControls();
            }
        }

        private void FillTimeComboBox(ComboBoxEdit cbo, Int32 count, String name)
        {
            for (Int32 i = 0; i < count; i++)
            {
                // The item index equals the number shown, e.g. i = 2 gives "2 days" and i = 1
                // gives "1 day"; other code reads SelectedIndex as that count.
                cbo.Properties.Items.Add(String.Format("{0} {1}{2}", i, name, i == 1 ? "" : "s"));
            }
        }

        private void EnableControls()
        {
            // These are initial conditions which enables/ disables the main controls of the dialog
            bool validTimestamp = false;
            // A request code is valid only if it decodes without throwing; any exception simply
            // leaves validTimestamp false.
            try
            {
                this.GetLocalTimeFromTimestamp();
                validTimestamp = true;
            }
            catch
            {
            }

            // An empty authorization code means nothing has been generated yet; once one exists,
            // every request input below stays disabled.
            bool configureRequest = String.IsNullOrEmpty(txtAuthCode.Text);
            bool actionSelected = (cbRead.Checked || cbWrite.Checked || cbFullAccess.Checked || cbEncrypt.Checked || cbDecrypt.Checked || cbExport.Checked || cbImport.Checked);

            // Approval options need both a decodable request code and no generated code.
            bool configureApproval = validTimestamp && configureRequest;

            // These group controls are always visible/ hidden together
            txtRequestCode.Enabled = configureRequest;
            tlDeviceCategories.Enabled = configureApproval;
            grpConnections.Enabled = configureApproval;
            grpDrives.Enabled = configureApproval;
            grpEncryption.Enabled = configureApproval;
            grpPermissions.Enabled = configureApproval;
            cboDays.Enabled = configureApproval;
            cboHours.Enabled = configureApproval;
            // Authorize also needs at least one permission, a duration above zero, and a focused
            // category.
            btnAuthorize.Enabled = configureApproval && actionSelected && IsRequestConfigured() && tlDeviceCategories.FocusedNode != null;

            // Only a code of exactly 32 characters enables the result area.
            bool generated = txtAuthCode.Text.Length == 32;
            lblAuthCode.Enabled = generated;
            txtAuthCode.Enabled = generated;
            btnCopy.Enabled = generated;

            // Update the label
            UpdateDateLabel();
        }

        private void UpdateDateLabel()
        {
            try
            {
                // The expiry is the request time plus the selected days and hours; e.g. a request
                // at 10:00 with 2 days and 3 hours shows 13:00 two days later.
                DateTime dt = this.GetLocalTimeFromTimestamp();
                dt = dt.AddDays(cboDays.SelectedIndex);
                dt = dt.AddHours(cboHours.SelectedIndex);
                lblExpirationDateTime.Text = dt.ToString();
            }
            catch
            {
                // The request code probably isn't long enough
                lblExpirationDateTime.Text = string.Empty;
            }
        }

        private bool IsRequestConfigured()
        {
            // Zero days and zero hours is the only combination rejected.
            return cboDays.SelectedIndex > 0 || cboHours.SelectedIndex > 0;
        }

        private DateTime GetLocalTimeFromTimestamp()
        {
            // Get the timestamp that was passed in as the request code
            if (this.RequestCode.Length != 16)
            {
                // Any length other than 16 is rejected before decoding; callers catch this and
                // treat the code as invalid.
                throw new ArgumentException();
            }

            // Invalid Base64 throws here too; sixteen characters decode to at least 10 bytes,
            // enough for the 8 read next.
            byte[] bytes = Convert.FromBase64String(this.RequestCode);
            // Reads the first 8 bytes as a signed count in the machine's byte order.
            long time = BitConverter.ToInt64(bytes, 0);
            // The count is scaled as seconds and shifted by a fixed number of whole days, e.g. a
            // count of 60 lands one minute after that base.
            DateTime dt = new DateTime(time * TimeSpan.TicksPerSecond + TimeSpan.TicksPerDay * 719162);
            // The constructed value has no kind, so ToLocalTime treats it as UTC when converting.
            return dt.ToLocalTime();
        }

        #endregion

        #region HELPER FUNCTIONS

        /// <summary>
        /// Shared by the request text box and both duration lists.
        /// </summary>
        private void request_changed(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the permission check boxes are wired here, so the cast holds.
            CheckEdit cb = (CheckEdit)sender;
            // Unchecking changes nothing else; only checking enforces the rules below.
            if (cb.Checked)
            {
                if (cb == cbFullAccess)
                {
                    // Full access and Read exclude each other; clearing the other box re-enters
                    // this handler with Checked false, which only refreshes the controls.
                    cbRead.Checked = false;
                }
                else if (cb == cbRead)
                {
                    cbFullAccess.Checked = false;
                }
                else if (cb == cbEncrypt)
                {
                    // Checking Encrypt also checks Export to media.
                    cbExport.Checked = true;
                }
            }

            // Always called last, so the Authorize state reflects the final check state.
            EnableControls();
        }

        /// <summary>
        /// Changes the UI depending on what category the user selected.
        /// </summary>
        private void tlDeviceCategories_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Null focus changes nothing, leaving the previous layout.
            if (tlDeviceCategories.FocusedNode != null)
            {
                // Grab the category from the tag
                CategoryXmlData category = (CategoryXmlData)tlDeviceCategories.FocusedNode.Tag;

                // Only the USB port and tape categories show the connection and encryption groups,
                // and only tape shows drives.
                bool connections = (category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_USBPORT);
                bool drives = (category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_TAPE);
                bool bothConnectionsAndDrives = (connections || drives);

                grpConnections.Visible = bothConnectionsAndDrives;
                grpDrives.Visible = drives;
                grpEncryption.Visible = bothConnectionsAndDrives;

                // With drives hidden for USB port, encryption moves into the drives slot to avoid
                // a gap; otherwise it returns to its saved place.
                grpEncryption.Location = connections ? grpDrives.Location : grpEncryptionLocation;

                cbEncrypt.Visible = drives;
                cbDecrypt.Visible = drives;
                cbExport.Visible = drives;
                cbImport.Visible = drives;
                // Read is also shown for other categories that report they can be read-only.
                cbRead.Visible = (bothConnectionsAndDrives || category.CanBeSetToReadOnly);
                cbWrite.Visible = bothConnectionsAndDrives;
                cbFullAccess.Visible = !bothConnectionsAndDrives;
                if (cbFullAccess.Visible)
                {
                    // Full access is visible only when drives is false, so Encrypt is hidden and
                    // its slot is free next to a visible Read; otherwise it takes Read's slot.
                    cbFullAccess.Location = (cbRead.Visible) ? cbEncrypt.Location : cbRead.Location;
                }

                // Each is in a radio group, so checking these clears their siblings and restores
                // the defaults on every category change.
                rbBoth.Checked = rbAll.Checked = rbEncryptedAndNot.Checked = true;
            }
        }

        #endregion
    }
}
