using Enterprise.Arsenal.Reporting;
using System;
namespace Enterprise.Console.UI.VssConfiguration
{
    partial class VC_HealthReportSettings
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.healthReportSettings = new ZENVIVIO.Business.CommonUI.Configuration.HealthReportSettings();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);

            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // healthReportSettings
            // 
            this.healthReportSettings.Location = new System.Drawing.Point(11, 51);
            this.healthReportSettings.Name = "healthReportSettings";
            this.healthReportSettings.ScheduledReport = null;
            this.healthReportSettings.Size = new System.Drawing.Size(703, 448);
            this.healthReportSettings.TabIndex = 7;
            // 
            // VC_HealthReportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.healthReportSettings);
            this.ImageName = "ReportViewer16";
            this.ImageNameSelected = "ReportViewer16";
            this.Name = "VC_HealthReportSettings";
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.healthReportSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZENVIVIO.Business.CommonUI.Configuration.HealthReportSettings healthReportSettings;
    }
}
