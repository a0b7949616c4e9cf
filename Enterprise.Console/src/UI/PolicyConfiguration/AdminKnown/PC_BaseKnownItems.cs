using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.PolicyConfiguration.AdminKnown
{
    /// <summary>
    /// Base of the pages that edit one of the policy's custom known lists: the files, file paths and
    /// folders its agents never (known good) or always (known bad) treat as threats.
    /// </summary>
    public class PC_BaseKnownItems : PC_BasePolicyControl
    {
        private readonly bool _isKnownGood;
        private readonly string _removePrompt;
        private readonly string _removeTitle;
        /// <summary>
        /// Working copy that the grid is bound to. ResetPolicyValues replaces it, so it stays empty
        /// until a policy is loaded.
        /// </summary>
        private CustomKnownSettingsXmlData _items = new CustomKnownSettingsXmlData();
        private GridControl grdItems;
        private GridView gvItems;
        private GridColumn colType;
        private GridColumn colData;
        private SimpleButton btnAddFile;
        private SimpleButton btnAddFilePath;
        private SimpleButton btnAddFolder;
        private SimpleButton btnRemove;

        /// <summary>
        /// isKnownGood picks which of the policy's two lists the page edits, and the page icon.
        /// removePrompt and removeTitle are the text of the confirmation shown before removing
        /// items.
        /// </summary>
        protected PC_BaseKnownItems(bool isKnownGood, string pageTitle, string removePrompt, string removeTitle)
        {
            _isKnownGood = isKnownGood;
            _removePrompt = removePrompt;
            _removeTitle = removeTitle;
            InitializeComponent();

            lblPageTitle.Text = pageTitle;
        }

        private void PC_BaseKnownItems_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = _isKnownGood ? Brand.AdminKnownGood32 : Brand.AdminKnownBad32;
            }
        }

        /// <summary>
        /// The list of the policy that this page edits.
        /// </summary>
        private CustomKnownSettingsXmlData KnownItems(PolicyXmlData policy)
        {
            return _isKnownGood ? policy.ActiveProtectionSettings.CustomKnownGood : policy.ActiveProtectionSettings.CustomKnownBad;
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // The page edits a copy, so the policy changes only on save.
            _items = KnownItems(_currentPolicy).Clone();
            grdItems.DataSource = _items.List;
            grdItems.RefreshDataSource();

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // Saves a fresh clone so later edits on the page cannot reach the saved policy.
            if (_isKnownGood)
                _localPolicy.ActiveProtectionSettings.CustomKnownGood = _items.Clone();
            else
                _localPolicy.ActiveProtectionSettings.CustomKnownBad = _items.Clone();
        }

        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                // When read-only, the button state is left as the base class sets it.
                btnRemove.Enabled = gvItems.SelectedRowsCount > 0;
            }
        }

        public override bool IsDirty()
        {
            // The base result is not used. Dirtiness depends only on this list.
            base.IsDirty();

            if (_currentPolicy == null)
            {
                return false;
            }
            var saved = KnownItems(_currentPolicy).List;
            // The count is compared first, so the index lookup below never runs past the end of
            // _items.List. The check goes by position, so the same items in another order count as
            // a change.
            return saved.Count != _items.List.Count ||
                   saved.Where((item, i) => item.Type != _items.List[i].Type || item.Data != _items.List[i].Data || item.Description != _items.List[i].Description).Any();
        }

        private void AddItem(CustomKnownItemTypesEnum itemType)
        {
            using (PC_KnownGoodBadPathDialog dialog = new PC_KnownGoodBadPathDialog())
            {
                // A policy must be loaded before any Add button is used.
                dialog.PolicyType = _currentPolicy.PolicyType;
                dialog.IsKnownGood = _isKnownGood;
                dialog.KnownItemType = itemType;
                // A path that is blank after trimming is treated as a cancel. The trimmed path is
                // what gets stored.
                if (DialogResult.OK == dialog.ShowDialog(this) && dialog.Path.Trim().Length > 0)
                {
                    // Blocking a program everywhere can stop work; the user confirms first.
                    if (!_isKnownGood && DialogResult.Yes != XtraMessageBox.Show(this, StringResources.PC_Inclusions_ConfirmationText + Environment.NewLine + StringResources.PC_Inclusions_ConfirmationText2, StringResources.PC_Inclusions_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        return;
                    }
                    // Added items always have an empty description. An entry that is already in
                    // the list is added again.
                    _items.Add((int)itemType, string.Empty, dialog.Path.Trim());
                    grdItems.RefreshDataSource();
                    EnableControls();
                }
            }
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            AddItem(CustomKnownItemTypesEnum.File);
        }

        private void btnAddFilePath_Click(object sender, EventArgs e)
        {
            AddItem(CustomKnownItemTypesEnum.Path);
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            AddItem(CustomKnownItemTypesEnum.Folder);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (gvItems.SelectedRowsCount == 0)
            {
                return;
            }
            if (DialogResult.Yes != XtraMessageBox.Show(this, _removePrompt, _removeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            // The selected rows are copied first, because removing items while reading them would
            // shift the row handles still to be read. Rows that are not list items are skipped.
            foreach (CustomKnownItemSettingsXmlData item in gvItems.GetSelectedRows().Select(r => gvItems.GetRow(r)).OfType<CustomKnownItemSettingsXmlData>().ToList())
            {
                _items.List.Remove(item);
            }
            grdItems.RefreshDataSource();
            EnableControls();
        }

        private void gvItems_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            EnableControls();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grdItems = new GridControl();
            this.gvItems = new GridView();
            this.colType = new GridColumn();
            this.colData = new GridColumn();
            this.btnAddFile = new SimpleButton();
            this.btnAddFilePath = new SimpleButton();
            this.btnAddFolder = new SimpleButton();
            this.btnRemove = new SimpleButton();
            ((ISupportInitialize)(this.grdItems)).BeginInit();
            ((ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // grdItems
            // 
            this.grdItems.Location = new System.Drawing.Point(19, 57);
            this.grdItems.MainView = this.gvItems;
            this.grdItems.Name = "grdItems";
            this.grdItems.Size = new System.Drawing.Size(440, 260);
            this.grdItems.TabIndex = 0;
            this.grdItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvItems });
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new GridColumn[] { this.colType, this.colData });
            this.gvItems.GridControl = this.grdItems;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsBehavior.Editable = false;
            this.gvItems.OptionsSelection.MultiSelect = true;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvItems_SelectionChanged);
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "TypeDesc";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            this.colType.Width = 90;
            // 
            // colData
            // 
            this.colData.Caption = "Item";
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            this.colData.Visible = true;
            this.colData.VisibleIndex = 1;
            this.colData.Width = 330;
            // 
            // btnAddFile
            // 
            this.btnAddFile.Location = new System.Drawing.Point(19, 325);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(100, 23);
            this.btnAddFile.TabIndex = 1;
            this.btnAddFile.Text = "Add File...";
            this.btnAddFile.Click += new EventHandler(this.btnAddFile_Click);
            // 
            // btnAddFilePath
            // 
            this.btnAddFilePath.Location = new System.Drawing.Point(125, 325);
            this.btnAddFilePath.Name = "btnAddFilePath";
            this.btnAddFilePath.Size = new System.Drawing.Size(120, 23);
            this.btnAddFilePath.TabIndex = 2;
            this.btnAddFilePath.Text = "Add File Path...";
            this.btnAddFilePath.Click += new EventHandler(this.btnAddFilePath_Click);
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Location = new System.Drawing.Point(251, 325);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(100, 23);
            this.btnAddFolder.TabIndex = 3;
            this.btnAddFolder.Text = "Add Folder...";
            this.btnAddFolder.Click += new EventHandler(this.btnAddFolder_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(359, 325);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // PC_BaseKnownItems
            // 
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAddFolder);
            this.Controls.Add(this.btnAddFilePath);
            this.Controls.Add(this.btnAddFile);
            this.Controls.Add(this.grdItems);
            this.Name = GetType().Name;
            this.Load += new EventHandler(this.PC_BaseKnownItems_Load);
            ((ISupportInitialize)(this.grdItems)).EndInit();
            ((ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
