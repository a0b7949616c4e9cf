/*
 * Combinable access rights for device control; AllowReadWrite is AllowRead plus AllowWrite, value
 * 3, and AllowNone is zero.
 */
using System;

namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    [Flags]
    public enum DeviceControlAccessEnum
    {
        AllowNone = 0,
        AllowRead = 1,
        AllowWrite = 2,
        AllowReadWrite = AllowRead | AllowWrite,
        AccessEncrypt = 4,
        AccessDecrypt = 8,
        ExportMedia = 16,
        ImportKey = 32
    }
}
