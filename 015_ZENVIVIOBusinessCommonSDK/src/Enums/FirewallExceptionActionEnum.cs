namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Allow is 0 and the rest follow in declaration order, so inserting a member would change
    /// every value after it.
    /// </summary>
    public enum FirewallExceptionActionEnum
    {
        Allow = 0,
        AllowNotify,
        Block,
        BlockNotify,
        Prompt,
    }
}
