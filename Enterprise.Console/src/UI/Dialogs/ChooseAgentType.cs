/*
 * Shows a modal dialog for choosing an agent SKU from the ones the site access client reports as
 * active and, when the constructor flag asks for it, one of that SKU's supported OSes. The Load
 * event fills the agent list first and then the OS list. Selecting an agent stores its SKU and
 * rebuilds the OS list, and selecting an OS stores its name. The caller reads the three public
 * properties once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Enterprise.Arsenal;
using System.Collections.Generic;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI;
using System.Linq;

namespace Enterprise.Console.UI.Dialogs
{
    /// <summary>
    /// Lets the user pick the agent SKU and, when asked, a target OS. The caller reads
    /// AgentProductSKU, AgentSupportedOS and AgentLanguagecode after the dialog closes.
    /// </summary>
    public class ChooseAgentType : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the enum default until an agent entry is selected, and then the integer SKU of the
        /// selected AgentGroup.
        /// </summary>
        public int AgentProductSKU { get; set; }
        /// <summary>
        /// Stays empty when the OS is not asked for. Otherwise it takes the sole supported OS or
        /// the OS combo's current item.
        /// </summary>
        public string AgentSupportedOS { get; set; }
        public string AgentLanguagecode { get; set; }
        public Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }
        /// <summary>
        /// Chooses between showing the OS group and collapsing it out of the form.
        /// </summary>
        private readonly bool _askWhichOSTargeted;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgents;
        private DevExpress.XtraEditors.LabelControl lblAgentLabel;
        private DevExpress.XtraEditors.GroupControl grpSupportedOS;
        private DevExpress.XtraEditors.LabelControl lblSupportedOS;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupportedOSes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl grpLanguage;
        private DevExpress.XtraEditors.LabelControl lblLaguagelabel;
        private DevExpress.XtraEditors.LabelControl lblLanguage;

        /// <summary>
        /// Makes no server calls itself. The lists are filled only when the form loads, so SALC
        /// must be usable by then.
        /// </summary>
        public ChooseAgentType(Arsenal.SiteAccessLayer.SiteAccessLayerClient salc, bool askWhichOSTargeted)
        {
            this.InitializeComponent();
            this.SALC = salc;
            this._askWhichOSTargeted = askWhichOSTargeted;
            // Only the first two characters of the registry culture code are kept. Substring
            // throws if that code is shorter than two characters.
            this.AgentLanguagecode = Utility.GetCultureCodeFromRegistry().Substring(0, 2);
            // Default SKU. LoadAgentList preselects it when the server lists it as active, and
            // falls back to the first entry otherwise.
            this.AgentProductSKU = (int)AgentProductCodeEnum.VEP;
            this.AgentSupportedOS = string.Empty;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The designer also gives btnOk a DialogResult of OK. Either way, a modal form closes
            // once this is set.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The agent list must load first, because LoadSupportedOSList reads the agent combo's
        /// selected item.
        /// </summary>
        private void LoadAgentControl(object sender, EventArgs e)
        {
            this.LoadAgentList();
            this.LoadSupportedOSList();
        }

        private void LoadAgentList()
        {
            // Clearing first means a repeated load cannot duplicate entries.
            this.cboAgents.Properties.Items.Clear();
            // With a single active SKU, a read-only label replaces the combo, so there is no
            // choice to make.
            if (this.SALC.GetActiveAgentSKUs().Count == 1)
            {
                this.lblAgentLabel.Text = this.SALC.GetActiveAgentSKUs()[0].Description();
                string agentName = this.SALC.GetActiveAgentSKUs()[0].Description();
                int agentSKU = (int)this.SALC.GetActiveAgentSKUs()[0];

                this.cboAgents.Properties.Items.Add(new AgentGroup(agentName, agentSKU));
                // Setting the index raises the agent change handler even though the combo is then
                // hidden, so AgentProductSKU and the OS list still follow the single SKU.
                this.cboAgents.SelectedIndex = 0;
                this.cboAgents.Visible = false;
                this.cboAgents.Enabled = false;
                this.lblAgentLabel.Visible = true;
                return;
            }
            foreach (AgentProductCodeEnum sku in this.SALC.GetActiveAgentSKUs())
            {
                int agentSKU = (int)sku;
                string agentName = ((AgentProductCodeEnum)agentSKU).Description();
                this.cboAgents.Properties.Items.Add(new AgentGroup(agentName, agentSKU));
                if (agentSKU == this.AgentProductSKU)
                {
                    // Selecting the matching entry raises SelectedIndexChanged, which stores the
                    // SKU and rebuilds the OS list for it.
                    this.cboAgents.SelectedIndex = this.cboAgents.Properties.Items.Count - 1;
                }
            }
            // The default SKU was not among the active ones, so the first entry is selected
            // instead.
            if (this.cboAgents.SelectedIndex == -1)
            {
                this.cboAgents.SelectedIndex = 0;
            }
            this.lblAgentLabel.Visible = false;
            this.cboAgents.Visible = true;
            this.cboAgents.Enabled = true;
        }

        private void LoadSupportedOSList()
        {
            if (this._askWhichOSTargeted)
            {
                // Is null when the agent combo has no selection, which the fallback below handles.
                AgentGroup agent = (AgentGroup)this.cboAgents.SelectedItem;
                this.cboSupportedOSes.Properties.Items.Clear();
                this.cboSupportedOSes.SelectedIndex = 0;

                // With no agent selected, the product code from SALC decides which OS list is
                // fetched.
                int agentSKU = agent == null ? this.SALC.ProductCodeAsInt : agent.GetAgentSKU();
                // For example, if the list is ["A", "B"], both are added and index 0 is forced
                // below, so AgentSupportedOS becomes "A".
                List<string> supportedOSList = this.SALC.GetAgentSupportedOSListForAgent(agentSKU);
                // With one supported OS, a label replaces the combo.
                if (supportedOSList.Count == 1)
                {
                    this.cboSupportedOSes.Enabled = false;
                    this.cboSupportedOSes.Visible = false;
                    this.lblSupportedOS.Text = supportedOSList.First();
                    this.AgentSupportedOS = supportedOSList.First();
                    this.lblSupportedOS.Visible = true;
                    return;
                }
                this.lblSupportedOS.Visible = false;
                this.cboSupportedOSes.Enabled = true;
                this.cboSupportedOSes.Visible = true;
                foreach (string supportedOS in supportedOSList)
                {
                    this.cboSupportedOSes.Properties.Items.Add(supportedOS);
                }
                // Forcing a selection raises the change handler, so AgentSupportedOS gets a value
                // without user action.
                if (this.cboSupportedOSes.SelectedIndex == -1)
                {
                    this.cboSupportedOSes.SelectedIndex = 0;
                }
            }
            else
            {
                // The language group moves up into the OS group's slot and the form shrinks by the
                // OS group's height. The form height must be reduced before the group height is
                // zeroed, or nothing would be subtracted.
                this.grpLanguage.Location = this.grpSupportedOS.Location;
                this.grpSupportedOS.Visible = false;
                Height -= this.grpSupportedOS.Height;
                // Zeroing also makes later calls harmless. This method runs again on every agent
                // change and then subtracts 0 from the form height.
                this.grpSupportedOS.Height = 0;
            }
        }

        /// <summary>
        /// Runs during LoadAgentList whenever it sets an index, so the OS list may be rebuilt
        /// several times during one load.
        /// </summary>
        private void agentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching agent changes which OSes are offered, so the OS list is rebuilt.
            this.AgentProductSKU = ((AgentGroup)this.cboAgents.SelectedItem).GetAgentSKU();
            this.LoadSupportedOSList();
        }

        private void cboSupportedOSes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null rather than throwing when nothing is selected.
            this.AgentSupportedOS = this.cboSupportedOSes.SelectedItem as string;
        }

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and takes their text, sizes and positions from the form's resources
        /// through ApplyResources. It also wires the four handlers this class relies on: the OK
        /// click, both SelectedIndexChanged events and Load. Layout is suspended while controls are
        /// added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseAgentType));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboAgents = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentLabel = new DevExpress.XtraEditors.LabelControl();
            this.grpSupportedOS = new DevExpress.XtraEditors.GroupControl();
            this.lblSupportedOS = new DevExpress.XtraEditors.LabelControl();
            this.cboSupportedOSes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.grpLanguage = new DevExpress.XtraEditors.GroupControl();
            this.lblLaguagelabel = new DevExpress.XtraEditors.LabelControl();
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupportedOS)).BeginInit();
            this.grpSupportedOS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupportedOSes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLanguage)).BeginInit();
            this.grpLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboAgents
            // 
            resources.ApplyResources(this.cboAgents, "cboAgents");
            this.cboAgents.Name = "cboAgents";
            this.cboAgents.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAgents.Properties.Buttons"))))});
            this.cboAgents.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboAgents.SelectedIndexChanged += new EventHandler(this.agentComboBox_SelectedIndexChanged);
            // 
            // lblAgentLabel
            // 
            resources.ApplyResources(this.lblAgentLabel, "lblAgentLabel");
            this.lblAgentLabel.Name = "lblAgentLabel";
            // 
            // grpSupportedOS
            // 
            this.grpSupportedOS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpSupportedOS.Controls.Add(this.lblSupportedOS);
            this.grpSupportedOS.Controls.Add(this.cboSupportedOSes);
            this.grpSupportedOS.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.grpSupportedOS, "grpSupportedOS");
            this.grpSupportedOS.Name = "grpSupportedOS";
            this.grpSupportedOS.ShowCaption = false;
            // 
            // lblSupportedOS
            // 
            resources.ApplyResources(this.lblSupportedOS, "lblSupportedOS");
            this.lblSupportedOS.Name = "lblSupportedOS";
            // 
            // cboSupportedOSes
            // 
            resources.ApplyResources(this.cboSupportedOSes, "cboSupportedOSes");
            this.cboSupportedOSes.Name = "cboSupportedOSes";
            this.cboSupportedOSes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSupportedOSes.Properties.Buttons"))))});
            this.cboSupportedOSes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboSupportedOSes.SelectedIndexChanged += new EventHandler(this.cboSupportedOSes_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // grpLanguage
            // 
            this.grpLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpLanguage.Controls.Add(this.lblLaguagelabel);
            this.grpLanguage.Controls.Add(this.lblLanguage);
            resources.ApplyResources(this.grpLanguage, "grpLanguage");
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.ShowCaption = false;
            // 
            // lblLaguagelabel
            // 
            resources.ApplyResources(this.lblLaguagelabel, "lblLaguagelabel");
            this.lblLaguagelabel.Name = "lblLaguagelabel";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // ChooseAgentType
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.grpLanguage);
            this.Controls.Add(this.grpSupportedOS);
            this.Controls.Add(this.lblAgentLabel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cboAgents);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseAgentType";
            this.Load += new EventHandler(this.LoadAgentControl);
            ((System.ComponentModel.ISupportInitialize)(this.cboAgents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupportedOS)).EndInit();
            this.grpSupportedOS.ResumeLayout(false);
            this.grpSupportedOS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupportedOSes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLanguage)).EndInit();
            this.grpLanguage.ResumeLayout(false);
            this.grpLanguage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Combo item pairing a display name with a SKU. The combo shows ToString, so the name is
        /// what the user sees.
        /// </summary>
        public class AgentGroup
        {
            /// <summary>
            /// The text the combo displays through ToString.
            /// </summary>
            private string _agentName;
            /// <summary>
            /// The integer SKU returned to the dialog when this entry is selected.
            /// </summary>
            private int _agentSKU;

            /// <summary>
            /// Values are fixed at construction. There are no setters, so an entry is replaced
            /// rather than changed.
            /// </summary>
            public AgentGroup(string agentName, int agentSKU)
            {
                this._agentName = agentName;
                this._agentSKU = agentSKU;
            }

            public override string ToString()
            {
                return this._agentName;
            }

            /// <summary>
            /// Read by the agent change handler and by LoadSupportedOSList to pick the OS list to
            /// fetch.
            /// </summary>
            public int GetAgentSKU()
            {
                return this._agentSKU;
            }
        }
    }
}
