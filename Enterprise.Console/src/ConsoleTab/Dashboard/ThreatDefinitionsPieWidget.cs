namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// Dashboard pie: threat definitions installed.
    /// </summary>
    public class ThreatDefinitionsPieWidget : PieWidget
    {
        public ThreatDefinitionsPieWidget()
        {
            base.Name = "ThreatDefinitionsPieWidget";
            this.lblWidgetTitle.Text = "Threat definitions installed";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // dashData is filled in place through the ref; this widget only picks which agent
            // counts go into it.
            SALC.GetAgentCountByThreatDefVersion(ref dashData);
        }
    }
}
