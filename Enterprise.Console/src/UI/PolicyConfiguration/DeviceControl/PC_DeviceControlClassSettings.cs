/*
 * Edits one device class's access level and exclusion list in a modal dialog, working on a clone
 * of the passed category that the caller reads back through Category. Load sets the radio buttons
 * from the clone and binds the grid to its exclusion list, hiding the access controls for the
 * user-defined class. Add and Edit open DeviceControlExclusionDialog on a further clone, Remove
 * deletes through the grid, and EnableControls gates Edit and Remove by the focused row. OK copies
 * the radio choice into Category.Access before closing, and FormClosing may then offer to restore
 * the secondary hard drive exclusion for a restricted removable class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    /// <summary>
    /// Modal dialog whose result is the Category property, read by the caller after it closes.
    /// </summary>
    public class PC_DeviceControlClassSettings : XtraForm
    {
        /// <summary>
        /// Identifies the built-in secondary hard drive exclusion; both the remove handler and
        /// FormClosing match exclusions against it by GUID string equality.
        /// </summary>
        public const string SECONDARY_HDD_DRIVE_EXCLUSION_GUID = "F28F0FEF-E6D7-4345-9898-6CFA08B01562";

        /// <summary>
        /// Set only in btnRemoveExclusion_Click after the user confirms the removal; once true,
        /// FormClosing skips the restore prompt.
        /// </summary>
        private bool userRemovedSecondaryHDDExclusion = false;
        /// <summary>
        /// Set by the Cancel button's Click, which also runs for the Esc key because btnCancel is
        /// the form's CancelButton.
        /// </summary>
        bool userCancelled = false;

        /// <summary>
        /// Passed unchanged to every DeviceControlExclusionDialog this form opens.
        /// </summary>
        public SiteAccessLayerClient SALC { get; private set; }
        /// <summary>
        /// Holds the working clone; it is replaced in the constructor only, and the handlers change
        /// its contents.
        /// </summary>
        public CategoryXmlData Category { get; private set; }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit rbFullAccess;
        private DevExpress.XtraEditors.CheckEdit rbReadAccess;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraGrid.GridControl grdDeviceClassExclusions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeviceClassExclusions;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDetails;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl lblExclusions;
        private DevExpress.XtraEditors.LabelControl lblPermissions;
        private DevExpress.XtraEditors.CheckEdit rbBlockAllAccess;
        private DevExpress.XtraEditors.SimpleButton btnEditExclusion;
        private DevExpress.XtraEditors.SimpleButton btnRemoveExclusion;
        private DevExpress.XtraEditors.SimpleButton btnAddExclusion;
        private System.Windows.Forms.BindingSource deviceClassExclusionsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAccess;

        /// <summary>
        /// category must be non-null, because Clone is called on it.
        /// </summary>
        public PC_DeviceControlClassSettings(SiteAccessLayerClient salc, CategoryXmlData category)
        {
            InitializeComponent();

            this.SALC = salc;
            // Works on a clone so that changes made in the dialog stay off the caller's category
            // until the caller reads Category back.
            this.Category = category.Clone();
        }

        private void PC_DeviceControlClassSettings_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                this.Icon = Brand.BrandedIcon;
                this.Text = String.Format(StringResources.DeviceControlClassSettings_Title, Category.TypeDescription);
                DevExpressHelper.InitializeGrid(gvDeviceClassExclusions, "DeviceClassExclusionsGridLayout.xml");
                // Binds the grid straight to the clone's list, so deletions made through the grid
                // change Category.Exclusions.
                deviceClassExclusionsBindingSource.DataSource = Category.Exclusions;

                // The Other class has no access level. Its permission controls are hidden and the
                // grid grows upward into the freed space by the label gap.
                if (Category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED)
                {
                    lblPermissions.Visible = false;
                    rbBlockAllAccess.Visible = false;
                    rbFullAccess.Visible = false;
                    rbReadAccess.Visible = false;

                    // Example: with lblPermissions at Y=12 and lblExclusions at Y=100, the grid
                    // grows 88 pixels taller.
                    grdDeviceClassExclusions.Size = new System.Drawing.Size(grdDeviceClassExclusions.Size.Width, grdDeviceClassExclusions.Size.Height + (lblExclusions.Location.Y - lblPermissions.Location.Y));
                    // The grid's top moves to where the hidden full access radio button was.
                    grdDeviceClassExclusions.Location = new System.Drawing.Point(grdDeviceClassExclusions.Location.X, rbFullAccess.Location.Y);
                    lblExclusions.Location = lblPermissions.Location;
                }
                else
                {
                    // All three radio buttons share RadioGroupIndex 0, so checking one clears the
                    // others, and each set fires radioButton_CheckedChanged.
                    rbFullAccess.Checked = Category.FullAccess;
                    rbBlockAllAccess.Checked = Category.Deny;
                    if (Category.CanBeSetToReadOnly)
                    {
                        rbReadAccess.Checked = Category.ReadOnly;
                        rbReadAccess.Visible = true;
                    }
                    else
                    {
                        // Without read-only, Block moves into its slot so there is no gap between
                        // the radio buttons.
                        rbBlockAllAccess.Location = rbReadAccess.Location;
                    }
                }
            }
            // Runs in design mode too, so the button state matches an empty grid.
            EnableControls();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit rb = sender as CheckEdit;

            // CheckedChanged fires on both the button being cleared and the one being set; only
            // the set one needs to refresh.
            if (rb.Checked)
            {
                EnableControls();
            }
        }

        /// <summary>
        /// Called on load, on radio changes and on focus changes, so the button state always
        /// follows the focused row.
        /// </summary>
        private void EnableControls()
        {
            bool editable = false;
            bool removable = false;
            // With no selected row, both Edit and Remove stay disabled.
            if (gvDeviceClassExclusions.SelectedRowsCount > 0)
            {
                // Rows that are not ExclusionXmlData yield null, which disables both buttons.
                ExclusionXmlData exclusion = gvDeviceClassExclusions.GetFocusedRow() as ExclusionXmlData;
                // Edit and Remove are gated separately, so a row may allow editing but not
                // removal, or the reverse.
                editable = (exclusion != null && exclusion.CanBeEditable);
                removable = (exclusion != null && exclusion.CanBeRemoved);
            }

            btnEditExclusion.Enabled = editable;
            btnRemoveExclusion.Enabled = removable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Radio precedence is full, then read-only, then deny. A hidden or unchecked read-only
            // button therefore falls through to Deny.
            Category.Access = (int)(rbFullAccess.Checked ? DeviceControlAccessEnum.AllowReadWrite : (rbReadAccess.Checked ? DeviceControlAccessEnum.AllowRead : DeviceControlAccessEnum.AllowNone));
            // Close raises FormClosing, where the restore check reads the Access value set just
            // above.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only sets the flag. btnCancel's DialogResult is what closes the form, and
            // FormClosing reads this flag.
            userCancelled = true;
        }

        private void btnAddExclusion_Click(object sender, EventArgs e)
        {
            // The exclusion dialog works on a clone. The live list is replaced only on OK, so a
            // cancelled add leaves Category.Exclusions untouched.
            CategoryXmlData categoryClone = Category.Clone();
            // The new, empty ExclusionXmlData is what the dialog fills in.
            using (DeviceControlExclusionDialog dlg = new DeviceControlExclusionDialog(SALC, categoryClone, new ExclusionXmlData()))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Clear and AddRange keep the same list instance that the binding source is
                    // bound to, so the grid keeps tracking it.
                    Category.Exclusions.Clear();
                    Category.Exclusions.AddRange(categoryClone.Exclusions);
                }
            }
            // Runs whatever the dialog returned, so the grid redraws after an add or a cancel
            // alike.
            grdDeviceClassExclusions.RefreshDataSource();
        }

        private void btnRemoveExclusion_Click(object sender, EventArgs e)
        {
            ExclusionXmlData exclusion = gvDeviceClassExclusions.GetFocusedRow() as ExclusionXmlData;
            // Defaults to Yes so that ordinary exclusions are removed without any prompt.
            DialogResult dr = DialogResult.Yes;
            if (exclusion != null && exclusion.CanBeRemoved)
            {
                // Only this exclusion, on a restricted thumb-drive class, needs confirmation.
                // Category.Access still holds the stored level, because the radio choice is copied
                // in only on OK.
                if (Category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE && Category.Access != (int)DeviceControlAccessEnum.AllowReadWrite && exclusion.GUID == SECONDARY_HDD_DRIVE_EXCLUSION_GUID)
                {
                    // A Yes/No box; any answer other than Yes keeps the exclusion.
                    dr = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.DeviceControlSecondaryExclusionRemoveText, StringResources.DeviceControlSecondaryExclusionTitle, MessageBoxButtons.YesNo);
                    // Recording the confirmed removal stops FormClosing from offering to put the
                    // exclusion back. Answering No leaves the flag false.
                    userRemovedSecondaryHDDExclusion = dr == DialogResult.Yes;
                }
                if (dr == DialogResult.Yes)
                {
                    // Deletes through the grid, which removes the row from the bound
                    // Category.Exclusions; with the view's default single-row selection this is
                    // the focused exclusion checked above.
                    gvDeviceClassExclusions.DeleteSelectedRows();
                }
            }
        }

        /// <summary>
        /// Also wired to the grid's DoubleClick, so double-clicking a row opens the editor under
        /// the same CanBeEditable check.
        /// </summary>
        private void btnEditExclusion_Click(object sender, EventArgs e)
        {
            ExclusionXmlData exclusion = gvDeviceClassExclusions.GetFocusedRow() as ExclusionXmlData;
            if (exclusion != null && exclusion.CanBeEditable)
            {
                CategoryXmlData categoryClone = Category.Clone();
                // Only the category is cloned. The exclusion object from the grid is passed as is,
                // so any edits to it reach the row directly.
                using (DeviceControlExclusionDialog dlg = new DeviceControlExclusionDialog(SALC, categoryClone, exclusion))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Redraws the row only on OK, since the edited exclusion is the same
                        // object the grid shows.
                        grdDeviceClassExclusions.RefreshDataSource();
                    }
                }
            }
        }

        private void gvDeviceClassExclusions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Runs on every close path and never sets e.Cancel, so it can add an exclusion but never
        /// keeps the form open. Closing from the title bar leaves userCancelled false, so this
        /// check still runs.
        /// </summary>
        private void PC_DeviceControlClassSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The restore prompt runs only when Cancel was not pressed, the user did not already
            // confirm removing the secondary-drive exclusion, and a thumb-drive class is not at
            // full access. Category.Access is set in btnOK_Click before Close, so after OK this
            // check sees the newly chosen level.
            if (!userCancelled && !userRemovedSecondaryHDDExclusion && Category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE && Category.Access != (int)DeviceControlAccessEnum.AllowReadWrite)
            {
                // see if the exclusion is missing and notify the user 
                // if yes the exlusion it will be restored
                if (!Category.Exclusions.Any(excl => excl.GUID == SECONDARY_HDD_DRIVE_EXCLUSION_GUID))
                {
                    DialogResult dr = DialogResult.Yes;
                    // Always true here, since the outer condition already requires the flag to be
                    // false, so the prompt is always shown.
                    if (!userRemovedSecondaryHDDExclusion)
                    {
                        // Example: a removable class set to read-only whose list lacks the GUID
                        // shows this prompt once on close.
                        dr = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.DeviceControlSecondaryExclusionText, StringResources.DeviceControlSecondaryExclusionTitle, MessageBoxButtons.YesNo);
                    }

                    // Answering No closes the form with the exclusion still absent.
                    if (dr == DialogResult.Yes)
                    {
                        // Rebuilds the built-in exclusion under the fixed GUID with full access on
                        // all buses for true drives, so secondary hard drives stay reachable while
                        // the class is restricted.
                        Category.Exclusions.Add(new ExclusionXmlData() {GUID = SECONDARY_HDD_DRIVE_EXCLUSION_GUID, Name = StringResources.DeviceControlSecondaryHDDExclusionName, Access = (int)DeviceControlAccessEnum.AllowReadWrite, Bus = (int)DeviceControlBusEnum.SXS_DEV_BUS_ALL, DriveType = (int)DeviceControlDriveEnum.SXS_DEV_HARDDRIVE, Encryption = (int)DeviceControlEncryptionEnum.SXS_DEV_UNENCRYPTED});
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns deviceClassExclusionsBindingSource, created with it in
            // InitializeComponent, so disposing it releases the binding source too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from localized resources and wires the handlers: all three radio
        /// buttons share radioButton_CheckedChanged, and OK and Cancel carry DialogResult values
        /// and serve as AcceptButton and CancelButton. The grid is read-only, its columns bind to
        /// Name, AccessDescription and EntityNamesAsString, and the binding source is typed to
        /// ExclusionXmlData until Load assigns the real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeviceControlClassSettings));
            this.rbFullAccess = new DevExpress.XtraEditors.CheckEdit();
            this.rbReadAccess = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grdDeviceClassExclusions = new DevExpress.XtraGrid.GridControl();
            this.deviceClassExclusionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvDeviceClassExclusions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.lblExclusions = new DevExpress.XtraEditors.LabelControl();
            this.lblPermissions = new DevExpress.XtraEditors.LabelControl();
            this.rbBlockAllAccess = new DevExpress.XtraEditors.CheckEdit();
            this.btnEditExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddExclusion = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rbFullAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReadAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceClassExclusions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceClassExclusionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceClassExclusions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBlockAllAccess.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rbFullAccess
            // 
            resources.ApplyResources(this.rbFullAccess, "rbFullAccess");
            this.rbFullAccess.Name = "rbFullAccess";
            this.rbFullAccess.Properties.AutoWidth = true;
            this.rbFullAccess.Properties.Caption = resources.GetString("rbFullAccess.Properties.Caption");
            this.rbFullAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFullAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbFullAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbFullAccess.Properties.RadioGroupIndex = 0;
            this.rbFullAccess.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbReadAccess
            // 
            resources.ApplyResources(this.rbReadAccess, "rbReadAccess");
            this.rbReadAccess.Name = "rbReadAccess";
            this.rbReadAccess.Properties.AutoWidth = true;
            this.rbReadAccess.Properties.Caption = resources.GetString("rbReadAccess.Properties.Caption");
            this.rbReadAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbReadAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbReadAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbReadAccess.Properties.RadioGroupIndex = 0;
            this.rbReadAccess.TabStop = false;
            this.rbReadAccess.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grdDeviceClassExclusions
            // 
            resources.ApplyResources(this.grdDeviceClassExclusions, "grdDeviceClassExclusions");
            this.grdDeviceClassExclusions.DataSource = this.deviceClassExclusionsBindingSource;
            this.grdDeviceClassExclusions.MainView = this.gvDeviceClassExclusions;
            this.grdDeviceClassExclusions.Name = "grdDeviceClassExclusions";
            this.grdDeviceClassExclusions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.grdDeviceClassExclusions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeviceClassExclusions});
            this.grdDeviceClassExclusions.DoubleClick += new System.EventHandler(this.btnEditExclusion_Click);
            // 
            // deviceClassExclusionsBindingSource
            // 
            this.deviceClassExclusionsBindingSource.DataSource = typeof(Enterprise.Arsenal.Policy.DeviceControl.ExclusionXmlData);
            // 
            // gvDeviceClassExclusions
            // 
            this.gvDeviceClassExclusions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAccess,
            this.colDetails});
            this.gvDeviceClassExclusions.GridControl = this.grdDeviceClassExclusions;
            this.gvDeviceClassExclusions.Name = "gvDeviceClassExclusions";
            this.gvDeviceClassExclusions.OptionsBehavior.Editable = false;
            this.gvDeviceClassExclusions.OptionsDetail.EnableMasterViewMode = false;
            this.gvDeviceClassExclusions.OptionsFilter.AllowFilterEditor = false;
            this.gvDeviceClassExclusions.OptionsFind.AllowFindPanel = false;
            this.gvDeviceClassExclusions.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvDeviceClassExclusions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeviceClassExclusions.OptionsView.ShowGroupPanel = false;
            this.gvDeviceClassExclusions.OptionsView.ShowIndicator = false;
            this.gvDeviceClassExclusions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDeviceClassExclusions_FocusedRowChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 45;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colAccess
            // 
            resources.ApplyResources(this.colAccess, "colAccess");
            this.colAccess.FieldName = "AccessDescription";
            this.colAccess.Name = "colAccess";
            this.colAccess.OptionsColumn.AllowEdit = false;
            this.colAccess.OptionsColumn.ReadOnly = true;
            // 
            // colDetails
            // 
            resources.ApplyResources(this.colDetails, "colDetails");
            this.colDetails.FieldName = "EntityNamesAsString";
            this.colDetails.Name = "colDetails";
            this.colDetails.OptionsColumn.AllowEdit = false;
            this.colDetails.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // lblExclusions
            // 
            this.lblExclusions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblExclusions.Appearance.Font")));
            resources.ApplyResources(this.lblExclusions, "lblExclusions");
            this.lblExclusions.Name = "lblExclusions";
            // 
            // lblPermissions
            // 
            this.lblPermissions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPermissions.Appearance.Font")));
            resources.ApplyResources(this.lblPermissions, "lblPermissions");
            this.lblPermissions.Name = "lblPermissions";
            // 
            // rbBlockAllAccess
            // 
            resources.ApplyResources(this.rbBlockAllAccess, "rbBlockAllAccess");
            this.rbBlockAllAccess.Name = "rbBlockAllAccess";
            this.rbBlockAllAccess.Properties.AutoWidth = true;
            this.rbBlockAllAccess.Properties.Caption = resources.GetString("rbBlockAllAccess.Properties.Caption");
            this.rbBlockAllAccess.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbBlockAllAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbBlockAllAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbBlockAllAccess.Properties.RadioGroupIndex = 0;
            this.rbBlockAllAccess.TabStop = false;
            this.rbBlockAllAccess.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // btnEditExclusion
            // 
            resources.ApplyResources(this.btnEditExclusion, "btnEditExclusion");
            this.btnEditExclusion.Name = "btnEditExclusion";
            this.btnEditExclusion.Click += new System.EventHandler(this.btnEditExclusion_Click);
            // 
            // btnRemoveExclusion
            // 
            resources.ApplyResources(this.btnRemoveExclusion, "btnRemoveExclusion");
            this.btnRemoveExclusion.Name = "btnRemoveExclusion";
            this.btnRemoveExclusion.Click += new System.EventHandler(this.btnRemoveExclusion_Click);
            // 
            // btnAddExclusion
            // 
            resources.ApplyResources(this.btnAddExclusion, "btnAddExclusion");
            this.btnAddExclusion.Name = "btnAddExclusion";
            this.btnAddExclusion.Click += new System.EventHandler(this.btnAddExclusion_Click);
            // 
            // PC_DeviceControlClassSettings
            // 
            this.AcceptButton = this.btnOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PC_DeviceControlClassSettings.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnEditExclusion);
            this.Controls.Add(this.btnRemoveExclusion);
            this.Controls.Add(this.btnAddExclusion);
            this.Controls.Add(this.rbBlockAllAccess);
            this.Controls.Add(this.lblPermissions);
            this.Controls.Add(this.lblExclusions);
            this.Controls.Add(this.grdDeviceClassExclusions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rbReadAccess);
            this.Controls.Add(this.rbFullAccess);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_DeviceControlClassSettings";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PC_DeviceControlClassSettings_FormClosing);
            this.Load += new System.EventHandler(this.PC_DeviceControlClassSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rbFullAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReadAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceClassExclusions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceClassExclusionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceClassExclusions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBlockAllAccess.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
