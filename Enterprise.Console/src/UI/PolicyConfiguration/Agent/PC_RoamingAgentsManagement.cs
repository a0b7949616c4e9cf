/*
 * Shows and edits three roaming settings of the agent policy: roaming access, a hello interval
 * offered as 1 to 4 hours, and automatic approval of roaming agents. ResetPolicyValues copies the
 * values from _currentPolicy into the controls, and SavePolicyValues writes the controls into
 * _localPolicy. IsDirty compares the controls against _currentPolicy, using the same
 * index-to-minutes rule as saving. EnableControls runs after every reset and on every toggle of
 * roaming access, so the interval list stays enabled only while that box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    public class PC_RoamingAgentsManagement : PC_BasePolicyControl
    {
        private IContainer components;
        private CheckEdit cbRoamingAccess;
        private ComboBoxEdit cboRoamingHelloInterval;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl lbCommunication;
        private LabelControl labelControl3;
        private CheckEdit cbAutoApproveRoamingAgents;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_AGENT_ROAMING_MANAGEMENT; }
        }

        public PC_RoamingAgentsManagement()
        {
            InitializeComponent();

            // Outside the designer, the title comes from string resources.
            if (!DesignMode)
                lblPageTitle.Text = StringResources.RES_PC_RoamingAgentsManagement_PageTitle;
        }

        private void PC_RemoteManagement_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.Roaming32;
                // An empty menu replaces the check box's default context menu.
                cbRoamingAccess.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            }
        }

        /// <summary>
        /// Loading runs the reset path, so first display and revert fill the controls the same way.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            cbRoamingAccess.Checked = _currentPolicy.AgentSettings.RoamingAccessEnabled;
            // RoamingHelloInterval is stored in minutes and shown in whole hours; Convert.ToInt32
            // rounds to the nearest hour, so 90 minutes gives 2 hours.
            int helloInterval = Convert.ToInt32(TimeSpan.FromMinutes(_currentPolicy.AgentSettings.RoamingHelloInterval).TotalHours);
            // The list holds four entries for 1 to 4 hours, so hour N maps to index N-1; a stored
            // zero or negative interval falls back to the first entry.
            cboRoamingHelloInterval.SelectedIndex = helloInterval > 0 ? helloInterval - 1 : 0; // Don't allow zero interval
            cbAutoApproveRoamingAgents.Checked = _currentPolicy.AgentSettings.AutoApproveRoamingAgents;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged, which would otherwise leave the interval list's enabled state stale.
            EnableControls();
        }

        /// <summary>
        /// Writes go to _localPolicy, so _currentPolicy still holds the loaded values that IsDirty
        /// compares against.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            _localPolicy.AgentSettings.RoamingAccessEnabled = cbRoamingAccess.Checked;
            // Index plus one gives hours, times 60 gives the stored minutes: index 2 saves 180.
            _localPolicy.AgentSettings.RoamingHelloInterval = (cboRoamingHelloInterval.SelectedIndex + 1) * 60;
            _localPolicy.AgentSettings.AutoApproveRoamingAgents = cbAutoApproveRoamingAgents.Checked;
        }

        public override bool IsDirty()
        {
            // The base result is discarded; dirtiness comes only from this page's three values.
            base.IsDirty();
            return _currentPolicy.AgentSettings.RoamingAccessEnabled != cbRoamingAccess.Checked ||
                _currentPolicy.AgentSettings.AutoApproveRoamingAgents != cbAutoApproveRoamingAgents.Checked ||
                _currentPolicy.AgentSettings.RoamingHelloInterval != (cboRoamingHelloInterval.SelectedIndex + 1) * 60;
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // In read-only mode the base decides enabling, so roaming access does not unlock the
            // interval list.
            if (!IsReadOnly)
                cboRoamingHelloInterval.Enabled = cbRoamingAccess.Checked;
        }

        /// <summary>
        /// Re-evaluates enabling as soon as the user toggles roaming access.
        /// </summary>
        private void cbRoamingAccess_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The interval list gets four resource strings in a fixed order, and their positions are
        /// the indices that reset and save convert to hours. Text editing is disabled, so only
        /// those entries can be chosen and SelectedIndex stays within 0 to 3 once set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PC_RoamingAgentsManagement));
            cbRoamingAccess = new CheckEdit();
            cboRoamingHelloInterval = new ComboBoxEdit();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            lbCommunication = new LabelControl();
            labelControl3 = new LabelControl();
            cbAutoApproveRoamingAgents = new CheckEdit();
            ((ISupportInitialize)pb32x32.Properties).BeginInit();
            ((ISupportInitialize)cbRoamingAccess.Properties).BeginInit();
            ((ISupportInitialize)cboRoamingHelloInterval.Properties).BeginInit();
            ((ISupportInitialize)cbAutoApproveRoamingAgents.Properties).BeginInit();
            SuspendLayout();

            pb32x32.Properties.Appearance.BackColor = (Color)resources.GetObject("pb32x32.Properties.Appearance.BackColor");
            pb32x32.Properties.Appearance.Options.UseBackColor = true;

            lblPageTitle.Appearance.Font = (Font)resources.GetObject("lblPageTitle.Appearance.Font");

            resources.ApplyResources(cbRoamingAccess, "cbRoamingAccess");
            cbRoamingAccess.Name = "cbRoamingAccess";
            cbRoamingAccess.Properties.Caption = resources.GetString("cbRoamingAccess.Properties.Caption");
            cbRoamingAccess.CheckedChanged += new EventHandler(cbRoamingAccess_CheckedChanged);

            resources.ApplyResources(cboRoamingHelloInterval, "cboRoamingHelloInterval");
            cboRoamingHelloInterval.Name = "cboRoamingHelloInterval";
            cboRoamingHelloInterval.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("cboRoamingHelloInterval.Properties.Buttons"))
            });
            cboRoamingHelloInterval.Properties.Items.AddRange(new object[]
            {
                resources.GetString("cboRoamingHelloInterval.Properties.Items"),
                resources.GetString("cboRoamingHelloInterval.Properties.Items1"),
                resources.GetString("cboRoamingHelloInterval.Properties.Items2"),
                resources.GetString("cboRoamingHelloInterval.Properties.Items3")
            });
            cboRoamingHelloInterval.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";

            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Cursor = Cursors.Default;
            labelControl2.Name = "labelControl2";

            lbCommunication.Appearance.Font = (Font)resources.GetObject("lbCommunication.Appearance.Font");
            resources.ApplyResources(lbCommunication, "lbCommunication");
            lbCommunication.Name = "lbCommunication";

            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Cursor = Cursors.Default;
            labelControl3.Name = "labelControl3";

            resources.ApplyResources(cbAutoApproveRoamingAgents, "cbAutoApproveRoamingAgents");
            cbAutoApproveRoamingAgents.Name = "cbAutoApproveRoamingAgents";
            cbAutoApproveRoamingAgents.Properties.Caption = resources.GetString("cbAutoApproveRoamingAgents.Properties.Caption");

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbAutoApproveRoamingAgents);
            Controls.Add(labelControl3);
            Controls.Add(lbCommunication);
            Controls.Add(labelControl2);
            Controls.Add(cbRoamingAccess);
            Controls.Add(labelControl1);
            Controls.Add(cboRoamingHelloInterval);
            ImageName = "Roaming16";
            ImageNameSelected = "Roaming16";
            Name = "PC_RoamingAgentsManagement";
            Load += new EventHandler(PC_RemoteManagement_Load);
            Controls.SetChildIndex(cboRoamingHelloInterval, 0);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(cbRoamingAccess, 0);
            Controls.SetChildIndex(labelControl2, 0);
            Controls.SetChildIndex(pb32x32, 0);
            Controls.SetChildIndex(lblPageTitle, 0);
            Controls.SetChildIndex(lblUserManagedText, 0);
            Controls.SetChildIndex(lbCommunication, 0);
            Controls.SetChildIndex(labelControl3, 0);
            Controls.SetChildIndex(cbAutoApproveRoamingAgents, 0);

            ((ISupportInitialize)pb32x32.Properties).EndInit();
            ((ISupportInitialize)cbRoamingAccess.Properties).EndInit();
            ((ISupportInitialize)cboRoamingHelloInterval.Properties).EndInit();
            ((ISupportInitialize)cbAutoApproveRoamingAgents.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
