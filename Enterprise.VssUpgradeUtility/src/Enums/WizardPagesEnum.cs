namespace Enterprise.VssUpgradeUtility.Enums
{
    /// <summary>
    /// The pages of the upgrade wizard; each upgrader lists the pages its upgrade shows.
    /// </summary>
    public enum WizardPagesEnum
    {
        Welcome = 0,
        DatabaseConversion,
        HealthReportSettings,
        Complete
    }
}
