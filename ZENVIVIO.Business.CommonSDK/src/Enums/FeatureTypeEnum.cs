/*
 * Six feature types, valued 0 to 5 in declaration order. Each Description holds the text
 * FeatureTypeEnum_ followed by the member name, which DescriptionAttribute exposes through
 * reflection.
 */
using System.ComponentModel;

namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum FeatureTypeEnum
    {
        [Description("FeatureTypeEnum_ActiveProtection")]
        ActiveProtection,
        [Description("FeatureTypeEnum_Firewall")]
        Firewall,
        [Description("FeatureTypeEnum_HIPS")]
        HIPS,
        [Description("FeatureTypeEnum_WebFiltering")]
        WebFiltering,
        [Description("FeatureTypeEnum_AVC")]
        AVC,
        [Description("FeatureTypeEnum_IDS")]
        IDS
    }
}
