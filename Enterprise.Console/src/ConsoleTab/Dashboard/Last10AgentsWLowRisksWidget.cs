/*
 * Dashboard widget listing agents through the Last10WithSeverityFound query at NonCritical
 * severity, configured and initialised in LoadControlsData.
 */
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
  public partial class Last10AgentsWLowRisksWidget : WidgetControl
  {
    public Last10AgentsWLowRisksWidget()
    {
      InitializeComponent();
      imgIndicators.Images.Add(Brand.BulletRed16);
      imgIndicators.Images.Add(Brand.BulletYellow16);
      imgIndicators.Images.Add(Brand.BulletGreen16);
    }

    public override void LoadControlsData()
    {
      // Base loading runs before SALC is read and passed to the grid.
      base.LoadControlsData();
      agentsControl1.SALC = SALC;
      agentsControl1.QuerySeverity = ThreatSeverityEnum.NonCritical;
      agentsControl1.Query = AgentControlQueryEnum.Last10WithSeverityFound;
      agentsControl1.InitializeAgentGrid();
    }
  }
}
