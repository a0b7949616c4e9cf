namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting elevated threats.
    /// </summary>
    public class AgentsReportingElevatedPieWidget : PieWidget
    {
        public AgentsReportingElevatedPieWidget()
        {
            base.Name = "AgentsReportingElevatedPieWidget";
            this.lblWidgetTitle.Text = "Agents reporting elevated threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The elevated widgets use ModeratelyCritical. Keep this in step with
            // ElevatedThreatsByPolicyPieWidget so both show the same level.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.ModeratelyCritical);
        }
    }
}
