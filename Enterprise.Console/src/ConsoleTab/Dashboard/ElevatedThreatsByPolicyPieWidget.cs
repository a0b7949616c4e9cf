namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents with elevated threats by policy.
    /// </summary>
    public class ElevatedThreatsByPolicyPieWidget : PieWidget
    {
        public ElevatedThreatsByPolicyPieWidget()
        {
            base.Name = "ElevatedThreatsByPolicyPieWidget";
            this.lblWidgetTitle.Text = "Agents with elevated threats by policy";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The elevated widgets use ModeratelyCritical. Keep this in step with
            // AgentsReportingElevatedPieWidget so both show the same level.
            SALC.GetAgentCountByPolicyForSeverityLevel(ref dashData, ThreatSeverityEnum.ModeratelyCritical);
        }
    }
}
