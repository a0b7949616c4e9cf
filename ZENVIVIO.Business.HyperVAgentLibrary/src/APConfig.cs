/*
 * Describes a configuration tree that is turned to and from XML: a root with a list of monitors, a
 * list of user extensions and scalar settings, most written as XML attributes. Lists marked with
 * XmlElement become repeated child elements placed straight under their parent, with no extra
 * wrapper. The constructors create empty lists, so code can add entries without checking for null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.HyperVAgentLibrary
{
    [Serializable]
    public class APConfig
    {
        /// <summary>
        /// A new configuration starts with empty monitor and extension lists, schema version
        /// "4.0.0" and DefaultConfig set to true; the other flags start false and the numeric
        /// settings start at 0.
        /// </summary>
        public APConfig()
        {
            UserExtensions = new APConfigUserExtensions();
            Monitors = new APConfigMonitors();
            SchemaVersion = "4.0.0";
            DefaultConfig = true;
        }

        [XmlElement("Monitors", typeof(APConfigMonitors))]
        public APConfigMonitors Monitors { get; set; }
        [XmlElement("UserExtensions", typeof(APConfigUserExtensions))]
        public APConfigUserExtensions UserExtensions { get; set; }

        /// <summary>
        /// SSD has no XmlAttribute, so the serializer writes it as a child element rather than as
        /// an attribute.
        /// </summary>
        public string SSD { get; set; }
        [XmlAttribute]
        public string SchemaVersion { get; set; }
        [XmlAttribute]
        public bool DefaultConfig { get; set; }
        [XmlAttribute]
        public bool Enabled { get; set; }
        [XmlAttribute]
        public bool ExcludeLowRiskThreats { get; set; }
        [XmlAttribute]
        public int KnownBadApplicationResponseEnum { get; set; }
        [XmlAttribute]
        public int SuspiciousApplicationResponseEnum { get; set; }
        [XmlAttribute]
        public bool IncludeQuarantineOption { get; set; }
    }

    [Serializable]
    [XmlRoot("Monitors")]
    public class APConfigMonitors
    {
        public APConfigMonitors()
        {
            List = new List<APConfigMonitor>();
        }
        /// <summary>
        /// Each entry is written as its own Monitor element directly inside Monitors.
        /// </summary>
        [XmlElement("Monitor", typeof(APConfigMonitor))]
        public List<APConfigMonitor> List { get; set; }
    }

    [Serializable]
    [XmlRoot("Monitor")]
    public class APConfigMonitor
    {
        [XmlAttribute]
        public int Type { get; set; }
        [XmlAttribute]
        public int ActionEnum { get; set; }
        [XmlAttribute]
        public bool Enabled { get; set; }
    }

    [Serializable]
    [XmlRoot("UserExtensions")]
    public class APConfigUserExtensions
    {
        public APConfigUserExtensions()
        {
            UserExtension = new List<APConfigUserExtensionsUserExtension>();
        }
        [XmlElement("UserExtension", typeof(APConfigUserExtensionsUserExtension))]
        public List<APConfigUserExtensionsUserExtension> UserExtension { get; set; }

        [XmlAttribute]
        public bool IsDirty { get; set; }
    }

    [Serializable]
    [XmlRoot("UserExtension")]
    public class APConfigUserExtensionsUserExtension
    {
        public APConfigUserExtensionsUserExtension()
        {
            // New entries get Source 2; when a document is read back, the value changes only if
            // the Source attribute is present.
            Source = 2;
        }
        [XmlAttribute]
        public string Extension { get; set; }
        [XmlAttribute]
        public int Source { get; set; }
        [XmlAttribute]
        public bool Enabled { get; set; }
    }
}
