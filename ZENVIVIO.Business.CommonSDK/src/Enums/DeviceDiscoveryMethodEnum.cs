namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// How a computer came into the site (AGENT.DISCOVERYTYPE); the numbers are those of
    /// Enterprise.Arsenal.Data.ComputerDiscoveryTypeEnum.
    /// </summary>
    public enum DeviceDiscoveryMethodEnum
    {
        Manual = 0,
        Network = 1,
        ActiveDirectory = 2
    }
}
