namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Product Code Name and it's corresponding Code
    /// </summary>
    public enum AgentProductCodeEnum
    {
        /// <summary>
        /// Unknown
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// Legacy file
        /// </summary>
        LEGACY = 1, //Legacy file
        /// <summary>
        /// The values are not in numeric order: VFN 435 and MAV 485 fall between the 400s and 500,
        /// and the beta codes add 9000 to their base code, so 401 becomes 9401.
        /// </summary>
        PremiumLegacy = 2, //Premium Legacy file

        /// <summary>
        /// Client Security Enterprise - Antivirus only
        /// </summary>
        CSE = 400, //Client Security Enterprise - Antivirus only
        /// <summary>
        /// Zenvivio Performance Edition - All suite - Antivirus + Firewall + Antispam
        /// </summary>
        VPE = 401, //Zenvivio Performance Edition - All suite - Antivirus + Firewall + Antispam
        /// <summary>
        /// ZENVIVIO Enterprise Premium
        /// </summary>
        VEP = 402, //ZENVIVIO Enterprise Premium
        /// <summary>
        /// Client Security Enterprise for Server AntiVirus
        /// </summary>
        VES = 443, //Client Security Enterprises for Server AntiVirus
        /// <summary>
        /// ZENVIVIO for Mac
        /// </summary>
        MAC = 500, //ZENVIVIO for Mac
        /// <summary>
        /// Any new code needs a number that no member here uses yet, since the order of declaration
        /// does not show which numbers are taken.
        /// </summary>
        MAV = 485, //ZENVIVIO for Android

        /// <summary>
        /// ZENVIVIO Performance Edition (is also ZENVIVIO cloud) - All suite - Antivirus + Firewall + Antispam - Getting beta users ready for PrifW and SelfP 
        /// </summary>
        VPE_Beta = 9401, //ZENVIVIO Performance Edition (is also ZENVIVIO cloud) - All suite - Antivirus + Firewall + Antispam - Getting beta users ready for PrifW and SelfP 
        /// <summary>
        /// ZENVIVIO Enterprise Premium (Beta = BETA)
        /// </summary>
        VEP_Beta = 9402, //ZENVIVIO Enterprise Premium (Beta = BETA) - (see TraceId 9600)
        /// <summary>
        /// The same code must mean the same product in ProductCodeEnum, so keep both enums' numbers
        /// matching.
        /// </summary>
        VFN = 435, //ZENVIVIO Firewall and Network Application Control
        SERVERSTANDARD = 444,
        SERVERADVANCED = 445,
        SERVER_HYPERV = 446,
        VESP = 447,
        ANDROIDADVANCED = 486,
        IOSADVANCED = 487,
        SolidShieldAgent = 600
    }
}
