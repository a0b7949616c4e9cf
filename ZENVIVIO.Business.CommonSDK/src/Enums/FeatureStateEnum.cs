/*
 * Unknown is declared first, so it takes 0 and a default value reads Unknown.
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum FeatureStateEnum
    {
        Unknown,
        Enabled,
        Disabled,
        NotInstalled
    }
}
