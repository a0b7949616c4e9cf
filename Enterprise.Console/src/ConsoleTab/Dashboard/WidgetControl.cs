/*
 * Provides the base control for dashboard widgets: a bordered user control with a title label and
 * a context menu whose Configure and Refresh items forward to the hosting DashboardControl. The
 * host is recognised by comparing the parent's full type name, and LoadControlsData removes the
 * context menu when the widget sits anywhere else. Derived widgets that show a policy tree set
 * SiteTreeList and SALC, then use the protected helpers to focus a policy node or to show a hand
 * cursor over link text. RowSpan and ColSpan derive the widget's grid size from its pixel size.
 */
namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Arsenal.SiteAccessLayer;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonSDK.Enums;

    public class WidgetControl : XtraUserControl
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem configureDashboardToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private string _displayName = "";
        private bool _isVisible = true;
        public LabelControl lblWidgetTitle;

        public WidgetControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Virtual so derived widgets can load their data; the base part drops the context menu
        /// when the parent is missing or is not a DashboardControl, since both menu handlers act
        /// only through that parent.
        /// </summary>
        public virtual void LoadControlsData()
        {
            if ((this.Parent == null) || (this.Parent.GetType().ToString() != "Enterprise.Console.ConsoleTab.Dashboard.DashboardControl"))
            {
                this.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Does nothing unless the direct parent's type name is exactly DashboardControl's; a type
        /// derived from DashboardControl would not match.
        /// </summary>
        private void configureDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.Parent != null) && (this.Parent.GetType().ToString() == "Enterprise.Console.ConsoleTab.Dashboard.DashboardControl"))
            {
                DashboardControl parent = (DashboardControl) this.Parent;
                parent.ConfigureDashboard();
            }
        }

        /// <summary>
        /// Returns the hand cursor only when the pointer is over a cell of columnWithLinks, left of
        /// the end of its drawn text, and the node's record has a row. The text width is measured
        /// with the cell font and floored: with bounds.Left 100 and width 57.8, X 150 gives Hand
        /// (157 &gt; 150) and X 160 gives Default. The record is cast to DataRowView, so the tree
        /// must be bound to DataView rows.
        /// </summary>
        protected static Cursor GetCursorForTreeList(MouseEventArgs e, TreeList treeList, TreeListColumn columnWithLinks, WidgetControl widget)
        {
            TreeListHitInfo hitInfo = treeList.CalcHitInfo(new Point(e.X, e.Y));
            if (((hitInfo.Node != null) && (hitInfo.Column == columnWithLinks)) && (hitInfo.HitInfoType == HitInfoType.Cell))
            {
                using (Graphics graphics = widget.CreateGraphics())
                {
                    float width = graphics.MeasureString(hitInfo.Node.GetDisplayText(columnWithLinks), hitInfo.Column.AppearanceCell.Font).Width;
                    double flooredWidth = Math.Floor((double) width);
                    Rectangle bounds = hitInfo.Bounds;
                    if (((flooredWidth + bounds.Left) > e.Location.X) && (((DataRowView) treeList.GetDataRecordByNode(hitInfo.Node)).Row != null))
                    {
                        return Cursors.Hand;
                    }
                }
            }
            return Cursors.Default;
        }

        /// <summary>
        /// Walks site, group and policy levels, only under site nodes whose tagged client has the
        /// same SiteHost as SALC. It focuses the first policy whose GUID equals the upper-cased
        /// argument. The comparison is case-sensitive, so only upper-case stored GUIDs match. A
        /// null or empty GUID, or no match, leaves the focus unchanged.
        /// </summary>
        protected void FocusPolicyNodeByGuid(string policyGUID)
        {
            if (!string.IsNullOrEmpty(policyGUID))
            {
                foreach (TreeListNode siteNode in this.SiteTreeList.Nodes)
                {
                    if (((SiteAccessLayerClient) siteNode.Tag).SiteHost == this.SALC.SiteHost)
                    {
                        foreach (TreeListNode groupNode in siteNode.Nodes)
                        {
                            foreach (TreeListNode policyNode in groupNode.Nodes)
                            {
                                if (((PolicyXmlData) policyNode.Tag).GUID == policyGUID.ToUpper())
                                {
                                    this.SiteTreeList.FocusedNode = policyNode;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the context menu at construction; LoadControlsData is what later detaches it
        /// outside a dashboard.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Enterprise.Console.ConsoleTab.Dashboard.WidgetControl));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.configureDashboardToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.lblWidgetTitle = new LabelControl();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.configureDashboardToolStripMenuItem, this.refreshToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.configureDashboardToolStripMenuItem.Name = "configureDashboardToolStripMenuItem";
            resources.ApplyResources(this.configureDashboardToolStripMenuItem, "configureDashboardToolStripMenuItem");
            this.configureDashboardToolStripMenuItem.Click += new EventHandler(this.configureDashboardToolStripMenuItem_Click);
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            this.lblWidgetTitle.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWidgetTitle.Appearance.Options.UseFont = true;
            this.lblWidgetTitle.Appearance.Options.UseTextOptions = true;
            this.lblWidgetTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
            this.lblWidgetTitle.Name = "lblWidgetTitle";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BorderStyle = BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            base.Controls.Add(this.lblWidgetTitle);
            base.Name = "WidgetControl";
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.Parent != null) && (this.Parent.GetType().ToString() == "Enterprise.Console.ConsoleTab.Dashboard.DashboardControl"))
            {
                DashboardControl parent = (DashboardControl) this.Parent;
                parent.RefreshWidgets();
            }
        }

        [Category("Widget"), DefaultValue("EnterWidgetNameHere")]
        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
            set
            {
                this._displayName = value;
            }
        }

        /// <summary>
        /// Integer division by 135 (0x87): a height of 270 or 300 gives 2, and anything under 135
        /// gives 0.
        /// </summary>
        [Category("Widget")]
        public int RowSpan
        {
            get
            {
                return (base.Height / 0x87);
            }
        }

        /// <summary>
        /// Width divided by 400 (0x190) with integer division: 799 gives 1 and 800 gives 2.
        /// </summary>
        [Category("Widget")]
        public int ColSpan
        {
            get
            {
                return (base.Width / 0x190);
            }
        }

        /// <summary>
        /// The setter also shows or hides the control itself through base.Visible.
        /// </summary>
        [Category("Widget"), DefaultValue(true)]
        public bool IsVisible
        {
            get
            {
                return this._isVisible;
            }
            set
            {
                this._isVisible = value;
                base.Visible = value;
            }
        }

        public TreeList SiteTreeList { get; set; }

        public SiteAccessLayerClient SALC { get; set; }
    }
}
