/*
 * Dashboard widget whose agent grid runs the Last10WithSeverityFound query at LessCritical
 * severity; the constructor adds red, yellow and green bullets, and LoadControlsData configures
 * then initialises the grid.
 */
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class Last10AgentsWModerateRisksWidget : WidgetControl
    {
        public Last10AgentsWModerateRisksWidget()
        {
            InitializeComponent();
            imgIndicators.Images.Add(Brand.BulletRed16);
            imgIndicators.Images.Add(Brand.BulletYellow16);
            imgIndicators.Images.Add(Brand.BulletGreen16);
        }

        public override void LoadControlsData()
        {
            base.LoadControlsData();
            agentsControl1.SALC = SALC;
            agentsControl1.QuerySeverity = ThreatSeverityEnum.LessCritical;
            agentsControl1.Query = AgentControlQueryEnum.Last10WithSeverityFound;
            // Kept after the three assignments, so they are set before the grid initialises.
            agentsControl1.InitializeAgentGrid();
        }
    }
}
