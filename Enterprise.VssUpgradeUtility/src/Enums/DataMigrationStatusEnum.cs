namespace Enterprise.VssUpgradeUtility.Enums {
    /// <summary>
    /// Enumeration class that holds data migration status
    /// </summary>
    public enum DataMigrationStatusEnum {
        /// <summary>
        /// Zero is the default, so an unset status reads as not started; later members count up
        /// from it.
        /// </summary>
        NotStarted = 0,
        InProgress,
        Complete,
        Failed
    }
}
