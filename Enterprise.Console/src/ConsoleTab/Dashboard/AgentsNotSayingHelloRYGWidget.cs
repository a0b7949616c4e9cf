/*
 * Loads red/yellow/green results for agents not saying hello into a dataset and shows them as flat
 * rows in a tree list. LoadControlsData refills the data and rebinds the list. The label opens a
 * legend dialog. tlRYG_MouseMove sets the widget cursor, and tlRYG_MouseDown acts only when that
 * cursor is Hand, so the move handler controls which clicks focus a policy.
 */
using Enterprise.Arsenal.Data;
using System;
using System.Data;
using System.Windows.Forms;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class AgentsNotSayingHelloRYGWidget : WidgetControl
    {
        public override void LoadControlsData()
        {
            base.LoadControlsData();

            SALC.GetRedYellowGreenResults(RYGQueryType.AgentsNotSayingHello, ref dashboardData1);
            // A new BindingSource over the refilled dataset replaces the designer's one, and the
            // tree list is pointed at it.
            redYellowGreenBindingSource = new BindingSource(dashboardData1, "RedYellowGreen");
            tlRYG.DataSource = redYellowGreenBindingSource;
        }

        private void lblLegend_Click(object sender, EventArgs e)
        {
            using (UI.Dialogs.RYGLegend dialog = new UI.Dialogs.RYGLegend())
            {
                dialog.DialogCaption = lblWidgetTitle.Text + StringResources.WidgetLegend;
                dialog.Title = lblWidgetTitle.Text;
                dialog.Explanation = StringResources.AgentsNotSayingHello_Explanation;
                dialog.RedText = StringResources.AgentsNotSayingHello_RedText;
                dialog.YellowText = StringResources.AgentsNotSayingHello_YellowText;
                dialog.GreenText = StringResources.AgentsNotSayingHello_GreenText;

                dialog.ShowDialog();
            }
        }

        public AgentsNotSayingHelloRYGWidget()
        {
            InitializeComponent();
            // Order matters: the tree list picks images by the row's Indicator value as an index,
            // so 0 shows red, 1 yellow and 2 green.
            imgIndicators.Images.Add(Brand.BulletRed16);
            imgIndicators.Images.Add(Brand.BulletYellow16);
            imgIndicators.Images.Add(Brand.BulletGreen16);
        }

        private void tlRYG_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Cursor == Cursors.Hand)
                {
                    DevExpress.XtraTreeList.TreeListHitInfo hittest = tlRYG.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                    if (hittest.Node != null)
                    {
                        // With "as string", a non-string PolicyGUID value passes null on.
                        string guid = ((DataRowView)tlRYG.GetDataRecordByNode(hittest.Node))["PolicyGUID"] as string;
                        FocusPolicyNodeByGuid(guid);
                    }
                }
            }
        }

        private void tlRYG_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = WidgetControl.GetCursorForTreeList(e, tlRYG, colPolicyName, this);
        }
    }
}
