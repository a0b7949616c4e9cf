/*
 * Marks which device control events are audited, as flag values.
 */
using System;

namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    [Flags]
    public enum AuditingLevelEnum
    {
        AllEvents = 0,
        EncryptedAndDeniedOnlyEvents = 1,
        EncryptedEventsOnly = 2
    }
}
