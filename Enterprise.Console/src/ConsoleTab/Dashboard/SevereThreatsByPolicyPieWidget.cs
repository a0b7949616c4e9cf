namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents with severe threats by policy.
    /// </summary>
    public class SevereThreatsByPolicyPieWidget : PieWidget
    {
        public SevereThreatsByPolicyPieWidget()
        {
            base.Name = "SevereThreatsByPolicyPieWidget";
            this.lblWidgetTitle.Text = "Agents with severe threats by policy";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The severe widgets use ExtremelyCritical. Keep this in step with
            // AgentsReportingSeverePieWidget so both show the same level.
            SALC.GetAgentCountByPolicyForSeverityLevel(ref dashData, ThreatSeverityEnum.ExtremelyCritical);
        }
    }
}
