/*
 * Four download states with explicit integer values, starting at zero.
 */
namespace ZENVIVIO.Business.Mirroring
{
    public enum DownloadStatusEnum
    {
        NotStarted = 0,
        InProgress = 1,
        Success = 2,
        Failed = 3
    }
}
