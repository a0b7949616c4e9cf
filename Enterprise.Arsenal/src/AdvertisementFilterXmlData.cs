/*
 * Describes one advertisement filter rule as XML attributes: whether it is enabled, its URL
 * pattern, and whether that pattern is a regular expression.
 */
namespace Enterprise.Arsenal
{
    using System;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;
    using System.Xml.Serialization;

    /// <summary>
    /// AdvertisementFilter XML container class.
    /// </summary>
    [Serializable]
    public sealed class AdvertisementFilterXmlData
    {
        /// <summary>
        /// Holds the resource key whose text the constructor uses as a new rule's placeholder URL.
        /// </summary>
        public const string NEWURL = "Const_String_NEWURL";

        [XmlAttribute("AdRuleEnabled", DataType = "boolean")]
        public bool AdRuleEnabled { get; set; }
        [XmlAttribute("URL", DataType = "string")]
        public string URL { get; set; }
        [XmlAttribute("UseRegex", DataType = "boolean")]
        public bool UseRegex { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertisementFilterXmlData" /> class.
        /// </summary>
        public AdvertisementFilterXmlData()
        {
            // A new rule starts enabled and non-regex, with its URL taken from that resource and
            // lowercased.
            this.AdRuleEnabled = true;
            this.URL = Resource.ResourceManager["Const_String_NEWURL"].ToLower();
            this.UseRegex = false;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone of this instance.</returns>
        internal AdvertisementFilterXmlData Clone()
        {
            // The initializer values are applied after the constructor sets its defaults, so all
            // three copied values replace them.
            return new AdvertisementFilterXmlData()
            {
                AdRuleEnabled = this.AdRuleEnabled,
                URL = this.URL,
                UseRegex = this.UseRegex
            };
        }
    }
}
