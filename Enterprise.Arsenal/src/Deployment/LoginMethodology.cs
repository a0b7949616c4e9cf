namespace Enterprise.Arsenal.Deployment
{
    public interface ILoginMethodology
    {
        /// <summary>
        /// Credentials login with no impersonation attempt.
        /// </summary>
        LoginResult Login(string agentNameOrIP, string userName, string password, string domain);

        //If this is true, the login will first attempt to impersonate as the specified user (and fall back to
        //the use credentials login only if the impersonation attempt fails.
        LoginResult Login(string agentNameOrIP, string userName, string password, string domain, bool attemptImpersonation);

    }

    /// <summary>
    /// Values are not in numeric order; they are stored or compared as numbers, so keep each value
    /// fixed.
    /// </summary>
    public enum InquiryTriggerEnum
    {
        Regular = 0,
        ByDiscovererForNetBIOSFoundComputers = 2,
        ByUser = 1,
        ByDiscovererForADFoundComputers = 3,
        ByChangingCredentials = 4,
        ByConfigurationChange = 5,
        ByRegisteringNewAgent = 6,
        ByAgentGuidAndInventoryUpdateRequired,
        ByAgentGuidWithCacheStatsUpdateRequired,
        ByUnknown,
        QueryFailed
    }
}
