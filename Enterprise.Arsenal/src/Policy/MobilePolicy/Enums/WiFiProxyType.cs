/*
 * Wi-Fi proxy modes for mobile policy, each with a Description key; the member Auto pairs with the
 * key ending in Automatic.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Policy.MobilePolicy.Enums
{
    /// <summary>
    /// WiFiProxyType Enum
    /// </summary>
    public enum WiFiProxyType
    {
        [Description("Enum_WiFiProxyType_None")]
        None = 0,
        [Description("Enum_WiFiProxyType_Manual")]
        Manual = 1,
        [Description("Enum_WiFiProxyType_Automatic")]
        Auto = 2
    }
}
