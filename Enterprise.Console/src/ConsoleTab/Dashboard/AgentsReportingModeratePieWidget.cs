namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting moderate threats.
    /// </summary>
    public class AgentsReportingModeratePieWidget : PieWidget
    {
        public AgentsReportingModeratePieWidget()
        {
            base.Name = "AgentsReportingModeratePieWidget";
            this.lblWidgetTitle.Text = "Agents reporting moderate threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The moderate widgets use LessCritical. Keep this in step with
            // ModerateThreatsByPolicyPieWidget so both show the same level.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.LessCritical);
        }
    }
}
