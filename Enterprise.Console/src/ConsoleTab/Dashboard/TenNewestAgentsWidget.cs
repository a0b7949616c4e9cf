/*
 * Dashboard widget whose agent grid runs the TenNewest query, set together with SALC in
 * LoadControlsData before the grid is initialised.
 */
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
  public partial class TenNewestAgentsWidget : WidgetControl
  {
    public TenNewestAgentsWidget()
    {
      InitializeComponent();
      imgIndicators.Images.Add(Brand.BulletRed16);
      imgIndicators.Images.Add(Brand.BulletYellow16);
      imgIndicators.Images.Add(Brand.BulletGreen16);
    }

    public override void LoadControlsData()
    {
      // Base loading runs before the grid is configured.
      base.LoadControlsData();
      agentsControl1.SALC = SALC;
      agentsControl1.Query = AgentControlQueryEnum.TenNewest;
      agentsControl1.InitializeAgentGrid();
    }
  }
}
