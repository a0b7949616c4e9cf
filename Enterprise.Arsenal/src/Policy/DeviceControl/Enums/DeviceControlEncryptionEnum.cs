/*
 * Encryption states as bit flags; SXS_DEV_ENC_BOTH sets both bits, giving 3.
 */
using System;

namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    [Flags]
    public enum DeviceControlEncryptionEnum
    {
        SXS_DEV_ENCRYPTED = 1,
        SXS_DEV_UNENCRYPTED = 2,
        SXS_DEV_ENC_BOTH = SXS_DEV_ENCRYPTED | SXS_DEV_UNENCRYPTED
    }
}
