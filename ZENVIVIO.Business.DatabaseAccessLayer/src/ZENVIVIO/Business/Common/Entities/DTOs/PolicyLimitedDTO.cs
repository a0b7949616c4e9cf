using System;

namespace ZENVIVIO.Business.Common.Entities.DTOs
{
    /// <summary>
    /// The few fields of a policy that lists and trees show, without the policy XML.
    /// </summary>
    [Serializable]
    public class PolicyLimitedDTO
    {
        public string GUID { get; set; }
        public string DisplayName { get; set; }
        public int PolicyType { get; set; }
        public string SiteGUID { get; set; }
        public bool IsDefault { get; set; }
        public bool IsHyperVDefault { get; set; }
        public bool IsMacDefault { get; set; }
        public bool IsiOSDefault { get; set; }
        public bool IsAndroidDefault { get; set; }
    }
}
