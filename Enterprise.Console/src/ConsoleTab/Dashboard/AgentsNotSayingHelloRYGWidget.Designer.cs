namespace Enterprise.Console.ConsoleTab.Dashboard {
    partial class AgentsNotSayingHelloRYGWidget {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentsNotSayingHelloRYGWidget));
            this.dashboardData1 = new Enterprise.Arsenal.Data.DashboardData();
            this.tlRYG = new DevExpress.XtraTreeList.TreeList();
            this.colPolicyName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.policyNameEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colRedCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colYellowCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colGreenCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.redYellowGreenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgIndicators = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.lblLegend = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlRYG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyNameEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWidgetTitle
            // 
            this.lblWidgetTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidgetTitle.Appearance.Options.UseFont = true;
            this.lblWidgetTitle.Appearance.Options.UseTextOptions = true;
            this.lblWidgetTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
            // 
            // dashboardData1
            // 
            this.dashboardData1.DataSetName = "DashboardData";
            this.dashboardData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tlRYG
            // 
            this.tlRYG.Appearance.FooterPanel.BackColor = System.Drawing.Color.NavajoWhite;
            this.tlRYG.Appearance.FooterPanel.BorderColor = System.Drawing.Color.NavajoWhite;
            this.tlRYG.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlRYG.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseFont = true;
            this.tlRYG.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlRYG.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlRYG.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlRYG.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlRYG.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlRYG.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlRYG.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlRYG.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlRYG.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlRYG.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.tlRYG.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlRYG.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlRYG.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlRYG.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlRYG.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tlRYG.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlRYG.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlRYG.Appearance.OddRow.Options.UseBackColor = true;
            this.tlRYG.Appearance.OddRow.Options.UseForeColor = true;
            this.tlRYG.Appearance.Preview.BackColor = System.Drawing.Color.Cornsilk;
            this.tlRYG.Appearance.Preview.ForeColor = System.Drawing.Color.Blue;
            this.tlRYG.Appearance.Preview.Options.UseBackColor = true;
            this.tlRYG.Appearance.Preview.Options.UseForeColor = true;
            this.tlRYG.Appearance.Preview.Options.UseTextOptions = true;
            this.tlRYG.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlRYG.Appearance.Row.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tlRYG.Appearance.Row.Options.UseForeColor = true;
            this.tlRYG.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(138)))));
            this.tlRYG.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.tlRYG.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlRYG.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlRYG.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlRYG.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPolicyName,
            this.colRedCount,
            this.colYellowCount,
            this.colGreenCount});
            this.tlRYG.DataSource = this.redYellowGreenBindingSource;
            this.tlRYG.ImageIndexFieldName = "Indicator";
            resources.ApplyResources(this.tlRYG, "tlRYG");
            this.tlRYG.Name = "tlRYG";
            this.tlRYG.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlRYG.OptionsBehavior.AutoNodeHeight = false;
            this.tlRYG.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlRYG.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlRYG.OptionsBehavior.ImmediateEditor = false;
            this.tlRYG.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlRYG.OptionsBehavior.MoveOnEdit = false;
            this.tlRYG.OptionsBehavior.ResizeNodes = false;
            this.tlRYG.OptionsBehavior.SmartMouseHover = false;
            this.tlRYG.OptionsMenu.EnableColumnMenu = false;
            this.tlRYG.OptionsMenu.EnableFooterMenu = false;
            this.tlRYG.OptionsPrint.PrintHorzLines = false;
            this.tlRYG.OptionsPrint.PrintVertLines = false;
            this.tlRYG.OptionsPrint.UsePrintStyles = true;
            this.tlRYG.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlRYG.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlRYG.OptionsView.AutoWidth = false;
            this.tlRYG.OptionsView.ShowButtons = false;
            this.tlRYG.OptionsView.ShowFocusedFrame = false;
            this.tlRYG.OptionsView.ShowIndicator = false;
            this.tlRYG.OptionsView.ShowRoot = false;
            this.tlRYG.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.policyNameEdit,
            this.repositoryItemImageComboBox1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1});
            this.tlRYG.SelectImageList = this.imgIndicators;
            this.tlRYG.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            this.tlRYG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlRYG_MouseDown);
            this.tlRYG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlRYG_MouseMove);
            // 
            // colPolicyName
            // 
            this.colPolicyName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.colPolicyName.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.colPolicyName.AppearanceCell.Options.UseFont = true;
            this.colPolicyName.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.colPolicyName, "colPolicyName");
            this.colPolicyName.FieldName = "PolicyName";
            this.colPolicyName.Name = "colPolicyName";
            this.colPolicyName.OptionsColumn.AllowEdit = false;
            this.colPolicyName.OptionsColumn.AllowMove = false;
            this.colPolicyName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPolicyName.OptionsColumn.ReadOnly = true;
            this.colPolicyName.OptionsColumn.ShowInCustomizationForm = false;
            this.colPolicyName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // policyNameEdit
            // 
            this.policyNameEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.policyNameEdit, "policyNameEdit");
            this.policyNameEdit.Mask.EditMask = resources.GetString("policyNameEdit.Mask.EditMask");
            this.policyNameEdit.Name = "policyNameEdit";
            this.policyNameEdit.ReadOnly = true;
            // 
            // colRedCount
            // 
            resources.ApplyResources(this.colRedCount, "colRedCount");
            this.colRedCount.FieldName = "RedCount";
            this.colRedCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRedCount.Name = "colRedCount";
            this.colRedCount.OptionsColumn.AllowEdit = false;
            this.colRedCount.OptionsColumn.AllowFocus = false;
            this.colRedCount.OptionsColumn.AllowMove = false;
            this.colRedCount.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colRedCount.OptionsColumn.ShowInCustomizationForm = false;
            this.colRedCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // colYellowCount
            // 
            resources.ApplyResources(this.colYellowCount, "colYellowCount");
            this.colYellowCount.FieldName = "YellowCount";
            this.colYellowCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colYellowCount.Name = "colYellowCount";
            this.colYellowCount.OptionsColumn.AllowEdit = false;
            this.colYellowCount.OptionsColumn.AllowFocus = false;
            this.colYellowCount.OptionsColumn.AllowMove = false;
            this.colYellowCount.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colYellowCount.OptionsColumn.ShowInCustomizationForm = false;
            this.colYellowCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // colGreenCount
            // 
            resources.ApplyResources(this.colGreenCount, "colGreenCount");
            this.colGreenCount.FieldName = "GreenCount";
            this.colGreenCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGreenCount.Name = "colGreenCount";
            this.colGreenCount.OptionsColumn.AllowEdit = false;
            this.colGreenCount.OptionsColumn.AllowFocus = false;
            this.colGreenCount.OptionsColumn.AllowMove = false;
            this.colGreenCount.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colGreenCount.OptionsColumn.ShowInCustomizationForm = false;
            this.colGreenCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // redYellowGreenBindingSource
            // 
            this.redYellowGreenBindingSource.DataMember = "RedYellowGreen";
            this.redYellowGreenBindingSource.DataSource = this.dashboardData1;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.ReadOnly = true;
            this.repositoryItemImageComboBox1.ShowPopupShadow = false;
            this.repositoryItemImageComboBox1.SmallImages = this.imgIndicators;
            // 
            // imgIndicators
            // 
            this.imgIndicators.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgIndicators.ImageStream")));
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Images = this.imgIndicators;
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.ReadOnly = true;
            this.repositoryItemImageEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageEdit1.ShowMenu = false;
            this.repositoryItemImageEdit1.ShowPopupShadow = false;
            // 
            // lblLegend
            // 
            this.lblLegend.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblLegend.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblLegend.Appearance.Options.UseFont = true;
            this.lblLegend.Appearance.Options.UseForeColor = true;
            this.lblLegend.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblLegend, "lblLegend");
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Click += new System.EventHandler(this.lblLegend_Click);
            // 
            // AgentsNotSayingHelloRYGWidget
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlRYG);
            this.Controls.Add(this.lblLegend);
            this.Name = "AgentsNotSayingHelloRYGWidget";
            this.Controls.SetChildIndex(this.lblLegend, 0);
            this.Controls.SetChildIndex(this.tlRYG, 0);
            this.Controls.SetChildIndex(this.lblWidgetTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlRYG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyNameEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Arsenal.Data.DashboardData dashboardData1;
        private DevExpress.XtraTreeList.TreeList tlRYG;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit policyNameEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.BindingSource redYellowGreenBindingSource;
        private DevExpress.Utils.ImageCollection imgIndicators;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPolicyName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRedCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colYellowCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGreenCount;
        private DevExpress.XtraEditors.LabelControl lblLegend;
    }
}
