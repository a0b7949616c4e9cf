/*
 * Device categories used by device control.
 */
namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    public enum DeviceTypeEnum
    {
        /// <summary>
        /// At -1, SXS_DEV_CAT_ANY sits outside the counted range, which starts at SXS_DEV_CAT_ROOT
        /// = 0 and runs to SXS_DEV_CAT_NEM = 26.
        /// </summary>
        SXS_DEV_CAT_ANY = -1,
        SXS_DEV_CAT_ROOT = 0,
        SXS_DEV_CAT_CD,
        SXS_DEV_CAT_FLOPPY,
        SXS_DEV_CAT_REMOVABLE,
        SXS_DEV_CAT_COM,
        SXS_DEV_CAT_LPT,
        SXS_DEV_CAT_USBPORT,
        SXS_DEV_CAT_TAPE,
        SXS_DEV_CAT_FIREWIRE,
        SXS_DEV_CAT_MODEM,
        SXS_DEV_CAT_SCREADER,
        SXS_DEV_CAT_IPAQ,
        SXS_DEV_CAT_PALM,
        SXS_DEV_CAT_SCANNER,
        SXS_DEV_CAT_SCANNER_PDO,
        SXS_DEV_CAT_USER_DEFINED,
        SXS_DEV_CAT_USB_PRINTER,
        SXS_DEV_CAT_NOT_AVAILABLE,
        SXS_DEV_CAT_BLACKBERRY,
        SXS_DEV_CAT_UEM,
        SXS_DEV_CAT_BLUETOOTH_PORT,
        SXS_DEV_CAT_WIRELESS,
        SXS_DEV_CAT_IRDA_PORT,
        SXS_DEV_CAT_INTERNAL_HDD,
        SXS_DEV_CAT_PS2,
        SXS_DEV_CAT_BIOMETRIC,
        SXS_DEV_CAT_NEM,

        /// <summary>
        /// The explicit 27 is where counting on from SXS_DEV_CAT_NEM (26) would land anyway, and it
        /// keeps that value if a member is added above.
        /// </summary>
        SXS_DEV_CAT_USB = 27,
        SXS_DEV_CAT_1394,
        SXS_DEV_CAT_PCMCIA,
        SXS_DEV_CAT_IRDA,
        SXS_DEV_CAT_BLUETOOTH,
        SXS_DEV_CAT_INTERNAL,
        SXS_DEV_CAT_NONENCMEDIA,
        SXS_DEV_CAT_REMOTEFS,
        /// <summary>
        /// Fixed at 35, one past SXS_DEV_CAT_REMOTEFS at 34; the members after it continue at 36
        /// through macOS at 42, so they lie above this value.
        /// </summary>
        SXS_DEV_CAT_MAX = 35,
        AutorunDevice,
        FloppyVirtual,
        ITunesDevice,
        PersistentMemoryDisk,
        SCSI,
        ZipDrive,
        macOS
    }    
}
