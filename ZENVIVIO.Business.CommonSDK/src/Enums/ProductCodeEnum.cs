/*
 * Each code is set explicitly, so declaration order does not decide values: VFN (435) follows VES
 * (443).
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum ProductCodeEnum
    {
        CSE = 400,
        VPE = 401,
        VEP = 402,
        VES = 443,
        VFN = 435,
        MAC = 500,

        PremiumVsphere = 460,
        PremiumCloud = 461,
        VCE = 405,
        VCWIN = 410,
        VIPREC3 = 411
    }
}
