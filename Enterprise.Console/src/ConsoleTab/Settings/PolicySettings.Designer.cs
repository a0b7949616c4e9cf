namespace Enterprise.Console.ConsoleTab.Settings
{
    partial class PolicySettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicySettings));
            this.lblPolicyName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpdatedAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblNumberOfAgents = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentIcon = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblAutomaticThreatDefinitions = new DevExpress.XtraEditors.LabelControl();
            this.lblAutomaticThreatDefinitionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveProtection = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveProtectionLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDeepScans = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultRemediation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lblAlwaysBlocked = new DevExpress.XtraEditors.LabelControl();
            this.lblAlwaysBlockedLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblAutomaticSoftwareUpdates = new DevExpress.XtraEditors.LabelControl();
            this.lblAutomaticSoftwareUpdatesLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailAV = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailAVLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblFirewall = new DevExpress.XtraEditors.LabelControl();
            this.lblFirewallLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailAlerts = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailAlertsLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.lblDeepScanDays = new DevExpress.XtraEditors.LabelControl();
            this.lblDeepScanTime = new DevExpress.XtraEditors.LabelControl();
            this.lblQuickScanTime = new DevExpress.XtraEditors.LabelControl();
            this.lblQuickScanDays = new DevExpress.XtraEditors.LabelControl();
            this.lblQuickScans = new DevExpress.XtraEditors.LabelControl();
            this.lblQuickScansLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblAlwaysAllowed = new DevExpress.XtraEditors.LabelControl();
            this.lblAlwaysAllowedLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblAllowedThreats = new DevExpress.XtraEditors.LabelControl();
            this.lblAllowedThreatsLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultAgentLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultAgent = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentLanguage = new DevExpress.XtraEditors.LabelControl();
            this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPolicyName
            // 
            this.lblPolicyName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPolicyName.Appearance.Font")));
            resources.ApplyResources(this.lblPolicyName, "lblPolicyName");
            this.lblPolicyName.Name = "lblPolicyName";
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
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lblUpdatedAt
            // 
            resources.ApplyResources(this.lblUpdatedAt, "lblUpdatedAt");
            this.lblUpdatedAt.Name = "lblUpdatedAt";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // lblNumberOfAgents
            // 
            resources.ApplyResources(this.lblNumberOfAgents, "lblNumberOfAgents");
            this.lblNumberOfAgents.Name = "lblNumberOfAgents";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // lblAgentIcon
            // 
            resources.ApplyResources(this.lblAgentIcon, "lblAgentIcon");
            this.lblAgentIcon.Name = "lblAgentIcon";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // lblAutomaticThreatDefinitions
            // 
            resources.ApplyResources(this.lblAutomaticThreatDefinitions, "lblAutomaticThreatDefinitions");
            this.lblAutomaticThreatDefinitions.Name = "lblAutomaticThreatDefinitions";
            // 
            // lblAutomaticThreatDefinitionsLabel
            // 
            resources.ApplyResources(this.lblAutomaticThreatDefinitionsLabel, "lblAutomaticThreatDefinitionsLabel");
            this.lblAutomaticThreatDefinitionsLabel.Name = "lblAutomaticThreatDefinitionsLabel";
            // 
            // lblActiveProtection
            // 
            resources.ApplyResources(this.lblActiveProtection, "lblActiveProtection");
            this.lblActiveProtection.Name = "lblActiveProtection";
            // 
            // lblActiveProtectionLabel
            // 
            resources.ApplyResources(this.lblActiveProtectionLabel, "lblActiveProtectionLabel");
            this.lblActiveProtectionLabel.Name = "lblActiveProtectionLabel";
            // 
            // lblDeepScans
            // 
            resources.ApplyResources(this.lblDeepScans, "lblDeepScans");
            this.lblDeepScans.Name = "lblDeepScans";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // lblDefaultRemediation
            // 
            resources.ApplyResources(this.lblDefaultRemediation, "lblDefaultRemediation");
            this.lblDefaultRemediation.Name = "lblDefaultRemediation";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // lblAlwaysBlocked
            // 
            resources.ApplyResources(this.lblAlwaysBlocked, "lblAlwaysBlocked");
            this.lblAlwaysBlocked.Name = "lblAlwaysBlocked";
            // 
            // lblAlwaysBlockedLabel
            // 
            resources.ApplyResources(this.lblAlwaysBlockedLabel, "lblAlwaysBlockedLabel");
            this.lblAlwaysBlockedLabel.Name = "lblAlwaysBlockedLabel";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lblAutomaticSoftwareUpdates
            // 
            resources.ApplyResources(this.lblAutomaticSoftwareUpdates, "lblAutomaticSoftwareUpdates");
            this.lblAutomaticSoftwareUpdates.Name = "lblAutomaticSoftwareUpdates";
            // 
            // lblAutomaticSoftwareUpdatesLabel
            // 
            resources.ApplyResources(this.lblAutomaticSoftwareUpdatesLabel, "lblAutomaticSoftwareUpdatesLabel");
            this.lblAutomaticSoftwareUpdatesLabel.Name = "lblAutomaticSoftwareUpdatesLabel";
            // 
            // lblEmailAV
            // 
            resources.ApplyResources(this.lblEmailAV, "lblEmailAV");
            this.lblEmailAV.Name = "lblEmailAV";
            // 
            // lblEmailAVLabel
            // 
            resources.ApplyResources(this.lblEmailAVLabel, "lblEmailAVLabel");
            this.lblEmailAVLabel.Name = "lblEmailAVLabel";
            // 
            // lblFirewall
            // 
            resources.ApplyResources(this.lblFirewall, "lblFirewall");
            this.lblFirewall.Name = "lblFirewall";
            // 
            // lblFirewallLabel
            // 
            resources.ApplyResources(this.lblFirewallLabel, "lblFirewallLabel");
            this.lblFirewallLabel.Name = "lblFirewallLabel";
            // 
            // lblEmailAlerts
            // 
            resources.ApplyResources(this.lblEmailAlerts, "lblEmailAlerts");
            this.lblEmailAlerts.Name = "lblEmailAlerts";
            // 
            // lblEmailAlertsLabel
            // 
            resources.ApplyResources(this.lblEmailAlertsLabel, "lblEmailAlertsLabel");
            this.lblEmailAlertsLabel.Name = "lblEmailAlertsLabel";
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl31.Appearance.Font")));
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Name = "labelControl31";
            // 
            // lblDeepScanDays
            // 
            resources.ApplyResources(this.lblDeepScanDays, "lblDeepScanDays");
            this.lblDeepScanDays.Name = "lblDeepScanDays";
            // 
            // lblDeepScanTime
            // 
            resources.ApplyResources(this.lblDeepScanTime, "lblDeepScanTime");
            this.lblDeepScanTime.Name = "lblDeepScanTime";
            // 
            // lblQuickScanTime
            // 
            resources.ApplyResources(this.lblQuickScanTime, "lblQuickScanTime");
            this.lblQuickScanTime.Name = "lblQuickScanTime";
            // 
            // lblQuickScanDays
            // 
            resources.ApplyResources(this.lblQuickScanDays, "lblQuickScanDays");
            this.lblQuickScanDays.Name = "lblQuickScanDays";
            // 
            // lblQuickScans
            // 
            resources.ApplyResources(this.lblQuickScans, "lblQuickScans");
            this.lblQuickScans.Name = "lblQuickScans";
            // 
            // lblQuickScansLabel
            // 
            resources.ApplyResources(this.lblQuickScansLabel, "lblQuickScansLabel");
            this.lblQuickScansLabel.Name = "lblQuickScansLabel";
            // 
            // lblAlwaysAllowed
            // 
            resources.ApplyResources(this.lblAlwaysAllowed, "lblAlwaysAllowed");
            this.lblAlwaysAllowed.Name = "lblAlwaysAllowed";
            // 
            // lblAlwaysAllowedLabel
            // 
            resources.ApplyResources(this.lblAlwaysAllowedLabel, "lblAlwaysAllowedLabel");
            this.lblAlwaysAllowedLabel.Name = "lblAlwaysAllowedLabel";
            // 
            // lblAllowedThreats
            // 
            resources.ApplyResources(this.lblAllowedThreats, "lblAllowedThreats");
            this.lblAllowedThreats.Name = "lblAllowedThreats";
            // 
            // lblAllowedThreatsLabel
            // 
            resources.ApplyResources(this.lblAllowedThreatsLabel, "lblAllowedThreatsLabel");
            this.lblAllowedThreatsLabel.Name = "lblAllowedThreatsLabel";
            // 
            // lblDefaultAgentLabel
            // 
            resources.ApplyResources(this.lblDefaultAgentLabel, "lblDefaultAgentLabel");
            this.lblDefaultAgentLabel.Name = "lblDefaultAgentLabel";
            // 
            // lblDefaultAgent
            // 
            resources.ApplyResources(this.lblDefaultAgent, "lblDefaultAgent");
            this.lblDefaultAgent.Name = "lblDefaultAgent";
            // 
            // lblAgentLanguage
            // 
            resources.ApplyResources(this.lblAgentLanguage, "lblAgentLanguage");
            this.lblAgentLanguage.Name = "lblAgentLanguage";
            // 
            // btnProperties
            // 
            this.btnProperties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnProperties.Appearance.Font")));
            this.btnProperties.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // PolicySettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this.lblAgentLanguage);
            this.Controls.Add(this.lblDefaultAgent);
            this.Controls.Add(this.lblDefaultAgentLabel);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lblAllowedThreats);
            this.Controls.Add(this.lblAllowedThreatsLabel);
            this.Controls.Add(this.lblAlwaysAllowed);
            this.Controls.Add(this.lblAlwaysAllowedLabel);
            this.Controls.Add(this.lblQuickScans);
            this.Controls.Add(this.lblQuickScanTime);
            this.Controls.Add(this.lblQuickScanDays);
            this.Controls.Add(this.lblQuickScansLabel);
            this.Controls.Add(this.labelControl31);
            this.Controls.Add(this.lblDeepScanTime);
            this.Controls.Add(this.lblDeepScanDays);
            this.Controls.Add(this.lblEmailAlerts);
            this.Controls.Add(this.lblEmailAlertsLabel);
            this.Controls.Add(this.lblFirewall);
            this.Controls.Add(this.lblFirewallLabel);
            this.Controls.Add(this.lblEmailAV);
            this.Controls.Add(this.lblEmailAVLabel);
            this.Controls.Add(this.lblAutomaticSoftwareUpdates);
            this.Controls.Add(this.lblAutomaticSoftwareUpdatesLabel);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.lblAlwaysBlocked);
            this.Controls.Add(this.lblAlwaysBlockedLabel);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lblDefaultRemediation);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.lblDeepScans);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.lblActiveProtection);
            this.Controls.Add(this.lblActiveProtectionLabel);
            this.Controls.Add(this.lblAutomaticThreatDefinitions);
            this.Controls.Add(this.lblAutomaticThreatDefinitionsLabel);
            this.Controls.Add(this.lblAgentIcon);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblNumberOfAgents);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblUpdatedAt);
            this.Controls.Add(this.lblPolicyName);
            this.Controls.Add(this.labelControl3);
            this.Name = "PolicySettings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPolicyName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblUpdatedAt;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblNumberOfAgents;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblAgentIcon;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblAutomaticThreatDefinitions;
        private DevExpress.XtraEditors.LabelControl lblAutomaticThreatDefinitionsLabel;
        private DevExpress.XtraEditors.LabelControl lblActiveProtection;
        private DevExpress.XtraEditors.LabelControl lblActiveProtectionLabel;
        private DevExpress.XtraEditors.LabelControl lblDeepScans;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblDefaultRemediation;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl lblAlwaysBlocked;
        private DevExpress.XtraEditors.LabelControl lblAlwaysBlockedLabel;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblAutomaticSoftwareUpdates;
        private DevExpress.XtraEditors.LabelControl lblAutomaticSoftwareUpdatesLabel;
        private DevExpress.XtraEditors.LabelControl lblEmailAV;
        private DevExpress.XtraEditors.LabelControl lblEmailAVLabel;
        private DevExpress.XtraEditors.LabelControl lblFirewall;
        private DevExpress.XtraEditors.LabelControl lblFirewallLabel;
        private DevExpress.XtraEditors.LabelControl lblEmailAlerts;
        private DevExpress.XtraEditors.LabelControl lblEmailAlertsLabel;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl lblDeepScanDays;
        private DevExpress.XtraEditors.LabelControl lblDeepScanTime;
        private DevExpress.XtraEditors.LabelControl lblQuickScanTime;
        private DevExpress.XtraEditors.LabelControl lblQuickScanDays;
        private DevExpress.XtraEditors.LabelControl lblQuickScans;
        private DevExpress.XtraEditors.LabelControl lblQuickScansLabel;
        private DevExpress.XtraEditors.LabelControl lblAlwaysAllowed;
        private DevExpress.XtraEditors.LabelControl lblAlwaysAllowedLabel;
        private DevExpress.XtraEditors.LabelControl lblAllowedThreats;
        private DevExpress.XtraEditors.LabelControl lblAllowedThreatsLabel;
        private DevExpress.XtraEditors.LabelControl lblDefaultAgentLabel;
        private DevExpress.XtraEditors.LabelControl lblDefaultAgent;
        private DevExpress.XtraEditors.LabelControl lblAgentLanguage;
        private DevExpress.XtraEditors.SimpleButton btnProperties;
    }
}
