namespace Enterprise.Console.UI.Tools
{
    partial class ComputerBrowser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputerBrowser));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            this.tlcDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tlComputers = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbUseAD = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txtMachineNameOrIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbShowNonCatalogOnly = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineNameOrIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNonCatalogOnly.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.tlDomains);
            // 
            // splitContainerControl1.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.tlComputers);
            this.splitContainerControl1.SplitterPosition = 191;
            // 
            // tlDomains
            // 
            resources.ApplyResources(this.tlDomains, "tlDomains");
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDomain});
            this.tlDomains.Name = "tlDomains";
            this.tlDomains.OptionsBehavior.Editable = false;
            this.tlDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDomains.OptionsView.ShowHorzLines = false;
            this.tlDomains.OptionsView.ShowIndicator = false;
            this.tlDomains.StateImageList = this.imageList1;
            this.tlDomains.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.tlDomains_NodeChanged);
            this.tlDomains.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDomains_FocusedNodeChanged);
            // 
            // tlcDomain
            // 
            resources.ApplyResources(this.tlcDomain, "tlcDomain");
            this.tlcDomain.FieldName = "Domain";
            this.tlcDomain.Name = "tlcDomain";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // tlComputers
            // 
            resources.ApplyResources(this.tlComputers, "tlComputers");
            this.tlComputers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.tlcType,
            this.tlcDescription});
            this.tlComputers.Name = "tlComputers";
            this.tlComputers.OptionsBehavior.Editable = false;
            this.tlComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlComputers.OptionsSelection.MultiSelect = true;
            this.tlComputers.OptionsView.AutoWidth = false;
            this.tlComputers.OptionsView.ShowHorzLines = false;
            this.tlComputers.OptionsView.ShowIndicator = false;
            this.tlComputers.OptionsView.ShowRoot = false;
            this.tlComputers.OptionsView.ShowVertLines = false;
            this.tlComputers.StateImageList = this.imageList1;
            this.tlComputers.DoubleClick += new System.EventHandler(this.tlComputers_DoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // tlcType
            // 
            resources.ApplyResources(this.tlcType, "tlcType");
            this.tlcType.FieldName = "Type";
            this.tlcType.Name = "tlcType";
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "Description";
            this.tlcDescription.Name = "tlcDescription";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.splitContainerControl1);
            this.groupControl1.Controls.Add(this.cbUseAD);
            this.groupControl1.Name = "groupControl1";
            // 
            // cbUseAD
            // 
            resources.ApplyResources(this.cbUseAD, "cbUseAD");
            this.cbUseAD.Name = "cbUseAD";
            this.cbUseAD.Properties.AccessibleDescription = resources.GetString("cbUseAD.Properties.AccessibleDescription");
            this.cbUseAD.Properties.AccessibleName = resources.GetString("cbUseAD.Properties.AccessibleName");
            this.cbUseAD.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseAD.Properties.AutoHeight")));
            this.cbUseAD.Properties.Caption = resources.GetString("cbUseAD.Properties.Caption");
            this.cbUseAD.Properties.DisplayValueChecked = resources.GetString("cbUseAD.Properties.DisplayValueChecked");
            this.cbUseAD.Properties.DisplayValueGrayed = resources.GetString("cbUseAD.Properties.DisplayValueGrayed");
            this.cbUseAD.Properties.DisplayValueUnchecked = resources.GetString("cbUseAD.Properties.DisplayValueUnchecked");
            this.cbUseAD.CheckedChanged += new System.EventHandler(this.cbUseAD_CheckedChanged);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.txtMachineNameOrIP);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Name = "groupControl2";
            // 
            // txtMachineNameOrIP
            // 
            resources.ApplyResources(this.txtMachineNameOrIP, "txtMachineNameOrIP");
            this.txtMachineNameOrIP.Name = "txtMachineNameOrIP";
            this.txtMachineNameOrIP.Properties.AccessibleDescription = resources.GetString("txtMachineNameOrIP.Properties.AccessibleDescription");
            this.txtMachineNameOrIP.Properties.AccessibleName = resources.GetString("txtMachineNameOrIP.Properties.AccessibleName");
            this.txtMachineNameOrIP.Properties.AutoHeight = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.AutoHeight")));
            this.txtMachineNameOrIP.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMachineNameOrIP.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.AutoComplete")));
            this.txtMachineNameOrIP.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.BeepOnError")));
            this.txtMachineNameOrIP.Properties.Mask.EditMask = resources.GetString("txtMachineNameOrIP.Properties.Mask.EditMask");
            this.txtMachineNameOrIP.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.IgnoreMaskBlank")));
            this.txtMachineNameOrIP.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.MaskType")));
            this.txtMachineNameOrIP.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.PlaceHolder")));
            this.txtMachineNameOrIP.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.SaveLiteral")));
            this.txtMachineNameOrIP.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.ShowPlaceHolders")));
            this.txtMachineNameOrIP.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMachineNameOrIP.Properties.MaxLength = 255;
            this.txtMachineNameOrIP.Properties.NullValuePrompt = resources.GetString("txtMachineNameOrIP.Properties.NullValuePrompt");
            this.txtMachineNameOrIP.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMachineNameOrIP.Properties.NullValuePromptShowForEmptyValue")));
            this.txtMachineNameOrIP.Enter += new System.EventHandler(this.txtMachineNameOrIP_Enter);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbShowNonCatalogOnly
            // 
            resources.ApplyResources(this.cbShowNonCatalogOnly, "cbShowNonCatalogOnly");
            this.cbShowNonCatalogOnly.Name = "cbShowNonCatalogOnly";
            this.cbShowNonCatalogOnly.Properties.AccessibleDescription = resources.GetString("cbShowNonCatalogOnly.Properties.AccessibleDescription");
            this.cbShowNonCatalogOnly.Properties.AccessibleName = resources.GetString("cbShowNonCatalogOnly.Properties.AccessibleName");
            this.cbShowNonCatalogOnly.Properties.AutoHeight = ((bool)(resources.GetObject("cbShowNonCatalogOnly.Properties.AutoHeight")));
            this.cbShowNonCatalogOnly.Properties.Caption = resources.GetString("cbShowNonCatalogOnly.Properties.Caption");
            this.cbShowNonCatalogOnly.Properties.DisplayValueChecked = resources.GetString("cbShowNonCatalogOnly.Properties.DisplayValueChecked");
            this.cbShowNonCatalogOnly.Properties.DisplayValueGrayed = resources.GetString("cbShowNonCatalogOnly.Properties.DisplayValueGrayed");
            this.cbShowNonCatalogOnly.Properties.DisplayValueUnchecked = resources.GetString("cbShowNonCatalogOnly.Properties.DisplayValueUnchecked");
            this.cbShowNonCatalogOnly.CheckedChanged += new System.EventHandler(this.cbShowNonCatalogOnly_CheckedChanged);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // ComputerBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbShowNonCatalogOnly);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ComputerBrowser";
            this.Load += new System.EventHandler(this.ComputerBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineNameOrIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNonCatalogOnly.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit cbShowNonCatalogOnly;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit cbUseAD;
        private DevExpress.XtraEditors.TextEdit txtMachineNameOrIP;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList tlDomains;
        private DevExpress.XtraTreeList.TreeList tlComputers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private System.Windows.Forms.ImageList imageList1;
    }
}
