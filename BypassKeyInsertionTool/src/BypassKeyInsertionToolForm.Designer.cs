using ZENVIVIO.Business.CommonUI.BypassKey;

namespace BypassKeyInsertionTool
{
    partial class BypassKeyInsertionToolForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BypassKeyInsertionToolForm));
            this.grpLicenseInfo = new DevExpress.XtraEditors.GroupControl();
            this.licenseInfo = new ZENVIVIO.Business.CommonUI.BypassKey.LicenseInfo();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBypassKey = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.cbKeyActive = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLicenseInfo)).BeginInit();
            this.grpLicenseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBypassKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyActive.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLicenseInfo
            // 
            this.grpLicenseInfo.Controls.Add(this.licenseInfo);
            resources.ApplyResources(this.grpLicenseInfo, "grpLicenseInfo");
            this.grpLicenseInfo.Name = "grpLicenseInfo";
            // 
            // licenseInfo
            // 
            this.licenseInfo.IsReadOnly = false;
            this.licenseInfo.LicenseBrand = Enterprise.Arsenal.Licensing.LicenseBrandEnum.SVE;
            this.licenseInfo.LicenseCount = 0;
            this.licenseInfo.LicenseExpiresAt = new System.DateTime(((long)(0)));
            this.licenseInfo.LicenseKeyName = "";
            this.licenseInfo.LicenseStatus = Enterprise.Arsenal.Licensing.LicenseStatusEnum.Invalid;
            resources.ApplyResources(this.licenseInfo, "licenseInfo");
            this.licenseInfo.Name = "licenseInfo";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtBypassKey
            // 
            resources.ApplyResources(this.txtBypassKey, "txtBypassKey");
            this.txtBypassKey.Name = "txtBypassKey";
            this.txtBypassKey.Properties.MaxLength = 32767;
            this.txtBypassKey.TextChanged += new System.EventHandler(this.txtBypassKey_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbKeyActive
            // 
            resources.ApplyResources(this.cbKeyActive, "cbKeyActive");
            this.cbKeyActive.Name = "cbKeyActive";
            this.cbKeyActive.Properties.Caption = resources.GetString("cbKeyActive.Properties.Caption");
            // 
            // BypassKeyInsertionToolForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbKeyActive);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtBypassKey);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.grpLicenseInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BypassKeyInsertionToolForm";
            this.Load += new System.EventHandler(this.BypassKeyInsertionToolForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpLicenseInfo)).EndInit();
            this.grpLicenseInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBypassKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyActive.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpLicenseInfo;
        private LicenseInfo licenseInfo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBypassKey;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckEdit cbKeyActive;
    }
}
