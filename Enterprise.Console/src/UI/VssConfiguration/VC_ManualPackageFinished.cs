namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Last page of the post-install wizard on the manual path: tells where the agent package
    /// was saved and offers to show it in Explorer when the wizard finishes.
    /// </summary>
    public class VC_ManualPackageFinished : XtraUserControl
    {
        private IContainer components;
        private LabelControl lblFinished;
        private LabelControl lblPackagePathCaption;
        private TextEdit txtPackagePath;
        private CheckEdit cbShowPackageInExplorer;
        private string _productName = string.Empty;

        public VC_ManualPackageFinished()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The box is read-only, so this returns only what was last set, or empty if never set.
        /// </summary>
        public string PackagePath
        {
            get { return this.txtPackagePath.Text; }
            set { this.txtPackagePath.Text = value; }
        }

        /// <summary>
        /// Defaults to checked, so the package is shown in Explorer unless the user clears the box.
        /// </summary>
        public bool ShowPackageInExplorer
        {
            get { return this.cbShowPackageInExplorer.Checked; }
        }

        public void SetProductName(string productName)
        {
            this._productName = productName;
            // The label wraps and grows in height, so a long product name adds lines.
            this.lblFinished.Text = string.Format("{0} is set up. Install the agent package on the computers to protect.", productName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFinished = new LabelControl();
            this.lblPackagePathCaption = new LabelControl();
            this.txtPackagePath = new TextEdit();
            this.cbShowPackageInExplorer = new CheckEdit();
            ((ISupportInitialize)(this.txtPackagePath.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbShowPackageInExplorer.Properties)).BeginInit();
            base.SuspendLayout();
            // 
            // lblFinished
            // 
            this.lblFinished.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblFinished.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblFinished.Location = new System.Drawing.Point(0, 0);
            this.lblFinished.Name = "lblFinished";
            this.lblFinished.Size = new System.Drawing.Size(420, 32);
            // 
            // lblPackagePathCaption
            // 
            this.lblPackagePathCaption.Location = new System.Drawing.Point(0, 44);
            this.lblPackagePathCaption.Name = "lblPackagePathCaption";
            this.lblPackagePathCaption.Text = "The agent package was saved to:";
            // 
            // txtPackagePath
            // 
            this.txtPackagePath.Location = new System.Drawing.Point(0, 64);
            this.txtPackagePath.Name = "txtPackagePath";
            this.txtPackagePath.Properties.ReadOnly = true;
            this.txtPackagePath.Size = new System.Drawing.Size(420, 20);
            this.txtPackagePath.TabIndex = 0;
            // 
            // cbShowPackageInExplorer
            // 
            this.cbShowPackageInExplorer.Checked = true;
            this.cbShowPackageInExplorer.Location = new System.Drawing.Point(0, 96);
            this.cbShowPackageInExplorer.Name = "cbShowPackageInExplorer";
            this.cbShowPackageInExplorer.Properties.Caption = "Show the package in Explorer";
            this.cbShowPackageInExplorer.Size = new System.Drawing.Size(300, 19);
            this.cbShowPackageInExplorer.TabIndex = 1;
            // 
            // VC_ManualPackageFinished
            // 
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cbShowPackageInExplorer);
            base.Controls.Add(this.txtPackagePath);
            base.Controls.Add(this.lblPackagePathCaption);
            base.Controls.Add(this.lblFinished);
            base.Name = "VC_ManualPackageFinished";
            base.Size = new System.Drawing.Size(424, 124);
            ((ISupportInitialize)(this.txtPackagePath.Properties)).EndInit();
            ((ISupportInitialize)(this.cbShowPackageInExplorer.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
