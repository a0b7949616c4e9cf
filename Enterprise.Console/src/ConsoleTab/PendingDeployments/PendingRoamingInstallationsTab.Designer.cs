namespace Enterprise.Console.ConsoleTab.PendingDeployments
{
    partial class PendingRoamingInstallationsTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlShowRejectedComputers;
        private DevExpress.XtraEditors.HyperLinkEdit hlShowRejectedComputers;
        private DevExpress.XtraGrid.GridControl grdPendingRoamingInstallations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPendingRoamingInstallations;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentGuid;
        private DevExpress.XtraGrid.Columns.GridColumn colInstallerGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colInstall;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentNameOrIp;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicy;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateAt;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoInstallButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoPolicies;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repoLinkEnableRoaming;
        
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingRoamingInstallationsTab));
            this.pnlShowRejectedComputers = new DevExpress.XtraEditors.PanelControl();
            this.hlShowRejectedComputers = new DevExpress.XtraEditors.HyperLinkEdit();
            this.grdPendingRoamingInstallations = new DevExpress.XtraGrid.GridControl();
            this.gvPendingRoamingInstallations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAgentGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstallerGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstall = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentNameOrIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoInstallButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoPolicies = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repoLinkEnableRoaming = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlShowRejectedComputers)).BeginInit();
            this.pnlShowRejectedComputers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlShowRejectedComputers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPendingRoamingInstallations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPendingRoamingInstallations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInstallButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPolicies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLinkEnableRoaming)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlShowRejectedComputers
            // 
            resources.ApplyResources(this.pnlShowRejectedComputers, "pnlShowRejectedComputers");
            this.pnlShowRejectedComputers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlShowRejectedComputers.Controls.Add(this.hlShowRejectedComputers);
            this.pnlShowRejectedComputers.Name = "pnlShowRejectedComputers";
            // 
            // hlShowRejectedComputers
            // 
            resources.ApplyResources(this.hlShowRejectedComputers, "hlShowRejectedComputers");
            this.hlShowRejectedComputers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlShowRejectedComputers.Name = "hlShowRejectedComputers";
            this.hlShowRejectedComputers.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlShowRejectedComputers.Properties.Appearance.BackColor")));
            this.hlShowRejectedComputers.Properties.Appearance.Options.UseBackColor = true;
            this.hlShowRejectedComputers.Properties.Appearance.Options.UseTextOptions = true;
            this.hlShowRejectedComputers.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hlShowRejectedComputers.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.hlShowRejectedComputers.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hlShowRejectedComputers.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlShowRejectedComputers.Properties.Mask.EditMask = resources.GetString("hlShowRejectedComputers.Properties.Mask.EditMask");
            this.hlShowRejectedComputers.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlShowRejectedComputers.Properties.Mask.IgnoreMaskBlank")));
            this.hlShowRejectedComputers.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlShowRejectedComputers.Properties.Mask.SaveLiteral")));
            this.hlShowRejectedComputers.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlShowRejectedComputers.Properties.Mask.ShowPlaceHolders")));
            this.hlShowRejectedComputers.Properties.NullValuePrompt = resources.GetString("hlShowRejectedComputers.Properties.NullValuePrompt");
            this.hlShowRejectedComputers.Properties.ReadOnly = true;
            this.hlShowRejectedComputers.Properties.UseParentBackground = true;
            this.hlShowRejectedComputers.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlShowRejectedComputers_OpenLink);
            // 
            // grdPendingRoamingInstallations
            // 
            resources.ApplyResources(this.grdPendingRoamingInstallations, "grdPendingRoamingInstallations");
            this.grdPendingRoamingInstallations.MainView = this.gvPendingRoamingInstallations;
            this.grdPendingRoamingInstallations.Name = "grdPendingRoamingInstallations";
            this.grdPendingRoamingInstallations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoInstallButton,
            this.repoPolicies,
            this.repoLinkEnableRoaming});
            this.grdPendingRoamingInstallations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPendingRoamingInstallations});
            this.grdPendingRoamingInstallations.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdPendingRoamingInstallations_MouseUp);
            // 
            // gvPendingRoamingInstallations
            // 
            this.gvPendingRoamingInstallations.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvPendingRoamingInstallations.Appearance.EvenRow.BackColor")));
            this.gvPendingRoamingInstallations.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPendingRoamingInstallations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAgentGuid,
            this.colInstallerGUID,
            this.colPolicyGUID,
            this.colInstall,
            this.colAgentNameOrIp,
            this.colPolicy,
            this.colUpdateAt});
            this.gvPendingRoamingInstallations.CustomizationFormBounds = new System.Drawing.Rectangle(398, 262, 208, 191);
            this.gvPendingRoamingInstallations.GridControl = this.grdPendingRoamingInstallations;
            this.gvPendingRoamingInstallations.Name = "gvPendingRoamingInstallations";
            this.gvPendingRoamingInstallations.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gvPendingRoamingInstallations.OptionsCustomization.AllowGroup = false;
            this.gvPendingRoamingInstallations.OptionsFilter.AllowFilterEditor = false;
            this.gvPendingRoamingInstallations.OptionsFind.AllowFindPanel = false;
            this.gvPendingRoamingInstallations.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPendingRoamingInstallations.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvPendingRoamingInstallations.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPendingRoamingInstallations.OptionsSelection.MultiSelect = true;
            this.gvPendingRoamingInstallations.OptionsView.ColumnAutoWidth = false;
            this.gvPendingRoamingInstallations.OptionsView.ShowGroupPanel = false;
            this.gvPendingRoamingInstallations.OptionsView.ShowIndicator = false;
            this.gvPendingRoamingInstallations.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPendingRoamingInstallations.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvPendingRoamingInstallations.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPendingRoamingInstallations_CustomDrawCell);
            this.gvPendingRoamingInstallations.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvPendingRoamingInstallations_CustomRowCellEdit);
            this.gvPendingRoamingInstallations.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvPendingRoamingInstallations_ShowingEditor);
            // 
            // colAgentGuid
            // 
            resources.ApplyResources(this.colAgentGuid, "colAgentGuid");
            this.colAgentGuid.FieldName = "AGENTGUID";
            this.colAgentGuid.Name = "colAgentGuid";
            this.colAgentGuid.OptionsColumn.AllowEdit = false;
            this.colAgentGuid.OptionsColumn.AllowFocus = false;
            this.colAgentGuid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAgentGuid.OptionsColumn.ReadOnly = true;
            // 
            // colInstallerGUID
            // 
            resources.ApplyResources(this.colInstallerGUID, "colInstallerGUID");
            this.colInstallerGUID.FieldName = "INSTALLERGUID";
            this.colInstallerGUID.Name = "colInstallerGUID";
            this.colInstallerGUID.OptionsColumn.AllowEdit = false;
            this.colInstallerGUID.OptionsColumn.AllowFocus = false;
            this.colInstallerGUID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInstallerGUID.OptionsColumn.ReadOnly = true;
            // 
            // colPolicyGUID
            // 
            resources.ApplyResources(this.colPolicyGUID, "colPolicyGUID");
            this.colPolicyGUID.FieldName = "POLICYGUID";
            this.colPolicyGUID.Name = "colPolicyGUID";
            this.colPolicyGUID.OptionsColumn.AllowEdit = false;
            // 
            // colInstall
            // 
            this.colInstall.AppearanceCell.Options.UseTextOptions = true;
            this.colInstall.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInstall.AppearanceHeader.Options.UseTextOptions = true;
            this.colInstall.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colInstall, "colInstall");
            this.colInstall.Name = "colInstall";
            this.colInstall.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colInstall.OptionsColumn.AllowShowHide = false;
            this.colInstall.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInstall.OptionsFilter.AllowAutoFilter = false;
            this.colInstall.OptionsFilter.AllowFilter = false;
            // 
            // colAgentNameOrIp
            // 
            resources.ApplyResources(this.colAgentNameOrIp, "colAgentNameOrIp");
            this.colAgentNameOrIp.FieldName = "AGENTNAMEORIP";
            this.colAgentNameOrIp.Name = "colAgentNameOrIp";
            this.colAgentNameOrIp.OptionsColumn.AllowEdit = false;
            this.colAgentNameOrIp.OptionsColumn.AllowFocus = false;
            this.colAgentNameOrIp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAgentNameOrIp.OptionsColumn.ReadOnly = true;
            // 
            // colPolicy
            // 
            resources.ApplyResources(this.colPolicy, "colPolicy");
            this.colPolicy.FieldName = "POLICYNAME";
            this.colPolicy.Name = "colPolicy";
            this.colPolicy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUpdateAt
            // 
            resources.ApplyResources(this.colUpdateAt, "colUpdateAt");
            this.colUpdateAt.DisplayFormat.FormatString = "G";
            this.colUpdateAt.FieldName = "CREATEDAT";
            this.colUpdateAt.Name = "colUpdateAt";
            this.colUpdateAt.OptionsColumn.AllowEdit = false;
            this.colUpdateAt.OptionsColumn.AllowFocus = false;
            this.colUpdateAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colUpdateAt.OptionsColumn.ReadOnly = true;
            // 
            // repoInstallButton
            // 
            resources.ApplyResources(this.repoInstallButton, "repoInstallButton");
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseFont = true;
            this.repoInstallButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repoInstallButton.Buttons"))), resources.GetString("repoInstallButton.Buttons1"), ((int)(resources.GetObject("repoInstallButton.Buttons2"))), ((bool)(resources.GetObject("repoInstallButton.Buttons3"))), ((bool)(resources.GetObject("repoInstallButton.Buttons4"))), ((bool)(resources.GetObject("repoInstallButton.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repoInstallButton.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repoInstallButton.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repoInstallButton.Buttons8"), resources.GetObject("repoInstallButton.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repoInstallButton.Buttons10"))), ((bool)(resources.GetObject("repoInstallButton.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repoInstallButton.Buttons12"))), resources.GetString("repoInstallButton.Buttons13"), ((int)(resources.GetObject("repoInstallButton.Buttons14"))), ((bool)(resources.GetObject("repoInstallButton.Buttons15"))), ((bool)(resources.GetObject("repoInstallButton.Buttons16"))), ((bool)(resources.GetObject("repoInstallButton.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repoInstallButton.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("repoInstallButton.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repoInstallButton.Buttons20"), resources.GetObject("repoInstallButton.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repoInstallButton.Buttons22"))), ((bool)(resources.GetObject("repoInstallButton.Buttons23"))))});
            this.repoInstallButton.Name = "repoInstallButton";
            this.repoInstallButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoInstallButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoInstallButton_ButtonClick);
            // 
            // repoPolicies
            // 
            resources.ApplyResources(this.repoPolicies, "repoPolicies");
            this.repoPolicies.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repoPolicies.Buttons"))))});
            this.repoPolicies.Name = "repoPolicies";
            this.repoPolicies.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoPolicies.SelectedIndexChanged += new System.EventHandler(this.repoPolicies_SelectedIndexChanged);
            this.repoPolicies.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repoPolicies_ParseEditValue);
            // 
            // repoLinkEnableRoaming
            // 
            this.repoLinkEnableRoaming.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repoLinkEnableRoaming.Appearance.BackColor")));
            this.repoLinkEnableRoaming.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repoLinkEnableRoaming, "repoLinkEnableRoaming");
            this.repoLinkEnableRoaming.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoLinkEnableRoaming.Name = "repoLinkEnableRoaming";
            this.repoLinkEnableRoaming.Click += new System.EventHandler(this.repoLinkEnableRoaming_Click);
            // 
            // PendingRoamingInstallationsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdPendingRoamingInstallations);
            this.Controls.Add(this.pnlShowRejectedComputers);
            this.Name = "PendingRoamingInstallationsTab";
            this.Load += new System.EventHandler(this.PendingRoamingInstallationsTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlShowRejectedComputers)).EndInit();
            this.pnlShowRejectedComputers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlShowRejectedComputers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPendingRoamingInstallations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPendingRoamingInstallations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInstallButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPolicies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLinkEnableRoaming)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
