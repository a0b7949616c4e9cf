/*
 * Runs a modal dialog that picks computers for a deployment machine list, either from rows in a
 * list or from a typed name. The left tree holds domains or directory containers and the right
 * list holds their machines. The data comes from the network browse list through NetworkSniffer,
 * or from Active Directory over LDAP, and toggling the AD checkbox rebuilds both from scratch.
 * Focusing a left node loads its children on demand, and double-clicking a matching row in the
 * right list moves focus down to that child. On OK the chosen names are checked against the
 * existing scopes, and DNS is used for list rows always and for typed names when verification is
 * on; accepted names are exposed through SelectedMachines. Callers set the properties before
 * showing the dialog, because OnLoad builds the tree and copies Machine into the text box.
 */
using System;
using System.DirectoryServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    public class PC_DeploymentScopesComputerBrowser : DevExpress.XtraEditors.XtraForm
    {
        #region variables
        /// <summary>
        /// Private copy of the caller's existing scopes; any name it already contains is treated as
        /// a duplicate on OK and is never added to the selection.
        /// </summary>
        private PolicyDeploymentMachineListScopes _machineScopes = new PolicyDeploymentMachineListScopes();
        /// <summary>
        /// Name of the entry being edited, stored uppercased and trimmed. On OK, a duplicate whose
        /// text still equals this value closes the dialog without a warning and with nothing
        /// selected, so re-confirming an existing entry is not an error.
        /// </summary>
        private string _machine = String.Empty;
        /// <summary>
        /// Filled only by btnOK_Click, which clears it first, so it reflects the last OK press
        /// alone.
        /// </summary>
        private List<string> _selectedMachines = new List<string>();
        /// <summary>
        /// Mirrors cbUseAD and chooses the data source for InitializeTree and both tree handlers;
        /// it starts false, so the first load uses the browse list.
        /// </summary>
        private bool _useActiveDirectory;
        /// <summary>
        /// Bound to rootDSE only to read the default naming context; reassigned on every AD
        /// rebuild.
        /// </summary>
        private DirectoryEntry _adRootDSE;
        /// <summary>
        /// Directory root for the default naming context; it becomes the Tag of the single top node
        /// in the left tree.
        /// </summary>
        private DirectoryEntry _adRoot;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList tlDomains;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomain;
        private DevExpress.XtraTreeList.TreeList tlMachines;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private DevExpress.XtraEditors.TextEdit txtMachine;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbVerifyMachine;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit cbUseAD;
        #endregion

        #region Windows Form Designer generated code
        public PC_DeploymentScopesComputerBrowser()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // In the designer, the branded icon and the empty context menu are skipped; at run
            // time the text box gets an empty context menu in place of its default one.
            if (!this.DesignMode)
            {
                this.Icon = Brand.BrandedIcon;
                txtMachine.ContextMenu = new ContextMenu();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout taken from resources. Besides layout it wires the handlers: focus
        /// changes on tlDomains load children, double clicks on tlMachines navigate, and edits to
        /// the text box or verify checkbox clear the list selection. btnOK carries DialogResult.OK,
        /// so the dialog closes after its Click handler unless that handler resets DialogResult to
        /// None.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeploymentScopesComputerBrowser));
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            this.tlcDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlMachines = new DevExpress.XtraTreeList.TreeList();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtMachine = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbVerifyMachine = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseAD = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVerifyMachine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAD.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // tlDomains
            //
            resources.ApplyResources(this.tlDomains, "tlDomains");
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.tlcDomain });
            this.tlDomains.Name = "tlDomains";
            this.tlDomains.OptionsBehavior.Editable = false;
            this.tlDomains.OptionsMenu.EnableColumnMenu = false;
            this.tlDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDomains.OptionsView.ShowFocusedFrame = false;
            this.tlDomains.OptionsView.ShowIndicator = false;
            this.tlDomains.OptionsView.ShowRoot = false;
            this.tlDomains.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDomains_FocusedNodeChanged);
            //
            // tlcDomain
            //
            resources.ApplyResources(this.tlcDomain, "tlcDomain");
            this.tlcDomain.FieldName = "Domain";
            this.tlcDomain.Name = "tlcDomain";
            this.tlcDomain.OptionsColumn.AllowMove = false;
            //
            // tlMachines
            //
            resources.ApplyResources(this.tlMachines, "tlMachines");
            this.tlMachines.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.tlcName, this.tlcType, this.tlcDescription });
            this.tlMachines.Name = "tlMachines";
            this.tlMachines.OptionsBehavior.Editable = false;
            this.tlMachines.OptionsMenu.EnableColumnMenu = false;
            this.tlMachines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMachines.OptionsView.ShowFocusedFrame = false;
            this.tlMachines.OptionsView.ShowIndicator = false;
            this.tlMachines.OptionsView.ShowRoot = false;
            this.tlMachines.DoubleClick += new System.EventHandler(this.tlMachines_DoubleClick);
            //
            // tlcName
            //
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "Name";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMove = false;
            //
            // tlcType
            //
            resources.ApplyResources(this.tlcType, "tlcType");
            this.tlcType.FieldName = "Type";
            this.tlcType.Name = "tlcType";
            this.tlcType.OptionsColumn.AllowMove = false;
            //
            // tlcDescription
            //
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "Description";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowMove = false;
            //
            // txtMachine
            //
            resources.ApplyResources(this.txtMachine, "txtMachine");
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.Properties.AccessibleDescription = resources.GetString("txtMachine.Properties.AccessibleDescription");
            this.txtMachine.Properties.AccessibleName = resources.GetString("txtMachine.Properties.AccessibleName");
            this.txtMachine.Properties.AutoHeight = ((bool)(resources.GetObject("txtMachine.Properties.AutoHeight")));
            this.txtMachine.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMachine.Properties.Mask.AutoComplete")));
            this.txtMachine.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMachine.Properties.Mask.BeepOnError")));
            this.txtMachine.Properties.Mask.EditMask = resources.GetString("txtMachine.Properties.Mask.EditMask");
            this.txtMachine.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMachine.Properties.Mask.IgnoreMaskBlank")));
            this.txtMachine.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMachine.Properties.Mask.MaskType")));
            this.txtMachine.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMachine.Properties.Mask.PlaceHolder")));
            this.txtMachine.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMachine.Properties.Mask.SaveLiteral")));
            this.txtMachine.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMachine.Properties.Mask.ShowPlaceHolders")));
            this.txtMachine.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMachine.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMachine.Properties.MaxLength = 255;
            this.txtMachine.Properties.NullValuePrompt = resources.GetString("txtMachine.Properties.NullValuePrompt");
            this.txtMachine.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMachine.Properties.NullValuePromptShowForEmptyValue")));
            this.txtMachine.EditValueChanged += new System.EventHandler(this.txtMachine_EditValueChanged);
            //
            // labelControl1
            //
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            //
            // labelControl2
            //
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            //
            // cbVerifyMachine
            //
            resources.ApplyResources(this.cbVerifyMachine, "cbVerifyMachine");
            this.cbVerifyMachine.Name = "cbVerifyMachine";
            this.cbVerifyMachine.Properties.AccessibleDescription = resources.GetString("cbVerifyMachine.Properties.AccessibleDescription");
            this.cbVerifyMachine.Properties.AccessibleName = resources.GetString("cbVerifyMachine.Properties.AccessibleName");
            this.cbVerifyMachine.Properties.AutoHeight = ((bool)(resources.GetObject("cbVerifyMachine.Properties.AutoHeight")));
            this.cbVerifyMachine.Properties.Caption = resources.GetString("cbVerifyMachine.Properties.Caption");
            this.cbVerifyMachine.Properties.DisplayValueChecked = resources.GetString("cbVerifyMachine.Properties.DisplayValueChecked");
            this.cbVerifyMachine.Properties.DisplayValueGrayed = resources.GetString("cbVerifyMachine.Properties.DisplayValueGrayed");
            this.cbVerifyMachine.Properties.DisplayValueUnchecked = resources.GetString("cbVerifyMachine.Properties.DisplayValueUnchecked");
            this.cbVerifyMachine.CheckedChanged += new System.EventHandler(this.cbVerifyMachine_CheckedChanged);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            //
            // labelControl3
            //
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            //
            // cbUseAD
            //
            resources.ApplyResources(this.cbUseAD, "cbUseAD");
            this.cbUseAD.Name = "cbUseAD";
            this.cbUseAD.Properties.AccessibleDescription = resources.GetString("cbUseAD.Properties.AccessibleDescription");
            this.cbUseAD.Properties.AccessibleName = resources.GetString("cbUseAD.Properties.AccessibleName");
            this.cbUseAD.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseAD.Properties.AutoHeight")));
            this.cbUseAD.Properties.Caption = resources.GetString("cbUseAD.Properties.Caption");
            this.cbUseAD.Properties.DisplayValueChecked = resources.GetString("cbUseAD.Properties.DisplayValueChecked");
            this.cbUseAD.Properties.DisplayValueGrayed = resources.GetString("cbUseAD.Properties.DisplayValueGrayed");
            this.cbUseAD.Properties.DisplayValueUnchecked = resources.GetString("cbUseAD.Properties.DisplayValueUnchecked");
            this.cbUseAD.CheckedChanged += new System.EventHandler(this.cbUseAD_CheckedChanged);
            //
            // PC_DeploymentScopesComputerBrowser
            //
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbUseAD);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbVerifyMachine);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtMachine);
            this.Controls.Add(this.tlMachines);
            this.Controls.Add(this.tlDomains);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_DeploymentScopesComputerBrowser";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVerifyMachine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAD.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        #region properties
        /// <summary>
        /// Write-only. A null value gives a new empty scope list instead of keeping a null field,
        /// so later Contains calls always have an object.
        /// </summary>
        public PolicyDeploymentMachineListScopes MachineListScopes
        {
            set
            {
                if (value != null)
                    _machineScopes = value.Clone();
                else
                    _machineScopes = new PolicyDeploymentMachineListScopes();
            }
        }

        /// <summary>
        /// Normalised on write, for example " pc01 " becomes "PC01", to match the uppercased,
        /// trimmed text it is compared with in btnOK_Click. Null becomes the empty string.
        /// </summary>
        public string Machine
        {
            set
            {
                if (value != null)
                    _machine = value.ToUpper().Trim();
                else
                    _machine = String.Empty;
            }
        }

        /// <summary>
        /// Returns a new array built from the list; it stays empty until OK has accepted at least
        /// one name.
        /// </summary>
        public string[] SelectedMachines
        {
            get
            {
                return _selectedMachines.ToArray();
            }
        }

        /// <summary>
        /// Switches row multi-selection and the matching prompt text together. Multi-select also
        /// changes duplicate handling on OK: duplicates are then skipped silently instead of
        /// raising a warning.
        /// </summary>
        public bool MultiSelect
        {
            get { return tlMachines.OptionsSelection.MultiSelect; }
            set
            {
                tlMachines.OptionsSelection.MultiSelect = value;
                if (value)
                    labelControl1.Text = StringResources.RES_PC_DeploymentScopesComputerBrowser_MultiSelectPrompt;
                else
                    labelControl1.Text = StringResources.RES_PC_DeploymentScopesComputerBrowser_SingleSelectPrompt;
            }
        }

        /// <summary>
        /// Sets only the starting state of the verify checkbox; the user can still change it.
        /// </summary>
        public bool DefaultResolveOption
        {
            set { cbVerifyMachine.Checked = value; }
        }

        #endregion
        #region event handlers
        /// <summary>
        /// The tree is built here rather than in the constructor so that property values set after
        /// construction, such as Machine, are already in place.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeTree();
        }

        /// <summary>
        /// Each focus change clears the node's children and the whole right list, so refocusing a
        /// node rebuilds its children.
        /// </summary>
        private void tlDomains_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeListNode node = e.Node;
            if (node == null)
                return;

            node.Nodes.Clear();
            tlMachines.ClearNodes();

            // In AD mode the node's Tag is the DirectoryEntry whose children are read. A computer
            // goes to the right list only, and an organizationalUnit goes to both lists so it can
            // be double-clicked. A container goes to the left tree only when it is named
            // "Computers"; continue skips the others, and all other classes are ignored.
            if (_useActiveDirectory)
            {
                DirectoryEntry parent = (DirectoryEntry)node.Tag;
                foreach (DirectoryEntry e1 in parent.Children)
                {
                    TreeListNode child1 = null;
                    TreeListNode child2;
                    String domain = null;

                    switch (e1.SchemaClassName)
                    {
                        case "computer":
                            child2 = tlMachines.AppendNode(
                                new object[] { e1.Properties["name"].Value, e1.SchemaClassName, e1.Properties["description"].Value }, null);
                            child2.Tag = e1;
                            break;
                        case "organizationalUnit":
                            domain = (String)e1.Properties["name"].Value;
                            child1 = tlDomains.AppendNode(new object[] { domain }, node);
                            child1.Tag = e1;

                            child2 = tlMachines.AppendNode(
                                new object[] { e1.Properties["name"].Value, e1.SchemaClassName, e1.Properties["description"].Value }, null);
                            child2.Tag = e1;
                            break;
                        case "container":
                            domain = (String)e1.Properties["name"].Value;
                            if (domain != "Computers")
                                continue;

                            child1 = tlDomains.AppendNode(new object[] { domain }, node);
                            child1.Tag = e1;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Browse-list mode: the node's Tag caches the enumeration, so only the first focus
                // of a node queries the network. Domain nodes appended below start with no Tag and
                // are enumerated on first focus, while the root node already carries the domain
                // list from InitializeTree.
                string domain = (string)node["Domain"];
                NetworkSniffer entries;

                if (node.Tag == null)
                {
                    Logger.Instance.Trace("Enumerating browse list for domain {0}.", domain);
                    entries = new NetworkSniffer(ServerType.SV_TYPE_WORKSTATION | ServerType.SV_TYPE_SERVER | ServerType.SV_TYPE_NT
                        | ServerType.SV_TYPE_WFW | ServerType.SV_TYPE_SERVER_NT | ServerType.SV_TYPE_WINDOWS, domain);
                    Logger.Instance.Trace("Found {0} entries in browse list.", entries.Length.ToString());
                    node.Tag = entries;
                }
                else
                    entries = (NetworkSniffer)node.Tag;

                foreach (NetworkSniffer.NetworkComputers entry in entries)
                {
                    // Only the root node is labelled "Domains". Its entries are domains, so each
                    // becomes a left child plus a "domain" row; under any other node each entry is
                    // listed as a computer.
                    if (domain == "Domains")
                    {
                        this.tlDomains.AppendNode(new object[] { entry.Name }, node);
                        this.tlMachines.AppendNode(new object[] { entry.Name, "domain", entry.Comment }, null, domain);
                    }
                    else
                        this.tlMachines.AppendNode(new object[] { entry.Name, "computer", entry.Comment }, null, domain);
                }
            }

            // Expanded so the newly appended children are visible at once.
            node.Expanded = true;
        }

        private void tlMachines_DoubleClick(object sender, EventArgs e)
        {
            // Hit-tests the current mouse position, so double-clicking empty space, where the hit
            // node is null, does nothing.
            TreeListHitInfo hit = this.tlMachines.CalcHitInfo(this.tlMachines.PointToClient(Control.MousePosition));
            if (hit.Node != null)
            {
                if (_useActiveDirectory)
                {
                    // Computer rows do nothing. For organizationalUnit or container rows, the left
                    // child of the same name is focused, which fires tlDomains_FocusedNodeChanged
                    // and loads that level.
                    DirectoryEntry node = (DirectoryEntry)hit.Node.Tag;
                    String parent;
                    switch (node.SchemaClassName)
                    {
                        case "computer":
                            break;
                        case "organizationalUnit":
                        case "container":
                            foreach (TreeListNode fNode in tlDomains.FocusedNode.Nodes)
                            {
                                parent = (String)fNode["Domain"];
                                if (parent == (String)hit.Node["Name"])
                                {
                                    tlDomains.FocusedNode = fNode;
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Browse mode matches by name alone: only rows whose name equals a child of
                    // the focused left node (domain rows under the root) move the focus.
                    foreach (TreeListNode child in tlDomains.FocusedNode.Nodes)
                    {
                        if ((String)child["Domain"] == (String)hit.Node["Name"])
                        {
                            tlDomains.FocusedNode = child;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selected rows take precedence over the typed name. Any path that keeps the dialog open
        /// sets DialogResult to None, overriding the OK result carried by btnOK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            _selectedMachines.Clear();

            try
            {
                if (tlMachines.Selection.Count > 0)
                {
                    String machineName;

                    foreach (TreeListNode node in tlMachines.Selection)
                    {
                        machineName = (string)node["Name"];

                        try
                        {
                            // List rows are always resolved through DNS, whatever the verify
                            // checkbox says. A lookup failure is rethrown with the machine name
                            // prefixed, for example "PC01: <message>", and reaches the outer
                            // catch, which shows it.
                            Dns.GetHostEntry(machineName);

                            // Duplicates are skipped silently in multi-select. In single-select a
                            // duplicate warns unless the text box still holds the original Machine
                            // value.
                            if (!_machineScopes.Contains(machineName))
                                _selectedMachines.Add(machineName);
                            else if (!MultiSelect && _machine != txtMachine.Text.ToUpper().Trim())
                            {
                                XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt,
                                    StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                _selectedMachines.Clear();
                                DialogResult = DialogResult.None;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(
                                String.Format("{0}: {1}", machineName, ex.Message));
                        }
                    }
                }
                else if (txtMachine.Text.Trim().Length > 0)
                {
                    // Typed names are resolved only when verification is checked. A failed lookup
                    // is logged and warned about here instead of in the outer catch, and the text
                    // is selected for retyping.
                    if (cbVerifyMachine.Checked)
                    {
                        try
                        {
                            System.Net.Dns.GetHostEntry(txtMachine.Text);

                            // The typed text is tested and added exactly as entered, not
                            // uppercased or trimmed.
                            if (!_machineScopes.Contains(txtMachine.Text))
                                _selectedMachines.Add(txtMachine.Text);
                            else if (!MultiSelect && _machine != txtMachine.Text.ToUpper().Trim())
                            {
                                XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt,
                                    StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                _selectedMachines.Clear();
                                DialogResult = System.Windows.Forms.DialogResult.None;
                                txtMachine.SelectAll();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Unable to resolve computer name or IP address");
                            XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopesComputerBrowser_UnableToResolveIPPrompt,
                                StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            DialogResult = System.Windows.Forms.DialogResult.None;
                            txtMachine.SelectAll();
                        }
                    }
                    else
                    {
                        // Without verification the same duplicate rules apply, but no DNS lookup
                        // is made.
                        if (!_machineScopes.Contains(txtMachine.Text))
                            _selectedMachines.Add(txtMachine.Text);
                        else if (!MultiSelect && _machine != txtMachine.Text.ToUpper().Trim())
                        {
                            XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt,
                                StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            _selectedMachines.Clear();
                            DialogResult = DialogResult.None;
                        }
                    }
                }
                else
                {
                    // Neither a row nor a non-blank name was given, so the dialog stays open and
                    // the text box is focused.
                    XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopesComputerBrowser_NoNamePrompt,
                        StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    DialogResult = DialogResult.None;
                    txtMachine.Select();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message,
                    StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                DialogResult = DialogResult.None;

                // Focus goes back to whichever input produced the failing name.
                if (tlMachines.Selection.Count > 0)
                    tlMachines.Select();
                else
                    txtMachine.SelectAll();
            }

            finally
            {
                // Runs on every path, so the wait cursor never outlives the handler.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Rebuilds both lists for the current source and then refills the text box from _machine,
        /// so toggling AD also discards any typed text.
        /// </summary>
        private void InitializeTree()
        {
            this.Cursor = Cursors.WaitCursor;
            tlDomains.ClearNodes();
            tlMachines.ClearNodes();

            if (!_useActiveDirectory)
            {
                Logger.Instance.Trace("Enumerating browse list.");
                // Browse-list mode enumerates the domains once and stores them as the Tag of a
                // single root node labelled "Domains", which tlDomains_FocusedNodeChanged expands
                // on focus.
                NetworkSniffer entries = new NetworkSniffer(ServerType.SV_TYPE_DOMAIN_ENUM, null);
                Logger.Instance.Trace("Found {0} entries in browse list.", entries.Length);

                this.tlDomains.AppendNode(
                    new object[] { "Domains" }, null, entries);
            }
            else
            {
                try
                {
                    // AD mode reads defaultNamingContext from rootDSE and binds to it as the tree
                    // root. If this fails, the error is logged and shown, and the left tree is
                    // left empty.
                    _adRootDSE = new DirectoryEntry("LDAP://rootDSE");

                    string defaultNamingContext = (String)_adRootDSE.Properties["defaultNamingContext"].Value;
                    _adRoot = new DirectoryEntry("LDAP://" + defaultNamingContext);

                    this.tlDomains.AppendNode(new object[] { ChangeDomainNameFormat(defaultNamingContext) }, null, _adRoot);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "PC_DeploymentScopesComputerBrowser - Unable to serarch with Active Directory");
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                       this,
                       StringResources.RES_PC_DeploymentScopesComputerBrowser_ADErrorMessage,
                       StringResources.RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                }
            }

            txtMachine.Text = _machine;
            this.ActiveControl = txtMachine;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a naming context into a dotted name. For example, "DC=corp,DC=example,DC=com"
        /// loses its first three characters to give "corp,DC=example,DC=com", and then becomes
        /// "corp.example.com". The input is assumed to start with a three-character "DC=" prefix.
        /// </summary>
        private string ChangeDomainNameFormat(string domain)
        {
            domain = domain.Substring(3);
            domain = domain.Replace(",DC=", ".");

            return domain;
        }

        /// <summary>
        /// Clears both the selection and the focus, so that tlMachines.Selection is empty and OK
        /// falls through to the typed name.
        /// </summary>
        private void DeselectAllNodes()
        {
            foreach (TreeListNode node in tlMachines.Nodes)
                node.Selected = false;

            tlMachines.FocusedNode = null;
        }
        #endregion

        #region enable/disable event handlers

        /// <summary>
        /// Typing drops any list selection, because selected rows would otherwise win over the
        /// typed name on OK.
        /// </summary>
        private void txtMachine_EditValueChanged(object sender, EventArgs e)
        {
            DeselectAllNodes();
        }

        /// <summary>
        /// Changing verification also drops the list selection, so the checkbox governs the typed
        /// name it applies to.
        /// </summary>
        private void cbVerifyMachine_CheckedChanged(object sender, EventArgs e)
        {
            DeselectAllNodes();
        }

        #endregion

        /// <summary>
        /// The flag must be set before InitializeTree, which reads it to choose the source.
        /// </summary>
        private void cbUseAD_CheckedChanged(object sender, EventArgs e)
        {
            _useActiveDirectory = cbUseAD.Checked;
            InitializeTree();
        }
    }
}
