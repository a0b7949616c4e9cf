/*
 * Holds one snapshot of web filter counters, tagged with an hour, as plain integers for XML
 * exchange. XmlSerializer writes each public property as an attribute of the same name with xsd
 * int type, so the whole record becomes one element with eleven attributes and no child content.
 * The properties only store and return their backing fields; nothing checks ranges, sums counts or
 * raises change notifications.
 */
namespace ZENVIVIO.Business.EventTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable lets runtime serialization copy the private fields directly; the XML layout
    /// comes instead from the XmlAttribute markers, which XmlSerializer applies to public
    /// properties that have both get and set.
    /// </summary>
    [Serializable]
    public sealed class FWWebFilterStatsXmlData
    {
        #region Private Data

        /// <summary>
        /// Backing fields default to 0, and XmlSerializer leaves a field at 0 when its attribute is
        /// absent, so a missing count reads the same as a real zero.
        /// </summary>
        private int _hour;
        private int _cookiesPermanent;
        private int _cookiesSession;
        private int _cookies3rdParty;
        private int _advertisements;
        private int _popups;
        private int _privateInfos;
        private int _referers;
        private int _javaScript;
        private int _vbScript;
        private int _activeX;

        #endregion

        #region Properties

        /// <summary>
        /// Current hour (0-23)
        /// </summary>
        [XmlAttribute("Hour", DataType = "int")]
        public int Hour
        {
            get
            {
                return _hour;
            }
            // The setter accepts any int, so a value outside 0 to 23 is kept and written back out
            // unchanged.
            set
            {
                _hour = value;
            }
        }

        /// <summary>
        /// The number of permanent cookies
        /// </summary>
        [XmlAttribute("CookiesPermanent", DataType = "int")]
        public int CookiesPermanent
        {
            get
            {
                return _cookiesPermanent;
            }
            set
            {
                _cookiesPermanent = value;
            }
        }

        /// <summary>
        /// The number of session cookies
        /// </summary>
        [XmlAttribute("CookiesSession", DataType = "int")]
        public int CookiesSession
        {
            get
            {
                return _cookiesSession;
            }
            set
            {
                _cookiesSession = value;
            }
        }

        /// <summary>
        /// The number of 3rd party cookies
        /// </summary>
        [XmlAttribute("Cookies3rdParty", DataType = "int")]
        public int Cookies3rdParty
        {
            get
            {
                return _cookies3rdParty;
            }
            set
            {
                // Each counter setter likewise takes a negative or any other int without checks;
                // callers that need valid counts must check them.
                _cookies3rdParty = value;
            }
        }

        /// <summary>
        /// The number of advertisements
        /// </summary>
        [XmlAttribute("Advertisements", DataType = "int")]
        public int Advertisements
        {
            get
            {
                return _advertisements;
            }
            set
            {
                _advertisements = value;
            }
        }

        /// <summary>
        /// The number of popups
        /// </summary>
        [XmlAttribute("Popups", DataType = "int")]
        public int Popups
        {
            get
            {
                return _popups;
            }
            set
            {
                _popups = value;
            }
        }

        /// <summary>
        /// The number of private infos
        /// </summary>
        [XmlAttribute("PrivateInfos", DataType = "int")]
        public int PrivateInfos
        {
            get
            {
                return _privateInfos;
            }
            set
            {
                _privateInfos = value;
            }
        }

        /// <summary>
        /// The number of referers
        /// </summary>
        [XmlAttribute("Referers", DataType = "int")]
        public int Referers
        {
            get
            {
                return _referers;
            }
            set
            {
                _referers = value;
            }
        }

        /// <summary>
        /// The number of JavaScript
        /// </summary>
        [XmlAttribute("JavaScript", DataType = "int")]
        public int JavaScript
        {
            get
            {
                return _javaScript;
            }
            set
            {
                _javaScript = value;
            }
        }
    
        /// <summary>
        /// The number of VbScript
        /// </summary>
        [XmlAttribute("VbScript", DataType = "int")]
        public int VbScript
        {
            get
            {
                return _vbScript;
            }
            set
            {
                _vbScript = value;
            }
        }
   
        /// <summary>
        /// The number of ActiveX
        /// </summary>
        [XmlAttribute("ActiveX", DataType = "int")]
        public int ActiveX
        {
            get
            {
                return _activeX;
            }
            // Renaming a property leaves the XML unchanged because each attribute name is given
            // explicitly; editing that string instead renames the attribute in the output, and
            // older data with the old name would then load as 0.
            set
            {
                _activeX = value;
            }
        }

        #endregion
    }
}
