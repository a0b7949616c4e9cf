using System.ComponentModel;

namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Specifies the value of the EnabledState of the VM. The inherited EnabledState property can take several 
    /// integer values (to keep the list extensible) that have a defined meaning. The meanings attributed to each 
    /// supported integer value are listed below.
    ///  VALUE        MEANING
    /// Unknown (0) The state of the element is unknown to the implementation.
    /// Enabled (2) The element is enabled and may perform its normal functions.
    /// Disabled (3) The element is disabled and may not perform its normal functions.
    /// Paused (32768) The element is paused.
    /// Suspended (32769) The element is suspended.
    /// Starting (32770) The element is starting.
    /// Snapshotting (32771) 
    /// Saving (32773) 
    /// Stopping (32774) 
    /// Pausing (32776) 
    /// Resuming (32777) 
    /// </summary>
    public enum VMEnabledStateEnum
    {
        /// <summary>
        /// The numbers are those of the VM EnabledState property and must not be renumbered. Values
        /// from 32768 up are extended states, and 32772 and 32775 have no member here, so casting
        /// those values gives an unnamed enum value.
        /// </summary>
        [Description("VMEnabledState_Unknown")]
        Unknown = 0,

        [Description("VMEnabledState_Enabled")]
        Enabled = 2,

        [Description("VMEnabledState_Disabled")]
        Disabled = 3,

        [Description("VMEnabledState_Paused")]
        Paused = 32768,

        [Description("VMEnabledState_Suspended")]
        Suspended = 32769,

        [Description("VMEnabledState_Starting")]
        Starting = 32770,

        [Description("VMEnabledState_Snapshotting")]
        Snapshotting = 32771,

        [Description("VMEnabledState_Saving")]
        Saving = 32773,

        [Description("VMEnabledState_Stopping")]
        Stopping = 32774,

        [Description("VMEnabledState_Pausing")]
        Pausing = 32776,

        [Description("VMEnabledState_Resuming")]
        Resuming = 32777
    }
}
