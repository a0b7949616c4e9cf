namespace ZENVIVIO.Business.CommonUI.BypassKey
{
    partial class LicenseInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseInfo));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtKeyName = new DevExpress.XtraEditors.TextEdit();
            this.deExpires = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboProductCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLicenseCount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpires.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpires.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtKeyName
            // 
            resources.ApplyResources(this.txtKeyName, "txtKeyName");
            this.txtKeyName.Name = "txtKeyName";
            this.txtKeyName.Properties.AccessibleDescription = resources.GetString("txtKeyName.Properties.AccessibleDescription");
            this.txtKeyName.Properties.AccessibleName = resources.GetString("txtKeyName.Properties.AccessibleName");
            this.txtKeyName.Properties.AutoHeight = ((bool)(resources.GetObject("txtKeyName.Properties.AutoHeight")));
            this.txtKeyName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtKeyName.Properties.Mask.AutoComplete")));
            this.txtKeyName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtKeyName.Properties.Mask.BeepOnError")));
            this.txtKeyName.Properties.Mask.EditMask = resources.GetString("txtKeyName.Properties.Mask.EditMask");
            this.txtKeyName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtKeyName.Properties.Mask.IgnoreMaskBlank")));
            this.txtKeyName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtKeyName.Properties.Mask.MaskType")));
            this.txtKeyName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtKeyName.Properties.Mask.PlaceHolder")));
            this.txtKeyName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtKeyName.Properties.Mask.SaveLiteral")));
            this.txtKeyName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtKeyName.Properties.Mask.ShowPlaceHolders")));
            this.txtKeyName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtKeyName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtKeyName.Properties.MaxLength = 255;
            this.txtKeyName.Properties.NullValuePrompt = resources.GetString("txtKeyName.Properties.NullValuePrompt");
            this.txtKeyName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtKeyName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // deExpires
            // 
            resources.ApplyResources(this.deExpires, "deExpires");
            this.deExpires.Name = "deExpires";
            this.deExpires.Properties.AccessibleDescription = resources.GetString("deExpires.Properties.AccessibleDescription");
            this.deExpires.Properties.AccessibleName = resources.GetString("deExpires.Properties.AccessibleName");
            this.deExpires.Properties.AutoHeight = ((bool)(resources.GetObject("deExpires.Properties.AutoHeight")));
            this.deExpires.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deExpires.Properties.Buttons"))))});
            this.deExpires.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deExpires.Properties.Mask.AutoComplete")));
            this.deExpires.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("deExpires.Properties.Mask.BeepOnError")));
            this.deExpires.Properties.Mask.EditMask = resources.GetString("deExpires.Properties.Mask.EditMask");
            this.deExpires.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deExpires.Properties.Mask.IgnoreMaskBlank")));
            this.deExpires.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deExpires.Properties.Mask.MaskType")));
            this.deExpires.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("deExpires.Properties.Mask.PlaceHolder")));
            this.deExpires.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("deExpires.Properties.Mask.SaveLiteral")));
            this.deExpires.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deExpires.Properties.Mask.ShowPlaceHolders")));
            this.deExpires.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deExpires.Properties.Mask.UseMaskAsDisplayFormat")));
            this.deExpires.Properties.NullValuePrompt = resources.GetString("deExpires.Properties.NullValuePrompt");
            this.deExpires.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deExpires.Properties.NullValuePromptShowForEmptyValue")));
            this.deExpires.Properties.VistaTimeProperties.AccessibleDescription = resources.GetString("deExpires.Properties.VistaTimeProperties.AccessibleDescription");
            this.deExpires.Properties.VistaTimeProperties.AccessibleName = resources.GetString("deExpires.Properties.VistaTimeProperties.AccessibleName");
            this.deExpires.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.AutoHeight")));
            this.deExpires.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deExpires.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.deExpires.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.deExpires.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("deExpires.Properties.VistaTimeProperties.Mask.EditMask");
            this.deExpires.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.deExpires.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.MaskType")));
            this.deExpires.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.deExpires.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.deExpires.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.deExpires.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.deExpires.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("deExpires.Properties.VistaTimeProperties.NullValuePrompt");
            this.deExpires.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deExpires.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboProductCode
            // 
            resources.ApplyResources(this.cboProductCode, "cboProductCode");
            this.cboProductCode.Name = "cboProductCode";
            this.cboProductCode.Properties.AccessibleDescription = resources.GetString("cboProductCode.Properties.AccessibleDescription");
            this.cboProductCode.Properties.AccessibleName = resources.GetString("cboProductCode.Properties.AccessibleName");
            this.cboProductCode.Properties.AutoHeight = ((bool)(resources.GetObject("cboProductCode.Properties.AutoHeight")));
            this.cboProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboProductCode.Properties.Buttons"))))});
            this.cboProductCode.Properties.NullValuePrompt = resources.GetString("cboProductCode.Properties.NullValuePrompt");
            this.cboProductCode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboProductCode.Properties.NullValuePromptShowForEmptyValue")));
            this.cboProductCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // cboStatus
            // 
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Properties.AccessibleDescription = resources.GetString("cboStatus.Properties.AccessibleDescription");
            this.cboStatus.Properties.AccessibleName = resources.GetString("cboStatus.Properties.AccessibleName");
            this.cboStatus.Properties.AutoHeight = ((bool)(resources.GetObject("cboStatus.Properties.AutoHeight")));
            this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboStatus.Properties.Buttons"))))});
            this.cboStatus.Properties.NullValuePrompt = resources.GetString("cboStatus.Properties.NullValuePrompt");
            this.cboStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.cboStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // txtLicenseCount
            // 
            resources.ApplyResources(this.txtLicenseCount, "txtLicenseCount");
            this.txtLicenseCount.Name = "txtLicenseCount";
            this.txtLicenseCount.Properties.AccessibleDescription = resources.GetString("txtLicenseCount.Properties.AccessibleDescription");
            this.txtLicenseCount.Properties.AccessibleName = resources.GetString("txtLicenseCount.Properties.AccessibleName");
            this.txtLicenseCount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLicenseCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLicenseCount.Properties.AutoHeight = ((bool)(resources.GetObject("txtLicenseCount.Properties.AutoHeight")));
            this.txtLicenseCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLicenseCount.Properties.Mask.AutoComplete")));
            this.txtLicenseCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLicenseCount.Properties.Mask.BeepOnError")));
            this.txtLicenseCount.Properties.Mask.EditMask = resources.GetString("txtLicenseCount.Properties.Mask.EditMask");
            this.txtLicenseCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLicenseCount.Properties.Mask.IgnoreMaskBlank")));
            this.txtLicenseCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLicenseCount.Properties.Mask.MaskType")));
            this.txtLicenseCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLicenseCount.Properties.Mask.PlaceHolder")));
            this.txtLicenseCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLicenseCount.Properties.Mask.SaveLiteral")));
            this.txtLicenseCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLicenseCount.Properties.Mask.ShowPlaceHolders")));
            this.txtLicenseCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLicenseCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLicenseCount.Properties.NullValuePrompt = resources.GetString("txtLicenseCount.Properties.NullValuePrompt");
            this.txtLicenseCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLicenseCount.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // LicenseInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLicenseCount);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.cboProductCode);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.deExpires);
            this.Controls.Add(this.txtKeyName);
            this.Controls.Add(this.labelControl1);
            this.Name = "LicenseInfo";
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpires.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpires.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtKeyName;
        private DevExpress.XtraEditors.DateEdit deExpires;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cboProductCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cboStatus;
        private DevExpress.XtraEditors.TextEdit txtLicenseCount;
    }
}
