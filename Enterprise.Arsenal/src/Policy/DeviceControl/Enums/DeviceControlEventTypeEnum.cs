/*
 * Numbers device control event kinds from 0 to 12 in sequence. These are plain values, not flags,
 * so a value holds a single event kind.
 */
namespace Enterprise.Arsenal.Policy.DeviceControl.Enums
{
    public enum DeviceControlEventTypeEnum
    {
        SXS_EVENT_READ_GRANTED = 0,
        SXS_EVENT_WRITE_GRANTED = 1,
        SXS_EVENT_READ_DENIED = 2,
        SXS_EVENT_WRITE_DENIED = 3,
        SXS_EVENT_QUOTA_EXCEEDED = 4,
        SXS_EVENT_MEDIUM_INSERTED = 5,
        SXS_EVENT_DEVICE_ATTACHED = 6,
        SXS_EVENT_WLAN_BLOCKED = 7,
        SXS_EVENT_EXEC_GRANTED = 8,
        SXS_EVENT_EVENT_ERROR = 9,
        SXS_EVENT_KEYBOARD_DISABLED = 10,
        SXS_EVENT_KEYLOGGER_DETECTED = 11,
        SXS_EVENT_MEDIUM_ENCRYPTED = 12
    }
}
