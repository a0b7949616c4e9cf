namespace Enterprise.VssUpgradeUtility.DataMigration31 {
    /// <summary>
    /// Database type enum.
    /// </summary>
    public enum DatabaseType {
        /// <summary>
        /// The database type is ms access.
        /// </summary>
        MsAccess,

        /// <summary>
        /// The database type is microsoft sql server.
        /// </summary>
        MsSqlServer
    }

    /// <summary>
    /// The sql server authentication type used to connect to a database
    /// server or instance.
    /// </summary>
    public enum SQLServerAuthenticationType {
        /// <summary>
        /// The credentials of the current Windows user are used to authenticate the connection.
        /// </summary>
        WindowsAuth=0,

        /// <summary>
        /// Security is managed through SQL Server and it is up to users to provide any logon
        /// information required by the instance of SQL Server being connected to.
        /// </summary>
        SQLAuth=1,

        /// <summary>
        /// Not applicable.  Used when authentication type does not matter.
        /// </summary>
        NotApplicable=-1
    };
}
