using System.ComponentModel;

namespace Enterprise.VssUpgradeUtility.DataMigration40 {
    /// <summary>
    /// The cryptography type.
    /// </summary>
    public enum CryptoTypes
        {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Data-Encryption Standard.
        /// </summary>
        DES = 0,

        /// <summary>
        /// RC2 Block.
        /// </summary>
        RC2 = 1,

        /// <summary>
        /// Rijndael encryption.
        /// </summary>
        Rijndael = 2,

        /// <summary>
        /// Triple-DES.
        /// </summary>
        TripleDES = 3
        }

    /// <summary>
    /// Database type enum.
    /// </summary>
    public enum DatabaseType
        {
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
    /// Product code enumeration.
    /// </summary>
    public enum ProductCodeEnum
        {
        /// <summary>
        /// CounterSpy Enterprise 3.1 and below.
        /// </summary>
        [Description("CounterSpy Enterprise")]
        CSE = 400,

        /// <summary>
        /// ZENVIVIO Enterprise.
        /// </summary>
        [Description("ZENVIVIO Enterprise")]
        VPE = 401,

        /// <summary>
        /// ZENVIVIO Enterprise Premium.
        /// </summary>
        [Description("ZENVIVIO Enterprise Premium")]
        VEP = 402
        }

    /// <summary>
    /// The sql server authentication type used to connect to a database
    /// server or instance.
    /// </summary>
    public enum SQLServerAuthenticationType
        {
        /// <summary>
        /// The credentials of the current Windows user are used to authenticate the connection.
        /// </summary>
        WindowsAuth = 0,

        /// <summary>
        /// Security is managed through SQL Server and it is up to users to provide any logon
        /// information required by the instance of SQL Server being connected to.
        /// </summary>
        SQLAuth = 1,

        /// <summary>
        /// Not applicable.  Used when authentication type does not matter.
        /// </summary>
        NotApplicable = -1
        }

    /// <summary>
    /// Schema type enum.
    /// </summary>
    public enum SchemaTypeEnum
        {
        /// <summary>
        /// The configuration database.
        /// </summary>
        [Description("DataMigration40.sbc")]
        Configuration,

        /// <summary>
        /// The quarantine database.
        /// </summary>
        [Description("DataMigration40.sbq")]
        Quarantine,

        /// <summary>
        /// The reporting database.
        /// </summary>
        [Description("DataMigration40.sbr")]
        Reporting
        }

    /// <summary>
    /// Verbosity Levels for built-in log messages
    /// </summary>
    public enum VerbosityLevel40
        {
        /// <summary>
        /// No activity logged
        /// </summary>
        [Description("Enum_VerbosityLevel_None")]
        None=0,

        /// <summary>
        /// Error conditions
        /// </summary>
        [Description("Enum_VerbosityLevel_Error")]
        Error=1,

        /// <summary>
        /// Error conditions plus milestone messages
        /// </summary>
        [Description("Enum_VerbosityLevel_Trace")]
        Trace=2,

        /// <summary>
        /// Everything
        /// </summary>
        [Description("Enum_VerbosityLevel_Verbose")]
        Verbose=3
        };
}
