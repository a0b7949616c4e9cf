/*
 * Two settings classes map onto XML attributes through XmlSerializer attributes, one holding flags
 * for agent and threat updates and the other an enabled flag plus a web query interval. Field
 * initializers give the defaults, so an attribute missing from the XML leaves its value at the
 * default. Only the interval setter checks its input.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Enterprise.VssUpgradeUtility.DataMigration31
{
    [Serializable()]
    public sealed class UpdateSettingsXmlData
    {
        /// <summary>
        /// Both flags start true, so they stay on unless the XML sets them false.
        /// </summary>
        private bool _enableAgentUpdates = true;
        private bool _enableThreatUpdates = true;
        [XmlAttribute("EnableAgentUpdates", DataType = "boolean")]
        public bool EnableAgentUpdates
        {
            get
            {
                return _enableAgentUpdates;
            }
            set
            {
                _enableAgentUpdates = value;
            }
        }

        [XmlAttribute("EnableThreatUpdates", DataType = "boolean")]
        public bool EnableThreatUpdates
        {
            get
            {
                return _enableThreatUpdates;
            }
            set
            {
                _enableThreatUpdates = value;
            }
        }
    }

    [Serializable()]
    public sealed class AutoUpdateSettingsXmlData
    {

        /// <summary>
        /// The field initializer skips the setter's clamp, but 4 is already inside the 4 to 72
        /// range.
        /// </summary>
        private int _queryWebIntervalInHours = 4;
        private bool _enabled = true;

        [XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        [XmlAttribute("QueryWebIntervalInHours", DataType = "int")]
        public int QueryWebIntervalInHours
        {
            get
            {
                return _queryWebIntervalInHours;
            }
            set
            {
                // Clamps to 4 through 72 hours, so 2 becomes 4, 100 becomes 72, and 10 stays 10.
                _queryWebIntervalInHours = (value >= 4) ? ((value <= 72) ? value : 72) : 4;
            }
        }
    }
}
