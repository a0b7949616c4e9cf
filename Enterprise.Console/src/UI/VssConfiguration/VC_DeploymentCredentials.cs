/*
 * Edits the deployment credentials list and the scheduled-deployment settings of a site
 * configuration. ResetConfigValues binds a tree list straight to the sorted credential list in
 * _localConfig, so Add, Edit, Move and Remove change those records in place. It also loads the
 * schedule flag, daily time and package port from _salc.VssConfig. SaveConfigValues writes the
 * schedule and port back into _localConfig and renumbers each credential's Index to its row
 * position. IsDirty compares the controls and the local list against _salc.VssConfig, and every
 * action ends in EnableControls, which sets button states from the current selection.
 */
namespace Enterprise.Console.UI.VssConfiguration
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraWizard;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Console.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonUI.Help;

    public partial class VC_DeploymentCredentials : VC_BaseConfigurationControl
    {
        private IContainer components;
        private BindingSource credentialsBindingSource;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnMoveDown;
        private SimpleButton btnMoveUp;
        private SimpleButton btnRemove;
        private CheckEdit cbEnableScheduledDeployment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChecked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDomain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIndex;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPassword;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPasswordClearText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUsername;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private LabelControl labelControl1;
        private LabelControl labelControl11;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// An empty string here means no name was set, so the TestComputerName getter falls back to
        /// the site name; setting it back to empty restores that fallback.
        /// </summary>
        private string _testComputerName = string.Empty;
        private DevExpress.XtraTreeList.TreeList tlCredentials;
        private TimeEdit txtDailySchedule;
        private SpinEdit txtDeployPackagePort;

        public VC_DeploymentCredentials()
        {
            this.InitializeComponent();
            // At design time the page title keeps its designer text and no string resource is
            // read.
            if (!base.DesignMode)
            {
                this.lblPageTitle.Text = StringResources.RES_VC_DeploymentCredentials_PageTitle;
            }
        }

        /// <summary>
        /// Adds through the deployment settings, then refreshes the tree list so the new row
        /// appears; the binding source points at that same credential list once ResetConfigValues
        /// has run.
        /// </summary>
        public void AddCredential(string userName, string password, string domain)
        {
            _localConfig.DeploymentSettings.AddCredential(userName, password, domain);
            this.tlCredentials.RefreshDataSource();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The add dialog gets the test computer name, and its fields are read by control name;
            // if a name does not match, the indexer returns null and the Text access throws.
            using (VC_DeploymentCredentialDialog dialog = new VC_DeploymentCredentialDialog(_salc, this.TestComputerName))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    this.AddCredential(dialog.Controls["txtUserName"].Text, dialog.Controls["txtPassword"].Text, dialog.Controls["txtDomain"].Text);
                }
            }
            // Runs whether the dialog was confirmed or cancelled, so button states follow any
            // selection change.
            this.EnableControls();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row; the record edited is the one under the
            // focused node, and its fields change only when the dialog returns OK.
            if (this.tlCredentials.Selection.Count == 1)
            {
                using (VC_DeploymentCredentialDialog dialog = new VC_DeploymentCredentialDialog(_salc))
                {
                    DeploymentCredential dataRecordByNode = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(this.tlCredentials.FocusedNode);
                    dialog.Controls["txtUserName"].Text = dataRecordByNode.Username;
                    dialog.Controls["txtPassword"].Text = dataRecordByNode.PasswordClearText;
                    dialog.Controls["txtConfirmPassword"].Text = dataRecordByNode.PasswordClearText;
                    dialog.Controls["txtDomain"].Text = dataRecordByNode.Domain;
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        dataRecordByNode.Username = dialog.Controls["txtUserName"].Text;
                        dataRecordByNode.PasswordClearText = dialog.Controls["txtPassword"].Text;
                        dataRecordByNode.Domain = dialog.Controls["txtDomain"].Text;
                        this.tlCredentials.RefreshDataSource();
                    }
                }
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Needs exactly one selected row that is not the last. The two records swap their
            // Checked, Username, PasswordClearText and Domain values instead of changing places in
            // the list, so each Index stays with its row position. With A at Index 0 and B at
            // Index 1, moving A down leaves B's data at Index 0 and A's at Index 1.
            if ((this.tlCredentials.Selection.Count == 1) && (this.tlCredentials.Selection[0] != this.tlCredentials.Nodes.LastNode))
            {
                DeploymentCredential dataRecordByNode = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(this.tlCredentials.FocusedNode);
                DeploymentCredential credential2 = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(this.tlCredentials.FocusedNode.NextNode);
                bool @checked = dataRecordByNode.Checked;
                string username = dataRecordByNode.Username;
                string passwordClearText = dataRecordByNode.PasswordClearText;
                string domain = dataRecordByNode.Domain;
                dataRecordByNode.Checked = credential2.Checked;
                dataRecordByNode.Username = credential2.Username;
                dataRecordByNode.PasswordClearText = credential2.PasswordClearText;
                dataRecordByNode.Domain = credential2.Domain;
                credential2.Checked = @checked;
                credential2.Username = username;
                credential2.PasswordClearText = passwordClearText;
                credential2.Domain = domain;
                this.tlCredentials.RefreshDataSource();
                // Focus follows the moved data to the next row, so pressing the button again keeps
                // moving the same entry.
                this.tlCredentials.FocusedNode = this.tlCredentials.FocusedNode.NextNode;
            }
            this.EnableControls();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Mirrors btnMoveDown_Click: the values swap with the previous row, and focus then
            // moves up with them.
            if ((this.tlCredentials.Selection.Count == 1) && (this.tlCredentials.Selection[0] != this.tlCredentials.Nodes.FirstNode))
            {
                DeploymentCredential dataRecordByNode = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(this.tlCredentials.FocusedNode);
                DeploymentCredential credential2 = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(this.tlCredentials.FocusedNode.PrevNode);
                bool @checked = dataRecordByNode.Checked;
                string username = dataRecordByNode.Username;
                string passwordClearText = dataRecordByNode.PasswordClearText;
                string domain = dataRecordByNode.Domain;
                dataRecordByNode.Checked = credential2.Checked;
                dataRecordByNode.Username = credential2.Username;
                dataRecordByNode.PasswordClearText = credential2.PasswordClearText;
                dataRecordByNode.Domain = credential2.Domain;
                credential2.Checked = @checked;
                credential2.Username = username;
                credential2.PasswordClearText = passwordClearText;
                credential2.Domain = domain;
                this.tlCredentials.RefreshDataSource();
                this.tlCredentials.FocusedNode = this.tlCredentials.FocusedNode.PrevNode;
            }
            this.EnableControls();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Needs at least one selected row and an OK in the confirmation box.
            if ((this.tlCredentials.Selection.Count > 0) && (DialogResult.OK == XtraMessageBox.Show(this, StringResources.RES_VC_DeploymentCredentials_RemoveCredentialsPrompt, StringResources.RES_VC_DeploymentCredentials_RemoveCredentialsTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)))
            {
                // Index values are gathered first so that the loop over the selection is finished
                // before any removal changes the bound list.
                List<int> list = new List<int>(this.tlCredentials.Selection.Count);
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.tlCredentials.Selection)
                {
                    list.Add((int)node["Index"]);
                }
                foreach (int index in list)
                {
                    _localConfig.DeploymentSettings.RemoveCredential(index);
                }
                this.tlCredentials.RefreshDataSource();
                // With no credentials left, the schedule is switched off; this raises
                // CheckedChanged, which passes its guard because the box is now unchecked.
                if (_localConfig.DeploymentSettings.Credentials.Count() == 0)
                {
                    this.cbEnableScheduledDeployment.Checked = false;
                }
            }
            this.EnableControls();
        }

        private void cbEnableScheduledDeployment_CheckedChanged(object sender, EventArgs e)
        {
            // Scheduling needs at least one credential. Setting Checked back to false raises this
            // handler again, and that second pass skips the warning and only refreshes control
            // states.
            if (this.cbEnableScheduledDeployment.Checked && (_localConfig.DeploymentSettings.Credentials.Count < 1))
            {
                MessageBox.Show(this, StringResources.RES_VC_DeploymentCredentials_CredentialsMissingPrompt, StringResources.RES_DateEntryWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cbEnableScheduledDeployment.Checked = false;
            }
            this.EnableControls();
        }

        /// <summary>
        /// Returns true when some entry of list1 has no entry in list2 that matches it on Checked,
        /// Domain, Index, Password and Username, so true means the lists differ. An empty list1
        /// gives false. The check runs from list1 to list2 only, and IsDirty adds a count check
        /// beside it.
        /// </summary>
        private bool CompareLists(List<DeploymentCredential> list1, List<DeploymentCredential> list2)
        {
            foreach (DeploymentCredential credential in list1)
            {
                if (list2.Where<DeploymentCredential>(delegate (DeploymentCredential c) {
                    return ((((c.Checked == credential.Checked) && (c.Domain == credential.Domain)) && ((c.Index == credential.Index) && (c.Password == credential.Password))) && (c.Username == credential.Username));
                }).Count<DeploymentCredential>() == 0)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsDirty()
        {
            // Dirty when any of these differ from _salc.VssConfig: the schedule flag, the daily
            // time, the package port, the credential count or any credential's fields. The time is
            // formatted as "HH:mm" with de-DE culture before the string compare, so 7:05 becomes
            // "07:05".
            return ((_salc.VssConfig.DeploymentSettings.EnableScheduledDeployment != this.cbEnableScheduledDeployment.Checked) || ((_salc.VssConfig.DeploymentSettings.DailySchedule != this.txtDailySchedule.Time.ToString("HH:mm", new CultureInfo("de-DE"))) || ((_salc.VssConfig.DeployPackagePort != ((int)this.txtDeployPackagePort.Value)) || ((_localConfig.DeploymentSettings.Credentials.Count != _salc.VssConfig.DeploymentSettings.Credentials.Count) || this.CompareLists(_localConfig.DeploymentSettings.Credentials, _salc.VssConfig.DeploymentSettings.Credentials)))));
        }

        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_DEPLOYMENT_CREDENTIALS;
            }
        }

        public override void LoadConfigValues()
        {
            // The description text is filled before the values are reset so that it shows the
            // product code description.
            this.labelControl1.Text = string.Format(StringResources.RES_VC_DeploymentCredentials_Credential_Description, _salc.ProductCodeDescription);
            this.ResetConfigValues();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (!base.DesignMode)
            {
                // Inside a wizard page only the credential list and its buttons stay visible; the
                // port and scheduling controls, and their labels and group boxes, are hidden.
                bool notInWizard = !(base.Parent is WizardPage);
                this.groupBox1.Visible = notInWizard;
                this.labelControl6.Visible = notInWizard;
                this.labelControl7.Visible = notInWizard;
                this.txtDeployPackagePort.Visible = notInWizard;
                this.labelControl11.Visible = notInWizard;
                this.groupBox3.Visible = notInWizard;
                this.labelControl2.Visible = notInWizard;
                this.cbEnableScheduledDeployment.Visible = notInWizard;
                this.txtDailySchedule.Visible = notInWizard;
                this.labelControl5.Visible = notInWizard;
            }
            base.OnParentChanged(e);
        }

        public override void ResetConfigValues()
        {
            // The base reset runs first; the lines after it then read _localConfig and _salc.
            base.ResetConfigValues();
            // Sorting before binding sets the row order, and SaveConfigValues later turns that
            // order into Index values.
            _localConfig.DeploymentSettings.Credentials.Sort();
            this.credentialsBindingSource.DataSource = _localConfig.DeploymentSettings.Credentials;
            // The handler is detached while the stored flag is loaded, so a true value with no
            // credentials does not trigger the warning and get switched off.
            this.cbEnableScheduledDeployment.CheckedChanged -= new EventHandler(this.cbEnableScheduledDeployment_CheckedChanged);
            this.cbEnableScheduledDeployment.Checked = _salc.VssConfig.DeploymentSettings.EnableScheduledDeployment;
            // DateTime.Parse turns the stored "HH:mm" text into today's date at that time, and the
            // TimeEdit shows the time part.
            this.txtDailySchedule.Time = DateTime.Parse(_salc.VssConfig.DeploymentSettings.DailySchedule);
            this.cbEnableScheduledDeployment.CheckedChanged += new EventHandler(this.cbEnableScheduledDeployment_CheckedChanged);
            this.txtDeployPackagePort.Value = (int)_salc.VssConfig.DeployPackagePort;
            this.EnableControls();
        }

        public override bool SaveConfigValues()
        {
            // Values go to _localConfig only, while IsDirty compares against _salc.VssConfig.
            _localConfig.DeploymentSettings.EnableScheduledDeployment = this.cbEnableScheduledDeployment.Checked;
            _localConfig.DeployPackagePort = (int)this.txtDeployPackagePort.Value;
            _localConfig.DeploymentSettings.DailySchedule = this.txtDailySchedule.Time.ToString("HH:mm");
            // Renumbers Index to the current row order: after the middle of three rows is removed,
            // the two that remain get 0 and 1.
            for (int i = 0; i < this.credentialsBindingSource.Count; i++)
            {
                ((DeploymentCredential)this.credentialsBindingSource[i]).Index = i;
            }
            return true;
        }

        public override void EnableControls()
        {
            base.EnableControls();
            this.pb32x32.Image = Brand.SiteDeploymentCredentials32;
            // A new empty context menu on each call replaces the editors' default right-click
            // menu.
            this.txtDailySchedule.ContextMenuStrip = new ContextMenuStrip();
            this.txtDeployPackagePort.ContextMenuStrip = new ContextMenuStrip();
            // The button states are set only when the page is editable; in read-only mode they are
            // not changed here.
            if (!base.IsReadOnly)
            {
                // With several rows selected only Add and Remove are enabled, because Edit and
                // Move work on a single row.
                if (this.tlCredentials.Selection.Count > 1)
                {
                    this.btnAdd.Enabled = true;
                    this.btnRemove.Enabled = true;
                    this.btnEdit.Enabled = false;
                    this.btnMoveUp.Enabled = false;
                    this.btnMoveDown.Enabled = false;
                }
                else if (this.tlCredentials.Selection.Count == 1)
                {
                    this.btnAdd.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnRemove.Enabled = true;
                    // With one row selected, Move Up is off on the first node and Move Down is off
                    // on the last, and both are off when the list has just one node.
                    if (this.tlCredentials.Nodes.Count > 1)
                    {
                        if (this.tlCredentials.FocusedNode != this.tlCredentials.Nodes.FirstNode)
                        {
                            this.btnMoveUp.Enabled = true;
                        }
                        else
                        {
                            this.btnMoveUp.Enabled = false;
                        }
                        if (this.tlCredentials.FocusedNode != this.tlCredentials.Nodes.LastNode)
                        {
                            this.btnMoveDown.Enabled = true;
                        }
                        else
                        {
                            this.btnMoveDown.Enabled = false;
                        }
                    }
                    else
                    {
                        this.btnMoveDown.Enabled = false;
                        this.btnMoveUp.Enabled = false;
                    }
                }
                else
                {
                    this.btnAdd.Enabled = true;
                    this.btnEdit.Enabled = false;
                    this.btnRemove.Enabled = false;
                    this.btnMoveUp.Enabled = false;
                    this.btnMoveDown.Enabled = false;
                }
            }
            // The daily time can be edited only while scheduling is checked and the page is not
            // read-only.
            this.txtDailySchedule.Enabled = this.cbEnableScheduledDeployment.Checked && !base.IsReadOnly;
            this.txtDeployPackagePort.Enabled = !base.IsReadOnly;
        }

        public string TestComputerName
        {
            get
            {
                // The site name is copied in lazily on first read, once _localConfig is available.
                if (this._testComputerName.Equals(string.Empty) && (_localConfig != null))
                {
                    this._testComputerName = _localConfig.SiteName;
                }
                return this._testComputerName;
            }
            set
            {
                this._testComputerName = value;
            }
        }

        private void tlCredentials_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Flips Checked on the record whatever value the editor sends, then refreshes the tree
            // list so the cell shows the flipped value.
            DeploymentCredential dataRecordByNode = (DeploymentCredential)this.tlCredentials.GetDataRecordByNode(e.Node);
            dataRecordByNode.Checked = !dataRecordByNode.Checked;
            this.tlCredentials.RefreshDataSource();
        }

        private void tlCredentials_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A focus change moves the selection, so the button states are worked out again.
            this.EnableControls();
        }
    }
}
