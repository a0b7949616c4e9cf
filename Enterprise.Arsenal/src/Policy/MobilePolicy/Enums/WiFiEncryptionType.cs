/*
 * Wi-Fi encryption choices for mobile policy; the Description key for WPA names WPA and WPA2
 * together under one value.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Policy.MobilePolicy.Enums
{
    public enum WiFiEncryptionType
    {
        [Description("Enum_WiFiEncryptionType_None")]
        None = 0,
        [Description("Enum_WiFiEncryptionType_WEP")]
        WEP = 1,
        [Description("Enum_WiFiEncryptionType_WPA_WPA2")]
        WPA = 2
    }
}
