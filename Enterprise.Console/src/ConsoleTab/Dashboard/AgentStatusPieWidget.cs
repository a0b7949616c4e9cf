namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// Dashboard pie: agent status.
    /// </summary>
    public class AgentStatusPieWidget : PieWidget
    {
        public AgentStatusPieWidget()
        {
            base.Name = "AgentStatusPieWidget";
            this.lblWidgetTitle.Text = "Agent status";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // PieWidget clears the table before calling this, so rows here replace the last fill.
            SALC.GetAgentCountByStatus(ref dashData);
        }
    }
}
