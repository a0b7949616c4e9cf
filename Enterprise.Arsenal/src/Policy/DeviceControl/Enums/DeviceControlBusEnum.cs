/*
 * Bus types as bit flags; SXS_DEV_BUS_ALL is zero, so a bit-mask test can never pick it out, and
 * the whole value must be compared to zero instead.
 */
using System;

namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    [Flags]
    public enum DeviceControlBusEnum
    {
        SXS_DEV_BUS_ALL = 0,
        SXS_DEV_BUS_USB = 1,
        SXS_DEV_BUS_FIREWIRE = 2,
        SXS_DEV_BUS_ATA_IDE = 4,
        SXS_DEV_BUS_SCSI = 8,
        SXS_DEV_BUS_PCMCIA = 16,
        SXS_DEV_BUS_BLUETOOTH = 32,
        SXS_DEV_BUS_IRDA = 64
    }
}
