/*
 * Walks a DevExpress tree list as a node operation and records a node whose Tag holds category
 * data with the same Type as the category given to the constructor. Once a node is recorded, the
 * children of later visited nodes are no longer descended into, and the caller reads the result
 * from Node afterward.
 */
using System;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Policy;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Drawing;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Controls;

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    public class TreeListOperationFindNodeByCategoryData : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        private CategoryXmlData _category;
        /// <summary>
        /// Stays null until Execute sees a matching Type, so callers must treat null as no match.
        /// </summary>
        private TreeListNode _node;
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node
        {
            get
            {
                return _node;
            }
        }
        public TreeListOperationFindNodeByCategoryData(CategoryXmlData category)
        {
            _category = category;
        }
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return _node == null;
        }
        public override void Execute(TreeListNode node)
        {
            CategoryXmlData category = node.Tag as CategoryXmlData;
            // Only Type is compared, so any category with the same Type matches.
            if (category.Type == _category.Type)
            {
                _node = node;
            }
        }
    }
}
