namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// Dashboard pie: agent versions.
    /// </summary>
    public class AgentVersionsPieWidget : PieWidget
    {
        public AgentVersionsPieWidget()
        {
            base.Name = "AgentVersionsPieWidget";
            this.lblWidgetTitle.Text = "Agent versions";
        }

        protected override void FillData(ref DashboardData dashData)
        {
            // PieWidget clears the table before calling this, so each reload shows only the
            // current version counts.
            SALC.GetAgentCountByAgentVersion(ref dashData);
        }
    }
}
