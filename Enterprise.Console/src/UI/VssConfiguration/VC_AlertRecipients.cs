/*
 * Edits the alert recipient addresses and the sender address used for alert mail. LoadConfigValues
 * fills the memo from a comma-separated registry value and keeps a snapshot in
 * EmailAddressesInConfig, which IsDirty later compares with the memo. SaveConfigValues adds each
 * memo address to the notification lists of every policy in _salc and saves only the policies it
 * changed. It then writes the joined list back to the registry and to _localConfig, together with
 * the sender text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Configuration;
using ZENVIVIO.Business.CommonUI.Help;
using Microsoft.Win32;

namespace Enterprise.Console.UI.VssConfiguration
{
    public class VC_AlertRecipients : VC_BaseConfigurationControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit meEmailAddresses;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtAlertEmailAddress;

        /// <summary>
        /// Snapshot taken at load time, used by IsDirty as the baseline the memo is compared
        /// against.
        /// </summary>
        private List<string> EmailAddressesInConfig { get; set; }
        /// <summary>
        /// Live view of the memo; each read builds a fresh list from the control's current lines.
        /// </summary>
        private List<string> EmailAddressesOnUI
        {
            get
            {
                // Blank lines are dropped, so a trailing newline or an empty memo yields no empty
                // addresses.
                return meEmailAddresses.Lines.Where(s => s.Length > 0).ToList();
            }
            set
            {
                meEmailAddresses.Lines = value.ToArray();
            }
        }

        public VC_AlertRecipients()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                lblPageTitle.Text = StringResources.RES_VC_AlertRecipients_PageTitle;
            }

            // Both lists start empty, so IsDirty reports false before any load has happened.
            EmailAddressesInConfig = new List<string>();
            EmailAddressesOnUI = new List<string>();
        }

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_ALERTRECIPIENTS; }
        }

        public override void LoadConfigValues()
        {
            this.EmailAddressesOnUI = LoadToAddressesFromRegistry();
            this.EmailAddressesInConfig = this.EmailAddressesOnUI;

            // The sender box shows the configured sender address.
            this.txtAlertEmailAddress.Text = _localConfig.EmailServerParameters.FromAddress;
        }

        private List<string> LoadToAddressesFromRegistry()
        {
            string key_admin_config = "HKEY_LOCAL_MACHINE\\" + @"SOFTWARE\ZENVIVIO Business";
            // Registry.GetValue returns null when the key is absent and the given default when
            // only the value is absent; either way an empty string results.
            var email_address = (string)Registry.GetValue(key_admin_config, "Email Address", string.Empty) ?? string.Empty;

            // An empty string splits into one empty element, which the memo getter later filters
            // out.
            return email_address.Split(new char[] { ',' }).ToList();
        }

        private void SaveToAddressesToRegistry()
        {
            string key_admin_config = "HKEY_LOCAL_MACHINE\\" + @"SOFTWARE\ZENVIVIO Business";
            Registry.SetValue(key_admin_config, "Email Address", string.Join(",", this.EmailAddressesOnUI.ToArray()));

            // The same joined string is also placed in the local configuration.
            _localConfig.EmailServerParameters.VssAlertsRecipientAddress = string.Join(",", this.EmailAddressesOnUI.ToArray());
        }

        public override bool SaveConfigValues()
        {
            // Iterates a copy of the policy values, since SavePolicy is called inside the loop.
            foreach (var p in _salc.Policies.Values.ToList())
            {
                bool bModified = false;
                foreach (var emailAddress in EmailAddressesOnUI)
                {
                    // Server-type policies get neither of the two active protection lists; only
                    // the general Notifications list below applies to them.
                    if (p.PolicyType != (int)PolicyTypeEnum.Server)
                    {
                        var apEmailNotifications = p.ActiveProtectionSettings.APEmailNotifications.List;
                        // Entries are matched by exact, case-sensitive string equality, so an
                        // address already present is not added twice, but a differently cased one
                        // is.
                        if (!apEmailNotifications.Exists(e => e.EmailAddress == emailAddress))
                        {
                            p.ActiveProtectionSettings.APEmailNotifications.Add(emailAddress, false, true);
                            bModified = true;
                        }
                    }

                    if (p.PolicyType != (int)PolicyTypeEnum.Server)
                    {
                        var emailAVNotifications = p.ActiveProtectionSettings.EmailAVNotifications.List;
                        if (!emailAVNotifications.Exists(e => e.EmailAddress == emailAddress))
                        {
                            p.ActiveProtectionSettings.EmailAVNotifications.Add(emailAddress);
                            bModified = true;
                        }
                    }

                    // Every policy, server or not, gets the address with ThreatSeverityEnum.All if
                    // it is missing; existing entries are left as they are.
                    var notification = p.Notifications.List;
                    if (!notification.Exists(e => e.EmailAddress == emailAddress))
                    {
                        p.Notifications.Add(emailAddress, ThreatSeverityEnum.All);
                        bModified = true;
                    }
                }

                // Policies that already held every address are not saved again.
                if (bModified)
                {
                    _salc.SavePolicy(p);
                }
            }

            // Registry and local config are written only after all policies have been processed,
            // and the method returns true in every case.
            SaveToAddressesToRegistry();

            _localConfig.EmailServerParameters.FromAddress = txtAlertEmailAddress.Text;

            return true;
        }

        public override bool IsDirty()
        {
            // If either list is null the page counts as unchanged.
            if (this.EmailAddressesOnUI != null && this.EmailAddressesInConfig != null)
            {
                // Different counts mean a change; equal counts fall through to membership checks
                // in both directions.
                if (this.EmailAddressesOnUI.Count != this.EmailAddressesInConfig.Count)
                    return true;

                foreach (var email in this.EmailAddressesOnUI)
                {
                    if (!this.EmailAddressesInConfig.Exists(e => e == email))
                        return true;
                }

                // Order and duplicates are ignored: ["a","a","b"] against ["a","b","b"] has equal
                // counts and each item appears in the other list, so the result is false.
                foreach (var email in this.EmailAddressesInConfig)
                {
                    if (!this.EmailAddressesOnUI.Exists(e => e == email))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// This method is required for Windows Form Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AlertRecipients));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.meEmailAddresses = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAlertEmailAddress = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meEmailAddresses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertEmailAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // meEmailAddresses
            // 
            resources.ApplyResources(this.meEmailAddresses, "meEmailAddresses");
            this.meEmailAddresses.Name = "meEmailAddresses";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtAlertEmailAddress
            // 
            resources.ApplyResources(this.txtAlertEmailAddress, "txtAlertEmailAddress");
            this.txtAlertEmailAddress.Name = "txtAlertEmailAddress";
            // 
            // VC_AlertRecipients
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtAlertEmailAddress);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.meEmailAddresses);
            this.Controls.Add(this.labelControl2);
            this.Name = "VC_AlertRecipients";
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.meEmailAddresses, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtAlertEmailAddress, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meEmailAddresses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertEmailAddress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
