using System.ComponentModel;

namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Allow is 0 and the rest follow in declaration order, so inserting a member would change
    /// every value after it. Each Description is a resource key of the product's string resources.
    /// </summary>
    public enum FirewallExceptionActionEnum
    {
        [Description("Enum_FirewallExceptionActionEnum_Allow")]
        Allow = 0,
        [Description("Enum_FirewallExceptionActionEnum_AllowwithNotify")]
        AllowNotify,
        [Description("Enum_FirewallExceptionActionEnum_Block")]
        Block,
        [Description("Enum_FirewallExceptionActionEnum_BlockwithNotify")]
        BlockNotify,
        [Description("Enum_FirewallExceptionActionEnum_Prompt")]
        Prompt,
        UseDefault = 5,
        NoAction,
        Kill,
        AskUser,
        None = -1
    }
}
