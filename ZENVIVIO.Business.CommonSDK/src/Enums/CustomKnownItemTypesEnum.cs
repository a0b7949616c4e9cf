/*
 * Item kinds numbered 0 (File) to 6 (Vendor), in declaration order.
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum CustomKnownItemTypesEnum
    {
        File,
        Folder,
        Path,
        MD5,
        Custom,
        CRC8,
        Vendor
    }
}
