namespace Enterprise.Console.UI.VssConfiguration
{
    partial class VC_PostInstallWizardTask
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_PostInstallWizardTask));
            this.lblTask = new DevExpress.XtraEditors.LabelControl();
            this.pbStatusImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTask
            // 
            this.lblTask.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTask.Appearance.Font")));
            resources.ApplyResources(this.lblTask, "lblTask");
            this.lblTask.Name = "lblTask";
            // 
            // pbStatusImage
            // 
            resources.ApplyResources(this.pbStatusImage, "pbStatusImage");
            this.pbStatusImage.Name = "pbStatusImage";
            this.pbStatusImage.TabStop = false;
            // 
            // VC_PostInstallWizardTask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbStatusImage);
            this.Controls.Add(this.lblTask);
            this.Name = "VC_PostInstallWizardTask";
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTask;
        private System.Windows.Forms.PictureBox pbStatusImage;
    }
}
