/*
 * Holds automatic-update settings for XML serialization: a periodic-update flag and a list of
 * admin-chosen update times as child elements, plus an enabled flag and a polling interval as
 * attributes.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    [Serializable]
    public sealed class AutoUpdateSettingsXmlData
    {
        public AutoUpdateSettingsXmlData()
        {
            AdminDefinedUpdateTimes = new List<DateTime>();
            PerformPeriodicUpdates = true;
        }

        [XmlElement("PerformPeriodicUpdates")]
        public bool PerformPeriodicUpdates { get; set; }

        [XmlElement("AdminDefinedUpdateTimes")]
        public List<DateTime> AdminDefinedUpdateTimes { get; set; }

        private bool _enabled = true;
        [XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private int _queryWebIntervalInHours = 1;
        [XmlAttribute("QueryWebIntervalInHours", DataType = "int")]
        public int QueryWebIntervalInHours
        {
            get
            {
                return _queryWebIntervalInHours;
            }
            set
            {
                // Clamps the value to the range 1 to 72, so 0 becomes 1 and 100 becomes 72; an
                // out-of-range XML value is clamped the same way when deserialized.
                _queryWebIntervalInHours = value < 1 ? 1 : value > 72 ? 72 : value;
            }
        }
    }
}
