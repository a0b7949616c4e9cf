namespace Enterprise.Console.UI.VssConfiguration
{
    partial class VC_AgentPackageCreation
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AgentPackageCreation));
            this.lblPackageType = new DevExpress.XtraEditors.LabelControl();
            this.lblSaveTo = new DevExpress.XtraEditors.LabelControl();
            this.txtSaveTo = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveTo = new DevExpress.XtraEditors.SimpleButton();
            this.cmbPackageType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbAgentPolicy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentPolicy = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentType = new DevExpress.XtraEditors.LabelControl();
            this.cmbAgentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cmbAgentLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPackageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentLanguage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // lblPackageType
            // 
            resources.ApplyResources(this.lblPackageType, "lblPackageType");
            this.lblPackageType.Name = "lblPackageType";
            // 
            // lblSaveTo
            // 
            resources.ApplyResources(this.lblSaveTo, "lblSaveTo");
            this.lblSaveTo.Name = "lblSaveTo";
            // 
            // txtSaveTo
            // 
            resources.ApplyResources(this.txtSaveTo, "txtSaveTo");
            this.txtSaveTo.Name = "txtSaveTo";
            // 
            // btnSaveTo
            // 
            resources.ApplyResources(this.btnSaveTo, "btnSaveTo");
            this.btnSaveTo.Name = "btnSaveTo";
            this.btnSaveTo.Click += new System.EventHandler(this.btnSaveTo_Click);
            // 
            // cmbPackageType
            // 
            resources.ApplyResources(this.cmbPackageType, "cmbPackageType");
            this.cmbPackageType.Name = "cmbPackageType";
            this.cmbPackageType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPackageType.Properties.Buttons"))))});
            this.cmbPackageType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPackageType.SelectedValueChanged += new System.EventHandler(this.cmbPackageType_SelectedValueChanged);
            // 
            // cmbAgentPolicy
            // 
            resources.ApplyResources(this.cmbAgentPolicy, "cmbAgentPolicy");
            this.cmbAgentPolicy.Name = "cmbAgentPolicy";
            this.cmbAgentPolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAgentPolicy.Properties.Buttons"))))});
            this.cmbAgentPolicy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAgentPolicy.SelectedValueChanged += new System.EventHandler(this.cmbPolicy_SelectedValueChanged);
            // 
            // lblAgentPolicy
            // 
            resources.ApplyResources(this.lblAgentPolicy, "lblAgentPolicy");
            this.lblAgentPolicy.Name = "lblAgentPolicy";
            // 
            // lblAgentType
            // 
            resources.ApplyResources(this.lblAgentType, "lblAgentType");
            this.lblAgentType.Name = "lblAgentType";
            // 
            // cmbAgentType
            // 
            resources.ApplyResources(this.cmbAgentType, "cmbAgentType");
            this.cmbAgentType.Name = "cmbAgentType";
            this.cmbAgentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAgentType.Properties.Buttons"))))});
            this.cmbAgentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAgentType.SelectedValueChanged += new System.EventHandler(this.cmbAgentType_SelectedValueChanged);
            // 
            // lblAgentLanguage
            // 
            resources.ApplyResources(this.lblAgentLanguage, "lblAgentLanguage");
            this.lblAgentLanguage.Name = "lblAgentLanguage";
            // 
            // cmbAgentLanguage
            // 
            resources.ApplyResources(this.cmbAgentLanguage, "cmbAgentLanguage");
            this.cmbAgentLanguage.Name = "cmbAgentLanguage";
            this.cmbAgentLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAgentLanguage.Properties.Buttons"))))});
            this.cmbAgentLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAgentLanguage.SelectedValueChanged += new System.EventHandler(this.cmbLanguage_SelectedValueChanged);
            // 
            // VC_AgentPackageCreation
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblAgentLanguage);
            this.Controls.Add(this.cmbAgentLanguage);
            this.Controls.Add(this.lblAgentType);
            this.Controls.Add(this.cmbAgentType);
            this.Controls.Add(this.lblAgentPolicy);
            this.Controls.Add(this.cmbAgentPolicy);
            this.Controls.Add(this.cmbPackageType);
            this.Controls.Add(this.btnSaveTo);
            this.Controls.Add(this.txtSaveTo);
            this.Controls.Add(this.lblSaveTo);
            this.Controls.Add(this.lblPackageType);
            this.Name = "VC_AgentPackageCreation";
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPackageType, 0);
            this.Controls.SetChildIndex(this.lblSaveTo, 0);
            this.Controls.SetChildIndex(this.txtSaveTo, 0);
            this.Controls.SetChildIndex(this.btnSaveTo, 0);
            this.Controls.SetChildIndex(this.cmbPackageType, 0);
            this.Controls.SetChildIndex(this.cmbAgentPolicy, 0);
            this.Controls.SetChildIndex(this.lblAgentPolicy, 0);
            this.Controls.SetChildIndex(this.cmbAgentType, 0);
            this.Controls.SetChildIndex(this.lblAgentType, 0);
            this.Controls.SetChildIndex(this.cmbAgentLanguage, 0);
            this.Controls.SetChildIndex(this.lblAgentLanguage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPackageType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAgentLanguage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPackageType;
        private DevExpress.XtraEditors.LabelControl lblSaveTo;
        private DevExpress.XtraEditors.TextEdit txtSaveTo;
        private DevExpress.XtraEditors.SimpleButton btnSaveTo;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPackageType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAgentPolicy;
        private DevExpress.XtraEditors.LabelControl lblAgentPolicy;
        private DevExpress.XtraEditors.LabelControl lblAgentType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAgentType;
        private DevExpress.XtraEditors.LabelControl lblAgentLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAgentLanguage;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
