namespace Enterprise.Console.ConsoleTab.Dashboard
{
    partial class DashboardConfigurationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit cb10NewestAgents;
        private DevExpress.XtraEditors.CheckEdit cbAgentsNotScanningRYGWidget;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingElevated;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingHigh;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingLow;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingModerate;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingNone;
        private DevExpress.XtraEditors.CheckEdit cbAgentsReportingSevere;
        private DevExpress.XtraEditors.CheckEdit cbAgentStatusPieWidget;
        private DevExpress.XtraEditors.CheckEdit cbAgentVersionsPieWidget;
        private DevExpress.XtraEditors.CheckEdit cbElevatedThreatsByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbHighThreatsByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsWThreatsWidget;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsReportingElevatedRisks;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsReportingHighRisks;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsReportingLowRisks;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsReportingModerateRisks;
        private DevExpress.XtraEditors.CheckEdit cbLast10AgentsReportingSevereRisks;
        private DevExpress.XtraEditors.CheckEdit cbLowThreatsByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbMessageOfTheDayWidget;
        private DevExpress.XtraEditors.CheckEdit cbModerateThreatsByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbRegistrationWidget;
        private DevExpress.XtraEditors.CheckEdit cbSevereThreatsByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbThreatDetectionbySeverity;
        private DevExpress.XtraEditors.CheckEdit cbThreatDefinitionsInstalled;
        private DevExpress.XtraEditors.CheckEdit cbAgentStatusRYGWidget;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit cbThreatLevelsDetectedRYG;
        private DevExpress.XtraEditors.CheckEdit cbAgentsNotSayingHello;
        private DevExpress.XtraEditors.CheckEdit cbDefinitionsInstalledByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbAgentSoftwareInstalledByPolicy;
        private DevExpress.XtraEditors.CheckEdit cbSubSystemControllerStatusWidget;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardConfigurationDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cb10NewestAgents = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsNotScanningRYGWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingElevated = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingHigh = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingLow = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingModerate = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingNone = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsReportingSevere = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentStatusPieWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentVersionsPieWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbElevatedThreatsByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbHighThreatsByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsWThreatsWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsReportingElevatedRisks = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsReportingHighRisks = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsReportingLowRisks = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsReportingModerateRisks = new DevExpress.XtraEditors.CheckEdit();
            this.cbLast10AgentsReportingSevereRisks = new DevExpress.XtraEditors.CheckEdit();
            this.cbLowThreatsByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbMessageOfTheDayWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbModerateThreatsByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbRegistrationWidget = new DevExpress.XtraEditors.CheckEdit();
            this.cbSevereThreatsByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbThreatDetectionbySeverity = new DevExpress.XtraEditors.CheckEdit();
            this.cbThreatDefinitionsInstalled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentStatusRYGWidget = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbThreatLevelsDetectedRYG = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentsNotSayingHello = new DevExpress.XtraEditors.CheckEdit();
            this.cbDefinitionsInstalledByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentSoftwareInstalledByPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.cbSubSystemControllerStatusWidget = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cb10NewestAgents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsNotScanningRYGWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingElevated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingModerate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingNone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingSevere.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentStatusPieWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentVersionsPieWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbElevatedThreatsByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHighThreatsByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsWThreatsWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingElevatedRisks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingHighRisks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingLowRisks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingModerateRisks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingSevereRisks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLowThreatsByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMessageOfTheDayWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbModerateThreatsByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegistrationWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSevereThreatsByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatDetectionbySeverity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatDefinitionsInstalled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentStatusRYGWidget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatLevelsDetectedRYG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsNotSayingHello.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefinitionsInstalledByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentSoftwareInstalledByPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubSystemControllerStatusWidget.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cb10NewestAgents
            // 
            resources.ApplyResources(this.cb10NewestAgents, "cb10NewestAgents");
            this.cb10NewestAgents.Name = "cb10NewestAgents";
            this.cb10NewestAgents.Properties.Caption = resources.GetString("cb10NewestAgents.Properties.Caption");
            // 
            // cbAgentsNotScanningRYGWidget
            // 
            resources.ApplyResources(this.cbAgentsNotScanningRYGWidget, "cbAgentsNotScanningRYGWidget");
            this.cbAgentsNotScanningRYGWidget.Name = "cbAgentsNotScanningRYGWidget";
            this.cbAgentsNotScanningRYGWidget.Properties.Caption = resources.GetString("cbAgentsNotScanningRYGWidget.Properties.Caption");
            // 
            // cbAgentsReportingElevated
            // 
            resources.ApplyResources(this.cbAgentsReportingElevated, "cbAgentsReportingElevated");
            this.cbAgentsReportingElevated.Name = "cbAgentsReportingElevated";
            this.cbAgentsReportingElevated.Properties.Caption = resources.GetString("cbAgentsReportingElevated.Properties.Caption");
            // 
            // cbAgentsReportingHigh
            // 
            resources.ApplyResources(this.cbAgentsReportingHigh, "cbAgentsReportingHigh");
            this.cbAgentsReportingHigh.Name = "cbAgentsReportingHigh";
            this.cbAgentsReportingHigh.Properties.Caption = resources.GetString("cbAgentsReportingHigh.Properties.Caption");
            // 
            // cbAgentsReportingLow
            // 
            resources.ApplyResources(this.cbAgentsReportingLow, "cbAgentsReportingLow");
            this.cbAgentsReportingLow.Name = "cbAgentsReportingLow";
            this.cbAgentsReportingLow.Properties.Caption = resources.GetString("cbAgentsReportingLow.Properties.Caption");
            // 
            // cbAgentsReportingModerate
            // 
            resources.ApplyResources(this.cbAgentsReportingModerate, "cbAgentsReportingModerate");
            this.cbAgentsReportingModerate.Name = "cbAgentsReportingModerate";
            this.cbAgentsReportingModerate.Properties.Caption = resources.GetString("cbAgentsReportingModerate.Properties.Caption");
            // 
            // cbAgentsReportingNone
            // 
            resources.ApplyResources(this.cbAgentsReportingNone, "cbAgentsReportingNone");
            this.cbAgentsReportingNone.Name = "cbAgentsReportingNone";
            this.cbAgentsReportingNone.Properties.Caption = resources.GetString("cbAgentsReportingNone.Properties.Caption");
            // 
            // cbAgentsReportingSevere
            // 
            resources.ApplyResources(this.cbAgentsReportingSevere, "cbAgentsReportingSevere");
            this.cbAgentsReportingSevere.Name = "cbAgentsReportingSevere";
            this.cbAgentsReportingSevere.Properties.Caption = resources.GetString("cbAgentsReportingSevere.Properties.Caption");
            // 
            // cbAgentStatusPieWidget
            // 
            resources.ApplyResources(this.cbAgentStatusPieWidget, "cbAgentStatusPieWidget");
            this.cbAgentStatusPieWidget.Name = "cbAgentStatusPieWidget";
            this.cbAgentStatusPieWidget.Properties.Caption = resources.GetString("cbAgentStatusPieWidget.Properties.Caption");
            // 
            // cbAgentVersionsPieWidget
            // 
            resources.ApplyResources(this.cbAgentVersionsPieWidget, "cbAgentVersionsPieWidget");
            this.cbAgentVersionsPieWidget.Name = "cbAgentVersionsPieWidget";
            this.cbAgentVersionsPieWidget.Properties.Caption = resources.GetString("cbAgentVersionsPieWidget.Properties.Caption");
            // 
            // cbElevatedThreatsByPolicy
            // 
            resources.ApplyResources(this.cbElevatedThreatsByPolicy, "cbElevatedThreatsByPolicy");
            this.cbElevatedThreatsByPolicy.Name = "cbElevatedThreatsByPolicy";
            this.cbElevatedThreatsByPolicy.Properties.Caption = resources.GetString("cbElevatedThreatsByPolicy.Properties.Caption");
            // 
            // cbHighThreatsByPolicy
            // 
            resources.ApplyResources(this.cbHighThreatsByPolicy, "cbHighThreatsByPolicy");
            this.cbHighThreatsByPolicy.Name = "cbHighThreatsByPolicy";
            this.cbHighThreatsByPolicy.Properties.Caption = resources.GetString("cbHighThreatsByPolicy.Properties.Caption");
            // 
            // cbLast10AgentsWThreatsWidget
            // 
            resources.ApplyResources(this.cbLast10AgentsWThreatsWidget, "cbLast10AgentsWThreatsWidget");
            this.cbLast10AgentsWThreatsWidget.Name = "cbLast10AgentsWThreatsWidget";
            this.cbLast10AgentsWThreatsWidget.Properties.Caption = resources.GetString("cbLast10AgentsWThreatsWidget.Properties.Caption");
            // 
            // cbLast10AgentsReportingElevatedRisks
            // 
            resources.ApplyResources(this.cbLast10AgentsReportingElevatedRisks, "cbLast10AgentsReportingElevatedRisks");
            this.cbLast10AgentsReportingElevatedRisks.Name = "cbLast10AgentsReportingElevatedRisks";
            this.cbLast10AgentsReportingElevatedRisks.Properties.Caption = resources.GetString("cbLast10AgentsReportingElevatedRisks.Properties.Caption");
            // 
            // cbLast10AgentsReportingHighRisks
            // 
            resources.ApplyResources(this.cbLast10AgentsReportingHighRisks, "cbLast10AgentsReportingHighRisks");
            this.cbLast10AgentsReportingHighRisks.Name = "cbLast10AgentsReportingHighRisks";
            this.cbLast10AgentsReportingHighRisks.Properties.Caption = resources.GetString("cbLast10AgentsReportingHighRisks.Properties.Caption");
            // 
            // cbLast10AgentsReportingLowRisks
            // 
            resources.ApplyResources(this.cbLast10AgentsReportingLowRisks, "cbLast10AgentsReportingLowRisks");
            this.cbLast10AgentsReportingLowRisks.Name = "cbLast10AgentsReportingLowRisks";
            this.cbLast10AgentsReportingLowRisks.Properties.Caption = resources.GetString("cbLast10AgentsReportingLowRisks.Properties.Caption");
            // 
            // cbLast10AgentsReportingModerateRisks
            // 
            resources.ApplyResources(this.cbLast10AgentsReportingModerateRisks, "cbLast10AgentsReportingModerateRisks");
            this.cbLast10AgentsReportingModerateRisks.Name = "cbLast10AgentsReportingModerateRisks";
            this.cbLast10AgentsReportingModerateRisks.Properties.Caption = resources.GetString("cbLast10AgentsReportingModerateRisks.Properties.Caption");
            // 
            // cbLast10AgentsReportingSevereRisks
            // 
            resources.ApplyResources(this.cbLast10AgentsReportingSevereRisks, "cbLast10AgentsReportingSevereRisks");
            this.cbLast10AgentsReportingSevereRisks.Name = "cbLast10AgentsReportingSevereRisks";
            this.cbLast10AgentsReportingSevereRisks.Properties.Caption = resources.GetString("cbLast10AgentsReportingSevereRisks.Properties.Caption");
            // 
            // cbLowThreatsByPolicy
            // 
            resources.ApplyResources(this.cbLowThreatsByPolicy, "cbLowThreatsByPolicy");
            this.cbLowThreatsByPolicy.Name = "cbLowThreatsByPolicy";
            this.cbLowThreatsByPolicy.Properties.Caption = resources.GetString("cbLowThreatsByPolicy.Properties.Caption");
            // 
            // cbMessageOfTheDayWidget
            // 
            resources.ApplyResources(this.cbMessageOfTheDayWidget, "cbMessageOfTheDayWidget");
            this.cbMessageOfTheDayWidget.Name = "cbMessageOfTheDayWidget";
            this.cbMessageOfTheDayWidget.Properties.Caption = resources.GetString("cbMessageOfTheDayWidget.Properties.Caption");
            // 
            // cbModerateThreatsByPolicy
            // 
            resources.ApplyResources(this.cbModerateThreatsByPolicy, "cbModerateThreatsByPolicy");
            this.cbModerateThreatsByPolicy.Name = "cbModerateThreatsByPolicy";
            this.cbModerateThreatsByPolicy.Properties.Caption = resources.GetString("cbModerateThreatsByPolicy.Properties.Caption");
            // 
            // cbRegistrationWidget
            // 
            resources.ApplyResources(this.cbRegistrationWidget, "cbRegistrationWidget");
            this.cbRegistrationWidget.Name = "cbRegistrationWidget";
            this.cbRegistrationWidget.Properties.Caption = resources.GetString("cbRegistrationWidget.Properties.Caption");
            // 
            // cbSevereThreatsByPolicy
            // 
            resources.ApplyResources(this.cbSevereThreatsByPolicy, "cbSevereThreatsByPolicy");
            this.cbSevereThreatsByPolicy.Name = "cbSevereThreatsByPolicy";
            this.cbSevereThreatsByPolicy.Properties.Caption = resources.GetString("cbSevereThreatsByPolicy.Properties.Caption");
            // 
            // cbThreatDetectionbySeverity
            // 
            resources.ApplyResources(this.cbThreatDetectionbySeverity, "cbThreatDetectionbySeverity");
            this.cbThreatDetectionbySeverity.Name = "cbThreatDetectionbySeverity";
            this.cbThreatDetectionbySeverity.Properties.Caption = resources.GetString("cbThreatDetectionbySeverity.Properties.Caption");
            // 
            // cbThreatDefinitionsInstalled
            // 
            resources.ApplyResources(this.cbThreatDefinitionsInstalled, "cbThreatDefinitionsInstalled");
            this.cbThreatDefinitionsInstalled.Name = "cbThreatDefinitionsInstalled";
            this.cbThreatDefinitionsInstalled.Properties.Caption = resources.GetString("cbThreatDefinitionsInstalled.Properties.Caption");
            // 
            // cbAgentStatusRYGWidget
            // 
            resources.ApplyResources(this.cbAgentStatusRYGWidget, "cbAgentStatusRYGWidget");
            this.cbAgentStatusRYGWidget.Name = "cbAgentStatusRYGWidget";
            this.cbAgentStatusRYGWidget.Properties.Caption = resources.GetString("cbAgentStatusRYGWidget.Properties.Caption");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cbThreatLevelsDetectedRYG
            // 
            resources.ApplyResources(this.cbThreatLevelsDetectedRYG, "cbThreatLevelsDetectedRYG");
            this.cbThreatLevelsDetectedRYG.Name = "cbThreatLevelsDetectedRYG";
            this.cbThreatLevelsDetectedRYG.Properties.Caption = resources.GetString("cbThreatLevelsDetectedRYG.Properties.Caption");
            // 
            // cbAgentsNotSayingHello
            // 
            resources.ApplyResources(this.cbAgentsNotSayingHello, "cbAgentsNotSayingHello");
            this.cbAgentsNotSayingHello.Name = "cbAgentsNotSayingHello";
            this.cbAgentsNotSayingHello.Properties.Caption = resources.GetString("cbAgentsNotSayingHello.Properties.Caption");
            // 
            // cbDefinitionsInstalledByPolicy
            // 
            resources.ApplyResources(this.cbDefinitionsInstalledByPolicy, "cbDefinitionsInstalledByPolicy");
            this.cbDefinitionsInstalledByPolicy.Name = "cbDefinitionsInstalledByPolicy";
            this.cbDefinitionsInstalledByPolicy.Properties.Caption = resources.GetString("cbDefinitionsInstalledByPolicy.Properties.Caption");
            // 
            // cbAgentSoftwareInstalledByPolicy
            // 
            this.cbAgentSoftwareInstalledByPolicy.AllowDrop = true;
            resources.ApplyResources(this.cbAgentSoftwareInstalledByPolicy, "cbAgentSoftwareInstalledByPolicy");
            this.cbAgentSoftwareInstalledByPolicy.Name = "cbAgentSoftwareInstalledByPolicy";
            this.cbAgentSoftwareInstalledByPolicy.Properties.Caption = resources.GetString("cbAgentSoftwareInstalledByPolicy.Properties.Caption");
            // 
            // cbSubSystemControllerStatusWidget
            // 
            resources.ApplyResources(this.cbSubSystemControllerStatusWidget, "cbSubSystemControllerStatusWidget");
            this.cbSubSystemControllerStatusWidget.Name = "cbSubSystemControllerStatusWidget";
            this.cbSubSystemControllerStatusWidget.Properties.Caption = resources.GetString("cbSubSystemControllerStatusWidget.Properties.Caption");
            // 
            // DashboardConfigurationDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbSubSystemControllerStatusWidget);
            this.Controls.Add(this.cbAgentSoftwareInstalledByPolicy);
            this.Controls.Add(this.cbDefinitionsInstalledByPolicy);
            this.Controls.Add(this.cbAgentsNotSayingHello);
            this.Controls.Add(this.cbThreatLevelsDetectedRYG);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbAgentStatusRYGWidget);
            this.Controls.Add(this.cbThreatDefinitionsInstalled);
            this.Controls.Add(this.cbThreatDetectionbySeverity);
            this.Controls.Add(this.cbSevereThreatsByPolicy);
            this.Controls.Add(this.cbRegistrationWidget);
            this.Controls.Add(this.cbModerateThreatsByPolicy);
            this.Controls.Add(this.cbMessageOfTheDayWidget);
            this.Controls.Add(this.cbLowThreatsByPolicy);
            this.Controls.Add(this.cbLast10AgentsReportingSevereRisks);
            this.Controls.Add(this.cbLast10AgentsReportingModerateRisks);
            this.Controls.Add(this.cbLast10AgentsReportingLowRisks);
            this.Controls.Add(this.cbLast10AgentsReportingHighRisks);
            this.Controls.Add(this.cbLast10AgentsReportingElevatedRisks);
            this.Controls.Add(this.cbLast10AgentsWThreatsWidget);
            this.Controls.Add(this.cbHighThreatsByPolicy);
            this.Controls.Add(this.cbElevatedThreatsByPolicy);
            this.Controls.Add(this.cbAgentVersionsPieWidget);
            this.Controls.Add(this.cbAgentStatusPieWidget);
            this.Controls.Add(this.cbAgentsReportingSevere);
            this.Controls.Add(this.cbAgentsReportingNone);
            this.Controls.Add(this.cbAgentsReportingModerate);
            this.Controls.Add(this.cbAgentsReportingLow);
            this.Controls.Add(this.cbAgentsReportingHigh);
            this.Controls.Add(this.cbAgentsReportingElevated);
            this.Controls.Add(this.cbAgentsNotScanningRYGWidget);
            this.Controls.Add(this.cb10NewestAgents);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DashboardConfigurationDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.DashboardConfigurationDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.cb10NewestAgents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsNotScanningRYGWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingElevated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingModerate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingNone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsReportingSevere.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentStatusPieWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentVersionsPieWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbElevatedThreatsByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHighThreatsByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsWThreatsWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingElevatedRisks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingHighRisks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingLowRisks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingModerateRisks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLast10AgentsReportingSevereRisks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLowThreatsByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMessageOfTheDayWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbModerateThreatsByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegistrationWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSevereThreatsByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatDetectionbySeverity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatDefinitionsInstalled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentStatusRYGWidget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThreatLevelsDetectedRYG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentsNotSayingHello.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefinitionsInstalledByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentSoftwareInstalledByPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubSystemControllerStatusWidget.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
