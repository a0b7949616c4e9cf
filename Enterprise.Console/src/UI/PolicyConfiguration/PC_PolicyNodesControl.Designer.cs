namespace Enterprise.Console.UI.PolicyConfiguration
{
    partial class PC_PolicyNodesControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PolicyNodesControl));
            this.tlPolicyNodes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imgNodes = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicyNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // tlPolicyNodes
            // 
            this.tlPolicyNodes.Appearance.FooterPanel.BackColor = System.Drawing.Color.NavajoWhite;
            this.tlPolicyNodes.Appearance.FooterPanel.BorderColor = System.Drawing.Color.NavajoWhite;
            this.tlPolicyNodes.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlPolicyNodes.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlPolicyNodes.Appearance.FooterPanel.Options.UseFont = true;
            this.tlPolicyNodes.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlPolicyNodes.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlPolicyNodes.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlPolicyNodes.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlPolicyNodes.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlPolicyNodes.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlPolicyNodes.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.tlPolicyNodes.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlPolicyNodes.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlPolicyNodes.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tlPolicyNodes.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.OddRow.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.OddRow.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.Preview.BackColor = System.Drawing.Color.Cornsilk;
            this.tlPolicyNodes.Appearance.Preview.ForeColor = System.Drawing.Color.Blue;
            this.tlPolicyNodes.Appearance.Preview.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.Preview.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.Preview.Options.UseTextOptions = true;
            this.tlPolicyNodes.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlPolicyNodes.Appearance.Row.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tlPolicyNodes.Appearance.Row.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(10, 10, 138);
            this.tlPolicyNodes.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.tlPolicyNodes.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlPolicyNodes.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlPolicyNodes.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlPolicyNodes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlPolicyNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlPolicyNodes, "tlPolicyNodes");
            this.tlPolicyNodes.Name = "tlPolicyNodes";
            this.tlPolicyNodes.OptionsBehavior.AutoNodeHeight = false;
            this.tlPolicyNodes.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlPolicyNodes.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlPolicyNodes.OptionsBehavior.Editable = false;
            this.tlPolicyNodes.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlPolicyNodes.OptionsBehavior.ResizeNodes = false;
            this.tlPolicyNodes.OptionsBehavior.SmartMouseHover = false;
            this.tlPolicyNodes.OptionsMenu.EnableFooterMenu = false;
            this.tlPolicyNodes.OptionsPrint.PrintHorzLines = false;
            this.tlPolicyNodes.OptionsPrint.PrintVertLines = false;
            this.tlPolicyNodes.OptionsPrint.UsePrintStyles = true;
            this.tlPolicyNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlPolicyNodes.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlPolicyNodes.OptionsView.ShowColumns = false;
            this.tlPolicyNodes.OptionsView.ShowFocusedFrame = false;
            this.tlPolicyNodes.OptionsView.ShowHorzLines = false;
            this.tlPolicyNodes.OptionsView.ShowIndicator = false;
            this.tlPolicyNodes.OptionsView.ShowVertLines = false;
            this.tlPolicyNodes.SelectImageList = this.imgNodes;
            this.tlPolicyNodes.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlPolicyNodes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlPolicyNodes_GetSelectImage);
            this.tlPolicyNodes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlPolicyNodes_MouseClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "PolicyPages";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imgNodes
            // 
            this.imgNodes.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgNodes.ImageStream")));
            // 
            // PC_PolicyNodesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlPolicyNodes);
            this.Name = "PC_PolicyNodesControl";
            this.Controls.SetChildIndex(this.tlPolicyNodes, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicyNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tlPolicyNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.Utils.ImageCollection imgNodes;
    }
}
