/*
 * A settings page that edits four firewall flags of a policy through check boxes. Values flow from
 * _currentPolicy into the boxes on load and reset, and from the boxes into _localPolicy on save.
 * IsDirty compares the boxes against _currentPolicy. The configure box drives EnableControls,
 * which switches the section caption and the inherited user-managed text flag; its value is also
 * written into _localPolicy when the page hides. The policy fields, title label, icon box and
 * user-managed text are inherited, and InitializeComponent lays out the controls and wires the
 * Load, VisibleChanged and CheckedChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall
{
    public class PC_FirewallOverview : PC_BasePolicyControl
    {    
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Section caption that EnableControls switches between the user-managed caption and the
        /// plain settings caption.
        /// </summary>
        private LabelControl lblUserControl;
        /// <summary>
        /// Each of the four boxes maps to one FirewallSettings flag, and ResetPolicyValues,
        /// SavePolicyValues and IsDirty each handle all four, so a new flag has to be added in all
        /// three places.
        /// </summary>
        private CheckEdit cbFirewallEnabled;
        private CheckEdit cbAllowUsersToDisableFirewall;
        private CheckEdit cbAllowUsersToStopAllFirewallTraffic;
        private CheckEdit cbAllowUsersToConfigureFirewall;
        private LabelControl labelControl5;

        /// <summary>
        /// Fixed help topic for this page, whatever the box states are.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_FW; }
        }

        public PC_FirewallOverview()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Set after InitializeComponent so this string resource replaces whatever
            // ApplyResources put into the title label.
            lblPageTitle.Text = StringResources.RES_PC_FirewallOverview_PageTitle;
            
        }
        private void PC_FirewallOverview_Load(object sender, EventArgs e)
        {
            // Brand images are not set in the designer, so the icon is assigned only at run time.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.PolicyFirewall32;
            }
        }
        /// <summary>
        /// The base loads the policy first, since ResetPolicyValues reads the current policy's
        /// firewall settings.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        /// <summary>
        /// Reads from the current policy, not the local copy, so a reset discards unsaved edits;
        /// EnableControls runs last so the labels match the restored boxes.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // Needs a loaded current policy, since FirewallSettings is read without a null check.
            cbFirewallEnabled.Checked = _currentPolicy.FirewallSettings.FirewallEnabled;
            // Setting this box raises CheckedChanged only when the value actually changes, so the
            // explicit EnableControls call below covers the case where the value stays the same.
            cbAllowUsersToConfigureFirewall.Checked = _currentPolicy.FirewallSettings.AllowUsersToConfigureFirewall;
            cbAllowUsersToDisableFirewall.Checked = _currentPolicy.FirewallSettings.AllowUsersToDisableFirewall;
            cbAllowUsersToStopAllFirewallTraffic.Checked = _currentPolicy.FirewallSettings.AllowUsersToStopAllFirewallTraffic;
            EnableControls();
        }

        /// <summary>
        /// Writes go to the local policy only; the current policy stays untouched, which is what
        /// IsDirty compares against.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            _localPolicy.FirewallSettings.FirewallEnabled = cbFirewallEnabled.Checked;
            _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall = cbAllowUsersToConfigureFirewall.Checked;
            _localPolicy.FirewallSettings.AllowUsersToDisableFirewall = cbAllowUsersToDisableFirewall.Checked;
            _localPolicy.FirewallSettings.AllowUsersToStopAllFirewallTraffic = cbAllowUsersToStopAllFirewallTraffic.Checked;
        }

        /// <summary>
        /// Called on load, reset and every change of the configure box, so the user-managed text
        /// and the section label always track that box.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();
            // The designer sets this flag to true, but from here on it follows the box, so
            // clearing the box turns it false.
            ShowUserManagedText = cbAllowUsersToConfigureFirewall.Checked;
            if (cbAllowUsersToConfigureFirewall.Checked) lblUserControl.Text = StringResources.RES_PC_FirewallOverview_UserManagedSettingsLabel;
            else lblUserControl.Text = StringResources.RES_PC_FirewallOverview_SettingsLabel;
        }

        public override bool IsDirty()
        {
            // The base result is discarded: this page reports dirty only when one of its four
            // boxes differs from the current policy, and never when no policy is loaded.
            base.IsDirty();
            // Example: the current policy has FirewallEnabled true and the user clears that box,
            // so this returns true. Checking the box again returns false, because the comparison
            // is against the current policy and not against earlier edits.
            return (_currentPolicy != null &&
                    (_currentPolicy.FirewallSettings.FirewallEnabled != cbFirewallEnabled.Checked ||
                        _currentPolicy.FirewallSettings.AllowUsersToConfigureFirewall != cbAllowUsersToConfigureFirewall.Checked ||
                        _currentPolicy.FirewallSettings.AllowUsersToDisableFirewall != cbAllowUsersToDisableFirewall.Checked ||
                        _currentPolicy.FirewallSettings.AllowUsersToStopAllFirewallTraffic != cbAllowUsersToStopAllFirewallTraffic.Checked
                    )
                );
        }

        private void PC_FirewallOverview_VisibleChanged(object sender, EventArgs e)
        {
            // Only AllowUsersToConfigureFirewall is pushed into the local policy when the page
            // hides, so other pages that read it see the current choice before a full save; the
            // other three boxes reach the policy only through SavePolicyValues.
            if (!DesignMode && !Visible && _localPolicy != null)
            {
                _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall = cbAllowUsersToConfigureFirewall.Checked;
            }
        }

        private void cbAllowUsersToConfigureFirewall_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for user clicks and also for programmatic changes made by ResetPolicyValues.
            EnableControls();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds a component to it, and it is disposed
            // only on the managed-disposal path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_FirewallOverview));
            this.lblUserControl = new DevExpress.XtraEditors.LabelControl();
            this.cbFirewallEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUsersToDisableFirewall = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUsersToStopAllFirewallTraffic = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUsersToConfigureFirewall = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirewallEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToDisableFirewall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToStopAllFirewallTraffic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToConfigureFirewall.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // pb32x32.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pb32x32.Properties.Appearance.GradientMode")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pb32x32.Properties.Appearance.Image")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pb32x32.Properties)).Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.DisabledImage")));
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            this.lblPageTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPageTitle.Appearance.GradientMode")));
            this.lblPageTitle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.HoverImage")));
            this.lblPageTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.Image")));
            this.lblPageTitle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.PressedImage")));
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // lblUserControl
            // 
            resources.ApplyResources(this.lblUserControl, "lblUserControl");
            this.lblUserControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblUserControl.Appearance.DisabledImage")));
            this.lblUserControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblUserControl.Appearance.Font")));
            this.lblUserControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblUserControl.Appearance.GradientMode")));
            this.lblUserControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblUserControl.Appearance.HoverImage")));
            this.lblUserControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblUserControl.Appearance.Image")));
            this.lblUserControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblUserControl.Appearance.PressedImage")));
            this.lblUserControl.Name = "lblUserControl";
            // 
            // cbFirewallEnabled
            // 
            resources.ApplyResources(this.cbFirewallEnabled, "cbFirewallEnabled");
            this.cbFirewallEnabled.Name = "cbFirewallEnabled";
            // 
            // cbFirewallEnabled.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbFirewallEnabled.Properties)).AccessibleDescription = resources.GetString("cbFirewallEnabled.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbFirewallEnabled.Properties)).AccessibleName = resources.GetString("cbFirewallEnabled.Properties.AccessibleName");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbFirewallEnabled.Properties)).AutoHeight = ((bool)(resources.GetObject("cbFirewallEnabled.Properties.AutoHeight")));
            this.cbFirewallEnabled.Properties.Caption = resources.GetString("cbFirewallEnabled.Properties.Caption");
            this.cbFirewallEnabled.Properties.DisplayValueChecked = resources.GetString("cbFirewallEnabled.Properties.DisplayValueChecked");
            this.cbFirewallEnabled.Properties.DisplayValueGrayed = resources.GetString("cbFirewallEnabled.Properties.DisplayValueGrayed");
            this.cbFirewallEnabled.Properties.DisplayValueUnchecked = resources.GetString("cbFirewallEnabled.Properties.DisplayValueUnchecked");
            // 
            // cbAllowUsersToDisableFirewall
            // 
            resources.ApplyResources(this.cbAllowUsersToDisableFirewall, "cbAllowUsersToDisableFirewall");
            this.cbAllowUsersToDisableFirewall.Name = "cbAllowUsersToDisableFirewall";
            // 
            // cbAllowUsersToDisableFirewall.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToDisableFirewall.Properties)).AccessibleDescription = resources.GetString("cbAllowUsersToDisableFirewall.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToDisableFirewall.Properties)).AccessibleName = resources.GetString("cbAllowUsersToDisableFirewall.Properties.AccessibleName");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToDisableFirewall.Properties)).AutoHeight = ((bool)(resources.GetObject("cbAllowUsersToDisableFirewall.Properties.AutoHeight")));
            this.cbAllowUsersToDisableFirewall.Properties.Caption = resources.GetString("cbAllowUsersToDisableFirewall.Properties.Caption");
            this.cbAllowUsersToDisableFirewall.Properties.DisplayValueChecked = resources.GetString("cbAllowUsersToDisableFirewall.Properties.DisplayValueChecked");
            this.cbAllowUsersToDisableFirewall.Properties.DisplayValueGrayed = resources.GetString("cbAllowUsersToDisableFirewall.Properties.DisplayValueGrayed");
            this.cbAllowUsersToDisableFirewall.Properties.DisplayValueUnchecked = resources.GetString("cbAllowUsersToDisableFirewall.Properties.DisplayValueUnchecked");
            // 
            // cbAllowUsersToStopAllFirewallTraffic
            // 
            resources.ApplyResources(this.cbAllowUsersToStopAllFirewallTraffic, "cbAllowUsersToStopAllFirewallTraffic");
            this.cbAllowUsersToStopAllFirewallTraffic.Name = "cbAllowUsersToStopAllFirewallTraffic";
            // 
            // cbAllowUsersToStopAllFirewallTraffic.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToStopAllFirewallTraffic.Properties)).AccessibleDescription = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToStopAllFirewallTraffic.Properties)).AccessibleName = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.AccessibleName");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToStopAllFirewallTraffic.Properties)).AutoHeight = ((bool)(resources.GetObject("cbAllowUsersToStopAllFirewallTraffic.Properties.AutoHeight")));
            this.cbAllowUsersToStopAllFirewallTraffic.Properties.Caption = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.Caption");
            this.cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueChecked = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueChecked");
            this.cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueGrayed = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueGrayed");
            this.cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueUnchecked = resources.GetString("cbAllowUsersToStopAllFirewallTraffic.Properties.DisplayValueUnchecked");
            // 
            // cbAllowUsersToConfigureFirewall
            // 
            resources.ApplyResources(this.cbAllowUsersToConfigureFirewall, "cbAllowUsersToConfigureFirewall");
            this.cbAllowUsersToConfigureFirewall.Name = "cbAllowUsersToConfigureFirewall";
            // 
            // cbAllowUsersToConfigureFirewall.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToConfigureFirewall.Properties)).AccessibleDescription = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToConfigureFirewall.Properties)).AccessibleName = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.AccessibleName");
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.cbAllowUsersToConfigureFirewall.Properties)).AutoHeight = ((bool)(resources.GetObject("cbAllowUsersToConfigureFirewall.Properties.AutoHeight")));
            this.cbAllowUsersToConfigureFirewall.Properties.Caption = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.Caption");
            this.cbAllowUsersToConfigureFirewall.Properties.DisplayValueChecked = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.DisplayValueChecked");
            this.cbAllowUsersToConfigureFirewall.Properties.DisplayValueGrayed = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.DisplayValueGrayed");
            this.cbAllowUsersToConfigureFirewall.Properties.DisplayValueUnchecked = resources.GetString("cbAllowUsersToConfigureFirewall.Properties.DisplayValueUnchecked");
            this.cbAllowUsersToConfigureFirewall.CheckedChanged += new System.EventHandler(this.cbAllowUsersToConfigureFirewall_CheckedChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl5.Name = "labelControl5";
            // 
            // PC_FirewallOverview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cbAllowUsersToConfigureFirewall);
            this.Controls.Add(this.cbAllowUsersToStopAllFirewallTraffic);
            this.Controls.Add(this.cbAllowUsersToDisableFirewall);
            this.Controls.Add(this.lblUserControl);
            this.Controls.Add(this.cbFirewallEnabled);
            this.ImageName = "ScanSettings16";
            this.ImageNameSelected = "ScanSettings16";
            this.Name = "PC_FirewallOverview";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_FirewallOverview_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_FirewallOverview_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.cbFirewallEnabled, 0);
            this.Controls.SetChildIndex(this.lblUserControl, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbAllowUsersToDisableFirewall, 0);
            this.Controls.SetChildIndex(this.cbAllowUsersToStopAllFirewallTraffic, 0);
            this.Controls.SetChildIndex(this.cbAllowUsersToConfigureFirewall, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirewallEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToDisableFirewall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToStopAllFirewallTraffic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUsersToConfigureFirewall.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
