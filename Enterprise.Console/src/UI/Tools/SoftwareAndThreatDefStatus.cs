/*
 * Shows the agent software packages held by a site access layer client in a DevExpress tree, with
 * two hyperlinks beneath it. The caller sets SALC and then calls LoadControl, which filters the
 * client's rows into a list and binds it to the tree. While the tree paints, CustomDrawNodeCell
 * turns the stored product code and language code into display text. One link opens a configured
 * URL through the shell. The other fetches supplemental package info from the same client and
 * shows it in a modal dialog.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.UI;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.UI.Tools
{
    /// <summary>
    /// Panel listing the active agent software packages; SALC must be set before LoadControl or the
    /// supplemental packages link is used.
    /// </summary>
    public class SoftwareAndThreatDefStatus : XtraUserControl
    {
        /// <summary>
        /// Setting this through SALC does not refresh the tree; LoadControl must run again before
        /// rows from a new client appear.
        /// </summary>
        private SiteAccessLayerClient _salc;

        public SiteAccessLayerClient SALC
        {
            set { _salc = value; }
        }

        public SoftwareAndThreatDefStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call binds a new list in place of the old one. For example, an active Windows row,
        /// an inactive Windows row and an active MAC row give a tree with a single node.
        /// </summary>
        public void LoadControl()
        {
            this.SuspendLayout();
            try
            {
                // Inactive rows and rows with AgentSKU MAC are excluded, and ToList takes a
                // snapshot, so the tree shows this list until LoadControl runs again.
                tlAgentSoftware.DataSource = _salc.AgentSoftwareRows.Where(a => a.IsActive && a.AgentSKU != (int)AgentProductCodeEnum.MAC).ToList();
                tlAgentSoftware.RefreshDataSource();
            }
            catch (Exception e)
            {
                // Any failure, including an unset SALC, is only logged; the tree keeps whatever
                // data source it had before.
                Logger.Instance.Error(e, "Failed to update SoftwareAndThreatDefStatus data.");
            }
            // Layout resumes after both the success and the logged-failure paths, so the
            // SuspendLayout above stays balanced.
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Runs when the hyperlink is clicked. The target comes from StringResources, not from the
        /// link's displayed text.
        /// </summary>
        private void hlElvetoSoftware_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The URL is passed as the file name with the default UseShellExecute, so the shell
            // opens it in the registered browser.
            var browser = new Process()
            {
                StartInfo = { FileName = StringResources.ThreatDefinitionsURL, CreateNoWindow = true }
            };
            browser.Start();
        }

        /// <summary>
        /// Because it handles CellValueChanging, it runs while an edit is in progress, before the
        /// new value is committed to the bound row.
        /// </summary>
        private void tlAgentSoftware_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Reads column 1 and the bound row, then only refreshes the data source; neither value
            // is used further.
            var columnName = e.Node.GetValue(1).ToString();
            var currentRow = (AgentSoftwareRow)AgentSoftwareTreeList.GetDataRecordByNode(e.Node);
            AgentSoftwareTreeList.RefreshDataSource();
        }

        /// <summary>
        /// Returns the same TreeList instance that LoadControl binds, so callers reach the bound
        /// rows and columns directly.
        /// </summary>
        public TreeList AgentSoftwareTreeList
        {
            get { return tlAgentSoftware; }
        }

        /// <summary>
        /// Runs for every painted cell. Only the product and language columns get replacement text;
        /// the other columns draw their value with the format set in InitializeComponent.
        /// </summary>
        private void tlAgentSoftware_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // CellValue is cast straight to the enum, so the AgentSKU field must hold a value
            // convertible to AgentProductCodeEnum or drawing throws.
            if (e.Column == colAgentProduct)
                e.CellText = ((AgentProductCodeEnum)e.CellValue).Description();
            else if (e.Column == colAgentLanguageCode)
                e.CellText = InternalResources.ResourceManager.GetString((string)e.CellValue);
        }

        /// <summary>
        /// GetSupplementalPackagesInfo is called on every click, before the dialog is built, so the
        /// dialog does not use the tree's snapshot.
        /// </summary>
        private void hlSupPackageVersions_OpenLink(object sender, OpenLinkEventArgs e)
        {
            try
            {
                var packages = _salc.GetSupplementalPackagesInfo();
                // The dialog is modal and disposed when it closes.
                using (var packagesForm = new SupplementalPackages(packages))
                {
                    packagesForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // A failed fetch or dialog is only logged, and the dialog is not shown.
                Logger.Instance.Error(ex, "Failed to get supplemental package info.");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The timer was created with this container, so disposing the container frees it too;
            // the tree and hyperlinks are child controls and are freed by base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareAndThreatDefStatus));
            this.tlAgentSoftware = new DevExpress.XtraTreeList.TreeList();
            this.colIsActive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAgentProduct = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAgentLanguageCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSupportedOS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAgentVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLastSoftwareUpdateAt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colThreatDefVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colThreatDefMinimum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colThreatFullVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLastDefUpdateAt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCreatedAt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.hlElvetoSoftware = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.hlSupPackageVersions = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAgentSoftware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlElvetoSoftware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlSupPackageVersions.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlAgentSoftware
            // 
            resources.ApplyResources(this.tlAgentSoftware, "tlAgentSoftware");
            this.tlAgentSoftware.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.FooterPanel.BackColor")));
            this.tlAgentSoftware.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.FooterPanel.BorderColor")));
            this.tlAgentSoftware.Appearance.FooterPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlAgentSoftware.Appearance.FooterPanel.Font")));
            this.tlAgentSoftware.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlAgentSoftware.Appearance.FooterPanel.Options.UseFont = true;
            this.tlAgentSoftware.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupButton.BackColor")));
            this.tlAgentSoftware.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupButton.BorderColor")));
            this.tlAgentSoftware.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupButton.ForeColor")));
            this.tlAgentSoftware.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlAgentSoftware.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupFooter.BackColor")));
            this.tlAgentSoftware.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupFooter.BorderColor")));
            this.tlAgentSoftware.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.GroupFooter.ForeColor")));
            this.tlAgentSoftware.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlAgentSoftware.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlAgentSoftware.Appearance.HeaderPanel.Font")));
            this.tlAgentSoftware.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlAgentSoftware.Appearance.HeaderPanel.GradientMode")));
            this.tlAgentSoftware.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.OddRow.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.OddRow.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.Preview.BackColor")));
            this.tlAgentSoftware.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.Preview.ForeColor")));
            this.tlAgentSoftware.Appearance.Preview.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.Preview.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.Preview.Options.UseTextOptions = true;
            this.tlAgentSoftware.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlAgentSoftware.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.Row.ForeColor")));
            this.tlAgentSoftware.Appearance.Row.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.SelectedRow.BackColor")));
            this.tlAgentSoftware.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlAgentSoftware.Appearance.SelectedRow.ForeColor")));
            this.tlAgentSoftware.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlAgentSoftware.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlAgentSoftware.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlAgentSoftware.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIsActive,
            this.colAgentProduct,
            this.colAgentLanguageCode,
            this.colSupportedOS,
            this.colAgentVersion,
            this.colLastSoftwareUpdateAt,
            this.colThreatDefVersion,
            this.colThreatDefMinimum,
            this.colThreatFullVersion,
            this.colLastDefUpdateAt,
            this.colCreatedAt});
            this.tlAgentSoftware.Name = "tlAgentSoftware";
            this.tlAgentSoftware.OptionsBehavior.AutoNodeHeight = false;
            this.tlAgentSoftware.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlAgentSoftware.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlAgentSoftware.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlAgentSoftware.OptionsBehavior.ResizeNodes = false;
            this.tlAgentSoftware.OptionsBehavior.SmartMouseHover = false;
            this.tlAgentSoftware.OptionsMenu.EnableColumnMenu = false;
            this.tlAgentSoftware.OptionsMenu.EnableFooterMenu = false;
            this.tlAgentSoftware.OptionsPrint.PrintHorzLines = false;
            this.tlAgentSoftware.OptionsPrint.PrintVertLines = false;
            this.tlAgentSoftware.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlAgentSoftware.OptionsView.AutoWidth = false;
            this.tlAgentSoftware.OptionsView.ShowButtons = false;
            this.tlAgentSoftware.OptionsView.ShowIndicator = false;
            this.tlAgentSoftware.OptionsView.ShowRoot = false;
            this.tlAgentSoftware.OptionsView.ShowVertLines = false;
            this.tlAgentSoftware.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemTextEdit1});
            this.tlAgentSoftware.Tag = "";
            this.tlAgentSoftware.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.tlAgentSoftware.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlAgentSoftware_CustomDrawNodeCell);
            this.tlAgentSoftware.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlAgentSoftware_CellValueChanging);
            // 
            // colIsActive
            // 
            resources.ApplyResources(this.colIsActive, "colIsActive");
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            this.colIsActive.OptionsColumn.AllowMove = false;
            this.colIsActive.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIsActive.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAgentProduct
            // 
            this.colAgentProduct.AppearanceCell.Options.UseTextOptions = true;
            this.colAgentProduct.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colAgentProduct, "colAgentProduct");
            this.colAgentProduct.FieldName = "AgentSKU";
            this.colAgentProduct.Name = "colAgentProduct";
            this.colAgentProduct.OptionsColumn.AllowEdit = false;
            this.colAgentProduct.OptionsColumn.AllowFocus = false;
            this.colAgentProduct.OptionsColumn.AllowMove = false;
            this.colAgentProduct.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAgentProduct.OptionsColumn.ReadOnly = true;
            this.colAgentProduct.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAgentLanguageCode
            // 
            resources.ApplyResources(this.colAgentLanguageCode, "colAgentLanguageCode");
            this.colAgentLanguageCode.FieldName = "AgentLanguageCode";
            this.colAgentLanguageCode.Name = "colAgentLanguageCode";
            this.colAgentLanguageCode.OptionsColumn.AllowEdit = false;
            this.colAgentLanguageCode.OptionsColumn.AllowFocus = false;
            this.colAgentLanguageCode.OptionsColumn.AllowMove = false;
            this.colAgentLanguageCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAgentLanguageCode.OptionsColumn.ReadOnly = true;
            this.colAgentLanguageCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colSupportedOS
            // 
            resources.ApplyResources(this.colSupportedOS, "colSupportedOS");
            this.colSupportedOS.FieldName = "IntendedForOS";
            this.colSupportedOS.Name = "colSupportedOS";
            this.colSupportedOS.OptionsColumn.AllowEdit = false;
            this.colSupportedOS.OptionsColumn.AllowFocus = false;
            this.colSupportedOS.OptionsColumn.AllowMove = false;
            this.colSupportedOS.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSupportedOS.OptionsColumn.ReadOnly = true;
            this.colSupportedOS.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAgentVersion
            // 
            resources.ApplyResources(this.colAgentVersion, "colAgentVersion");
            this.colAgentVersion.FieldName = "AgentVersion";
            this.colAgentVersion.Name = "colAgentVersion";
            this.colAgentVersion.OptionsColumn.AllowEdit = false;
            this.colAgentVersion.OptionsColumn.AllowFocus = false;
            this.colAgentVersion.OptionsColumn.AllowMove = false;
            this.colAgentVersion.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAgentVersion.OptionsColumn.ReadOnly = true;
            this.colAgentVersion.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLastSoftwareUpdateAt
            // 
            resources.ApplyResources(this.colLastSoftwareUpdateAt, "colLastSoftwareUpdateAt");
            this.colLastSoftwareUpdateAt.FieldName = "LastSoftwareUpdateAt";
            this.colLastSoftwareUpdateAt.Format.FormatString = "d";
            this.colLastSoftwareUpdateAt.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastSoftwareUpdateAt.Name = "colLastSoftwareUpdateAt";
            this.colLastSoftwareUpdateAt.OptionsColumn.AllowEdit = false;
            this.colLastSoftwareUpdateAt.OptionsColumn.AllowFocus = false;
            this.colLastSoftwareUpdateAt.OptionsColumn.AllowMove = false;
            this.colLastSoftwareUpdateAt.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLastSoftwareUpdateAt.OptionsColumn.ReadOnly = true;
            this.colLastSoftwareUpdateAt.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colThreatDefVersion
            // 
            this.colThreatDefVersion.AppearanceCell.Options.UseTextOptions = true;
            this.colThreatDefVersion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colThreatDefVersion, "colThreatDefVersion");
            this.colThreatDefVersion.FieldName = "ThreatDefVersionStr";
            this.colThreatDefVersion.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colThreatDefVersion.Name = "colThreatDefVersion";
            this.colThreatDefVersion.OptionsColumn.AllowEdit = false;
            this.colThreatDefVersion.OptionsColumn.AllowFocus = false;
            this.colThreatDefVersion.OptionsColumn.AllowMove = false;
            this.colThreatDefVersion.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colThreatDefVersion.OptionsColumn.ReadOnly = true;
            this.colThreatDefVersion.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colThreatDefMinimum
            // 
            resources.ApplyResources(this.colThreatDefMinimum, "colThreatDefMinimum");
            this.colThreatDefMinimum.FieldName = "ThreatDefMinimum";
            this.colThreatDefMinimum.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colThreatDefMinimum.Name = "colThreatDefMinimum";
            // 
            // colThreatFullVersion
            // 
            resources.ApplyResources(this.colThreatFullVersion, "colThreatFullVersion");
            this.colThreatFullVersion.FieldName = "ThreatFullVersion";
            this.colThreatFullVersion.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colThreatFullVersion.Name = "colThreatFullVersion";
            // 
            // colLastDefUpdateAt
            // 
            resources.ApplyResources(this.colLastDefUpdateAt, "colLastDefUpdateAt");
            this.colLastDefUpdateAt.FieldName = "LastDefUpdateAt";
            this.colLastDefUpdateAt.Format.FormatString = "G";
            this.colLastDefUpdateAt.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastDefUpdateAt.Name = "colLastDefUpdateAt";
            this.colLastDefUpdateAt.OptionsColumn.AllowEdit = false;
            this.colLastDefUpdateAt.OptionsColumn.AllowFocus = false;
            this.colLastDefUpdateAt.OptionsColumn.AllowMove = false;
            this.colLastDefUpdateAt.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLastDefUpdateAt.OptionsColumn.ReadOnly = true;
            this.colLastDefUpdateAt.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colCreatedAt
            // 
            resources.ApplyResources(this.colCreatedAt, "colCreatedAt");
            this.colCreatedAt.FieldName = "CreatedAt";
            this.colCreatedAt.Format.FormatString = "d";
            this.colCreatedAt.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreatedAt.Name = "colCreatedAt";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // hlElvetoSoftware
            // 
            resources.ApplyResources(this.hlElvetoSoftware, "hlElvetoSoftware");
            this.hlElvetoSoftware.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlElvetoSoftware.Name = "hlElvetoSoftware";
            this.hlElvetoSoftware.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlElvetoSoftware.Properties.Appearance.BackColor")));
            this.hlElvetoSoftware.Properties.Appearance.Options.UseBackColor = true;
            this.hlElvetoSoftware.Properties.AutoHeight = ((bool)(resources.GetObject("hlElvetoSoftware.Properties.AutoHeight")));
            this.hlElvetoSoftware.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlElvetoSoftware.Properties.Mask.EditMask = resources.GetString("hlElvetoSoftware.Properties.Mask.EditMask");
            this.hlElvetoSoftware.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlElvetoSoftware.Properties.Mask.IgnoreMaskBlank")));
            this.hlElvetoSoftware.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlElvetoSoftware.Properties.Mask.SaveLiteral")));
            this.hlElvetoSoftware.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlElvetoSoftware.Properties.Mask.ShowPlaceHolders")));
            this.hlElvetoSoftware.Properties.NullValuePrompt = resources.GetString("hlElvetoSoftware.Properties.NullValuePrompt");
            this.hlElvetoSoftware.Properties.ReadOnly = true;
            this.hlElvetoSoftware.OpenLink += new OpenLinkEventHandler(this.hlElvetoSoftware_OpenLink);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // hlSupPackageVersions
            // 
            resources.ApplyResources(this.hlSupPackageVersions, "hlSupPackageVersions");
            this.hlSupPackageVersions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlSupPackageVersions.Name = "hlSupPackageVersions";
            this.hlSupPackageVersions.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlSupPackageVersions.Properties.Appearance.BackColor")));
            this.hlSupPackageVersions.Properties.Appearance.Options.UseBackColor = true;
            this.hlSupPackageVersions.Properties.AutoHeight = ((bool)(resources.GetObject("hlSupPackageVersions.Properties.AutoHeight")));
            this.hlSupPackageVersions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlSupPackageVersions.Properties.Mask.EditMask = resources.GetString("hlSupPackageVersions.Properties.Mask.EditMask");
            this.hlSupPackageVersions.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlSupPackageVersions.Properties.Mask.IgnoreMaskBlank")));
            this.hlSupPackageVersions.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlSupPackageVersions.Properties.Mask.SaveLiteral")));
            this.hlSupPackageVersions.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlSupPackageVersions.Properties.Mask.ShowPlaceHolders")));
            this.hlSupPackageVersions.Properties.NullValuePrompt = resources.GetString("hlSupPackageVersions.Properties.NullValuePrompt");
            this.hlSupPackageVersions.Properties.ReadOnly = true;
            this.hlSupPackageVersions.OpenLink += new OpenLinkEventHandler(this.hlSupPackageVersions_OpenLink);
            // 
            // SoftwareAndThreatDefStatus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hlSupPackageVersions);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.hlElvetoSoftware);
            this.Controls.Add(this.tlAgentSoftware);
            this.Name = "SoftwareAndThreatDefStatus";
            ((System.ComponentModel.ISupportInitialize)(this.tlAgentSoftware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlElvetoSoftware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlSupPackageVersions.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Populated only through DataSource in LoadControl. Each node is an AgentSoftwareRow, as
        /// the cast in CellValueChanging expects.
        /// </summary>
        private TreeList tlAgentSoftware;
        private TreeListColumn colIsActive;
        /// <summary>
        /// Bound to AgentLanguageCode. Its value is used as a key into InternalResources when the
        /// cell is drawn.
        /// </summary>
        private TreeListColumn colAgentLanguageCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private TreeListColumn colAgentVersion;
        private TreeListColumn colLastSoftwareUpdateAt;
        private TreeListColumn colThreatDefVersion;
        private TreeListColumn colThreatDefMinimum;
        private TreeListColumn colThreatFullVersion;
        private TreeListColumn colLastDefUpdateAt;
        private TreeListColumn colCreatedAt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private HyperLinkEdit hlElvetoSoftware;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Timer updateTimer;
        /// <summary>
        /// Bound to AgentSKU. CustomDrawNodeCell matches this column by reference to show the enum
        /// description instead of the raw number.
        /// </summary>
        private TreeListColumn colAgentProduct;
        private HyperLinkEdit hlSupPackageVersions;
        private TreeListColumn colSupportedOS;
    }
}
