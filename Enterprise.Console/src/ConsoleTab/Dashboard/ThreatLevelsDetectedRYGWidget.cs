/*
 * Shows per-policy red, yellow and green counts in a tree list with a clickable legend.
 * LoadControlsData fills the shared dashboardData1 dataset and rebinds the tree to its
 * RedYellowGreen table. The tree picks each row's icon from imgIndicators using the Indicator
 * field. MouseMove sets the hand cursor over policy-name cells, and MouseDown then focuses that
 * row's policy by its PolicyGUID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Enterprise.Arsenal.Data;
using Enterprise.Console.UI.Dialogs;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class ThreatLevelsDetectedRYGWidget : WidgetControl
    {
        public ThreatLevelsDetectedRYGWidget()
        {
            InitializeComponent();
            // Appended in red, yellow, green order after any images the designer loaded from the
            // resource stream, so Indicator values must match these positions.
            imgIndicators.Images.Add(Brand.BulletRed16);
            imgIndicators.Images.Add(Brand.BulletYellow16);
            imgIndicators.Images.Add(Brand.BulletGreen16);
        }

        public override void LoadControlsData()
        {
            base.LoadControlsData();
            SALC.GetRedYellowGreenResults(RYGQueryType.ThreatLevelsDetected, ref dashboardData1);
            // A new binding source is built because the ref call may leave a different dataset
            // instance in dashboardData1.
            redYellowGreenBindingSource = new BindingSource(dashboardData1, "RedYellowGreen");
            tlRYG.DataSource = redYellowGreenBindingSource;
        }

        private void lblLegend_Click(object sender, EventArgs e)
        {
            using (RYGLegend legend = new RYGLegend())
            {
                legend.DialogCaption = lblWidgetTitle.Text + StringResources.WidgetLegend;
                legend.Title = lblWidgetTitle.Text;
                legend.Explanation = StringResources.ThreatLevelsDetected_Explanation;
                legend.RedText = StringResources.ThreatLevelsDetected_RedText;
                legend.YellowText = StringResources.ThreatLevelsDetected_YellowText;
                legend.GreenText = StringResources.ThreatLevelsDetected_GreenText;
                legend.ShowDialog();
            }
        }

        private void tlRYG_MouseDown(object sender, MouseEventArgs e)
        {
            // The hand cursor is the only sign that the pointer is over a policy-name cell.
            if (e.Button == MouseButtons.Left && this.Cursor == Cursors.Hand)
            {
                TreeListHitInfo hitInfo = tlRYG.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (hitInfo.Node != null)
                {
                    // A PolicyGUID that is not a string becomes null here.
                    string policyGuid = ((DataRowView)tlRYG.GetDataRecordByNode(hitInfo.Node))["PolicyGUID"] as string;
                    FocusPolicyNodeByGuid(policyGuid);
                }
            }
        }

        private void tlRYG_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = WidgetControl.GetCursorForTreeList(e, tlRYG, colPolicyName, this);
        }
    }
}
