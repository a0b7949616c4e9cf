namespace Enterprise.Console.ConsoleTab.Dashboard
{
  partial class RegistrationWidget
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
      if (disposing && (components != null)) {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationWidget));
      this.lblLicenseKey = new DevExpress.XtraEditors.LabelControl();
      this.txtLicenseKey = new DevExpress.XtraEditors.HyperLinkEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.lblStatus = new DevExpress.XtraEditors.LabelControl();
      this.lblLicenseStatusText = new DevExpress.XtraEditors.LabelControl();
      this.lblExpires = new DevExpress.XtraEditors.LabelControl();
      this.lblLicenses = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.lblUsedLocally = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.lblUsedGlobally = new DevExpress.XtraEditors.LabelControl();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.pbStatusIndicator = new DevExpress.XtraEditors.PictureEdit();
      this.pbLicenses = new DevExpress.XtraEditors.PictureEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.lblHyperVUsedGlobally = new DevExpress.XtraEditors.LabelControl();
      this.lblHyperVUsedLocally = new DevExpress.XtraEditors.LabelControl();
      this.lblHyperVEvaluationExpires = new DevExpress.XtraEditors.LabelControl();
      this.lblHyperVExpires = new DevExpress.XtraEditors.LabelControl();
      this.lblStatusHyperV = new DevExpress.XtraEditors.LabelControl();
      this.lblExpiresHyperV = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbStatusIndicator.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbLicenses.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblWidgetTitle
      // 
      this.lblWidgetTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblWidgetTitle.Appearance.Font")));
      this.lblWidgetTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
      // 
      // lblLicenseKey
      // 
      this.lblLicenseKey.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.lblLicenseKey, "lblLicenseKey");
      this.lblLicenseKey.Name = "lblLicenseKey";
      // 
      // txtLicenseKey
      // 
      resources.ApplyResources(this.txtLicenseKey, "txtLicenseKey");
      this.txtLicenseKey.Name = "txtLicenseKey";
      this.txtLicenseKey.Properties.Appearance.Options.UseTextOptions = true;
      this.txtLicenseKey.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.txtLicenseKey.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.txtLicenseKey.Properties.Mask.EditMask = resources.GetString("txtLicenseKey.Properties.Mask.EditMask");
      this.txtLicenseKey.Properties.NullValuePrompt = resources.GetString("txtLicenseKey.Properties.NullValuePrompt");
      this.txtLicenseKey.Properties.ReadOnly = true;
      this.txtLicenseKey.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.txtLicenseKey_OpenLink);
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // lblStatus
      // 
      resources.ApplyResources(this.lblStatus, "lblStatus");
      this.lblStatus.Name = "lblStatus";
      // 
      // lblLicenseStatusText
      // 
      resources.ApplyResources(this.lblLicenseStatusText, "lblLicenseStatusText");
      this.lblLicenseStatusText.Name = "lblLicenseStatusText";
      // 
      // lblExpires
      // 
      resources.ApplyResources(this.lblExpires, "lblExpires");
      this.lblExpires.Name = "lblExpires";
      // 
      // lblLicenses
      // 
      this.lblLicenses.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.lblLicenses, "lblLicenses");
      this.lblLicenses.Name = "lblLicenses";
      // 
      // labelControl5
      // 
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      // 
      // lblUsedLocally
      // 
      this.lblUsedLocally.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.lblUsedLocally, "lblUsedLocally");
      this.lblUsedLocally.Name = "lblUsedLocally";
      // 
      // labelControl7
      // 
      resources.ApplyResources(this.labelControl7, "labelControl7");
      this.labelControl7.Name = "labelControl7";
      // 
      // lblUsedGlobally
      // 
      this.lblUsedGlobally.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.lblUsedGlobally, "lblUsedGlobally");
      this.lblUsedGlobally.Name = "lblUsedGlobally";
      // 
      // labelControl9
      // 
      resources.ApplyResources(this.labelControl9, "labelControl9");
      this.labelControl9.Name = "labelControl9";
      // 
      // pbStatusIndicator
      // 
      resources.ApplyResources(this.pbStatusIndicator, "pbStatusIndicator");
      this.pbStatusIndicator.Name = "pbStatusIndicator";
      this.pbStatusIndicator.Properties.AllowFocused = false;
      this.pbStatusIndicator.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pbStatusIndicator.Properties.Appearance.BackColor")));
      this.pbStatusIndicator.Properties.Appearance.Options.UseBackColor = true;
      this.pbStatusIndicator.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbStatusIndicator.Properties.ShowMenu = false;
      // 
      // pbLicenses
      // 
      resources.ApplyResources(this.pbLicenses, "pbLicenses");
      this.pbLicenses.Name = "pbLicenses";
      this.pbLicenses.Properties.AllowFocused = false;
      this.pbLicenses.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pbLicenses.Properties.Appearance.BackColor")));
      this.pbLicenses.Properties.Appearance.Options.UseBackColor = true;
      this.pbLicenses.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbLicenses.Properties.ShowMenu = false;
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // lblHyperVUsedGlobally
      // 
      this.lblHyperVUsedGlobally.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.lblHyperVUsedGlobally, "lblHyperVUsedGlobally");
      this.lblHyperVUsedGlobally.Name = "lblHyperVUsedGlobally";
      // 
      // lblHyperVUsedLocally
      // 
      this.lblHyperVUsedLocally.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.lblHyperVUsedLocally, "lblHyperVUsedLocally");
      this.lblHyperVUsedLocally.Name = "lblHyperVUsedLocally";
      // 
      // lblHyperVEvaluationExpires
      // 
      this.lblHyperVEvaluationExpires.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      resources.ApplyResources(this.lblHyperVEvaluationExpires, "lblHyperVEvaluationExpires");
      this.lblHyperVEvaluationExpires.Name = "lblHyperVEvaluationExpires";
      // 
      // lblHyperVExpires
      // 
      resources.ApplyResources(this.lblHyperVExpires, "lblHyperVExpires");
      this.lblHyperVExpires.Name = "lblHyperVExpires";
      // 
      // lblStatusHyperV
      // 
      resources.ApplyResources(this.lblStatusHyperV, "lblStatusHyperV");
      this.lblStatusHyperV.Name = "lblStatusHyperV";
      // 
      // lblExpiresHyperV
      // 
      this.lblExpiresHyperV.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      resources.ApplyResources(this.lblExpiresHyperV, "lblExpiresHyperV");
      this.lblExpiresHyperV.Name = "lblExpiresHyperV";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblExpiresHyperV);
      this.Controls.Add(this.lblStatusHyperV);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.lblHyperVUsedGlobally);
      this.Controls.Add(this.lblHyperVUsedLocally);
      this.Controls.Add(this.lblHyperVEvaluationExpires);
      this.Controls.Add(this.lblHyperVExpires);
      this.Controls.Add(this.labelControl7);
      this.Controls.Add(this.pbLicenses);
      this.Controls.Add(this.labelControl9);
      this.Controls.Add(this.pbStatusIndicator);
      this.Controls.Add(this.txtLicenseKey);
      this.Controls.Add(this.labelControl5);
      this.Controls.Add(this.lblLicenseKey);
      this.Controls.Add(this.lblUsedGlobally);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.lblUsedLocally);
      this.Controls.Add(this.lblLicenseStatusText);
      this.Controls.Add(this.lblLicenses);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.lblExpires);
      this.Name = "RegistrationWidget";
      this.Controls.SetChildIndex(this.lblExpires, 0);
      this.Controls.SetChildIndex(this.lblStatus, 0);
      this.Controls.SetChildIndex(this.lblLicenses, 0);
      this.Controls.SetChildIndex(this.lblLicenseStatusText, 0);
      this.Controls.SetChildIndex(this.lblUsedLocally, 0);
      this.Controls.SetChildIndex(this.labelControl2, 0);
      this.Controls.SetChildIndex(this.lblUsedGlobally, 0);
      this.Controls.SetChildIndex(this.lblLicenseKey, 0);
      this.Controls.SetChildIndex(this.labelControl5, 0);
      this.Controls.SetChildIndex(this.txtLicenseKey, 0);
      this.Controls.SetChildIndex(this.pbStatusIndicator, 0);
      this.Controls.SetChildIndex(this.labelControl9, 0);
      this.Controls.SetChildIndex(this.pbLicenses, 0);
      this.Controls.SetChildIndex(this.labelControl7, 0);
      this.Controls.SetChildIndex(this.lblHyperVExpires, 0);
      this.Controls.SetChildIndex(this.lblHyperVEvaluationExpires, 0);
      this.Controls.SetChildIndex(this.lblHyperVUsedLocally, 0);
      this.Controls.SetChildIndex(this.lblHyperVUsedGlobally, 0);
      this.Controls.SetChildIndex(this.labelControl3, 0);
      this.Controls.SetChildIndex(this.labelControl1, 0);
      this.Controls.SetChildIndex(this.lblWidgetTitle, 0);
      this.Controls.SetChildIndex(this.lblStatusHyperV, 0);
      this.Controls.SetChildIndex(this.lblExpiresHyperV, 0);
      ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbStatusIndicator.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbLicenses.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblLicenseKey;
    private DevExpress.XtraEditors.HyperLinkEdit txtLicenseKey;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl lblStatus;
    private DevExpress.XtraEditors.LabelControl lblLicenseStatusText;
    private DevExpress.XtraEditors.LabelControl lblExpires;
    private DevExpress.XtraEditors.LabelControl lblLicenses;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl lblUsedLocally;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl lblUsedGlobally;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.PictureEdit pbStatusIndicator;
    private DevExpress.XtraEditors.PictureEdit pbLicenses;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl lblHyperVUsedGlobally;
    private DevExpress.XtraEditors.LabelControl lblHyperVUsedLocally;
    private DevExpress.XtraEditors.LabelControl lblHyperVEvaluationExpires;
    private DevExpress.XtraEditors.LabelControl lblHyperVExpires;
    private DevExpress.XtraEditors.LabelControl lblStatusHyperV;
    private DevExpress.XtraEditors.LabelControl lblExpiresHyperV;
  }
}
