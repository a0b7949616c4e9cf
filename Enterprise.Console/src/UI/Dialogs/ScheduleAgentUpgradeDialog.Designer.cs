namespace Enterprise.Console.UI.Dialogs
{
    partial class ScheduleAgentUpgradeDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleAgentUpgradeDialog));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grpAgentType = new DevExpress.XtraEditors.GroupControl();
            this.cboAgentTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentTypes = new DevExpress.XtraEditors.LabelControl();
            this.rbPerformNow = new DevExpress.XtraEditors.CheckEdit();
            this.rbFuture = new DevExpress.XtraEditors.CheckEdit();
            this.grpCustom = new DevExpress.XtraEditors.GroupControl();
            this.txtDeploymentTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dteDeploymentDate = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentType)).BeginInit();
            this.grpAgentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerformNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFuture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustom)).BeginInit();
            this.grpCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeploymentTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeploymentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeploymentDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // grpAgentType
            // 
            this.grpAgentType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAgentType.Controls.Add(this.cboAgentTypes);
            this.grpAgentType.Controls.Add(this.lblAgentTypes);
            resources.ApplyResources(this.grpAgentType, "grpAgentType");
            this.grpAgentType.Name = "grpAgentType";
            // 
            // cboAgentTypes
            // 
            resources.ApplyResources(this.cboAgentTypes, "cboAgentTypes");
            this.cboAgentTypes.Name = "cboAgentTypes";
            this.cboAgentTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAgentTypes.Properties.Buttons"))))});
            this.cboAgentTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAgentTypes.SelectedIndexChanged += new System.EventHandler(this.cboAgentTypes_SelectedIndexChanged);
            // 
            // lblAgentTypes
            // 
            this.lblAgentTypes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblAgentTypes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblAgentTypes, "lblAgentTypes");
            this.lblAgentTypes.Name = "lblAgentTypes";
            // 
            // rbPerformNow
            // 
            resources.ApplyResources(this.rbPerformNow, "rbPerformNow");
            this.rbPerformNow.Name = "rbPerformNow";
            this.rbPerformNow.Properties.Caption = resources.GetString("rbPerformNow.Properties.Caption");
            this.rbPerformNow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPerformNow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbPerformNow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbPerformNow.Properties.RadioGroupIndex = 1;
            // 
            // rbFuture
            // 
            resources.ApplyResources(this.rbFuture, "rbFuture");
            this.rbFuture.Name = "rbFuture";
            this.rbFuture.Properties.Caption = resources.GetString("rbFuture.Properties.Caption");
            this.rbFuture.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFuture.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbFuture.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbFuture.Properties.RadioGroupIndex = 1;
            this.rbFuture.TabStop = false;
            this.rbFuture.CheckedChanged += new System.EventHandler(this.rbFuture_CheckedChanged);
            // 
            // grpCustom
            // 
            this.grpCustom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpCustom.Controls.Add(this.txtDeploymentTime);
            this.grpCustom.Controls.Add(this.labelControl2);
            this.grpCustom.Controls.Add(this.labelControl1);
            this.grpCustom.Controls.Add(this.dteDeploymentDate);
            resources.ApplyResources(this.grpCustom, "grpCustom");
            this.grpCustom.Name = "grpCustom";
            // 
            // txtDeploymentTime
            // 
            resources.ApplyResources(this.txtDeploymentTime, "txtDeploymentTime");
            this.txtDeploymentTime.Name = "txtDeploymentTime";
            this.txtDeploymentTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.txtDeploymentTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDeploymentTime.Properties.EditFormat.FormatString = "HH:mm";
            this.txtDeploymentTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDeploymentTime.Properties.Mask.EditMask = resources.GetString("txtDeploymentTime.Properties.Mask.EditMask");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // dteDeploymentDate
            // 
            resources.ApplyResources(this.dteDeploymentDate, "dteDeploymentDate");
            this.dteDeploymentDate.Name = "dteDeploymentDate";
            this.dteDeploymentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteDeploymentDate.Properties.Buttons"))))});
            this.dteDeploymentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDeploymentDate.Properties.VistaTimeProperties.DisplayFormat.FormatString = "G";
            this.dteDeploymentDate.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteDeploymentDate.Properties.VistaTimeProperties.EditFormat.FormatString = "G";
            this.dteDeploymentDate.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteDeploymentDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dteDeploymentDate.Properties.VistaTimeProperties.Mask.EditMask");
            // 
            // ScheduleAgentUpgradeDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpCustom);
            this.Controls.Add(this.rbPerformNow);
            this.Controls.Add(this.rbFuture);
            this.Controls.Add(this.grpAgentType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleAgentUpgradeDialog";
            this.Load += new System.EventHandler(this.ScheduleAgentUpgrades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentType)).EndInit();
            this.grpAgentType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerformNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFuture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustom)).EndInit();
            this.grpCustom.ResumeLayout(false);
            this.grpCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeploymentTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeploymentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeploymentDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl grpAgentType;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgentTypes;
        private DevExpress.XtraEditors.LabelControl lblAgentTypes;
        private DevExpress.XtraEditors.CheckEdit rbPerformNow;
        private DevExpress.XtraEditors.CheckEdit rbFuture;
        private DevExpress.XtraEditors.GroupControl grpCustom;
        private DevExpress.XtraEditors.TimeEdit txtDeploymentTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dteDeploymentDate;
    }
}
