/*
 * Holds the custom scan entries, which XmlSerializer writes as repeated CustomScanSchedule
 * elements directly inside the parent element, with no wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Custom Scan XML Data
    /// </summary>
    [Serializable]
    public sealed class CustomScanXmlData
    {
        private List<ScanXmlData> _list;

        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        /// <value>
        /// The list.
        /// </value>
        [SettingsCategory(SettingsCategory.Scanning_CustomScan)]
        [XmlElement("CustomScanSchedule", Type = typeof(ScanXmlData))]
        public List<ScanXmlData> List
        {
            get
            {
                return _list;
            }
            set
            {
                // Accepts null as given, with no check.
                _list = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor, and it starts with an empty list for
        /// the entries to go into.
        /// </summary>
        public CustomScanXmlData()
        {
            _list = new List<ScanXmlData>();
        }

        public CustomScanXmlData(List<ScanXmlData> scans)
        {
            // Keeps the caller's own list reference, so later changes to that list show here.
            _list = scans;
        }
    }
}
