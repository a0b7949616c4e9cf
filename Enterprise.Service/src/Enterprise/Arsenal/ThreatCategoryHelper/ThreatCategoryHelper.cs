namespace Enterprise.Arsenal.ThreatCategoryHelper
{
    /// <summary>
    /// A threat's cleaner result, stored as its action (ACTION_LOOKUP): 0 is Unknown.
    /// </summary>
    public enum CleanerResult
    {
        NotCleaned = 0
    }

    /// <summary>
    /// Trace (detection) types as the agent sends them (TRACETYPE_LOOKUP).
    /// </summary>
    public static class DetectionType
    {
        public const int File = 4;
    }
}
