/*
 * Holds two update switches, one for agent updates and one for threat updates, serialized as
 * boolean XML attributes; both start true, so a missing attribute leaves that update enabled.
 */
using System;
using System.Xml.Serialization;

namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    [Serializable]
    public sealed class UpdateSettingsXmlData
    {
        private bool _enableAgentUpdates = true;
        [XmlAttribute("EnableAgentUpdates", DataType = "boolean")]
        public bool EnableAgentUpdates
        {
            get { return _enableAgentUpdates; }
            set { _enableAgentUpdates = value; }
        }

        private bool _enableThreatUpdates = true;
        [XmlAttribute("EnableThreatUpdates", DataType = "boolean")]
        public bool EnableThreatUpdates
        {
            get { return _enableThreatUpdates; }
            set { _enableThreatUpdates = value; }
        }
    }
}
