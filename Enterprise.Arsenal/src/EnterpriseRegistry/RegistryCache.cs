namespace Enterprise.Arsenal.EnterpriseRegistry
{
    /// <summary>
    /// This class uses the EnterpriseRegistry, with a structure on top of it.
    /// It holds the names of specific registry values under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\ZENVIVIO Business.
    /// </summary>
    public static class RegistryCache
    {
        /// <summary>
        /// Value names under the product key; these strings are the registry names, so changing one
        /// orphans values already stored.
        /// </summary>
        public const string SITE_GUID = "SiteGUID";
        public const string NEXT_AGENTGUID_TO_MIGRATE = "NextAgentGUIDToMigrate";
        public const string PREVIOUS_VERSION_MAJOR = "PreviousVersionMajor";

        public const string DB_MIGRATE_RESUME_XML = "DatabaseMigrationResumeXml";        

        /// <summary>
        /// The registry implementation used to read and write values.
        /// </summary>
        public static IEnterpriseRegistry Reg {get; private set;}

        /// <summary>
        /// Initializes the <see cref="RegistryCache"/> class.
        /// </summary>
        static RegistryCache()
        {
            // The real registry is the default until a test replaces it.
            Reg = new EnterpriseRegistry();
        }

        /// <summary>
        /// Sets the Registry used as a fake for testing.
        /// </summary>
        /// <param name="reg">The registry.</param>
        public static void SetRegForTesting(IEnterpriseRegistry reg)
        {
            // Replaces the shared instance for every caller in the process; tests should restore
            // it afterwards.
            Reg = reg;
        }
    }
}
