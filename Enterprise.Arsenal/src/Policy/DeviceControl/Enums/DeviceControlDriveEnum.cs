/*
 * Drive kinds as bit flags; SXS_DEV_ALL_DRIVES sets both bits, giving 3.
 */
using System;

namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    [Flags]
    public enum DeviceControlDriveEnum
    {
        SXS_DEV_HARDDRIVE = 1,
        SXS_DEV_NON_HARDDRIVE = 2,
        SXS_DEV_ALL_DRIVES = SXS_DEV_HARDDRIVE | SXS_DEV_NON_HARDDRIVE
    }
}
