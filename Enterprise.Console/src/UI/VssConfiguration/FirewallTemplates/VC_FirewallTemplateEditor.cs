/*
 * A modal dialog for editing the firewall settings of a list of templates, shown as a tree of
 * policy pages beside a template picker. On Load, the pages are created and bound to two shared
 * policy objects, and then the picker is filled. Each change of template first writes any dirty
 * page values back into the previously shown template. It then loads the new template's settings
 * and resets every page. OK and closing also save; closing without OK asks whether to keep
 * changes. Callers must set SALC, TemplateDataList and SelectedTemplateGuid before showing, since
 * Load reads all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Enterprise.Arsenal;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering;


namespace Enterprise.Console.UI.VssConfiguration.FirewallTemplates
{
    public class VC_FirewallTemplateEditor : XtraForm
    {
        /// <summary>
        /// Set once SaveTemplate has replaced any template's settings; nothing here clears it, and
        /// it gates the keep-changes prompt on close.
        /// </summary>
        private bool templateListIsDirty;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar mnuMain;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private SplitContainerControl sccTemplatePages;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private ComboBoxEdit cboTemplates;
        private LabelControl lblSite;
        private TreeList tlTemplatePages;
        private TreeListColumn treeListColumn1;
        private DevExpress.Utils.ImageCollection imgNodes;
        private LabelControl lblSiteName;
        private LabelControl lblTemplate;
        private System.Windows.Forms.Panel pnlBlank;
        private System.Windows.Forms.Panel pnlLogo;
        /// <summary>
        /// The template the pages currently show, and the one SaveTemplate writes into; it stays
        /// null until the first selection, so nothing is saved before then.
        /// </summary>
        private FirewallTemplateDataRow _previousSelectedTemplate { get; set; }

        public string SelectedTemplateGuid { get; set; }
        public SiteAccessLayerClient SALC { get; set; }
        public List<FirewallTemplateDataRow> TemplateDataList { get; set; }
        /// <summary>
        /// One instance shared by every page, whose FirewallSettings is swapped for each selected
        /// template.
        /// </summary>
        private PolicyXmlData _currentPolicyXml = new PolicyXmlData();
        /// <summary>
        /// The copy the pages edit; SaveTemplate copies its FirewallSettings back into the template
        /// row.
        /// </summary>
        private PolicyXmlData _localPolicyXml = new PolicyXmlData();

        public VC_FirewallTemplateEditor()
        {
            InitializeComponent();
        }

        private void VC_TemplateEditor_Load(object sender, EventArgs e)
        {
            this.Icon = Brand.BrandedIcon;

            this.pnlLogo.BackgroundImage = (System.Drawing.Image)Brand.ConsoleMainPage;
            this.pnlBlank.BackgroundImage = (System.Drawing.Image)Brand.ConsoleMainPage_blank;

            // int.Parse throws if a brand value is not integer text, and FromArgb throws for
            // values outside 0 to 255.
            int siteR = int.Parse(Brand.ColorSiteR.ToString());
            int siteG = int.Parse(Brand.ColorSiteG.ToString());
            int siteB = int.Parse(Brand.ColorSiteB.ToString());
            int policyR = int.Parse(Brand.ColorPolicyR.ToString());
            int policyG = int.Parse(Brand.ColorPolicyG.ToString());
            int policyB = int.Parse(Brand.ColorPolicyB.ToString());

            this.lblSite.ForeColor = this.lblSiteName.ForeColor = System.Drawing.Color.FromArgb(255, siteR, siteG, siteB);
            this.cboTemplates.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplate.ForeColor = this.cboTemplates.ForeColor = System.Drawing.Color.FromArgb(255, policyR, policyG, policyB);

            this.lblSiteName.Text = SALC.SiteName;

            // Pages must exist before the picker is filled, because selecting an item runs the
            // handler that loops over the page controls.
            LoadPolicyPages();
            tlTemplatePages.FocusedNode = tlTemplatePages.Nodes.FirstNode;

            cboTemplates.Properties.Items.Clear();
            cboTemplates.Properties.Items.AddRange(TemplateDataList);
            // If no GUID matches, FirstOrDefault gives null, no template is selected and the pages
            // keep their empty policy objects.
            cboTemplates.SelectedItem = TemplateDataList.Where(t => t.TemplateGuid == SelectedTemplateGuid).FirstOrDefault();
        }

        private void cboTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            FirewallTemplateDataRow selectedTemplate = cboTemplates.SelectedItem as FirewallTemplateDataRow;

            if (selectedTemplate != null)
            {
                // Saving first keeps edits made for the outgoing template from being overwritten
                // by the reset below.
                SaveTemplate();

                _currentPolicyXml.FirewallSettings = selectedTemplate.FirewallXml;
                _currentPolicyXml.FirewallSettings.IsBuiltInTemplate = selectedTemplate.BuiltIn;
                // The clone is taken after the built-in flag is set, so the editable copy carries
                // it too.
                _localPolicyXml = _currentPolicyXml.Clone(false);

                // Every control in Panel2 is cast to PC_BasePolicyControl; AddNode is the only
                // place here that adds them. A fresh local object was just created, so each page
                // must be re-pointed to it.
                foreach (PC_BasePolicyControl ctrl in sccTemplatePages.Panel2.Controls)
                {
                    ctrl.CurrentPolicy = _currentPolicyXml;
                    ctrl.LocalPolicy = _localPolicyXml;
                    ctrl.ResetPolicyValues();
                }

                this._previousSelectedTemplate = selectedTemplate;
            }
        }

        /// <summary>
        /// Pages report dirtiness individually, and dirty ones save into the shared local policy.
        /// If any were dirty, the whole local FirewallSettings replaces the template's and the row
        /// gets a UTC timestamp.
        /// </summary>
        private void SaveTemplate()
        {
            if (this._previousSelectedTemplate != null)
            {
                bool isDirty = false;
                foreach (PC_BasePolicyControl ctrl in sccTemplatePages.Panel2.Controls)
                {
                    if (ctrl.IsDirty())
                    {
                        ctrl.SavePolicyValues();
                        isDirty = true;
                    }
                }

                if (isDirty)
                {
                    _previousSelectedTemplate.UpdatedAt = DateTime.UtcNow;
                    _previousSelectedTemplate.FirewallXml = _localPolicyXml.FirewallSettings;
                    this.templateListIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Each call appends an image pair, normal then selected, in the same order it appends the
        /// node. GetSelectImage relies on that pairing.
        /// </summary>
        private int AddNode(int parentNodeID, string nodeName, PC_BasePolicyControl ctrl)
        {
            imgNodes.Images.Add((System.Drawing.Image)Brand.ResourceManager.GetObject(ctrl.ImageName));
            imgNodes.Images.Add((System.Drawing.Image)Brand.ResourceManager.GetObject(ctrl.ImageNameSelected));

            // A parent ID of -1 makes a root node; the returned Id lets a caller attach child
            // pages.
            TreeListNode node = tlTemplatePages.AppendNode(new object[] { nodeName }, parentNodeID);

            ctrl.Dock = DockStyle.Fill;
            ctrl.SALC = this.SALC;
            ctrl.CurrentPolicy = this._currentPolicyXml;
            ctrl.LocalPolicy = this._localPolicyXml;

            node.Tag = ctrl;

            sccTemplatePages.Panel2.Controls.Add(ctrl);

            return node.Id;
        }

        private void LoadPolicyPages()
        {
            // Six root pages, each flagged TemplateEditor; their order fixes the node Ids and so
            // their image pairs.
            AddNode(-1, StringResources.RES_ApplicationExceptionsNodeLabel, new PC_ApplicationExceptionSettings() { TemplateEditor = true });
            AddNode(-1, StringResources.RES_AdvancedExceptionsNodeLabel, new PC_AdvancedExceptionSettings() { TemplateEditor = true });
            AddNode(-1, StringResources.RES_AllowedWebSitesNodeLabel, new PC_AllowedWebSites() { TemplateEditor = true });
            AddNode(-1, StringResources.RES_ProcessProtectionNodeLabel, new PC_ProcessProtection() { TemplateEditor = true });
            AddNode(-1, StringResources.RES_IntrusionDetectionSystemNodeLabel, new PC_NetworkTrafficProtection() { TemplateEditor = true });
            AddNode(-1, StringResources.RES_AssignedPoliciesNodeLabel, new VC_AssignedPolicies() { TemplateEditor = true });
        }

        private void treePolicyPages_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (tlTemplatePages.FocusedNode != null)
            {
                // The panel caption takes the node's text, and then all pages are hidden so only
                // the tagged one is shown.
                sccTemplatePages.Panel2.Text = tlTemplatePages.FocusedNode.GetValue(0).ToString();
                foreach (Control ctrl in sccTemplatePages.Panel2.Controls)
                {
                    ctrl.Visible = false;
                }
                if (tlTemplatePages.FocusedNode.Tag != null)
                {
                    ((PC_BasePolicyControl)tlTemplatePages.FocusedNode.Tag).Visible = true;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveTemplate();
            this.DialogResult = DialogResult.OK;
        }

        private void tlPolicyPages_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TreeList tLst = (TreeList)sender;

            // Right expands the whole subtree only when it is collapsed; Left collapses just the
            // focused node.
            if (e.KeyData == Keys.Right && tLst.FocusedNode.HasChildren && !tLst.FocusedNode.Expanded)
            {
                tLst.FocusedNode.ExpandAll();
            }

            if (e.KeyData == Keys.Left && tLst.FocusedNode.HasChildren)
            {
                tLst.FocusedNode.Expanded = false;
            }
        }

        private void tlPolicyPages_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // Node Id n maps to image 2n when not focused and 2n+1 when focused; for example, Id 2
            // gives 4 or 5.
            e.NodeImageIndex = e.FocusedNode ? e.Node.Id * 2 + 1 : e.Node.Id * 2;
        }

        private void PC_PropertyPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pending page edits are saved first so they count toward templateListIsDirty.
            SaveTemplate();

            // The prompt appears only when something changed and the result is not already OK.
            // Rows in TemplateDataList were changed either way, so the DialogResult tells the
            // caller whether to keep them.
            if (templateListIsDirty && this.DialogResult != DialogResult.OK
                && DialogResult.Yes == XtraMessageBox.Show(
                this,
                StringResources.RES_VC_FirewallTemplateEditor_KeepChangesPrompt,
                StringResources.RES_VC_FirewallTemplateEditor_KeepChangesMessageBoxTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question))
            {
                // Answering Yes turns a cancel-style close into an accepted result.
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches every event handler used above. imgNodes starts with
        /// images from the resource stream, and AddNode appends after them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_FirewallTemplateEditor));
            this.sccTemplatePages = new SplitContainerControl();
            this.tlTemplatePages = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.imgNodes = new DevExpress.Utils.ImageCollection();
            this.lblTemplate = new LabelControl();
            this.lblSiteName = new LabelControl();
            this.cboTemplates = new ComboBoxEdit();
            this.lblSite = new LabelControl();
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.panelControl2 = new PanelControl();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.panelControl3 = new PanelControl();
            this.pnlBlank = new System.Windows.Forms.Panel();
            this.pnlLogo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.sccTemplatePages)).BeginInit();
            this.sccTemplatePages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlTemplatePages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTemplates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.pnlBlank.SuspendLayout();
            this.SuspendLayout();
            // 
            // sccTemplatePages
            // 
            resources.ApplyResources(this.sccTemplatePages, "sccTemplatePages");
            this.sccTemplatePages.Name = "sccTemplatePages";
            this.sccTemplatePages.Panel1.Controls.Add(this.tlTemplatePages);
            resources.ApplyResources(this.sccTemplatePages.Panel1, "sccTemplatePages.Panel1");
            this.sccTemplatePages.Panel2.ShowCaption = true;
            this.sccTemplatePages.SplitterPosition = 222;
            // 
            // tlTemplatePages
            // 
            this.tlTemplatePages.Appearance.FooterPanel.BackColor = System.Drawing.Color.NavajoWhite;
            this.tlTemplatePages.Appearance.FooterPanel.BorderColor = System.Drawing.Color.NavajoWhite;
            this.tlTemplatePages.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlTemplatePages.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlTemplatePages.Appearance.FooterPanel.Options.UseFont = true;
            this.tlTemplatePages.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlTemplatePages.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tlTemplatePages.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlTemplatePages.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlTemplatePages.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlTemplatePages.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(232, 194, 145);
            this.tlTemplatePages.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.tlTemplatePages.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlTemplatePages.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlTemplatePages.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tlTemplatePages.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.OddRow.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.OddRow.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.Preview.BackColor = System.Drawing.Color.Cornsilk;
            this.tlTemplatePages.Appearance.Preview.ForeColor = System.Drawing.Color.Blue;
            this.tlTemplatePages.Appearance.Preview.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.Preview.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.Preview.Options.UseTextOptions = true;
            this.tlTemplatePages.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlTemplatePages.Appearance.Row.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tlTemplatePages.Appearance.Row.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(10, 10, 138);
            this.tlTemplatePages.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.tlTemplatePages.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlTemplatePages.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlTemplatePages.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlTemplatePages.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlTemplatePages, "tlTemplatePages");
            this.tlTemplatePages.Name = "tlTemplatePages";
            this.tlTemplatePages.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlTemplatePages.OptionsBehavior.AutoNodeHeight = false;
            this.tlTemplatePages.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlTemplatePages.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlTemplatePages.OptionsBehavior.Editable = false;
            this.tlTemplatePages.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlTemplatePages.OptionsBehavior.ResizeNodes = false;
            this.tlTemplatePages.OptionsBehavior.SmartMouseHover = false;
            this.tlTemplatePages.OptionsMenu.EnableColumnMenu = false;
            this.tlTemplatePages.OptionsMenu.EnableFooterMenu = false;
            this.tlTemplatePages.OptionsPrint.PrintHorzLines = false;
            this.tlTemplatePages.OptionsPrint.PrintVertLines = false;
            this.tlTemplatePages.OptionsPrint.UsePrintStyles = true;
            this.tlTemplatePages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlTemplatePages.OptionsView.ShowFocusedFrame = false;
            this.tlTemplatePages.OptionsView.ShowHorzLines = false;
            this.tlTemplatePages.OptionsView.ShowIndicator = false;
            this.tlTemplatePages.OptionsView.ShowVertLines = false;
            this.tlTemplatePages.SelectImageList = this.imgNodes;
            this.tlTemplatePages.TreeLineStyle = LineStyle.Percent50;
            this.tlTemplatePages.GetSelectImage += new GetSelectImageEventHandler(this.tlPolicyPages_GetSelectImage);
            this.tlTemplatePages.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treePolicyPages_FocusedNodeChanged);
            this.tlTemplatePages.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tlPolicyPages_PreviewKeyDown);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "TemplatePages";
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
            // lblTemplate
            // 
            this.lblTemplate.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTemplate.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.lblTemplate.Name = "lblTemplate";
            // 
            // lblSiteName
            // 
            this.lblSiteName.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSiteName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.Name = "lblSiteName";
            // 
            // cboTemplates
            // 
            resources.ApplyResources(this.cboTemplates, "cboTemplates");
            this.cboTemplates.Name = "cboTemplates";
            this.cboTemplates.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboTemplates.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboTemplates.Properties.Appearance.Options.UseFont = true;
            this.cboTemplates.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboTemplates.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboTemplates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTemplates.Properties.Buttons"))))});
            this.cboTemplates.Properties.DropDownRows = 15;
            this.cboTemplates.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTemplates.SelectedIndexChanged += new EventHandler(this.cboTemplates_SelectedIndexChanged);
            // 
            // lblSite
            // 
            this.lblSite.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSite.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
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
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.sccTemplatePages);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // pnlBlank
            // 
            this.pnlBlank.Controls.Add(this.lblTemplate);
            this.pnlBlank.Controls.Add(this.lblSiteName);
            this.pnlBlank.Controls.Add(this.cboTemplates);
            this.pnlBlank.Controls.Add(this.lblSite);
            resources.ApplyResources(this.pnlBlank, "pnlBlank");
            this.pnlBlank.Name = "pnlBlank";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Name = "pnlLogo";
            // 
            // VC_FirewallTemplateEditor
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlLogo);
            this.Controls.Add(this.pnlBlank);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VC_FirewallTemplateEditor";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.FormClosing += new FormClosingEventHandler(this.PC_PropertyPage_FormClosing);
            this.Load += new EventHandler(this.VC_TemplateEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccTemplatePages)).EndInit();
            this.sccTemplatePages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlTemplatePages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTemplates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.pnlBlank.ResumeLayout(false);
            this.pnlBlank.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
