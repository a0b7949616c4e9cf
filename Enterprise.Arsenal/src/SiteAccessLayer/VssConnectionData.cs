/*
 * Holds the settings for connecting to one site: host, port, refresh interval, impersonation flag,
 * Windows credentials and descriptive text. It serializes to XML as attributes plus a Credentials
 * element. The host is kept uppercase and the refresh interval is clamped, so values read back are
 * normalized. Clone builds a new instance property by property.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

using Enterprise.Logging;
using Enterprise.Arsenal.Clone;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    /// Site connection data packaged up.
    ///
    /// Useful to centralized servers connecting to several sites.
    [Serializable]
    public sealed class VssConnectionData : ICloneable<VssConnectionData>
    { 
        public VssConnectionData()
            : base()
        {
            // A fresh Credentials object and ShowPoliciesOnStart set to true are the defaults;
            // XmlSerializer runs this constructor, so a missing attribute or element keeps them.
            Credentials = new WinLogonCredentials();
            ShowPoliciesOnStart = true;
        }
		
		public override string ToString()
		{
			// Returns LastKnownSiteName, which is null if it was never set.
			return LastKnownSiteName;
		}

        private string _siteHost = string.Empty;

        [XmlAttribute("SiteHost", DataType = "string")]
        public string SiteHost
        {
            get
            {
                // Uppercased on both set and get, so "site1" is stored and returned as "SITE1",
                // matching the cache's dictionary keys; assigning null throws.
                return _siteHost.ToUpper();
            }
            set
            {
                _siteHost = value.ToUpper();
            }
        }

        [XmlAttribute("SitePort", DataType = "int")]
        public int SitePort
        {   
            get;
            set;
        }
        
        private int _displayUpdateIntervalSeconds = 1;

        [XmlAttribute("DisplayUpdateIntervalSeconds", DataType = "int")]
        public int DisplayUpdateIntervalSeconds
        {
            get { return _displayUpdateIntervalSeconds; }
            set
            {
                // Clamped to 1..120 seconds: 0 becomes 1, 300 becomes 120, and 45 is kept.
                if (value < 1)
                {
                    _displayUpdateIntervalSeconds = 1;
                }
                else if (value > 120)
                {
                    _displayUpdateIntervalSeconds = 120;
                }
                else
                {
                    _displayUpdateIntervalSeconds = value;
                }
            }
        }
        
        [XmlAttribute("Impersonate", DataType = "boolean")]
        public bool Impersonate
        {
            get;
            set;
        }

        [XmlElement("Credentials", Type = typeof(WinLogonCredentials))]
        public WinLogonCredentials Credentials
        {
            get;
            set;
        }

        [XmlAttribute("LastKnownSiteName", DataType = "string")]
        public string LastKnownSiteName
        {
            get;
            set;
        }

        [XmlAttribute("Comments", DataType = "string")]
        public string Comments
        {
            get;
            set;
        }
        
        /// <summary>
        /// If true, on VSS start, all defined policies will show up in the client with the current policy commands shown.
        /// </summary>
        [XmlAttribute("ShowPoliciesOnStart", DataType = "boolean")]
        public bool ShowPoliciesOnStart
        {
            get;
            set;
        }
        #region ICloneable<VssConnectionData> Members

        public VssConnectionData Clone()
        {
            VssConnectionData retData = new VssConnectionData();
            // Credentials goes through its own Clone call instead of being assigned. The other
            // values pass back through their setters, which reapply the uppercase and clamp rules
            // without changing them.
            retData.Credentials = this.Credentials.Clone();
            retData.Impersonate = this.Impersonate;
            retData.SiteHost = this.SiteHost;
            retData.SitePort = this.SitePort;
            retData.Comments = this.Comments;
            retData.LastKnownSiteName = this.LastKnownSiteName;
            retData.ShowPoliciesOnStart = this.ShowPoliciesOnStart;
            retData.DisplayUpdateIntervalSeconds = this.DisplayUpdateIntervalSeconds;

            return retData;
        }

        #endregion
    }
}
