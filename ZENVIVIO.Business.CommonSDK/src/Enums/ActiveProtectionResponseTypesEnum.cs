namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Active protection response types.
    /// <remarks>This enum should be same as ZENVIVIO.Business.RuleEngine.ActiveProtectionResponseTypesEnum</remarks>
    /// </summary>
    public enum ActiveProtectionResponseTypesEnum
    {
        /// <summary>
        /// Indicates an item is to be allowed without notification.
        /// </summary>
        AllowWithoutNotify,

        /// <summary>
        /// Indicates an item is to be allowed with notification.
        /// </summary>		
        AllowWithNotify,

        /// <summary>
        /// Indicates an item is to be blocked without notification.
        /// </summary>
        BlockWithoutNotify,

        /// <summary>
        /// Indicates an item is to be blocked with notification.
        /// </summary>
        BlockWithNotify,

        /// <summary>
        /// Indicates an item is to be quarantined without notification
        /// </summary>
        QuarantineWithoutNotify,

        /// <summary>
        /// Indicates an item is to be quarantine with notification.
        /// </summary>
        QuarantineWithNotify,

        /// <summary>
        /// this DWI is to be used in case the product Code
        /// did not find any valid plan for the event,
        /// it asks the user to allow, block, quarantine,
        /// or disable this monitor
        /// </summary>
        PromptUserForAction,

        /// <summary>
        /// disable this monitor
        /// </summary>
        DisableThisMonitor,
        Clean,
        Disinfect,
        Close
    }
}
