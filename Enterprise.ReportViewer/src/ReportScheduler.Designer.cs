namespace Enterprise.ReportViewer
{
    partial class ReportScheduler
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportScheduler));
            sccPolicyPages = new DevExpress.XtraEditors.SplitContainerControl();
            tlScheduledReports = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            reportCriteriaControl1 = new ReportCriteriaControl();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            reportScheduleControl1 = new ReportScheduleControl();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            reportOutputControl1 = new ReportOutputControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            pnlBlank = new System.Windows.Forms.Panel();
            lblReportDB = new DevExpress.XtraEditors.LabelControl();
            lblReportDBName = new DevExpress.XtraEditors.LabelControl();
            lblScheduledReportInstructions = new DevExpress.XtraEditors.LabelControl();
            cboReportDBs = new DevExpress.XtraEditors.ComboBoxEdit();
            pnlLogo = new System.Windows.Forms.Panel();
            mnuMain = new DevExpress.XtraBars.Bar();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            mainMenu = new DevExpress.XtraBars.Bar();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barRunReportNow = new DevExpress.XtraBars.BarButtonItem();
            barCopyScheduledReport = new DevExpress.XtraBars.BarButtonItem();
            barDeleteScheduledReport = new DevExpress.XtraBars.BarButtonItem();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            btnApply = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            popScheduledReport = new DevExpress.XtraBars.PopupMenu(components);
            ((System.ComponentModel.ISupportInitialize)(sccPolicyPages)).BeginInit();
            sccPolicyPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tlScheduledReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            pnlBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cboReportDBs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popScheduledReport)).BeginInit();
            SuspendLayout();
            // 
            // sccPolicyPages
            // 
            resources.ApplyResources(sccPolicyPages, "sccPolicyPages");
            sccPolicyPages.Name = "sccPolicyPages";
            sccPolicyPages.Panel1.Controls.Add(tlScheduledReports);
            resources.ApplyResources(sccPolicyPages.Panel1, "sccPolicyPages.Panel1");
            sccPolicyPages.Panel2.Controls.Add(xtraTabControl1);
            sccPolicyPages.SplitterPosition = 189;
            // 
            // tlScheduledReports
            // 
            tlScheduledReports.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.FooterPanel.BackColor")));
            tlScheduledReports.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.FooterPanel.BorderColor")));
            tlScheduledReports.Appearance.FooterPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlScheduledReports.Appearance.FooterPanel.Font")));
            tlScheduledReports.Appearance.FooterPanel.Options.UseBackColor = true;
            tlScheduledReports.Appearance.FooterPanel.Options.UseBorderColor = true;
            tlScheduledReports.Appearance.FooterPanel.Options.UseFont = true;
            tlScheduledReports.Appearance.FooterPanel.Options.UseForeColor = true;
            tlScheduledReports.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupButton.BackColor")));
            tlScheduledReports.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupButton.BorderColor")));
            tlScheduledReports.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupButton.ForeColor")));
            tlScheduledReports.Appearance.GroupButton.Options.UseBackColor = true;
            tlScheduledReports.Appearance.GroupButton.Options.UseBorderColor = true;
            tlScheduledReports.Appearance.GroupButton.Options.UseForeColor = true;
            tlScheduledReports.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupFooter.BackColor")));
            tlScheduledReports.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupFooter.BorderColor")));
            tlScheduledReports.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.GroupFooter.ForeColor")));
            tlScheduledReports.Appearance.GroupFooter.Options.UseBackColor = true;
            tlScheduledReports.Appearance.GroupFooter.Options.UseBorderColor = true;
            tlScheduledReports.Appearance.GroupFooter.Options.UseForeColor = true;
            tlScheduledReports.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlScheduledReports.Appearance.HeaderPanel.Font")));
            tlScheduledReports.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlScheduledReports.Appearance.HeaderPanel.GradientMode")));
            tlScheduledReports.Appearance.HorzLine.Options.UseBackColor = true;
            tlScheduledReports.Appearance.HorzLine.Options.UseForeColor = true;
            tlScheduledReports.Appearance.OddRow.Options.UseBackColor = true;
            tlScheduledReports.Appearance.OddRow.Options.UseForeColor = true;
            tlScheduledReports.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.Preview.BackColor")));
            tlScheduledReports.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.Preview.ForeColor")));
            tlScheduledReports.Appearance.Preview.Options.UseBackColor = true;
            tlScheduledReports.Appearance.Preview.Options.UseForeColor = true;
            tlScheduledReports.Appearance.Preview.Options.UseTextOptions = true;
            tlScheduledReports.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            tlScheduledReports.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.Row.ForeColor")));
            tlScheduledReports.Appearance.Row.Options.UseForeColor = true;
            tlScheduledReports.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.SelectedRow.BackColor")));
            tlScheduledReports.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlScheduledReports.Appearance.SelectedRow.ForeColor")));
            tlScheduledReports.Appearance.SelectedRow.Options.UseBackColor = true;
            tlScheduledReports.Appearance.SelectedRow.Options.UseForeColor = true;
            tlScheduledReports.Appearance.TreeLine.Options.UseForeColor = true;
            tlScheduledReports.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            treeListColumn1});
            resources.ApplyResources(tlScheduledReports, "tlScheduledReports");
            tlScheduledReports.Name = "tlScheduledReports";
            tlScheduledReports.OptionsBehavior.AllowIndeterminateCheckState = true;
            tlScheduledReports.OptionsBehavior.AutoNodeHeight = false;
            tlScheduledReports.OptionsBehavior.AutoSelectAllInEditor = false;
            tlScheduledReports.OptionsBehavior.CloseEditorOnLostFocus = false;
            tlScheduledReports.OptionsBehavior.Editable = false;
            tlScheduledReports.OptionsBehavior.KeepSelectedOnClick = false;
            tlScheduledReports.OptionsBehavior.ResizeNodes = false;
            tlScheduledReports.OptionsBehavior.SmartMouseHover = false;
            tlScheduledReports.OptionsMenu.EnableColumnMenu = false;
            tlScheduledReports.OptionsMenu.EnableFooterMenu = false;
            tlScheduledReports.OptionsPrint.PrintHorzLines = false;
            tlScheduledReports.OptionsPrint.PrintVertLines = false;
            tlScheduledReports.OptionsPrint.UsePrintStyles = true;
            tlScheduledReports.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlScheduledReports.OptionsView.ShowFocusedFrame = false;
            tlScheduledReports.OptionsView.ShowHorzLines = false;
            tlScheduledReports.OptionsView.ShowIndicator = false;
            tlScheduledReports.OptionsView.ShowVertLines = false;
            tlScheduledReports.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            tlScheduledReports.MouseUp += new System.Windows.Forms.MouseEventHandler(tlScheduledReports_MouseUp);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "Scheduled Reports";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.OptionsColumn.AllowEdit = false;
            treeListColumn1.OptionsColumn.AllowMove = false;
            treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            treeListColumn1.OptionsColumn.AllowSize = false;
            treeListColumn1.OptionsColumn.AllowSort = false;
            treeListColumn1.OptionsColumn.ReadOnly = true;
            treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPage1,
            xtraTabPage2,
            xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(reportCriteriaControl1);
            xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
            // 
            // reportCriteriaControl1
            // 
            resources.ApplyResources(reportCriteriaControl1, "reportCriteriaControl1");
            reportCriteriaControl1.HideDateRange = false;
            reportCriteriaControl1.HideDateRangeAndReportName = true;
            reportCriteriaControl1.LocalScheduledReportR = null;
            reportCriteriaControl1.Name = "reportCriteriaControl1";
            reportCriteriaControl1.SALC = null;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(reportScheduleControl1);
            xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
            // 
            // reportScheduleControl1
            // 
            resources.ApplyResources(reportScheduleControl1, "reportScheduleControl1");
            reportScheduleControl1.LocalScheduledReportR = null;
            reportScheduleControl1.Name = "reportScheduleControl1";
            reportScheduleControl1.ReportCriteriaControlReference = null;
            reportScheduleControl1.ReportOutputControlReference = null;
            reportScheduleControl1.SALC = null;
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(reportOutputControl1);
            xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(xtraTabPage3, "xtraTabPage3");
            // 
            // reportOutputControl1
            // 
            resources.ApplyResources(reportOutputControl1, "reportOutputControl1");
            reportOutputControl1.LocalScheduledReportR = null;
            reportOutputControl1.Name = "reportOutputControl1";
            reportOutputControl1.SALC = null;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(pnlBlank);
            panelControl1.Controls.Add(pnlLogo);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // pnlBlank
            // 
            resources.ApplyResources(pnlBlank, "pnlBlank");
            pnlBlank.Controls.Add(lblReportDB);
            pnlBlank.Controls.Add(lblReportDBName);
            pnlBlank.Controls.Add(lblScheduledReportInstructions);
            pnlBlank.Controls.Add(cboReportDBs);
            pnlBlank.Name = "pnlBlank";
            // 
            // lblReportDB
            // 
            lblReportDB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblReportDB.Appearance.Font")));
            resources.ApplyResources(lblReportDB, "lblReportDB");
            lblReportDB.Name = "lblReportDB";
            // 
            // lblReportDBName
            // 
            lblReportDBName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblReportDBName.Appearance.Font")));
            lblReportDBName.AutoEllipsis = true;
            resources.ApplyResources(lblReportDBName, "lblReportDBName");
            lblReportDBName.Name = "lblReportDBName";
            // 
            // lblScheduledReportInstructions
            // 
            lblScheduledReportInstructions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblScheduledReportInstructions.Appearance.Font")));
            lblScheduledReportInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(lblScheduledReportInstructions, "lblScheduledReportInstructions");
            lblScheduledReportInstructions.Name = "lblScheduledReportInstructions";
            // 
            // cboReportDBs
            // 
            resources.ApplyResources(cboReportDBs, "cboReportDBs");
            cboReportDBs.Name = "cboReportDBs";
            cboReportDBs.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            cboReportDBs.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboReportDBs.Properties.Appearance.Font")));
            cboReportDBs.Properties.Appearance.Options.UseFont = true;
            cboReportDBs.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cboReportDBs.Properties.AppearanceDropDown.Font")));
            cboReportDBs.Properties.AppearanceDropDown.Options.UseFont = true;
            cboReportDBs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboReportDBs.Properties.Buttons"))))});
            cboReportDBs.Properties.DropDownRows = 15;
            cboReportDBs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // pnlLogo
            // 
            resources.ApplyResources(pnlLogo, "pnlLogo");
            pnlLogo.Name = "pnlLogo";
            // 
            // mnuMain
            // 
            mnuMain.BarName = "Main menu";
            mnuMain.DockCol = 0;
            mnuMain.DockRow = 0;
            mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            mnuMain.OptionsBar.AllowQuickCustomization = false;
            mnuMain.OptionsBar.DrawDragBorder = false;
            mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(mnuMain, "mnuMain");
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            mainMenu});
            barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories")))});
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barRunReportNow,
            barCopyScheduledReport,
            barDeleteScheduledReport});
            barManager1.MainMenu = mainMenu;
            barManager1.MaxItemId = 9;
            // 
            // mainMenu
            // 
            mainMenu.BarName = "Main menu";
            mainMenu.DockCol = 0;
            mainMenu.DockRow = 0;
            mainMenu.OptionsBar.AllowQuickCustomization = false;
            mainMenu.OptionsBar.DrawDragBorder = false;
            mainMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(mainMenu, "mainMenu");
            mainMenu.Visible = false;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // barRunReportNow
            // 
            resources.ApplyResources(barRunReportNow, "barRunReportNow");
            barRunReportNow.CategoryGuid = new System.Guid("067613ed-d4c0-49c6-91ea-752083a25219");
            barRunReportNow.Id = 6;
            barRunReportNow.Name = "barRunReportNow";
            barRunReportNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barRunReportNow_ItemClick);
            // 
            // barCopyScheduledReport
            // 
            resources.ApplyResources(barCopyScheduledReport, "barCopyScheduledReport");
            barCopyScheduledReport.CategoryGuid = new System.Guid("067613ed-d4c0-49c6-91ea-752083a25219");
            barCopyScheduledReport.Id = 7;
            barCopyScheduledReport.Name = "barCopyScheduledReport";
            barCopyScheduledReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barCopyScheduledReport_ItemClick);
            // 
            // barDeleteScheduledReport
            // 
            resources.ApplyResources(barDeleteScheduledReport, "barDeleteScheduledReport");
            barDeleteScheduledReport.CategoryGuid = new System.Guid("067613ed-d4c0-49c6-91ea-752083a25219");
            barDeleteScheduledReport.Id = 8;
            barDeleteScheduledReport.Name = "barDeleteScheduledReport";
            barDeleteScheduledReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barDeleteScheduledReport_ItemClick);
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(btnApply);
            panelControl2.Controls.Add(btnCancel);
            panelControl2.Controls.Add(btnOK);
            resources.ApplyResources(panelControl2, "panelControl2");
            panelControl2.Name = "panelControl2";
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(sccPolicyPages);
            resources.ApplyResources(panelControl3, "panelControl3");
            panelControl3.Name = "panelControl3";
            // 
            // popScheduledReport
            // 
            popScheduledReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barRunReportNow),
            new DevExpress.XtraBars.LinkPersistInfo(barCopyScheduledReport, true),
            new DevExpress.XtraBars.LinkPersistInfo(barDeleteScheduledReport, true)});
            popScheduledReport.Manager = barManager1;
            popScheduledReport.Name = "popScheduledReport";
            // 
            // ReportScheduler
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(panelControl3);
            Controls.Add(panelControl2);
            Controls.Add(panelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "ReportScheduler";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ReportScheduler_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(ReportScheduler_FormClosed);
            Load += new System.EventHandler(PropertyPage_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(ReportScheduler_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(sccPolicyPages)).EndInit();
            sccPolicyPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tlScheduledReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage2.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            pnlBlank.ResumeLayout(false);
            pnlBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cboReportDBs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(popScheduledReport)).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Bar mnuMain;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar mainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SplitContainerControl sccPolicyPages;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraTreeList.TreeList tlScheduledReports;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private ReportCriteriaControl reportCriteriaControl1;
        private ReportScheduleControl reportScheduleControl1;
        private ReportOutputControl reportOutputControl1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Panel pnlBlank;
        private DevExpress.XtraEditors.LabelControl lblReportDB;
        private DevExpress.XtraEditors.LabelControl lblReportDBName;
        private DevExpress.XtraEditors.LabelControl lblScheduledReportInstructions;
        private DevExpress.XtraEditors.ComboBoxEdit cboReportDBs;
        private DevExpress.XtraBars.BarButtonItem barRunReportNow;
        private DevExpress.XtraBars.BarButtonItem barCopyScheduledReport;
        private DevExpress.XtraBars.BarButtonItem barDeleteScheduledReport;
        private DevExpress.XtraBars.PopupMenu popScheduledReport;
    }
}
