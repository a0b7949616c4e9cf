namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Business.CommonSDK.Enums;

    /// <summary>
    /// Dashboard pie: agents reporting severe threats.
    /// </summary>
    public class AgentsReportingSeverePieWidget : PieWidget
    {
        public AgentsReportingSeverePieWidget()
        {
            base.Name = "AgentsReportingSeverePieWidget";
            this.lblWidgetTitle.Text = "Agents reporting severe threats";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // The severe widgets use ExtremelyCritical. Keep this in step with
            // SevereThreatsByPolicyPieWidget so both show the same level.
            SALC.GetPercentAgentsFindingSeverityLevel(ref dashData, ThreatSeverityEnum.ExtremelyCritical);
        }
    }
}
