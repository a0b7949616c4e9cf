namespace Enterprise.Console.UI.VssConfiguration
{
    partial class VC_PropertyPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_PropertyPage));
            this.sccConfigurationPages = new DevExpress.XtraEditors.SplitContainerControl();
            this.tlConfigurationPages = new DevExpress.XtraTreeList.TreeList();
            this.ConfigurationPages = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imgNodes = new DevExpress.Utils.ImageCollection();
            this.pnlBlank = new System.Windows.Forms.Panel();
            this.lblSitePolicyNavigation = new DevExpress.XtraEditors.LabelControl();
            this.cboSites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuGroups = new DevExpress.XtraBars.PopupMenu();
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuFile = new DevExpress.XtraBars.BarSubItem();
            this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
            this.btnHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pnlLogo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.sccConfigurationPages)).BeginInit();
            this.sccConfigurationPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlConfigurationPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).BeginInit();
            this.pnlBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sccConfigurationPages
            // 
            resources.ApplyResources(this.sccConfigurationPages, "sccConfigurationPages");
            this.sccConfigurationPages.Name = "sccConfigurationPages";
            this.sccConfigurationPages.Panel1.Controls.Add(this.tlConfigurationPages);
            resources.ApplyResources(this.sccConfigurationPages.Panel1, "sccConfigurationPages.Panel1");
            this.sccConfigurationPages.Panel2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sccConfigurationPages.Panel2.AppearanceCaption.Options.UseFont = true;
            this.sccConfigurationPages.Panel2.ShowCaption = true;
            this.sccConfigurationPages.SplitterPosition = 222;
            // 
            // tlConfigurationPages
            // 
            this.tlConfigurationPages.Appearance.FooterPanel.BackColor = System.Drawing.Color.NavajoWhite;
            this.tlConfigurationPages.Appearance.FooterPanel.BorderColor = System.Drawing.Color.NavajoWhite;
            this.tlConfigurationPages.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlConfigurationPages.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlConfigurationPages.Appearance.FooterPanel.Options.UseFont = true;
            this.tlConfigurationPages.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlConfigurationPages.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlConfigurationPages.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlConfigurationPages.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlConfigurationPages.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlConfigurationPages.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlConfigurationPages.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.tlConfigurationPages.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlConfigurationPages.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlConfigurationPages.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tlConfigurationPages.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.OddRow.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.OddRow.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.Preview.BackColor = System.Drawing.Color.Cornsilk;
            this.tlConfigurationPages.Appearance.Preview.ForeColor = System.Drawing.Color.Blue;
            this.tlConfigurationPages.Appearance.Preview.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.Preview.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.Preview.Options.UseTextOptions = true;
            this.tlConfigurationPages.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlConfigurationPages.Appearance.Row.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tlConfigurationPages.Appearance.Row.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(10, 10, 138);
            this.tlConfigurationPages.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.tlConfigurationPages.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlConfigurationPages.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlConfigurationPages.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlConfigurationPages.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ConfigurationPages});
            resources.ApplyResources(this.tlConfigurationPages, "tlConfigurationPages");
            this.tlConfigurationPages.Name = "tlConfigurationPages";
            this.tlConfigurationPages.OptionsBehavior.AutoNodeHeight = false;
            this.tlConfigurationPages.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlConfigurationPages.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlConfigurationPages.OptionsBehavior.Editable = false;
            this.tlConfigurationPages.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlConfigurationPages.OptionsBehavior.ResizeNodes = false;
            this.tlConfigurationPages.OptionsBehavior.SmartMouseHover = false;
            this.tlConfigurationPages.OptionsMenu.EnableFooterMenu = false;
            this.tlConfigurationPages.OptionsPrint.PrintHorzLines = false;
            this.tlConfigurationPages.OptionsPrint.PrintVertLines = false;
            this.tlConfigurationPages.OptionsPrint.UsePrintStyles = true;
            this.tlConfigurationPages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlConfigurationPages.OptionsView.ShowFocusedFrame = false;
            this.tlConfigurationPages.OptionsView.ShowHorzLines = false;
            this.tlConfigurationPages.OptionsView.ShowIndicator = false;
            this.tlConfigurationPages.OptionsView.ShowVertLines = false;
            this.tlConfigurationPages.SelectImageList = this.imgNodes;
            this.tlConfigurationPages.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlConfigurationPages.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlConfigurationPages_GetSelectImage);
            this.tlConfigurationPages.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeConfigurationPages_FocusedNodeChanged);
            this.tlConfigurationPages.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tlConfigurationPages_PreviewKeyDown);
            // 
            // ConfigurationPages
            // 
            resources.ApplyResources(this.ConfigurationPages, "ConfigurationPages");
            this.ConfigurationPages.FieldName = "ConfigurationPages";
            this.ConfigurationPages.Name = "ConfigurationPages";
            this.ConfigurationPages.OptionsColumn.AllowEdit = false;
            this.ConfigurationPages.OptionsColumn.AllowMove = false;
            this.ConfigurationPages.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.ConfigurationPages.OptionsColumn.AllowSize = false;
            this.ConfigurationPages.OptionsColumn.AllowSort = false;
            this.ConfigurationPages.OptionsColumn.ReadOnly = true;
            this.ConfigurationPages.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imgNodes
            // 
            this.imgNodes.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgNodes.ImageStream")));
            // 
            // pnlBlank
            // 
            resources.ApplyResources(this.pnlBlank, "pnlBlank");
            this.pnlBlank.Controls.Add(this.lblSitePolicyNavigation);
            this.pnlBlank.Controls.Add(this.cboSites);
            this.pnlBlank.Controls.Add(this.lblSiteName);
            this.pnlBlank.Controls.Add(this.lblSite);
            this.pnlBlank.Name = "pnlBlank";
            // 
            // lblSitePolicyNavigation
            // 
            this.lblSitePolicyNavigation.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblSitePolicyNavigation.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.lblSitePolicyNavigation.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblSitePolicyNavigation.Appearance.Options.UseBackColor = true;
            this.lblSitePolicyNavigation.Appearance.Options.UseFont = true;
            this.lblSitePolicyNavigation.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblSitePolicyNavigation, "lblSitePolicyNavigation");
            this.lblSitePolicyNavigation.Name = "lblSitePolicyNavigation";
            // 
            // cboSites
            // 
            resources.ApplyResources(this.cboSites, "cboSites");
            this.cboSites.Name = "cboSites";
            this.cboSites.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboSites.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cboSites.Properties.Appearance.Options.UseFont = true;
            this.cboSites.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cboSites.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSites.Properties.Buttons"))))});
            this.cboSites.Properties.DropDownRows = 15;
            this.cboSites.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSites.SelectedIndexChanged += new System.EventHandler(this.cboSites_SelectedIndexChanged);
            // 
            // lblSiteName
            // 
            this.lblSiteName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSiteName.Appearance.Options.UseFont = true;
            this.lblSiteName.AutoEllipsis = true;
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.Name = "lblSiteName";
            // 
            // lblSite
            // 
            this.lblSite.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSite.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            // 
            // popupMenuGroups
            // 
            this.popupMenuGroups.Name = "popupMenuGroups";
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.DrawDragBorder = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuFile,
            this.mnuHelp,
            this.btnHelpAbout});
            this.barManager1.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.Id = 0;
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Id = 4;
            this.mnuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelpAbout)});
            this.mnuHelp.Name = "mnuHelp";
            // 
            // btnHelpAbout
            // 
            resources.ApplyResources(this.btnHelpAbout, "btnHelpAbout");
            this.btnHelpAbout.Id = 5;
            this.btnHelpAbout.Name = "btnHelpAbout";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnHelp);
            this.panelControl2.Controls.Add(this.btnApply);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.sccConfigurationPages);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Name = "pnlLogo";
            // 
            // VC_PropertyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlLogo);
            this.Controls.Add(this.pnlBlank);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VC_PropertyPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VC_PropertyPage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VC_PropertyPage_FormClosed);
            this.Load += new System.EventHandler(this.PropertyPage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VC_PropertyPage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.sccConfigurationPages)).EndInit();
            this.sccConfigurationPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlConfigurationPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).EndInit();
            this.pnlBlank.ResumeLayout(false);
            this.pnlBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBlank;
        private DevExpress.XtraBars.PopupMenu popupMenuGroups;
        private DevExpress.XtraBars.Bar mnuMain;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarSubItem mnuFile;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mnuHelp;
        private DevExpress.XtraBars.BarButtonItem btnHelpAbout;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SplitContainerControl sccConfigurationPages;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.ComboBoxEdit cboSites;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraTreeList.TreeList tlConfigurationPages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ConfigurationPages;
        private DevExpress.Utils.ImageCollection imgNodes;
        private DevExpress.XtraEditors.LabelControl lblSiteName;
        private System.Windows.Forms.Panel pnlLogo;
        private DevExpress.XtraEditors.LabelControl lblSitePolicyNavigation;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
