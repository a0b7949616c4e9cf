/*
 * Shows red, yellow and green agent counts per policy in a tree list bound to the RedYellowGreen
 * table of the widget's dataset, which LoadControlsData refills through SALC. Mouse moves set the
 * cursor, and a left click under a hand cursor focuses the clicked row's policy by its GUID; the
 * legend label opens a dialog explaining the three colors.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Enterprise.Arsenal.Data;
using Enterprise.Console.UI.Dialogs;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
  public partial class AgentStatusRYGWidget : WidgetControl
  {
    public AgentStatusRYGWidget()
    {
      InitializeComponent();

      // Order sets the image indices 0, 1, 2 for red, yellow and green, which the tree list picks
      // through each row's Indicator field.
      imgIndicators.Images.Add(Brand.BulletRed16);
      imgIndicators.Images.Add(Brand.BulletYellow16);
      imgIndicators.Images.Add(Brand.BulletGreen16);
    }

    public override void LoadControlsData()
    {
      base.LoadControlsData();

      SALC.GetRedYellowGreenResults(RYGQueryType.ByPolicy, ref dashboardData1);
      // A new binding source over the refilled dataset is assigned to the tree list so it shows
      // the new rows.
      redYellowGreenBindingSource = new BindingSource(dashboardData1, "RedYellowGreen");
      tlRYG.DataSource = redYellowGreenBindingSource;
    }

    private void lblLegend_Click(object sender, EventArgs e)
    {
      using (RYGLegend dlg = new RYGLegend())
      {
        dlg.DialogCaption = lblWidgetTitle.Text + StringResources.WidgetLegend;
        dlg.Title = lblWidgetTitle.Text;
        dlg.Explanation = StringResources.AgentStatus_Explanation;
        dlg.RedText = StringResources.AgentStatus_RedText;
        dlg.YellowText = StringResources.AgentStatus_YellowText;
        dlg.GreenText = StringResources.AgentStatus_GreenText;
        dlg.ShowDialog();
      }
    }

    private void tlRYG_MouseDown(object sender, MouseEventArgs e)
    {
        // The hand cursor is whatever tlRYG_MouseMove last set, so clicks act only where that
        // helper chose it.
        if ((e.Button == MouseButtons.Left) && (this.Cursor == Cursors.Hand))
        {
            TreeListHitInfo hi = tlRYG.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // A null node means the click hit no row.
            if (hi.Node != null)
            {
                string policyId = ((DataRowView)tlRYG.GetDataRecordByNode(hi.Node))["PolicyGUID"] as string;
                FocusPolicyNodeByGuid(policyId);
            }
        }
    }
    private void tlRYG_MouseMove(object sender, MouseEventArgs e)
    {
        this.Cursor = WidgetControl.GetCursorForTreeList(e, tlRYG, colPolicyName, this);
    }
  }
}
