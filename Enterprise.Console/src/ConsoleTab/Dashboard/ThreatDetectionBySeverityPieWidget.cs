namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// Dashboard pie: protection status.
    /// </summary>
    public class ThreatDetectionBySeverityPieWidget : PieWidget
    {
        public ThreatDetectionBySeverityPieWidget()
        {
            base.Name = "ThreatDetectionBySeverityPieWidget";
            this.lblWidgetTitle.Text = "Protection status";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // Filled in place through the ref with agent counts per threat detection severity,
            // shown under the title Protection status.
            SALC.GetAgentCountByThreatDetectionSeverity(ref dashData);
        }
    }
}
