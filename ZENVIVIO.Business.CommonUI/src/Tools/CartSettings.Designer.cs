namespace ZENVIVIO.Business.CommonUI.Tools
{
    partial class CartSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CartSettings));
            this.cbCartForceReboot = new DevExpress.XtraEditors.CheckEdit();
            this.cbDontUseCART = new DevExpress.XtraEditors.CheckEdit();
            this.cbUseCart = new DevExpress.XtraEditors.CheckEdit();
            this.cbCartSoftReboot = new DevExpress.XtraEditors.CheckEdit();
            this.lblCartRebootTypeDesc = new DevExpress.XtraEditors.LabelControl();
            this.lblCartRebootTypeTitle = new DevExpress.XtraEditors.LabelControl();
            this.gbReboot = new System.Windows.Forms.GroupBox();
            this.lblCartDesc = new DevExpress.XtraEditors.LabelControl();
            this.lblShowCartList = new DevExpress.XtraEditors.LabelControl();
            this.btnShowCartList = new DevExpress.XtraEditors.SimpleButton();
            this.lblEnableCart = new DevExpress.XtraEditors.LabelControl();
            this.lblCartTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCartRebootDelayDesc = new DevExpress.XtraEditors.LabelControl();
            this.spnCartRebootDelay = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCartForceReboot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDontUseCART.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCartSoftReboot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCartRebootDelay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbCartForceReboot
            // 
            resources.ApplyResources(this.cbCartForceReboot, "cbCartForceReboot");
            this.cbCartForceReboot.Name = "cbCartForceReboot";
            this.cbCartForceReboot.Properties.AccessibleDescription = resources.GetString("cbCartForceReboot.Properties.AccessibleDescription");
            this.cbCartForceReboot.Properties.AccessibleName = resources.GetString("cbCartForceReboot.Properties.AccessibleName");
            this.cbCartForceReboot.Properties.Appearance.Options.UseTextOptions = true;
            this.cbCartForceReboot.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cbCartForceReboot.Properties.AutoHeight = ((bool)(resources.GetObject("cbCartForceReboot.Properties.AutoHeight")));
            this.cbCartForceReboot.Properties.Caption = resources.GetString("cbCartForceReboot.Properties.Caption");
            this.cbCartForceReboot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbCartForceReboot.Properties.DisplayValueChecked = resources.GetString("cbCartForceReboot.Properties.DisplayValueChecked");
            this.cbCartForceReboot.Properties.DisplayValueGrayed = resources.GetString("cbCartForceReboot.Properties.DisplayValueGrayed");
            this.cbCartForceReboot.Properties.DisplayValueUnchecked = resources.GetString("cbCartForceReboot.Properties.DisplayValueUnchecked");
            this.cbCartForceReboot.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbCartForceReboot.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbCartForceReboot.Properties.RadioGroupIndex = 2;
            this.cbCartForceReboot.TabStop = false;
            this.cbCartForceReboot.CheckedChanged += new System.EventHandler(this.cbCartForceReboot_CheckedChanged);
            // 
            // cbDontUseCART
            // 
            resources.ApplyResources(this.cbDontUseCART, "cbDontUseCART");
            this.cbDontUseCART.Name = "cbDontUseCART";
            this.cbDontUseCART.Properties.AccessibleDescription = resources.GetString("cbDontUseCART.Properties.AccessibleDescription");
            this.cbDontUseCART.Properties.AccessibleName = resources.GetString("cbDontUseCART.Properties.AccessibleName");
            this.cbDontUseCART.Properties.Appearance.Options.UseTextOptions = true;
            this.cbDontUseCART.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cbDontUseCART.Properties.AutoHeight = ((bool)(resources.GetObject("cbDontUseCART.Properties.AutoHeight")));
            this.cbDontUseCART.Properties.Caption = resources.GetString("cbDontUseCART.Properties.Caption");
            this.cbDontUseCART.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbDontUseCART.Properties.DisplayValueChecked = resources.GetString("cbDontUseCART.Properties.DisplayValueChecked");
            this.cbDontUseCART.Properties.DisplayValueGrayed = resources.GetString("cbDontUseCART.Properties.DisplayValueGrayed");
            this.cbDontUseCART.Properties.DisplayValueUnchecked = resources.GetString("cbDontUseCART.Properties.DisplayValueUnchecked");
            this.cbDontUseCART.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbDontUseCART.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbDontUseCART.Properties.RadioGroupIndex = 1;
            this.cbDontUseCART.TabStop = false;
            this.cbDontUseCART.CheckedChanged += new System.EventHandler(this.cbUseCart_CheckedChanged);
            // 
            // cbUseCart
            // 
            resources.ApplyResources(this.cbUseCart, "cbUseCart");
            this.cbUseCart.Name = "cbUseCart";
            this.cbUseCart.Properties.AccessibleDescription = resources.GetString("cbUseCart.Properties.AccessibleDescription");
            this.cbUseCart.Properties.AccessibleName = resources.GetString("cbUseCart.Properties.AccessibleName");
            this.cbUseCart.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseCart.Properties.AutoHeight")));
            this.cbUseCart.Properties.Caption = resources.GetString("cbUseCart.Properties.Caption");
            this.cbUseCart.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbUseCart.Properties.DisplayValueChecked = resources.GetString("cbUseCart.Properties.DisplayValueChecked");
            this.cbUseCart.Properties.DisplayValueGrayed = resources.GetString("cbUseCart.Properties.DisplayValueGrayed");
            this.cbUseCart.Properties.DisplayValueUnchecked = resources.GetString("cbUseCart.Properties.DisplayValueUnchecked");
            this.cbUseCart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbUseCart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbUseCart.Properties.RadioGroupIndex = 1;
            this.cbUseCart.CheckedChanged += new System.EventHandler(this.cbUseCart_CheckedChanged);
            // 
            // cbCartSoftReboot
            // 
            resources.ApplyResources(this.cbCartSoftReboot, "cbCartSoftReboot");
            this.cbCartSoftReboot.Name = "cbCartSoftReboot";
            this.cbCartSoftReboot.Properties.AccessibleDescription = resources.GetString("cbCartSoftReboot.Properties.AccessibleDescription");
            this.cbCartSoftReboot.Properties.AccessibleName = resources.GetString("cbCartSoftReboot.Properties.AccessibleName");
            this.cbCartSoftReboot.Properties.AutoHeight = ((bool)(resources.GetObject("cbCartSoftReboot.Properties.AutoHeight")));
            this.cbCartSoftReboot.Properties.Caption = resources.GetString("cbCartSoftReboot.Properties.Caption");
            this.cbCartSoftReboot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbCartSoftReboot.Properties.DisplayValueChecked = resources.GetString("cbCartSoftReboot.Properties.DisplayValueChecked");
            this.cbCartSoftReboot.Properties.DisplayValueGrayed = resources.GetString("cbCartSoftReboot.Properties.DisplayValueGrayed");
            this.cbCartSoftReboot.Properties.DisplayValueUnchecked = resources.GetString("cbCartSoftReboot.Properties.DisplayValueUnchecked");
            this.cbCartSoftReboot.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbCartSoftReboot.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbCartSoftReboot.Properties.RadioGroupIndex = 2;
            // 
            // lblCartRebootTypeDesc
            // 
            resources.ApplyResources(this.lblCartRebootTypeDesc, "lblCartRebootTypeDesc");
            this.lblCartRebootTypeDesc.Appearance.Options.UseTextOptions = true;
            this.lblCartRebootTypeDesc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblCartRebootTypeDesc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblCartRebootTypeDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCartRebootTypeDesc.Name = "lblCartRebootTypeDesc";
            // 
            // lblCartRebootTypeTitle
            // 
            resources.ApplyResources(this.lblCartRebootTypeTitle, "lblCartRebootTypeTitle");
            this.lblCartRebootTypeTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCartRebootTypeTitle.Appearance.Options.UseFont = true;
            this.lblCartRebootTypeTitle.Name = "lblCartRebootTypeTitle";
            // 
            // gbReboot
            // 
            resources.ApplyResources(this.gbReboot, "gbReboot");
            this.gbReboot.Name = "gbReboot";
            this.gbReboot.TabStop = false;
            // 
            // lblCartDesc
            // 
            resources.ApplyResources(this.lblCartDesc, "lblCartDesc");
            this.lblCartDesc.Appearance.Options.UseTextOptions = true;
            this.lblCartDesc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblCartDesc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblCartDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCartDesc.Name = "lblCartDesc";
            // 
            // lblShowCartList
            // 
            resources.ApplyResources(this.lblShowCartList, "lblShowCartList");
            this.lblShowCartList.Name = "lblShowCartList";
            // 
            // btnShowCartList
            // 
            resources.ApplyResources(this.btnShowCartList, "btnShowCartList");
            this.btnShowCartList.Name = "btnShowCartList";
            this.btnShowCartList.Click += new System.EventHandler(this.btnShowCartList_Click);
            // 
            // lblEnableCart
            // 
            resources.ApplyResources(this.lblEnableCart, "lblEnableCart");
            this.lblEnableCart.Name = "lblEnableCart";
            // 
            // lblCartTitle
            // 
            resources.ApplyResources(this.lblCartTitle, "lblCartTitle");
            this.lblCartTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCartTitle.Appearance.Options.UseFont = true;
            this.lblCartTitle.Name = "lblCartTitle";
            // 
            // lblCartRebootDelayDesc
            // 
            resources.ApplyResources(this.lblCartRebootDelayDesc, "lblCartRebootDelayDesc");
            this.lblCartRebootDelayDesc.Name = "lblCartRebootDelayDesc";
            // 
            // spnCartRebootDelay
            // 
            resources.ApplyResources(this.spnCartRebootDelay, "spnCartRebootDelay");
            this.spnCartRebootDelay.Name = "spnCartRebootDelay";
            this.spnCartRebootDelay.Properties.AccessibleDescription = resources.GetString("spnCartRebootDelay.Properties.AccessibleDescription");
            this.spnCartRebootDelay.Properties.AccessibleName = resources.GetString("spnCartRebootDelay.Properties.AccessibleName");
            this.spnCartRebootDelay.Properties.AutoHeight = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.AutoHeight")));
            this.spnCartRebootDelay.Properties.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spnCartRebootDelay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spnCartRebootDelay.Properties.Mask.AutoComplete")));
            this.spnCartRebootDelay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.Mask.BeepOnError")));
            this.spnCartRebootDelay.Properties.Mask.EditMask = resources.GetString("spnCartRebootDelay.Properties.Mask.EditMask");
            this.spnCartRebootDelay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.Mask.IgnoreMaskBlank")));
            this.spnCartRebootDelay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spnCartRebootDelay.Properties.Mask.MaskType")));
            this.spnCartRebootDelay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spnCartRebootDelay.Properties.Mask.PlaceHolder")));
            this.spnCartRebootDelay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.Mask.SaveLiteral")));
            this.spnCartRebootDelay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.Mask.ShowPlaceHolders")));
            this.spnCartRebootDelay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spnCartRebootDelay.Properties.MaxValue = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.spnCartRebootDelay.Properties.NullText = resources.GetString("spnCartRebootDelay.Properties.NullText");
            this.spnCartRebootDelay.Properties.NullValuePrompt = resources.GetString("spnCartRebootDelay.Properties.NullValuePrompt");
            this.spnCartRebootDelay.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spnCartRebootDelay.Properties.NullValuePromptShowForEmptyValue")));
            this.spnCartRebootDelay.ValueChanged += new System.EventHandler(this.spnCartRebootDelay_ValueChanged);
            this.spnCartRebootDelay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spnCartRebootDelay_EditValueChanging);
            // 
            // CartSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spnCartRebootDelay);
            this.Controls.Add(this.cbCartForceReboot);
            this.Controls.Add(this.cbDontUseCART);
            this.Controls.Add(this.cbUseCart);
            this.Controls.Add(this.cbCartSoftReboot);
            this.Controls.Add(this.lblCartRebootTypeDesc);
            this.Controls.Add(this.lblCartRebootTypeTitle);
            this.Controls.Add(this.gbReboot);
            this.Controls.Add(this.lblCartDesc);
            this.Controls.Add(this.lblShowCartList);
            this.Controls.Add(this.btnShowCartList);
            this.Controls.Add(this.lblEnableCart);
            this.Controls.Add(this.lblCartTitle);
            this.Controls.Add(this.lblCartRebootDelayDesc);
            this.Name = "CartSettings";
            this.Load += new System.EventHandler(this.CartSettings_Load);
            this.EnabledChanged += new System.EventHandler(this.CartSettings_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.cbCartForceReboot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDontUseCART.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCartSoftReboot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCartRebootDelay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit cbCartForceReboot;
        private DevExpress.XtraEditors.CheckEdit cbDontUseCART;
        private DevExpress.XtraEditors.CheckEdit cbUseCart;
        private DevExpress.XtraEditors.CheckEdit cbCartSoftReboot;
        private DevExpress.XtraEditors.LabelControl lblCartRebootTypeDesc;
        private DevExpress.XtraEditors.LabelControl lblCartRebootTypeTitle;
        private System.Windows.Forms.GroupBox gbReboot;
        private DevExpress.XtraEditors.LabelControl lblCartDesc;
        private DevExpress.XtraEditors.LabelControl lblShowCartList;
        private DevExpress.XtraEditors.SimpleButton btnShowCartList;
        private DevExpress.XtraEditors.LabelControl lblEnableCart;
        private DevExpress.XtraEditors.LabelControl lblCartTitle;
        private DevExpress.XtraEditors.LabelControl lblCartRebootDelayDesc;
        private DevExpress.XtraEditors.SpinEdit spnCartRebootDelay;
    }
}
