/*
 * Threat actions are grouped by value range: 1–8 for the basic actions, 101–102 for allow and
 * block, and 201 for Cleaned. Unknown is 0.
 */
using System.ComponentModel;

namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum ThreatActionEnum
    {
        Unknown = 0,

        #region 98 Actions
        /// <summary>
        /// Deleted to UnQurantineFailed have no explicit value and count up from Unknown's 0 to
        /// take 1 through 8.
        /// </summary>
        [Description("Deleted")]
        Deleted,

        [Description("Ignored")]
        Ignored,

        [Description("Quarantined")]
        Quarantined,

        [Description("Report")]
        Report,

        [Description("Unquarantined")]
        Unquarantined,

        [Description("DeleteFailed")]
        DeleteFailed,

        [Description("QuarantineFailed")]
        QuarantineFailed,

        [Description("UnQurantineFailed")]
        UnQurantineFailed,

        #endregion

        #region Activ Protect
        /// <summary>
        /// Unlike the other actions, these Description texts differ from the member names.
        /// </summary>
        [Description("FW_ACTION_ALLOW")] //GUI string - AP_SYSTEM_ACTIONS_ALLOWED
        Allowed = 101,

        [Description("FW_ACTION_BLOCK")] //GUI string - AP_SYSTEM_ACTIONS_BLOCKED
        Blocked = 102,
        #endregion

        #region Scan Process
        [Description("Cleaned")]
        Cleaned = 201,
        #endregion
    }
}
