/*
 * A modal dialog lets the user pick Active Directory LDAP paths, either by browsing the domain
 * tree or by typing a path. On load it reads the default naming context from rootDSE and adds that
 * domain as the single root of the domain tree. Focusing a domain node re-reads that node's
 * children from the directory. "Computers" containers and organizational units become child domain
 * nodes, while computers and organizational units fill the machine list. On OK, the paths of the
 * selected list rows, or else the typed path, go into the selected-paths list, skipping paths the
 * scopes collection already holds. Callers set the properties before showing the dialog and read
 * SelectedPaths after it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices;
using DevExpress.XtraEditors;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Arsenal;
using Enterprise.Logging;
using Enterprise;

namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    public class PC_DeploymentScopesADBrowser : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The OK handler tests every candidate path against the stored value, which is
        /// value.Clone() or, for null, a new empty collection.
        /// </summary>
        public PolicyDeploymentActiveDirectoryScopes ADQueryScopes
        {
            set
            {
                if (value != null)
                    _adQueryScopes = value.Clone();
                else
                    _adQueryScopes = new PolicyDeploymentActiveDirectoryScopes();
            }
        }

        /// <summary>
        /// Null becomes empty. InitializeTree copies this value into the path box, so it must be
        /// set before the form loads. On OK it is compared with upper-cased, trimmed candidate
        /// paths, so it only matches when it was supplied in that form.
        /// </summary>
        public string Path
        {
            set
            {
                if (value != null)
                    _path = value;
                else
                    _path = String.Empty;
            }
        }

        /// <summary>
        /// ToArray returns a fresh array. It is empty until OK succeeds, and it is cleared again
        /// when OK finds a duplicate.
        /// </summary>
        public string[] SelectedPaths
        {
            get { return _selectedPaths.ToArray(); }
        }

        public bool MultiSelect
        {
            get
            {
                return tlMachines.OptionsSelection.MultiSelect;
            }
            set
            {
                // Besides switching the machine list's selection mode, this swaps the prompt label
                // to the matching single- or multi-select text.
                tlMachines.OptionsSelection.MultiSelect = value;
                if (value == true)
                    labelControl1.Text = StringResources.RES_PC_DeploymentScopesADBrowser_MulitSelectPrompt;
                else
                    labelControl1.Text = StringResources.RES_PC_DeploymentScopesADBrowser_SingleSelectPrompt;
            }
        }

        public bool DefaultResolveOption
        {
            // Sets the initial state of the "verify path" check box, which decides whether OK
            // checks that a typed path exists in the directory.
            set { cbVerifyPath.Checked = value; }
        }

        private PolicyDeploymentActiveDirectoryScopes _adQueryScopes = new PolicyDeploymentActiveDirectoryScopes();
        private string _path = String.Empty;
        /// <summary>
        /// Filled only by btnOK_Click and cleared at the start of each OK attempt.
        /// </summary>
        private List<string> _selectedPaths = new List<string>();

        #region Constructors
        public PC_DeploymentScopesADBrowser()
        {
            // for windows forms designer support:
            InitializeComponent();

            // prevent graphics from displaying in IDE:
            if (!DesignMode)
            {
                Icon = Brand.BrandedIcon;
                this.txtPath.ContextMenu = new ContextMenu(); // prevent popup menus
            }
        }
        #endregion

        #region Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The trees are built at load rather than in the constructor, so Path and the other
            // setters applied after construction are already in place.
            InitializeTree();
        }
        #endregion

        #region Tree Navigation
        /// <summary>
        /// Every focus change re-reads the node's children from the directory. Clearing both the
        /// node's children and the machine list first keeps repeated visits from adding duplicates.
        /// </summary>
        private void tlDomains_FocusedNodeChanged( object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e )
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Node;

            // remove existing nodes (always at least one since this is a 'lazy' expand):
            node.Nodes.Clear();

            // clear previous machine nodes:
            tlMachines.ClearNodes();

            // The tag is the DirectoryEntry attached when the node was appended: _adRoot for the
            // root, or the child entry set below.
            DirectoryEntry parent = (DirectoryEntry) node.Tag;

            DevExpress.XtraTreeList.Nodes.TreeListNode newNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode newMachineNode;
            string name;

            foreach ( DirectoryEntry entry in parent.Children )
            {
                newNode = null;
                newMachineNode = null;
                name = null;

                switch ( entry.SchemaClassName )
                {
                    // Computers appear only in the machine list and can't be drilled into.
                    case "computer":
                        newMachineNode = tlMachines.AppendNode( new object[] { entry.Properties[ "name" ].Value, entry.SchemaClassName, entry.Properties[ "description" ].Value }, null );
                        newMachineNode.Tag = entry;
                        break;

                    // Example: a container named "Users" is skipped entirely, while "Computers"
                    // becomes a child domain node. Neither kind is added to the machine list.
                    case "container":
                        // do not allow specific 'containers' (should only be restricted to 'Computers')
                        name = (string) entry.Properties[ "name" ].Value;
                        if ( name != "Computers" )
                            break;

                        newNode = tlDomains.AppendNode( new object[] { name }, node );
                        newNode.Tag = entry;
                        break;

                    // Organizational units go into both trees. They can be selected as a scope in
                    // the list, or opened from it by double-click.
                    case "organizationalUnit":
                        name = (string) entry.Properties[ "name" ].Value;
                        newNode = tlDomains.AppendNode( new object[] { name }, node );
                        newNode.Tag = entry;

                        newMachineNode = tlMachines.AppendNode( new object[] { entry.Properties[ "name" ].Value, entry.SchemaClassName, entry.Properties[ "description" ].Value }, null );
                        newMachineNode.Tag = entry;
                        break;

                    default:
                        break;

                }
            }

            node.Expanded = true;
        }

        /// <summary>
        /// Double-clicking a container or organizational unit row focuses the domain child with the
        /// same name. This drills down through tlDomains_FocusedNodeChanged. Double-clicking a
        /// computer does nothing.
        /// </summary>
        private void tlMachines_DoubleClick( object sender, EventArgs e )
        {
            DevExpress.XtraTreeList.TreeListHitInfo hi = tlMachines.CalcHitInfo( tlMachines.PointToClient( Control.MousePosition ) );

            if ( hi.Node != null )
            {
                DirectoryEntry entry = (DirectoryEntry) hi.Node.Tag;

                switch ( entry.SchemaClassName )
                {
                    case "container":
                    case "organizationalUnit":
                        foreach ( DevExpress.XtraTreeList.Nodes.TreeListNode node in tlDomains.FocusedNode.Nodes )
                        {
                            // Rows are matched by the "Domain" and "Name" column text only, and
                            // the first match wins.
                            if ( ( string ) node[ "Domain" ] == ( string ) hi.Node[ "Name" ] )
                            {
                                tlDomains.FocusedNode = node;       // this will prompt a refresh of machine nodes
                                break;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// btnOK closes the form with DialogResult.OK unless this handler resets it to None, which
        /// keeps the dialog open after any warning.
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            this.Cursor = Cursors.WaitCursor;
            _selectedPaths.Clear();
            try
            {
                // A selection in the machine list takes precedence over the typed path. Editing
                // the path or toggling the check box clears that selection, so typed input is used
                // next time.
                if (tlMachines.Selection.Count > 0)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlMachines.Selection)
                {
                    DirectoryEntry entry = (DirectoryEntry)node.Tag;

                    // If query path already exists in scopes collection, do not add it
                    // otherwise add it and set return path(s).
                    if (!_adQueryScopes.Contains(entry.Path))
                        _selectedPaths.Add(entry.Path);
                    else if (!MultiSelect && _path != entry.Path.ToUpper().Trim())
                    {
                        // A path already in the scopes is skipped silently when multi-select is
                        // on, or when it equals Path. Otherwise the user is warned and the results
                        // are discarded.
                        XtraMessageBox.Show(this.Parent, StringResources.RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _selectedPaths.Clear();
                        this.DialogResult = DialogResult.None;
                    }
                } // end foreach
            }
            else
            {
                // Emptiness is judged on trimmed text, but the untrimmed text is what gets tested
                // and stored.
                if (txtPath.Text.Trim().Length > 0)
                {
                    if (cbVerifyPath.Checked)
                    {
                        // Selective verification.
                        try
                        {
                            // Both a missing directory object and a bind failure end in the catch
                            // below, which logs the failure, warns the user and reselects the
                            // text.
                            if (!DirectoryEntry.Exists(txtPath.Text))
                            {
                                throw new Exception(StringResources.RES_PC_DeploymentScopesADBrowser_NoDirectoryPrompt);
                            }

                            if (!_adQueryScopes.Contains(txtPath.Text))
                                _selectedPaths.Add(txtPath.Text);
                            else if (!MultiSelect && _path != txtPath.Text.ToUpper().Trim())
                            {
                                XtraMessageBox.Show(this.Parent, StringResources.RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                _selectedPaths.Clear();
                                this.DialogResult = DialogResult.None;
                                this.txtPath.SelectAll();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(@"Unable to resolve AD Query: {0}", ex.Message);
                            XtraMessageBox.Show(this.Parent, StringResources.RES_PC_DeploymentScopesADBrowser_UnableToResolveQueryPrompt, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.DialogResult = DialogResult.None;
                            this.txtPath.SelectAll();
                        }
                    }
                    else
                    {
                        // User doesn't want the path verified.
                        if (!_adQueryScopes.Contains(txtPath.Text))
                            _selectedPaths.Add(txtPath.Text);
                        else if (!MultiSelect && _path != txtPath.Text.ToUpper().Trim())
                        {
                            XtraMessageBox.Show(this.Parent, StringResources.RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            _selectedPaths.Clear();
                            this.DialogResult = DialogResult.None;
                        }
                    }
                }
                else
                {
                    // Neither a list selection nor a typed path was given, so focus returns to the
                    // path box.
                    XtraMessageBox.Show(this.Parent, StringResources.RES_PC_DeploymentScopesADBrowser_EnterValidPathPrompt, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    this.txtPath.Select();
                }
            }

            }
            catch (Exception ex)
            {
                // Shows the exception's message, then returns focus to whichever input was being
                // used.
                XtraMessageBox.Show(this.Parent, ex.Message, StringResources.RES_PC_DeploymentScopesADBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                if (tlMachines.Selection.Count > 0)
                    tlMachines.Select();
                else
                    txtPath.SelectAll();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        // Misc Methods
        #region private void InitializeTree()
        private void InitializeTree()
        {
            // Any failure below, such as no reachable domain, is logged, and the dialog stays open
            // with empty trees.
            using (WaitCursorChanger wc = new WaitCursorChanger(this))
            {
                try
                {
                    tlDomains.ClearNodes();
                    tlMachines.ClearNodes();
                    txtPath.Text = this._path;

                    base.ActiveControl = txtPath;

                    _adRootDSE = new DirectoryEntry("LDAP://rootDSE");
                    // defaultNamingContext holds the domain's distinguished name, for example
                    // "DC=corp,DC=example,DC=com".
                    string root = (string)_adRootDSE.Properties["defaultNamingContext"].Value;
                    _adRoot = new DirectoryEntry("LDAP://" + root);

                    // The third argument becomes the node's tag, which
                    // tlDomains_FocusedNodeChanged reads to enumerate children. The visible text
                    // is the dotted name.
                    tlDomains.AppendNode(new object[] { ChangeDomainNameFormat(root) }, null, _adRoot);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error when attempting to open Active Directory Browser");
                }
            }
        } // end private void InitializeTree()
        #endregion

        #region change DN,DC format to .com, .org, etc format
        /// <summary>
        /// Traced: "DC=corp,DC=example,DC=com" becomes "corp,DC=example,DC=com" after Substring(3),
        /// then "corp.example.com" after Replace. The input must start with a three-character
        /// prefix; shorter input throws.
        /// </summary>
        private string ChangeDomainNameFormat(string domain)
        {
            domain = domain.Substring(3);
            domain = domain.Replace(",DC=", ".");
            return domain;
        }
        #endregion

        #region DeselectAllNodes
        /// <summary>
        /// Deselects all 'Machine' nodes (must be called whenever 'Domain' node is changed to clean up Ctrl multi-select)
        /// </summary>
        private void DeselectAllNodes()
        {
            // The machine list is flat because every row is appended with a null parent, so its
            // top-level nodes are all of them.
            foreach ( DevExpress.XtraTreeList.Nodes.TreeListNode node in tlMachines.Nodes )
            {
                node.Selected = false;
            }

            // With no selection left, btnOK_Click falls through to the typed path.
            tlMachines.FocusedNode = null;
        } // end DeselectAllNodes()
        #endregion

        #region Type Query Events

        /// <summary>
        /// Typing means the user wants the typed path, so the list selection is dropped.
        /// </summary>
        private void txtPath_EditValueChanged(object sender, EventArgs e)
        {
            DeselectAllNodes();
        }

        private void cbVerifyPath_CheckedChanged(object sender, EventArgs e)
        {
            DeselectAllNodes();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes only the designer container. The directory entries held in _adRootDSE, _adRoot
        /// and node tags are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout. Besides layout, it sets the column field names "Domain" and "Name" that
        /// the double-click handler matches on, and btnOK's DialogResult.OK that closes the form.
        /// It also sets the Accept and Cancel buttons and wires the four event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_DeploymentScopesADBrowser));
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            this.tlcDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlMachines = new DevExpress.XtraTreeList.TreeList();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbVerifyPath = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVerifyPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlDomains
            // 
            resources.ApplyResources(this.tlDomains, "tlDomains");
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDomain});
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
            this.tlMachines.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcName,
            this.tlcType,
            this.tlcDescription});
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
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.Properties.AccessibleDescription = resources.GetString("txtPath.Properties.AccessibleDescription");
            this.txtPath.Properties.AccessibleName = resources.GetString("txtPath.Properties.AccessibleName");
            this.txtPath.Properties.AutoHeight = ((bool)(resources.GetObject("txtPath.Properties.AutoHeight")));
            this.txtPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPath.Properties.Mask.AutoComplete")));
            this.txtPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPath.Properties.Mask.BeepOnError")));
            this.txtPath.Properties.Mask.EditMask = resources.GetString("txtPath.Properties.Mask.EditMask");
            this.txtPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPath.Properties.Mask.IgnoreMaskBlank")));
            this.txtPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPath.Properties.Mask.MaskType")));
            this.txtPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPath.Properties.Mask.PlaceHolder")));
            this.txtPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPath.Properties.Mask.SaveLiteral")));
            this.txtPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPath.Properties.Mask.ShowPlaceHolders")));
            this.txtPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPath.Properties.MaxLength = 1024;
            this.txtPath.Properties.NullValuePrompt = resources.GetString("txtPath.Properties.NullValuePrompt");
            this.txtPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPath.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPath.EditValueChanged += new System.EventHandler(this.txtPath_EditValueChanged);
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
            // cbVerifyPath
            // 
            resources.ApplyResources(this.cbVerifyPath, "cbVerifyPath");
            this.cbVerifyPath.Name = "cbVerifyPath";
            this.cbVerifyPath.Properties.AccessibleDescription = resources.GetString("cbVerifyPath.Properties.AccessibleDescription");
            this.cbVerifyPath.Properties.AccessibleName = resources.GetString("cbVerifyPath.Properties.AccessibleName");
            this.cbVerifyPath.Properties.AutoHeight = ((bool)(resources.GetObject("cbVerifyPath.Properties.AutoHeight")));
            this.cbVerifyPath.Properties.Caption = resources.GetString("cbVerifyPath.Properties.Caption");
            this.cbVerifyPath.Properties.DisplayValueChecked = resources.GetString("cbVerifyPath.Properties.DisplayValueChecked");
            this.cbVerifyPath.Properties.DisplayValueGrayed = resources.GetString("cbVerifyPath.Properties.DisplayValueGrayed");
            this.cbVerifyPath.Properties.DisplayValueUnchecked = resources.GetString("cbVerifyPath.Properties.DisplayValueUnchecked");
            this.cbVerifyPath.CheckedChanged += new System.EventHandler(this.cbVerifyPath_CheckedChanged);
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
            // PC_DeploymentScopesADBrowser
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbVerifyPath);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.tlMachines);
            this.Controls.Add(this.tlDomains);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_DeploymentScopesADBrowser";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVerifyPath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls
        /// <summary>
        /// Remains null unless something assigns it, so Dispose then skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The left tree. Each node's tag is the DirectoryEntry it represents, and focusing a node
        /// fills the machine list.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlDomains;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomain;
        /// <summary>
        /// The right list. Each row's tag is the DirectoryEntry whose Path is returned on OK.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlMachines;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private DevExpress.XtraEditors.TextEdit txtPath;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Its checked state chooses between the verified and unverified branches of btnOK_Click.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbVerifyPath;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        #endregion

        // Active Directory Fields
        private DirectoryEntry _adRootDSE;
        /// <summary>
        /// Bound to the default naming context and used as the root domain node's tag.
        /// </summary>
        private DirectoryEntry _adRoot;
    }
}
