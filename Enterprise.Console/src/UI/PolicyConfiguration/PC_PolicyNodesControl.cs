using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration
{
    public partial class PC_PolicyNodesControl : PC_BasePolicyControl
    {
        // property accessor for help button topic ID
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_EDITOR_SUMMARY; }
        }

        public TreeListNodes Nodes
        {
            get { return this.tlPolicyNodes.Nodes; }
        }

        public TreeListNode LastAddedNode
        {
            get { return this._lastAddedNode; }
        }

        public TreeList PolicyPageTreeList { get; set; }
        private TreeListNode _lastAddedNode;
        public PC_PolicyNodesControl()
        {
            InitializeComponent();
            // The inherited page title and icon are hidden for this panel.
            lblPageTitle.Visible = false;
            pb32x32.Visible = false;
        }

        /// <summary>
        /// Adds a node to the first column of the treelist control.  Also adds an associated image.
        /// </summary>
        /// <param name="nodeName">Name of the node.</param>
        /// <param name="imageName">Name of the image.</param>
        /// <param name="node">Node object for the node to be added.</param>
        public void AddNode(string nodeName, string imageName, TreeListNode node)
        {
            this.imgNodes.Images.Add((Image)Enterprise.Brand.ResourceManager.GetObject(imageName));
            // Parent -1 appends the node at root level; the node is kept so callers can read it
            // via LastAddedNode.
            this._lastAddedNode = this.tlPolicyNodes.AppendNode(new object[] { nodeName }, -1);
            this._lastAddedNode.Tag = node;
        }

        /// <summary>
        /// Handles the GetSelectImage event of the tlPolicyNodes control.  Sets the NodeImageIndex
        /// to the Id of the node, so each node shows the image added with it.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.GetSelectImageEventArgs"/> instance containing the event data.</param>
        private void tlPolicyNodes_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // Assumes node Ids line up with image positions, which holds only while each AddNode
            // call appends exactly one image and one node together.
            e.NodeImageIndex = e.Node.Id;
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            this.ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
        }

        public override void EnableControls()
        {
            base.EnableControls();
        }

        public override bool IsDirty()
        {
            base.IsDirty();
            // Always false because this panel stores no settings, so it never has unsaved changes.
            return false;
        }

        private void tlPolicyNodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            { return; }


            // Hit info is computed from the current cursor position converted to tree coordinates,
            // not from the event's own location.
            TreeListHitInfo info = this.tlPolicyNodes.CalcHitInfo(this.tlPolicyNodes.PointToClient(System.Windows.Forms.Control.MousePosition));
            Point point = this.tlPolicyNodes.PointToClient(System.Windows.Forms.Control.MousePosition);
            if (info.Node != null)
            {
                // Only clicks left of this x position, in tree client coordinates, select a page;
                // clicks further right are ignored.
                if (point.X < 126)
                {
                    // Tag holds the main tree node passed to AddNode, so PolicyPageTreeList must
                    // be set before the user clicks.
                    this.PolicyPageTreeList.FocusedNode = (TreeListNode)info.Node.Tag;
                }
            }
        }
    }
}
