/*
 * Severity levels: NoneFound is 0, and from ExtremelyCritical (1) to NonCritical (5) a higher
 * number means less critical.
 */
using System.ComponentModel;

namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum ThreatSeverityEnum
    {
        [Description("NoneFound")]
        NoneFound,
        
        [Description("ExtremelyCritical")]
        ExtremelyCritical,

        [Description("HighlyCritical")]
        HighlyCritical,

        [Description("ModeratelyCritical")]
        ModeratelyCritical,

        [Description("LessCritical")]
        LessCritical,

        [Description("NonCritical")]
        NonCritical,
        /// <summary>
        /// Set explicitly. Potential takes 6, the value after NonCritical, while NotSet (-1) and
        /// All (100) lie outside the 0–6 range.
        /// </summary>
        NotSet = -1,
        All = 100,
        Potential = 6
    }
}
