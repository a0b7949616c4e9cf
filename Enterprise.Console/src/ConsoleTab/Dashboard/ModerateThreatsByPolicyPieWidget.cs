namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents with moderate threats by policy.
    /// </summary>
    public class ModerateThreatsByPolicyPieWidget : PieWidget
    {
        public ModerateThreatsByPolicyPieWidget()
        {
            base.Name = "ModerateThreatsByPolicyPieWidget";
            this.lblWidgetTitle.Text = "Agents with moderate threats by policy";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The moderate widgets use LessCritical. Keep this in step with
            // AgentsReportingModeratePieWidget so both show the same level.
            SALC.GetAgentCountByPolicyForSeverityLevel(ref dashData, ThreatSeverityEnum.LessCritical);
        }
    }
}
