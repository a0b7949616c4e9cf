namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonUI.Help;

    /// <summary>
    /// Roaming agent installation: the address roaming agents use to reach the site, how long
    /// they wait for it, and the roaming installers made so far, which can be deactivated here.
    /// </summary>
    public class VC_RoamingAgentInstallation : VC_BaseConfigurationControl
    {
        private LabelControl lblRoamingUrl;
        private TextEdit txtRoamingUrl;
        private LabelControl lblPollingTimeout;
        private SpinEdit txtPollingTimeout;
        private LabelControl lblInstallers;
        private GridControl grdInstallers;
        private GridView gvInstallers;
        private GridColumn colPolicyName;
        private GridColumn colCreatedBy;
        private GridColumn colExpiresAt;
        private GridColumn colMaxInstalls;
        private GridColumn colInstalls;
        private GridColumn colInactive;
        private SimpleButton btnDeactivate;

        /// <summary>
        /// The installer whose row is focused when the page loads.
        /// </summary>
        public string SelectedInstallerGUID { get; set; }

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_ROAMING_AGENT_INSTALLATION; }
        }

        public VC_RoamingAgentInstallation()
        {
            this.InitializeComponent();
            if (!base.DesignMode)
            {
                this.lblPageTitle.Text = StringResources.RES_VC_Roaming_Agent_Installation_PageTitle;
            }
        }

        private void VC_RoamingAgentInstallation_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                this.pb32x32.Image = Brand.Roaming32;
            }
        }

        public override void LoadConfigValues()
        {
            this.ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            base.ResetConfigValues();
            this.txtRoamingUrl.Text = _localConfig.RoamingUrl;
            this.txtPollingTimeout.Value = _localConfig.RoamingPollingTimeoutInMinutes;
            // Installers load before EnableControls because the Deactivate button depends on the
            // focused row.
            this.LoadInstallers();
            this.EnableControls();
        }

        private void LoadInstallers()
        {
            try
            {
                List<InstallerDAO> installers = _salc.GetAllInstallers();
                this.grdInstallers.DataSource = installers;
                // The focus target is by GUID. If no installer matches, including a null GUID, the
                // grid's default focus is kept.
                InstallerDAO selected = installers.FirstOrDefault(i => i.INSTALLERGUID == this.SelectedInstallerGUID);
                if (selected != null)
                {
                    // IndexOf gives a position in the list. GetRowHandle turns it into the view's
                    // row handle, which differs once the grid is sorted.
                    this.gvInstallers.FocusedRowHandle = this.gvInstallers.GetRowHandle(installers.IndexOf(selected));
                }
            }
            catch (Exception ex)
            {
                // A load failure is only logged, and the grid keeps whatever it showed before.
                Logger.Instance.Error(ex, "Failed to load the roaming installers.");
            }
        }

        public override bool SaveConfigValues()
        {
            _localConfig.RoamingUrl = this.txtRoamingUrl.Text.Trim();
            // The spin box is limited in the designer to whole numbers up to 100000, so the cast
            // loses nothing.
            _localConfig.RoamingPollingTimeoutInMinutes = (int)this.txtPollingTimeout.Value;
            return true;
        }

        public override bool IsDirty()
        {
            // A null stored address counts as empty, so an unset address with an empty box is not
            // a change.
            return _localConfig != null &&
                   ((_localConfig.RoamingUrl ?? string.Empty) != this.txtRoamingUrl.Text.Trim() ||
                    _localConfig.RoamingPollingTimeoutInMinutes != (int)this.txtPollingTimeout.Value);
        }

        public override void EnableControls()
        {
            base.EnableControls();
            if (!base.IsReadOnly)
            {
                InstallerDAO installer = this.gvInstallers.GetFocusedRow() as InstallerDAO;
                // Disabled when no row is focused, as with an empty grid, or when the installer is
                // already inactive.
                this.btnDeactivate.Enabled = installer != null && !installer.INACTIVE;
            }
        }

        private void gvInstallers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_salc != null)
            {
                this.EnableControls();
            }
        }

        /// <summary>
        /// Deactivation takes effect on the site at once; it is not part of the page's save.
        /// </summary>
        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            InstallerDAO installer = this.gvInstallers.GetFocusedRow() as InstallerDAO;
            if (installer != null)
            {
                _salc.DeactivateRoamingInstallers(installer.INSTALLERGUID);
                // Remembering the GUID keeps the same installer focused after the reload. The
                // reload then shows it as inactive and disables the button.
                this.SelectedInstallerGUID = installer.INSTALLERGUID;
                this.LoadInstallers();
                this.EnableControls();
            }
        }

        /// <summary>
        /// Each field name must match an InstallerDAO property. The name is derived from it, for
        /// example "POLICYNAME" gives "colPOLICYNAME".
        /// </summary>
        private static GridColumn Column(string caption, string fieldName, int index)
        {
            return new GridColumn { Caption = caption, FieldName = fieldName, Name = "col" + fieldName, Visible = true, VisibleIndex = index };
        }

        private void InitializeComponent()
        {
            this.lblRoamingUrl = new LabelControl();
            this.txtRoamingUrl = new TextEdit();
            this.lblPollingTimeout = new LabelControl();
            this.txtPollingTimeout = new SpinEdit();
            this.lblInstallers = new LabelControl();
            this.grdInstallers = new GridControl();
            this.gvInstallers = new GridView();
            this.colPolicyName = Column("Policy", "POLICYNAME", 0);
            this.colCreatedBy = Column("Created by", "CREATED_BY", 1);
            this.colExpiresAt = Column("Expires", "EXPIRES_AT", 2);
            this.colMaxInstalls = Column("Installations allowed", "MAX_INSTALLS_ALLOWED", 3);
            this.colInstalls = Column("Installations", "SUCCESSFULL_INSTALLS_COUNT", 4);
            this.colInactive = Column("Inactive", "INACTIVE", 5);
            this.btnDeactivate = new SimpleButton();
            ((ISupportInitialize)(this.txtRoamingUrl.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPollingTimeout.Properties)).BeginInit();
            ((ISupportInitialize)(this.grdInstallers)).BeginInit();
            ((ISupportInitialize)(this.gvInstallers)).BeginInit();
            base.SuspendLayout();
            // 
            // lblRoamingUrl
            // 
            this.lblRoamingUrl.Location = new System.Drawing.Point(19, 60);
            this.lblRoamingUrl.Name = "lblRoamingUrl";
            this.lblRoamingUrl.Text = "Roaming address:";
            // 
            // txtRoamingUrl
            // 
            this.txtRoamingUrl.Location = new System.Drawing.Point(170, 57);
            this.txtRoamingUrl.Name = "txtRoamingUrl";
            this.txtRoamingUrl.Size = new System.Drawing.Size(300, 20);
            this.txtRoamingUrl.TabIndex = 0;
            // 
            // lblPollingTimeout
            // 
            this.lblPollingTimeout.Location = new System.Drawing.Point(19, 86);
            this.lblPollingTimeout.Name = "lblPollingTimeout";
            this.lblPollingTimeout.Text = "Polling timeout (minutes):";
            // 
            // txtPollingTimeout
            // 
            this.txtPollingTimeout.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPollingTimeout.Location = new System.Drawing.Point(170, 83);
            this.txtPollingTimeout.Name = "txtPollingTimeout";
            this.txtPollingTimeout.Properties.IsFloatValue = false;
            this.txtPollingTimeout.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
            this.txtPollingTimeout.Size = new System.Drawing.Size(80, 20);
            this.txtPollingTimeout.TabIndex = 1;
            // 
            // lblInstallers
            // 
            this.lblInstallers.Location = new System.Drawing.Point(19, 118);
            this.lblInstallers.Name = "lblInstallers";
            this.lblInstallers.Text = "Roaming installers:";
            // 
            // grdInstallers
            // 
            this.grdInstallers.Location = new System.Drawing.Point(19, 138);
            this.grdInstallers.MainView = this.gvInstallers;
            this.grdInstallers.Name = "grdInstallers";
            this.grdInstallers.Size = new System.Drawing.Size(520, 200);
            this.grdInstallers.TabIndex = 2;
            this.grdInstallers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvInstallers });
            // 
            // gvInstallers
            // 
            this.gvInstallers.Columns.AddRange(new GridColumn[] { this.colPolicyName, this.colCreatedBy, this.colExpiresAt, this.colMaxInstalls, this.colInstalls, this.colInactive });
            this.gvInstallers.GridControl = this.grdInstallers;
            this.gvInstallers.Name = "gvInstallers";
            this.gvInstallers.OptionsBehavior.Editable = false;
            this.gvInstallers.OptionsView.ShowGroupPanel = false;
            this.gvInstallers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInstallers_FocusedRowChanged);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Location = new System.Drawing.Point(419, 344);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(120, 23);
            this.btnDeactivate.TabIndex = 3;
            this.btnDeactivate.Text = "Deactivate Installer";
            this.btnDeactivate.Click += new EventHandler(this.btnDeactivate_Click);
            // 
            // VC_RoamingAgentInstallation
            // 
            base.Controls.Add(this.btnDeactivate);
            base.Controls.Add(this.grdInstallers);
            base.Controls.Add(this.lblInstallers);
            base.Controls.Add(this.txtPollingTimeout);
            base.Controls.Add(this.lblPollingTimeout);
            base.Controls.Add(this.txtRoamingUrl);
            base.Controls.Add(this.lblRoamingUrl);
            base.Name = "VC_RoamingAgentInstallation";
            this.ImageName = "Roaming16";
            this.ImageNameSelected = "Roaming16";
            base.Load += new EventHandler(this.VC_RoamingAgentInstallation_Load);
            ((ISupportInitialize)(this.txtRoamingUrl.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPollingTimeout.Properties)).EndInit();
            ((ISupportInitialize)(this.grdInstallers)).EndInit();
            ((ISupportInitialize)(this.gvInstallers)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
