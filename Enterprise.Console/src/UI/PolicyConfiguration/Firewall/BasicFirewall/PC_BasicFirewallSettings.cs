/*
 * Shows eleven firewall policy settings as check boxes on a policy editor page. ResetPolicyValues,
 * which LoadPolicyValues also calls, fills the boxes from _currentPolicy. SavePolicyValues writes
 * them into _localPolicy, and IsDirty compares them with _currentPolicy. EnableControls decides
 * which boxes can be edited from the firewall box and from the user-configure flag in
 * _localPolicy; it runs after loading, on each firewall-box change and each time the page becomes
 * visible. Two CheckedChanged handlers keep Log Events and its five sub-options consistent, so
 * setting Checked in code can cascade into further changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ZENVIVIO.Business.CommonUI.Help;


namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    /// <summary>
    /// Settings page for the basic firewall policy. Check boxes are filled from _currentPolicy,
    /// written to _localPolicy, and compared with _currentPolicy to tell whether anything is
    /// unsaved.
    /// </summary>
    public class PC_BasicFirewallSettings : Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl
    {
        /// <summary>
        /// Dispose releases this only when it is not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// EnableControls switches its text between two resource strings, based on
        /// AllowUsersToConfigureFirewall in _localPolicy.
        /// </summary>
        private LabelControl lblSettings;
        /// <summary>
        /// Its CheckedChanged reruns EnableControls, which gates traffic protection, stealth mode
        /// and adapter prompts on this box.
        /// </summary>
        private CheckEdit cbBasicFirewallEnabled;
        /// <summary>
        /// One of the five Log Events sub-options; the auto-fill in cbLogEvents_CheckedChanged
        /// leaves it untouched.
        /// </summary>
        private CheckEdit cbLogPacketsGoingToUnopenPorts;
        private LabelControl labelControl4;
        private System.Windows.Forms.GroupBox groupBox4;
        private CheckEdit cbNetworkTrafficProtectionEnabled;
        /// <summary>
        /// Stored under AdvancedFirewallSettings.NetworkTrafficProtectionSettings rather than the
        /// basic settings, and kept editable whatever the firewall box shows.
        /// </summary>
        private CheckEdit cbLogPortScans;
        private CheckEdit cbAllowNewAdapterPrompts;
        private CheckEdit cbStealthModeEnabled;
        /// <summary>
        /// Master box for the five logging sub-options; its handler sets their Enabled state and
        /// may tick four of them.
        /// </summary>
        private CheckEdit cbLogEvents;
        /// <summary>
        /// This box and the next three, plus the unopened-ports box, all share
        /// cbLogControls_CheckedChanged.
        /// </summary>
        private CheckEdit cbLogAdvancedRulesEvents;
        private CheckEdit cbLogNetworkRulesEvents;
        private CheckEdit cbLogAppRulesEvents;
        private CheckEdit cbLogPortRulesEvents;


        /// <summary>
        /// Returns the same topic whatever the page state.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_BASIC_FW_PROTECTION; }
        }

        public PC_BasicFirewallSettings()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
            // The title text comes from StringResources; InitializeComponent sets only the title's
            // font.
            this.lblPageTitle.Text = StringResources.RES_PC_BasicFirewallSettings_PageTitle;
        }

        /// <summary>
        /// InitializeComponent wires this to the control's own Load event, despite the handler's
        /// name.
        /// </summary>
        private void PC_NetworkSecurity_Load(object sender, EventArgs e)
        {
            // Brand resources are not loaded in the designer, so the image is set only at run
            // time.
            if (!this.DesignMode)
            {
                this.pb32x32.Image = Brand.BasicFirewallProtection32;
            }
        }

        /// <summary>
        /// Loading and discarding edits share one path, so a box added to ResetPolicyValues is
        /// loaded here as well.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            this.ResetPolicyValues();
        }

        /// <summary>
        /// Each Checked assignment here can raise the logging handlers above. When the policy has
        /// Log Events on but no sub-options, the later assignments decide the final state. Keep Log
        /// Events ahead of its sub-options so the stored sub-option values are applied last.
        /// </summary>
        public override void ResetPolicyValues()
        {
            // The base reset runs before any box is filled from _currentPolicy.
            base.ResetPolicyValues();

            // This can raise cbBasicFirewallEnabled_CheckedChanged while the later boxes still
            // hold old values; the EnableControls call at the end sets the final state.
            this.cbBasicFirewallEnabled.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.BasicFirewallEnabled;
            this.cbNetworkTrafficProtectionEnabled.Checked = this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionEnabled;
            this.cbLogEvents.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogEvents;
            // Example: the page shows all five sub-options clear and the stored policy has Log
            // Events on with none of them. Ticking Log Events auto-fills App, Port, Network and
            // Advanced; setting them back to false one by one leaves all five clear at Advanced,
            // so cbLogControls_CheckedChanged clears Log Events.
            this.cbLogAppRulesEvents.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogAppRulesEvents;
            this.cbLogPortRulesEvents.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogPortRulesEvents;
            this.cbLogNetworkRulesEvents.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogNetworkRulesEvents;
            this.cbLogAdvancedRulesEvents.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogAdvancedRulesEvents;
            this.cbLogPacketsGoingToUnopenPorts.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogPacketsGoingToUnopenedPorts;
            this.cbStealthModeEnabled.Checked = this._currentPolicy.FirewallSettings.BasicFirewallSettings.StealthModeEnabled;
            // _currentPolicy and each nested settings object it passes through must be non-null
            // here, or this throws NullReferenceException.
            this.cbLogPortScans.Checked = this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LogPortScans;
            // This setting sits directly on FirewallSettings, not inside the basic or advanced
            // sub-objects.
            this.cbAllowNewAdapterPrompts.Checked = this._currentPolicy.FirewallSettings.AllowNewAdapterPrompts;
            // Enabled states depend on the values just loaded, so this must run after every
            // assignment.
            this.EnableControls();
        }

        public override void SavePolicyValues()
        {
            // The base call runs first. The page's own values are then written into _localPolicy
            // on top of it.
            base.SavePolicyValues();

            // Boxes that EnableControls has disabled are still written here, so their kept values
            // go into _localPolicy unchanged.
            this._localPolicy.FirewallSettings.BasicFirewallSettings.BasicFirewallEnabled = this.cbBasicFirewallEnabled.Checked;
            this._localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionEnabled = this.cbNetworkTrafficProtectionEnabled.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogEvents = this.cbLogEvents.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogAppRulesEvents = this.cbLogAppRulesEvents.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogPortRulesEvents = this.cbLogPortRulesEvents.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogNetworkRulesEvents = this.cbLogNetworkRulesEvents.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogAdvancedRulesEvents = this.cbLogAdvancedRulesEvents.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.LogPacketsGoingToUnopenedPorts = this.cbLogPacketsGoingToUnopenPorts.Checked;
            this._localPolicy.FirewallSettings.BasicFirewallSettings.StealthModeEnabled = this.cbStealthModeEnabled.Checked;
            // Writes into the nested advanced settings tree, which must already exist in
            // _localPolicy.
            this._localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LogPortScans = this.cbLogPortScans.Checked;  
            this._localPolicy.FirewallSettings.AllowNewAdapterPrompts = this.cbAllowNewAdapterPrompts.Checked;
        }

        /// <summary>
        /// Traffic protection, stealth mode and adapter prompts can be changed only while the basic
        /// firewall check box is ticked. Their checked values are kept, not cleared, when they are
        /// disabled. Port-scan logging is not tied to the firewall box.
        /// </summary>
        public override void EnableControls()
        {
            // The base version runs before this page sets its own enabled states.
            base.EnableControls();
            // The user-managed note and the label wording follow _localPolicy, not the loaded
            // copy.
            this.ShowUserManagedText = this._localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;
            this.cbNetworkTrafficProtectionEnabled.Enabled = this.cbBasicFirewallEnabled.Checked;
            this.cbStealthModeEnabled.Enabled = this.cbBasicFirewallEnabled.Checked;
            // The five logging sub-options are not handled here; their Enabled state is set only
            // in cbLogEvents_CheckedChanged when Log Events changes.
            this.cbAllowNewAdapterPrompts.Enabled = this.cbBasicFirewallEnabled.Checked;

            // Reads the same flag as ShowUserManagedText above, so the note and the label wording
            // always agree.
            if (this._localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                this.lblSettings.Text = StringResources.RES_PC_BasicFirewallSettings_UserManagedSettingsLabel;
            }
            else
            {
                this.lblSettings.Text = StringResources.RES_PC_BasicFirewallSettings_SettingsLabel;
            }
        }

        /// <summary>
        /// Checks to see if the policy has been changed
        /// </summary>
        /// <returns>True if the policy has changed</returns>
        public override bool IsDirty()
        {
            // With no loaded policy the page always reports itself as clean.
            base.IsDirty();

            bool bDirty = false;

            // The || chain stops at the first difference. Example: if only stealth mode changed,
            // the first eight comparisons are equal and the ninth returns true. SavePolicyValues
            // never touches _currentPolicy, so saving alone does not change this result.
            if (this._currentPolicy != null)
            {
                // This covers the same eleven values that ResetPolicyValues and SavePolicyValues
                // handle. A field added to one of them has to be added to all three, or changes to
                // it go unnoticed.
                bDirty = this._currentPolicy.FirewallSettings.BasicFirewallSettings.BasicFirewallEnabled != this.cbBasicFirewallEnabled.Checked
                || this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionEnabled != this.cbNetworkTrafficProtectionEnabled.Checked 
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogEvents != this.cbLogEvents.Checked
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogAppRulesEvents != this.cbLogAppRulesEvents.Checked
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogPortRulesEvents != this.cbLogPortRulesEvents.Checked
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogNetworkRulesEvents != this.cbLogNetworkRulesEvents.Checked
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogAdvancedRulesEvents != this.cbLogAdvancedRulesEvents.Checked
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.LogPacketsGoingToUnopenedPorts != this.cbLogPacketsGoingToUnopenPorts.Checked 
                || this._currentPolicy.FirewallSettings.BasicFirewallSettings.StealthModeEnabled != this.cbStealthModeEnabled.Checked
                || this._currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LogPortScans != this.cbLogPortScans.Checked
                || this._currentPolicy.FirewallSettings.AllowNewAdapterPrompts != this.cbAllowNewAdapterPrompts.Checked;
            }

            return bDirty;
        }

        /// <summary>
        /// Enabled states are worked out again each time the page is shown, so they match
        /// _localPolicy as it is at that moment.
        /// </summary>
        private void PC_BasicFirewallSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Only becoming visible reruns EnableControls; hiding the page, or any change in
            // design mode, does nothing.
            if (!this.DesignMode && this.Visible)
            {
                this.EnableControls();
            }
        }

        private void cbBasicFirewallEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Reruns all of EnableControls, so the settings label and the user-managed note are
            // refreshed along with the three gated boxes.
            this.EnableControls();
        }

        /// <summary>
        /// Log Events controls the five logging sub-options. Turning it on with every sub-option
        /// clear ticks four of them. The unopened-ports option stays clear, so the administrator
        /// gets rule events without packet noise. Example: all five clear, then Log Events ticked,
        /// gives App, Port, Network and Advanced ticked.
        /// </summary>
        private void cbLogEvents_CheckedChanged(object sender, EventArgs e)
        {
            // If the user checked the main log checkbox, select the rule 
            // event sub-options if none of the sub-options are already selected.
            bool check = this.cbLogEvents.Checked;
            // Enabled follows Log Events in both directions. Clearing Log Events leaves the
            // sub-options' Checked values as they were, so SavePolicyValues still writes them.
            this.cbLogAppRulesEvents.Enabled = check;
            this.cbLogPortRulesEvents.Enabled = check;
            this.cbLogNetworkRulesEvents.Enabled = check;
            this.cbLogAdvancedRulesEvents.Enabled = check;
            this.cbLogPacketsGoingToUnopenPorts.Enabled = check;

            // Each Checked assignment below raises cbLogControls_CheckedChanged. By then App is
            // already ticked, so that handler never clears Log Events again during this auto-fill.
            if (check &&
                !this.cbLogAppRulesEvents.Checked &&
                !this.cbLogPortRulesEvents.Checked &&
                !this.cbLogNetworkRulesEvents.Checked &&
                !this.cbLogAdvancedRulesEvents.Checked &&
                !this.cbLogPacketsGoingToUnopenPorts.Checked)
            {
                this.cbLogAppRulesEvents.Checked = true;
                this.cbLogPortRulesEvents.Checked = true;
                this.cbLogNetworkRulesEvents.Checked = true;
                this.cbLogAdvancedRulesEvents.Checked = true;
            }

        }

        /// <summary>
        /// This handler is shared by the five sub-options. It keeps Log Events from staying on with
        /// nothing under it. Clearing Log Events here raises cbLogEvents_CheckedChanged with check
        /// false. That only disables the sub-options, so the two handlers stop there and do not
        /// loop.
        /// </summary>
        private void cbLogControls_CheckedChanged(object sender, EventArgs e)
        {
            // If the user unchecked all of the log options, uncheck "Log Events".
            if (!this.cbLogAppRulesEvents.Checked &&
                !this.cbLogPortRulesEvents.Checked &&
                !this.cbLogNetworkRulesEvents.Checked &&
                !this.cbLogAdvancedRulesEvents.Checked &&
                !this.cbLogPacketsGoingToUnopenPorts.Checked)
            {
                // This runs for every sub-option change, including those made by ResetPolicyValues
                // and by the auto-fill, not only for user clicks.
                this.cbLogEvents.Checked = false;
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, when disposing is
            // true.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base class is disposed on both paths, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_BasicFirewallSettings));
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.cbBasicFirewallEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogPacketsGoingToUnopenPorts = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbNetworkTrafficProtectionEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogPortScans = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowNewAdapterPrompts = new DevExpress.XtraEditors.CheckEdit();
            this.cbStealthModeEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogEvents = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogAdvancedRulesEvents = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogNetworkRulesEvents = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogAppRulesEvents = new DevExpress.XtraEditors.CheckEdit();
            this.cbLogPortRulesEvents = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBasicFirewallEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPacketsGoingToUnopenPorts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNetworkTrafficProtectionEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPortScans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowNewAdapterPrompts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStealthModeEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogAdvancedRulesEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogNetworkRulesEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogAppRulesEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPortRulesEvents.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // lblSettings
            // 
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // cbBasicFirewallEnabled
            // 
            resources.ApplyResources(this.cbBasicFirewallEnabled, "cbBasicFirewallEnabled");
            this.cbBasicFirewallEnabled.Name = "cbBasicFirewallEnabled";
            this.cbBasicFirewallEnabled.Properties.Caption = resources.GetString("cbBasicFirewallEnabled.Properties.Caption");
            this.cbBasicFirewallEnabled.CheckedChanged += new System.EventHandler(this.cbBasicFirewallEnabled_CheckedChanged);
            // 
            // cbLogPacketsGoingToUnopenPorts
            // 
            resources.ApplyResources(this.cbLogPacketsGoingToUnopenPorts, "cbLogPacketsGoingToUnopenPorts");
            this.cbLogPacketsGoingToUnopenPorts.Name = "cbLogPacketsGoingToUnopenPorts";
            this.cbLogPacketsGoingToUnopenPorts.Properties.Caption = resources.GetString("cbLogPacketsGoingToUnopenPorts.Properties.Caption");
            this.cbLogPacketsGoingToUnopenPorts.CheckedChanged += new System.EventHandler(this.cbLogControls_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cbNetworkTrafficProtectionEnabled
            // 
            resources.ApplyResources(this.cbNetworkTrafficProtectionEnabled, "cbNetworkTrafficProtectionEnabled");
            this.cbNetworkTrafficProtectionEnabled.Name = "cbNetworkTrafficProtectionEnabled";
            this.cbNetworkTrafficProtectionEnabled.Properties.Caption = resources.GetString("cbNetworkTrafficProtectionEnabled.Properties.Caption");
            // 
            // cbLogPortScans
            // 
            resources.ApplyResources(this.cbLogPortScans, "cbLogPortScans");
            this.cbLogPortScans.Name = "cbLogPortScans";
            this.cbLogPortScans.Properties.Caption = resources.GetString("cbLogPortScans.Properties.Caption");
            // 
            // cbAllowNewAdapterPrompts
            // 
            resources.ApplyResources(this.cbAllowNewAdapterPrompts, "cbAllowNewAdapterPrompts");
            this.cbAllowNewAdapterPrompts.Name = "cbAllowNewAdapterPrompts";
            this.cbAllowNewAdapterPrompts.Properties.Caption = resources.GetString("cbAllowNewAdapterPrompts.Properties.Caption");
            // 
            // cbStealthModeEnabled
            // 
            resources.ApplyResources(this.cbStealthModeEnabled, "cbStealthModeEnabled");
            this.cbStealthModeEnabled.Name = "cbStealthModeEnabled";
            this.cbStealthModeEnabled.Properties.Caption = resources.GetString("cbStealthModeEnabled.Properties.Caption");
            // 
            // cbLogEvents
            // 
            resources.ApplyResources(this.cbLogEvents, "cbLogEvents");
            this.cbLogEvents.Name = "cbLogEvents";
            this.cbLogEvents.Properties.Caption = resources.GetString("cbLogEvents.Properties.Caption");
            this.cbLogEvents.CheckedChanged += new System.EventHandler(this.cbLogEvents_CheckedChanged);
            // 
            // cbLogAdvancedRulesEvents
            // 
            resources.ApplyResources(this.cbLogAdvancedRulesEvents, "cbLogAdvancedRulesEvents");
            this.cbLogAdvancedRulesEvents.Name = "cbLogAdvancedRulesEvents";
            this.cbLogAdvancedRulesEvents.Properties.Caption = resources.GetString("cbLogAdvancedRulesEvents.Properties.Caption");
            this.cbLogAdvancedRulesEvents.CheckedChanged += new System.EventHandler(this.cbLogControls_CheckedChanged);
            // 
            // cbLogNetworkRulesEvents
            // 
            resources.ApplyResources(this.cbLogNetworkRulesEvents, "cbLogNetworkRulesEvents");
            this.cbLogNetworkRulesEvents.Name = "cbLogNetworkRulesEvents";
            this.cbLogNetworkRulesEvents.Properties.Caption = resources.GetString("cbLogNetworkRulesEvents.Properties.Caption");
            this.cbLogNetworkRulesEvents.CheckedChanged += new System.EventHandler(this.cbLogControls_CheckedChanged);
            // 
            // cbLogAppRulesEvents
            // 
            resources.ApplyResources(this.cbLogAppRulesEvents, "cbLogAppRulesEvents");
            this.cbLogAppRulesEvents.Name = "cbLogAppRulesEvents";
            this.cbLogAppRulesEvents.Properties.Caption = resources.GetString("cbLogAppRulesEvents.Properties.Caption");
            this.cbLogAppRulesEvents.CheckedChanged += new System.EventHandler(this.cbLogControls_CheckedChanged);
            // 
            // cbLogPortRulesEvents
            // 
            resources.ApplyResources(this.cbLogPortRulesEvents, "cbLogPortRulesEvents");
            this.cbLogPortRulesEvents.Name = "cbLogPortRulesEvents";
            this.cbLogPortRulesEvents.Properties.Caption = resources.GetString("cbLogPortRulesEvents.Properties.Caption");
            this.cbLogPortRulesEvents.CheckedChanged += new System.EventHandler(this.cbLogControls_CheckedChanged);
            // 
            // PC_BasicFirewallSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbLogPortRulesEvents);
            this.Controls.Add(this.cbLogAppRulesEvents);
            this.Controls.Add(this.cbLogNetworkRulesEvents);
            this.Controls.Add(this.cbLogAdvancedRulesEvents);
            this.Controls.Add(this.cbLogEvents);
            this.Controls.Add(this.cbStealthModeEnabled);
            this.Controls.Add(this.cbAllowNewAdapterPrompts);
            this.Controls.Add(this.cbLogPortScans);
            this.Controls.Add(this.cbNetworkTrafficProtectionEnabled);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cbLogPacketsGoingToUnopenPorts);
            this.Controls.Add(this.cbBasicFirewallEnabled);
            this.Controls.Add(this.lblSettings);
            this.ImageName = "BasicFirewallProtection16";
            this.ImageNameSelected = "BasicFirewallProtection16";
            this.Name = "PC_BasicFirewallSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_NetworkSecurity_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_BasicFirewallSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.cbBasicFirewallEnabled, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbLogPacketsGoingToUnopenPorts, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cbNetworkTrafficProtectionEnabled, 0);
            this.Controls.SetChildIndex(this.cbLogPortScans, 0);
            this.Controls.SetChildIndex(this.cbAllowNewAdapterPrompts, 0);
            this.Controls.SetChildIndex(this.cbStealthModeEnabled, 0);
            this.Controls.SetChildIndex(this.cbLogEvents, 0);
            this.Controls.SetChildIndex(this.cbLogAdvancedRulesEvents, 0);
            this.Controls.SetChildIndex(this.cbLogNetworkRulesEvents, 0);
            this.Controls.SetChildIndex(this.cbLogAppRulesEvents, 0);
            this.Controls.SetChildIndex(this.cbLogPortRulesEvents, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBasicFirewallEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPacketsGoingToUnopenPorts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNetworkTrafficProtectionEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPortScans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowNewAdapterPrompts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStealthModeEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogAdvancedRulesEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogNetworkRulesEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogAppRulesEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogPortRulesEvents.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
