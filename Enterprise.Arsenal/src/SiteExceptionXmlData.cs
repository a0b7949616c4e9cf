/*
 * Describes one site exception rule as XML attributes. These are its URL pattern, whether that
 * pattern is a regular expression, and the name of the template it came from. The rest are on/off
 * switches for filtering cookies and trace location and for blocking JavaScript, VBScript and
 * ActiveX.
 */
namespace Enterprise.Arsenal
{
    using System;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;
    using System.Xml.Serialization;

    /// <summary>
    /// SiteException XML container class.
    /// </summary>
    [Serializable]
    public sealed class SiteExceptionXmlData
    {
        /// <summary>
        /// Resource key for the placeholder URL given to a new rule.
        /// </summary>
        public const string NEWURL = "Const_String_NEWURL";

        /// <summary>
        /// SiteExceptionsXmlData.Update compares TemplateName as a plain string and logs any change
        /// to it.
        /// </summary>
        [XmlAttribute("TemplateName", DataType = "string")]
        public string TemplateName { get; set; }
        [XmlAttribute("URL", DataType = "string")]
        public string URL { get; set; }
        [XmlAttribute("UseRegex", DataType = "boolean")]
        public bool UseRegex { get; set; }
        [XmlAttribute("FilterPersistentCookies", DataType = "boolean")]
        public bool FilterPersistentCookies { get; set; }
        [XmlAttribute("FilterSessionCookies", DataType = "boolean")]
        public bool FilterSessionCookies { get; set; }
        [XmlAttribute("FilterForeignCookies", DataType = "boolean")]
        public bool FilterForeignCookies { get; set; }
        [XmlAttribute("FilterTraceLocation", DataType = "boolean")]
        public bool FilterTraceLocation { get; set; }
        [XmlAttribute("BlockJavaScripts", DataType = "boolean")]
        public bool BlockJavaScripts { get; set; }
        [XmlAttribute("BlockVBScripts", DataType = "boolean")]
        public bool BlockVBScripts { get; set; }
        [XmlAttribute("BlockActiveX", DataType = "boolean")]
        public bool BlockActiveX { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteExceptionXmlData" /> class.
        /// </summary>
        public SiteExceptionXmlData()
        {
            // The URL default is the text of that resource, lowercased.
            this.URL = Resource.ResourceManager["Const_String_NEWURL"].ToLower();
            this.UseRegex = false;
            this.FilterPersistentCookies = false;
            this.FilterSessionCookies = false;
            this.FilterForeignCookies = false;
            this.FilterTraceLocation = false;

            // SiteExceptionsXmlData.RemoveTemplateRules keeps rules with an empty TemplateName, so
            // a newly created rule survives that call.
            this.TemplateName = string.Empty;

            this.BlockVBScripts = false;
            this.BlockVBScripts = false;
            this.BlockActiveX = false;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone of this instance.</returns>
        internal SiteExceptionXmlData Clone()
        {
            // Copies all ten properties. The initializer assignments run after the constructor, so
            // none of its defaults remain in the copy.
            return new SiteExceptionXmlData()
            {
                URL = this.URL,
                UseRegex = this.UseRegex,
                FilterForeignCookies = this.FilterForeignCookies,
                FilterPersistentCookies = this.FilterPersistentCookies,
                FilterSessionCookies = this.FilterSessionCookies,
                FilterTraceLocation = this.FilterTraceLocation,
                BlockActiveX = this.BlockActiveX,
                BlockJavaScripts = this.BlockJavaScripts,
                BlockVBScripts = this.BlockVBScripts,
                TemplateName = this.TemplateName
            };
        }
    }
}
