namespace Enterprise.Console.UI.PolicyConfiguration
{
    partial class PC_BasePolicyControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_BasePolicyControl));
            this.pb32x32 = new DevExpress.XtraEditors.PictureEdit();
            this.lblPageTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblUserManagedText = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.AllowFocused = false;
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            this.pb32x32.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pb32x32.Properties.ShowMenu = false;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.TextChanged += new System.EventHandler(this.lblPageTitle_TextChanged);
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            this.lblUserManagedText.Name = "lblUserManagedText";
            // 
            // PC_BasePolicyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUserManagedText);
            this.Controls.Add(this.lblPageTitle);
            this.Controls.Add(this.pb32x32);
            this.Name = "PC_BasePolicyControl";
            this.Load += new System.EventHandler(this.PC_BasePolicyControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected DevExpress.XtraEditors.PictureEdit pb32x32;
        protected DevExpress.XtraEditors.LabelControl lblPageTitle;
        protected DevExpress.XtraEditors.LabelControl lblUserManagedText;
    }
}
