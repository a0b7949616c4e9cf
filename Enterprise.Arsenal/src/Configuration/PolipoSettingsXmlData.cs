using System;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// Settings of the site's caching proxy (Polipo): its account and how long it keeps files.
    /// </summary>
    [Serializable]
    public class PolipoSettingsXmlData
    {
        /// <summary>
        /// Defaults: purge every 24 hours, drop files last accessed more than 30 days ago, and keep
        /// connections alive for 5 minutes. This class raises no change events, and Password is
        /// serialized as it is set.
        /// </summary>
        public PolipoSettingsXmlData()
        {
            UserName = string.Empty;
            Password = string.Empty;
            IntervalToPurgePolipoCacheInHours = 24;
            PurgeIfLastAccessOlderDays = 30;
            KeepAliveInMinutes = 5;
        }

        [XmlAttribute("UserName", DataType = "string")]
        public string UserName { get; set; }

        [XmlAttribute("Password", DataType = "string")]
        public string Password { get; set; }

        [XmlAttribute("IntervalToPurgePolipoCacheInHours", DataType = "int")]
        public int IntervalToPurgePolipoCacheInHours { get; set; }

        [XmlAttribute("PurgeIfLastAccessOlderDays", DataType = "int")]
        public int PurgeIfLastAccessOlderDays { get; set; }

        [XmlAttribute("KeepAliveInMinutes", DataType = "int")]
        public int KeepAliveInMinutes { get; set; }
    }
}
