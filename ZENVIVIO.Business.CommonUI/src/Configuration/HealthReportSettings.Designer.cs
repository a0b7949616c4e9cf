namespace ZENVIVIO.Business.CommonUI.Configuration
{
    partial class HealthReportSettings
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
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.cbSendWeeklyHealthReport = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teDeliveryTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.grpHealthReportSchedule = new DevExpress.XtraEditors.GroupControl();
            this.ceDeliveryDay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailRecipients = new DevExpress.XtraEditors.TextEdit();
            this.lblHealthReportConfigureSMTP = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbSendWeeklyHealthReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHealthReportSchedule)).BeginInit();
            this.grpHealthReportSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            this.lblExplanation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblExplanation.Location = new System.Drawing.Point(6, 7);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(647, 13);
            this.lblExplanation.TabIndex = 35;
            this.lblExplanation.Text = "The weekly health summary report tells you about any issues you might need to addr" +
    "ess in your environment.";
            // 
            // cbSendWeeklyHealthReport
            // 
            this.cbSendWeeklyHealthReport.Location = new System.Drawing.Point(4, 75);
            this.cbSendWeeklyHealthReport.Name = "cbSendWeeklyHealthReport";
            this.cbSendWeeklyHealthReport.Properties.Caption = "Automatically send weekly health status summary report";
            this.cbSendWeeklyHealthReport.Size = new System.Drawing.Size(308, 19);
            this.cbSendWeeklyHealthReport.TabIndex = 34;
            this.cbSendWeeklyHealthReport.CheckedChanged += new System.EventHandler(this.cbSendWeeklyHealthReport_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(126, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(105, 13);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "Schedule delivery day";
            // 
            // teDeliveryTime
            // 
            this.teDeliveryTime.EditValue = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            this.teDeliveryTime.Location = new System.Drawing.Point(10, 62);
            this.teDeliveryTime.Name = "teDeliveryTime";
            this.teDeliveryTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teDeliveryTime.Properties.Mask.EditMask = "HH:mm";
            this.teDeliveryTime.Size = new System.Drawing.Size(65, 20);
            this.teDeliveryTime.TabIndex = 3;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(81, 65);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(261, 13);
            this.labelControl10.TabIndex = 30;
            this.labelControl10.Text = "Schedule time using a 24 hour clock. (ie: 6PM = 18:00)";
            // 
            // grpHealthReportSchedule
            // 
            this.grpHealthReportSchedule.Controls.Add(this.ceDeliveryDay);
            this.grpHealthReportSchedule.Controls.Add(this.labelControl7);
            this.grpHealthReportSchedule.Controls.Add(this.txtEmailRecipients);
            this.grpHealthReportSchedule.Controls.Add(this.labelControl1);
            this.grpHealthReportSchedule.Controls.Add(this.teDeliveryTime);
            this.grpHealthReportSchedule.Controls.Add(this.labelControl10);
            this.grpHealthReportSchedule.Location = new System.Drawing.Point(21, 113);
            this.grpHealthReportSchedule.Name = "grpHealthReportSchedule";
            this.grpHealthReportSchedule.Size = new System.Drawing.Size(539, 159);
            this.grpHealthReportSchedule.TabIndex = 36;
            this.grpHealthReportSchedule.Text = "Weekly Report Schedule";
            // 
            // ceDeliveryDay
            // 
            this.ceDeliveryDay.Location = new System.Drawing.Point(10, 32);
            this.ceDeliveryDay.Name = "ceDeliveryDay";
            this.ceDeliveryDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceDeliveryDay.Properties.Items.AddRange(new object[] {
            StringResources.RES_Sunday,
            StringResources.RES_Monday,
            StringResources.RES_Tuesday,
            StringResources.RES_Wednesday,
            StringResources.RES_Thursday,
            StringResources.RES_Friday,
            StringResources.RES_Saturday});
            this.ceDeliveryDay.Size = new System.Drawing.Size(100, 20);
            this.ceDeliveryDay.TabIndex = 34;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(13, 98);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(277, 13);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "Recipients (comma delimited, maximum of 256 characters)";
            // 
            // txtEmailRecipients
            // 
            this.txtEmailRecipients.Location = new System.Drawing.Point(10, 123);
            this.txtEmailRecipients.Name = "txtEmailRecipients";
            this.txtEmailRecipients.Properties.MaxLength = 256;
            this.txtEmailRecipients.Size = new System.Drawing.Size(508, 20);
            this.txtEmailRecipients.TabIndex = 32;
            // 
            // lblHealthReportConfigureSMTP
            // 
            this.lblHealthReportConfigureSMTP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHealthReportConfigureSMTP.Location = new System.Drawing.Point(6, 36);
            this.lblHealthReportConfigureSMTP.Name = "lblHealthReportConfigureSMTP";
            this.lblHealthReportConfigureSMTP.Size = new System.Drawing.Size(508, 13);
            this.lblHealthReportConfigureSMTP.TabIndex = 37;
            this.lblHealthReportConfigureSMTP.Text = "Please ensure correct SMTP settings in Site Properties -> Email Server Settings";
            // 
            // HealthReportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.cbSendWeeklyHealthReport);
            this.Controls.Add(this.grpHealthReportSchedule);
            this.Controls.Add(this.lblHealthReportConfigureSMTP);
            this.Name = "HealthReportSettings";
            this.Size = new System.Drawing.Size(680, 448);
            ((System.ComponentModel.ISupportInitialize)(this.cbSendWeeklyHealthReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHealthReportSchedule)).EndInit();
            this.grpHealthReportSchedule.ResumeLayout(false);
            this.grpHealthReportSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private DevExpress.XtraEditors.CheckEdit cbSendWeeklyHealthReport;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TimeEdit teDeliveryTime;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GroupControl grpHealthReportSchedule;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtEmailRecipients;
        private DevExpress.XtraEditors.LabelControl lblHealthReportConfigureSMTP;
        private DevExpress.XtraEditors.ComboBoxEdit ceDeliveryDay;
    }
}
