/*
 * Lets the user edit, add, remove and reorder site connection entries in a working list built from
 * ConsoleConfigCache, and writes that list back to the cache and saves it only when OK is clicked.
 * Each tree node's Tag is the same VssConnectionData object held in _siteConnectionStrings, so
 * SaveNode writes editor values straight into the list. Values move between the editors and the
 * entries in two steps: SaveNode copies the editors into the node losing focus, then NodeChanged
 * copies the newly focused entry into the editors. Add, remove and move change the list and then
 * call PopulateSiteList, which rebuilds every node and restores focus to the previously focused
 * entry when it is still in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Tools;


namespace ZENVIVIO.Business.CommonUI.Configuration
{
    public partial class SiteManager : XtraForm
    {
        /// <summary>
        /// Working copy of the site entries, in display order; remove, up and down replace it with
        /// a new list, add appends to it, and btnOK_Click hands it to the cache.
        /// </summary>
        private List<VssConnectionData> _siteConnectionStrings;

        public SiteManager()
        {
            // Only builds and wires the controls; the site data is loaded later, in
            // SiteManager_Load.
            InitializeComponent();
        }

        private void SiteManager_Load(object sender, EventArgs e)
        {
            Icon = Enterprise.Brand.BrandedIcon;

            // The Clone() results go into a new list, so adding, removing or reordering here
            // leaves the cache's SiteConnections unchanged until OK assigns this list to it.
            _siteConnectionStrings = ConsoleConfigCache.Instance.Config.SiteConnections.Select(a => a.Clone()).ToList();

            PopulateSiteList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Edits to the focused entry are written back only when focus leaves it, so they
                // must be saved here before the list is stored, or the last edits would be lost.
                SaveNode(tlSites.FocusedNode);
                ConsoleConfigCache.Instance.Config.SiteConnections = _siteConnectionStrings;
                ConsoleConfigCache.Save();

                // Setting DialogResult closes the dialog with OK; Cancel needs no code because
                // btnCancel carries DialogResult.Cancel.
                DialogResult = DialogResult.OK;
            }
        }

        private void tlSites_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The editors still hold the old node's values, so they are saved into it before
            // NodeChanged overwrites them with the new node's data.
            SaveNode(e.OldNode);
            NodeChanged();

            // Runs after NodeChanged, which enables Remove for any node with data, so this turns
            // it back off when only one site is left.
            if (tlSites.Nodes.Count == 1)
                btnRemove.Enabled = false;
        }
        /// <summary>
        /// A null node, or one whose Tag is not VssConnectionData, is ignored. SiteHost is never
        /// written here; the server box is read-only.
        /// </summary>
        private void SaveNode(TreeListNode treeListNode)
        {
            if (treeListNode != null)
            {
                VssConnectionData connData = treeListNode.Tag as VssConnectionData;

                if (connData != null)
                {
                    // Spin values are decimals; the designer caps the port at 65535 and the
                    // interval at 1 to 60, so the Int32 conversion cannot overflow.
                    connData.SitePort = Convert.ToInt32(txtPortNumber.Value);
                    connData.DisplayUpdateIntervalSeconds = Convert.ToInt32(txtDisplayUpdateIntervalSeconds.Value);
                    connData.LastKnownSiteName = txtSiteName.Text;

                    // The credentials object is replaced on every save, so the previously stored
                    // domain, user and password are not carried over; they are copied in only when
                    // impersonating.
                    connData.Credentials = new WinLogonCredentials();

                    // Checked means connecting as the logged-on user, stored as Impersonate =
                    // false; unchecked stores the typed credentials with Impersonate = true.
                    if (cbUseLoggedOnAccount.Checked)
                    {
                        connData.Impersonate = false;
                    }
                    else
                    {
                        connData.Impersonate = true;

                        connData.Credentials.Domain = txtDomain.Text;
                        connData.Credentials.UserName = txtUser.Text;
                        connData.Credentials.PasswordClearText = txtPassword.Text;
                    }

                    connData.Comments = txtComments.Text;
                    connData.ShowPoliciesOnStart = cbShowPolicies.Checked;
                }
            }
        }

        /// <summary>
        /// Loads the focused entry into the editors and sets which buttons apply. When no node is
        /// focused, it blanks the editors and disables the group and the Up, Down and Remove
        /// buttons.
        /// </summary>
        private void NodeChanged()
        {
            if (tlSites.FocusedNode != null)
            {
                VssConnectionData connData = tlSites.FocusedNode.Tag as VssConnectionData;

                if (connData != null)
                {
                    txtSiteName.Text = connData.LastKnownSiteName;
                    txtServerName.Text = connData.SiteHost;
                    txtPortNumber.Text = connData.SitePort.ToString();
                    txtDisplayUpdateIntervalSeconds.Text = connData.DisplayUpdateIntervalSeconds.ToString();

                    // Setting Checked raises cbUseLoggedOnAccount_CheckedChanged when the value
                    // changes, which enables or disables the credential boxes to match.
                    if (connData.Impersonate)
                    {
                        cbUseLoggedOnAccount.Checked = false;

                        txtDomain.Text = connData.Credentials.Domain;
                        txtUser.Text = connData.Credentials.UserName;
                        txtPassword.Text = connData.Credentials.PasswordClearText;
                    }
                    else
                    {
                        cbUseLoggedOnAccount.Checked = true;

                        txtDomain.Text = string.Empty;
                        txtUser.Text = string.Empty;
                        txtPassword.Text = string.Empty;
                    }

                    txtComments.Text = connData.Comments;
                    cbShowPolicies.Checked = connData.ShowPoliciesOnStart;

                    grpDbConnection.Enabled = true;
                    btnRemove.Enabled = true;

                    // Up is disabled on the first node and Down on the last; with three sites and
                    // the second one focused, both stay enabled.
                    btnUp.Enabled = tlSites.FocusedNode != tlSites.Nodes.FirstNode;
                    btnDown.Enabled = tlSites.FocusedNode != tlSites.Nodes.LastNode;
                }
                else
                {
                    // When the Tag is not VssConnectionData the problem is only logged, and the
                    // editors keep the previous entry's values.
                    Logger.Instance.Error("The Site Connection Data for node {0} was null.", tlSites.FocusedNode.GetDisplayText(0));
                }
            }
            else
            {
                txtSiteName.Text = string.Empty;
                txtServerName.Text = string.Empty;
                txtPortNumber.Text = string.Empty;
                txtDisplayUpdateIntervalSeconds.Text = string.Empty;

                cbUseLoggedOnAccount.Checked = true;

                txtDomain.Text = string.Empty;
                txtUser.Text = string.Empty;
                txtPassword.Text = string.Empty;
                txtComments.Text = string.Empty;
                cbShowPolicies.Checked = false;

                grpDbConnection.Enabled = false;

                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (tlSites.FocusedNode != null)
            {
                if (DialogResult.OK == XtraMessageBox.Show(this, StringResources.RES_SiteManager_RemoveSiteDialogPrompt, StringResources.RES_SiteManager_RemoveSiteDialogTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                {
                    VssConnectionData connData = tlSites.FocusedNode.Tag as VssConnectionData;
                    List<VssConnectionData> newSites = new List<VssConnectionData>();

                    foreach (VssConnectionData sCurConnData in _siteConnectionStrings)
                    {
                        // Removes every entry whose SiteHost equals the focused one's, not just
                        // the focused object: for [A on h1, B on h2, C on h1] with A focused, only
                        // B remains.
                        if (sCurConnData.SiteHost != connData.SiteHost)
                            newSites.Add(sCurConnData);
                    }

                    this._siteConnectionStrings = newSites;
                    // The removed entry is no longer in the list, so PopulateSiteList finds no
                    // node to re-focus, and the editor values for it are discarded.
                    PopulateSiteList();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Pending edits are saved first, because PopulateSiteList reloads the editors from the
            // entries.
            SaveNode(tlSites.FocusedNode);

            List<VssConnectionData> existingSites = new List<VssConnectionData>();
            // Existing entries are read from the node Tags, which hold the same objects as
            // _siteConnectionStrings, and passed to the dialog as Sites.
            foreach (TreeListNode node in tlSites.Nodes)
                existingSites.Add((VssConnectionData)(node.Tag));

            using (AddSiteDialog dialog = new AddSiteDialog())
            {
                dialog.Sites = existingSites;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // The new entry goes to the end of the list; if a site was focused, focus
                    // returns to that site, not to the new one.
                    _siteConnectionStrings.Add(dialog.VssConnectionData);
                    PopulateSiteList();
                }
            }
        }

        private void PopulateSiteList()
        {
            VssConnectionData connData = null;

            if (tlSites.FocusedNode != null)
                connData = tlSites.FocusedNode.Tag as VssConnectionData;

            // The handler is detached while nodes are cleared, rebuilt and focused, so those focus
            // changes don't run SaveNode and NodeChanged mid-rebuild; NodeChanged is called once
            // at the end instead.
            tlSites.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(tlSites_FocusedNodeChanged);

            tlSites.Nodes.Clear();

            TreeListNode nodeSelect = null;

            foreach (VssConnectionData curConnData in _siteConnectionStrings)
            {
                TreeListNode node = null;

                // Each root node shows LastKnownSiteName and keeps the entry itself as its Tag.
                node = tlSites.AppendNode(
                    new object[] { curConnData.LastKnownSiteName },
                    null,
                    curConnData);

                // The rebuilt nodes are new objects, so the previously focused entry is found
                // again by comparing entries with ==.
                if (connData != null && curConnData == connData)
                    nodeSelect = node;
            }

            tlSites.SetFocusedNode(nodeSelect);
            tlSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(tlSites_FocusedNodeChanged);

            NodeChanged();

            // OK stays disabled while the list is empty.
            btnOK.Enabled = tlSites.Nodes.Count > 0;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (tlSites.FocusedNode != null)
            {
                VssConnectionData connData = tlSites.FocusedNode.Tag as VssConnectionData;

                if (connData != null)
                {
                    VssConnectionData newSite = null;
                    List<VssConnectionData> newSites = new List<VssConnectionData>();

                    // Swaps the focused entry with the one before it by holding each other entry
                    // back one step, so the focused entry is added ahead of the held one. For
                    // [A,B,C] with C focused: A is held; at B, A is added and B held; C is added;
                    // the end adds B, giving [A,C,B].
                    foreach (VssConnectionData sCurConnData in _siteConnectionStrings)
                    {
                        if (sCurConnData == connData)
                        {
                            newSites.Add(sCurConnData);
                        }
                        else
                        {
                            if (newSite != null)
                                newSites.Add(newSite);

                            newSite = sCurConnData;
                        }
                    }

                    newSites.Add(newSite);
                    _siteConnectionStrings = newSites;
                    // Saves the editors into the focused entry before PopulateSiteList reloads
                    // them. The reorder keeps the same entry object, so focus is restored to it.
                    SaveNode(tlSites.FocusedNode);

                    PopulateSiteList();
                }
                else
                {
                    Logger.Instance.Error("Failed to move site up. The focused node does not have site connection data.");
                }
            }
            else
            {
                Logger.Instance.Error("Failed to move site up. The focused node was null.");
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (tlSites.FocusedNode != null)
            {
                VssConnectionData connData = tlSites.FocusedNode.Tag as VssConnectionData;

                if (connData != null)
                {
                    VssConnectionData newSite = null;
                    List<VssConnectionData> newSites = new List<VssConnectionData>();

                    // Holds the focused entry back and adds it right after its successor. For
                    // [A,B,C] with A focused: A is held, then B and A are added, then C, giving
                    // [B,A,C]. A focused last entry is still held at the end and is added back in
                    // place.
                    foreach (VssConnectionData sCurConnData in _siteConnectionStrings)
                    {
                        if (newSite != null)
                        {
                            newSites.Add(sCurConnData);
                            newSites.Add(newSite);
                            newSite = null;
                        }
                        else if (sCurConnData == connData)
                        {
                            newSite = sCurConnData;
                        }
                        else
                        {
                            newSites.Add(sCurConnData);
                        }
                    }

                    if (newSite != null)
                        newSites.Add(newSite);

                    _siteConnectionStrings = newSites;
                    SaveNode(tlSites.FocusedNode);

                    PopulateSiteList();
                }
                else
                {
                    Logger.Instance.Error("Failed to move site down. The focused node does not have site connection data.");
                }
            }
            else
            {
                Logger.Instance.Error("Failed to move site down. The focused node was null.");
            }
        }

        private void SiteManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #region - cbUseLoggedOnAccount_CheckedChanged -
        private void cbUseLoggedOnAccount_CheckedChanged(object sender, EventArgs e)
        {
            // The credential boxes apply only when the logged-on account is not used; SaveNode
            // ignores them in that case.
            txtDomain.Enabled = !cbUseLoggedOnAccount.Checked;
            txtUser.Enabled = !cbUseLoggedOnAccount.Checked;
            txtPassword.Enabled = !cbUseLoggedOnAccount.Checked;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, when disposing is true,
            // and not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
