namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting low threats.
    /// </summary>
    public class AgentsReportingLowPieWidget : PieWidget
    {
        public AgentsReportingLowPieWidget()
        {
            base.Name = "AgentsReportingLowPieWidget";
            this.lblWidgetTitle.Text = "Agents reporting low threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The low widgets use NonCritical. Keep this in step with LowThreatsByPolicyPieWidget
            // so both show the same level.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.NonCritical);
        }
    }
}
