/*
 * Dashboard widget whose agent grid runs the Last10WithThreatsFound query; unlike the severity
 * widgets it sets no QuerySeverity.
 */
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class Last10AgentsWThreatsWidget : WidgetControl
    {
        public Last10AgentsWThreatsWidget()
        {
            InitializeComponent();
            // Bullets are appended after any images loaded from the resource stream, in red,
            // yellow, green order.
            imgIndicators.Images.Add(Brand.BulletRed16);
            imgIndicators.Images.Add(Brand.BulletYellow16);
            imgIndicators.Images.Add(Brand.BulletGreen16);
        }

        public override void LoadControlsData()
        {
            base.LoadControlsData();
            agentsControl1.SALC = SALC;
            agentsControl1.Query = AgentControlQueryEnum.Last10WithThreatsFound;
            agentsControl1.InitializeAgentGrid();
        }
    }
}
