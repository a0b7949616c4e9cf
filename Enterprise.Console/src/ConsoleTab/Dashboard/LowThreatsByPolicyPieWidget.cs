namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents with low threats by policy.
    /// </summary>
    public class LowThreatsByPolicyPieWidget : PieWidget
    {
        public LowThreatsByPolicyPieWidget()
        {
            base.Name = "LowThreatsByPolicyPieWidget";
            this.lblWidgetTitle.Text = "Agents with low threats by policy";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The low widgets use NonCritical. Keep this in step with AgentsReportingLowPieWidget
            // so both show the same level.
            SALC.GetAgentCountByPolicyForSeverityLevel(ref dashData, ThreatSeverityEnum.NonCritical);
        }
    }
}
