/*
 * Edits the agent download flags and the list of active languages for the site configuration,
 * moving values between `_localConfig` and two check boxes plus a checked language list.
 * `LoadConfigValues` splits the stored comma-separated languages into the list, leaving out the
 * installed language. `IsDirty` then rebuilds the string with the installed language first and
 * keeps it in `_languages`, which is the value `SaveConfigValues` writes back. `MoveControls`
 * hides controls by edition and closes the gaps they leave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Enterprise.Arsenal.Configuration;
using DevExpress.XtraEditors;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Configuration page that picks which agent packages to download and which languages are
    /// active.
    /// </summary>
    public class VC_Agents : VC_BaseConfigurationControl
    {
        #region data members

        /// <summary>
        /// Written only by `IsDirty` and read only by `SaveConfigValues`.
        /// </summary>
        private string _languages;

        private System.Collections.SortedList _sortedLanguages = new System.Collections.SortedList();
        private System.Collections.Generic.List<string> _languagesInManifest = new System.Collections.Generic.List<string>();

        #endregion

        #region Device Designer variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblDefaultAgent;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit cbVPE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedListBoxControl clbLanguages;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblDefaultLanguage;
        private DevExpress.XtraEditors.CheckEdit cbVEP;
        #endregion

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_AGENT_SOFTWARE; }
        }

        public VC_Agents() 
          : base()
        {
            InitializeComponent();
            // Set after `InitializeComponent`, so this text replaces whatever the resource file
            // applied to the title label.
            this.lblPageTitle.Text = StringResources.RES_VC_Agents_PageTitle;
        }

        private void VC_Agents_Load(object sender, EventArgs e)
        {
        }

        public override void LoadConfigValues()
        {
            cbVPE.Checked = _localConfig.DownloadVPEAgent;
            cbVEP.Checked = _localConfig.DownloadVEPAgent;
            // The active languages beyond the installed one are listed ticked; IsDirty puts the
            // installed language first again.
            clbLanguages.Items.Clear();
            // A null setting becomes an empty string, and splitting that gives one empty entry,
            // which the length check drops. For example, "EN,DE,,FR" with installed language "en"
            // lists DE and FR: EN matches ignoring case and the empty piece is skipped.
            foreach (string language in (_localConfig.ActiveLanguages ?? string.Empty).Split(','))
            {
                if (language.Length > 0 && !language.Equals(_salc.VssConfig.InstalledLanguage, StringComparison.OrdinalIgnoreCase))
                {
                    // Only languages that are already active appear, and each starts ticked, so
                    // the user can only switch languages off here.
                    clbLanguages.Items.Add(language, true);
                }
            }
            // Runs after the list is filled, so the base reset and `EnableControls` see the loaded
            // items.
            ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            base.ResetConfigValues();
            this.EnableControls();
        }

        public override bool SaveConfigValues()
        {
            _localConfig.DownloadVPEAgent = cbVPE.Checked;
            _localConfig.DownloadVEPAgent = cbVEP.Checked;
            // The installed language comes first in this value even though the checklist never
            // shows it.
            _localConfig.ActiveLanguages = this._languages;
            return true;
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // The page picture is set after the base call, each time controls are enabled.
            this.pb32x32.Image = Enterprise.Brand.AgentSoftware32;
        }

        /// <summary>
        /// Also rebuilds _languages from the checklist, and SaveConfigValues stores that field, so
        /// a save holds the current ticks only after IsDirty has run.
        /// </summary>
        public override bool IsDirty()
        {
            //make sure the active languages equals to what's in the parameter
            this._languages = _salc.VssConfig.InstalledLanguage;
            // The string starts with the installed language and appends each checked value in list
            // order, e.g. "EN" with DE and FR checked gives "EN,DE,FR".
            for (int i=0; i<clbLanguages.ItemCount; i++)
            {
                if (clbLanguages.GetItemChecked(i))
                {
                    this._languages += "," + clbLanguages.GetItemValue(i).ToString();
                }
            }

            // Case is ignored but order is not, so the same languages in another order count as a
            // change.
            return (((_localConfig.DownloadVPEAgent != cbVPE.Checked) || (_localConfig.DownloadVEPAgent != cbVEP.Checked) || (!this._languages.ToUpper().Equals(_localConfig.ActiveLanguages.ToUpper()))));
        }

        /// <summary>
        /// Hides the controls this edition does not use and shifts everything below them up to
        /// close the gap.
        /// </summary>
        private void MoveControls()
        {
            // `IsStandard` is tested first, so if both flags were true only the standard layout
            // would apply.
            if(_salc.IsStandard )
            {
                cbVPE.Visible = false;
                cbVEP.Visible = false;
                labelControl5.Visible = false;
                // `cbVPE` is not below itself, so it stays put while every control whose top is
                // lower moves, hidden or not.
                foreach (System.Windows.Forms.Control c in this.Controls)
                {
                    // Controls below the VPE box move up 65 pixels (31+16+8+10); for premium the
                    // shift is 21 (8+5+8).
                    if (c.Location.Y > cbVPE.Location.Y)
                        MoveUp(c, (31+16+8+10));
                }
            }
            else if(_salc.IsPremium)
            {
                // Premium keeps `cbVPE` and `labelControl5` visible and hides only `cbVEP`.
                cbVEP.Visible = false;
                foreach (System.Windows.Forms.Control c in this.Controls)
                {
                    if (c.Location.Y > cbVEP.Location.Y)
                        MoveUp(c, (8+5+8));
                }
            }

            // Runs after the edition shifts, so clbLanguages is compared at its already moved
            // position; controls below it move up a further 120 pixels.
            if (clbLanguages.Items.Count == 0)
            {
                // The item count reflects whatever `LoadConfigValues` last put in the list, so an
                // empty list here means no active language besides the installed one at that
                // point.
                clbLanguages.Visible = false;
                labelControl2.Visible = false;
                foreach (System.Windows.Forms.Control c in this.Controls)
                {
                    if (c.Location.Y > clbLanguages.Location.Y)
                        MoveUp(c, 120);
                }
            }
        }

        #region Designer Generated Code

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
        
        

        /// <summary>
        /// Each `SetChildIndex(x, 0)` brings x to the front, so the last two calls leave `pb32x32`
        /// frontmost with `lblPageTitle` just behind it. The `cbVEP` caption is read from the
        /// resource key "checkEdit1.Properties.Caption".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_Agents));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultAgent = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbVPE = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.clbLanguages = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cbVEP = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVEP.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lblDefaultAgent
            // 
            resources.ApplyResources(this.lblDefaultAgent, "lblDefaultAgent");
            this.lblDefaultAgent.Name = "lblDefaultAgent";
            this.lblDefaultAgent.Tag = "DefaultAgent";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbVPE
            // 
            resources.ApplyResources(this.cbVPE, "cbVPE");
            this.cbVPE.Name = "cbVPE";
            this.cbVPE.Properties.AutoWidth = true;
            this.cbVPE.Properties.Caption = resources.GetString("cbVPE.Properties.Caption");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // clbLanguages
            // 
            this.clbLanguages.CheckOnClick = true;
            resources.ApplyResources(this.clbLanguages, "clbLanguages");
            this.clbLanguages.Name = "clbLanguages";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // lblDefaultLanguage
            // 
            resources.ApplyResources(this.lblDefaultLanguage, "lblDefaultLanguage");
            this.lblDefaultLanguage.Name = "lblDefaultLanguage";
            // 
            // cbVEP
            // 
            resources.ApplyResources(this.cbVEP, "cbVEP");
            this.cbVEP.Name = "cbVEP";
            this.cbVEP.Properties.AutoWidth = true;
            this.cbVEP.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // VC_Agents
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cbVEP);
            this.Controls.Add(this.cbVPE);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblDefaultAgent);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.clbLanguages);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblDefaultLanguage);
            this.Controls.Add(this.labelControl4);
            this.ImageName = "AgentSoftware16";
            this.ImageNameSelected = "AgentSoftware16";
            this.Name = "VC_Agents";
            this.Load += new System.EventHandler(this.VC_Agents_Load);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.lblDefaultLanguage, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.clbLanguages, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.lblDefaultAgent, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.cbVPE, 0);
            this.Controls.SetChildIndex(this.cbVEP, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVEP.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
