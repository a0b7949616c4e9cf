namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents with high threats by policy.
    /// </summary>
    public class HighThreatsByPolicyPieWidget : PieWidget
    {
        public HighThreatsByPolicyPieWidget()
        {
            base.Name = "HighThreatsByPolicyPieWidget";
            this.lblWidgetTitle.Text = "Agents with high threats by policy";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The high widgets use HighlyCritical. Keep this in step with
            // AgentsReportingHighPieWidget so both show the same level.
            SALC.GetAgentCountByPolicyForSeverityLevel(ref dashData, ThreatSeverityEnum.HighlyCritical);
        }
    }
}
