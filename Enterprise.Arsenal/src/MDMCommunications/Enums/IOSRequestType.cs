/*
 * Numbers the kinds of request sent to iOS devices, with None as zero.
 */
namespace Enterprise.Arsenal.MDMCommunications.Enums
{
    public enum IOSRequestType
    {
        None = 0,
        PolicyUpdate = 1,
        DeviceLock = 2,
        ClearPasscode = 3,
        EraseDevice = 4,
        RemovePolicy = 5
    }
}
