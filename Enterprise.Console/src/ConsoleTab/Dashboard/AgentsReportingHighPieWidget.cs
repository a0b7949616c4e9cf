namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting high threats.
    /// </summary>
    public class AgentsReportingHighPieWidget : PieWidget
    {
        public AgentsReportingHighPieWidget()
        {
            base.Name = "AgentsReportingHighPieWidget";
            this.lblWidgetTitle.Text = "Agents reporting high threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The high widgets use HighlyCritical. Keep this in step with
            // HighThreatsByPolicyPieWidget so both show the same level.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.HighlyCritical);
        }
    }
}
