namespace Enterprise.Console.UI.Dialogs.Installation
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class WindowsAgentInstallDialog : XtraForm
    {
        private IContainer components = null;
        private CheckEdit cbDontShowThisAgain;
        private SimpleButton btnOK;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;

        public WindowsAgentInstallDialog()
        {
            InitializeComponent();
            this.Icon = Brand.BrandedIcon;
        }

        private void WindowsAgentInstallDialog_Load(object sender, EventArgs e)
        {
            cbDontShowThisAgain.Checked = !Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.ShowUnprotectedComputersPrompt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {            
            var cfg = Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config;

            cfg.ShowUnprotectedComputersPrompt = !cbDontShowThisAgain.Checked;
                        
            this.DialogResult = DialogResult.OK;
        }        

        #region Windows Form Designer generated code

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WindowsAgentInstallDialog));
            this.cbDontShowThisAgain = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbDontShowThisAgain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDontShowThisAgain
            // 
            resources.ApplyResources(this.cbDontShowThisAgain, "cbDontShowThisAgain");
            this.cbDontShowThisAgain.Name = "cbDontShowThisAgain";
            this.cbDontShowThisAgain.Properties.AutoWidth = true;
            this.cbDontShowThisAgain.Properties.Caption = resources.GetString("cbDontShowThisAgain.Properties.Caption");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // WindowsAgentInstallDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbDontShowThisAgain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindowsAgentInstallDialog";
            this.Load += new System.EventHandler(this.WindowsAgentInstallDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbDontShowThisAgain.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
