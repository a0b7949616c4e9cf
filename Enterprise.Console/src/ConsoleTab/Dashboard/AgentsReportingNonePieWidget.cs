namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting no threats.
    /// </summary>
    public class AgentsReportingNonePieWidget : PieWidget
    {
        public AgentsReportingNonePieWidget()
        {
            base.Name = "AgentsReportingNonePieWidget";
            this.lblWidgetTitle.Text = "Agents reporting no threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // NoneFound gives the share of agents reporting no threats. The table is cleared by
            // PieWidget before this call.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.NoneFound);
        }
    }
}
