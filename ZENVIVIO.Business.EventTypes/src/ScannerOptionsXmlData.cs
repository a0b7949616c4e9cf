/*
 * Carries a set of scanner option flags and one file-length limit as XML attributes on a single
 * element, for XmlSerializer to write and read. Each property reads and writes its own backing
 * field with no checks, except that ScanZippedFiles and ScanArchives share one field. Nothing here
 * acts on the options. XmlSerializer creates the object through the parameterless constructor and
 * the fields have no initializers, so any attribute missing on read leaves its field at false or
 * 0.
 */
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    [Serializable()]
    public sealed class ScannerOptionsXmlData
    {
        /// <summary>
        /// Every flag starts false, so a newly created options object has all of these options off
        /// until they are set.
        /// </summary>
        private bool _scanAllDrives;
        private bool _excludeRemovableDrives;
        private bool _scanCookies;
        private bool _scanProcesses;
        private bool _scanRegistry;
        private bool _scanProcessesDeep;
        private bool _suspendActiveThreats;
        private bool _scanAllUsers;
        private bool _useFileNameAndMD5;
        private bool _dontCalcMD5;
        private bool _scanCommonTactics;
        /// <summary>
        /// Backs two properties, ScanZippedFiles and ScanArchives; there is no separate field for
        /// zipped files.
        /// </summary>
        private bool _scanArchives;
        private bool _scanKnownFileTypes;
        private bool _recursiveFileScan;
        private bool _findLowRiskThreats;
        private bool _keepScanRecord;
        /// <summary>
        /// The only non-boolean option. It starts at 0 and takes any long, including negative
        /// values, because neither the field nor its property limits the range.
        /// </summary>
        private long _maxCheckFileLen;
        private bool _zenvivioOn;
        private bool _scanZenvivioSuspicious;
        private bool _scanRootkits;


        /// <summary>
        /// Attribute names keep this camel-case spelling, and XmlSerializer matches them
        /// case-sensitively, so an attribute spelled "ScanAllDrives" in a document is ignored
        /// rather than read.
        /// </summary>
        [XmlAttribute("scanAllDrives", DataType = "boolean")]
        public bool ScanAllDrives
        {
            get { return _scanAllDrives; }
            set { _scanAllDrives = value; }
        }

        [XmlAttribute("excludeRemovableDrives", DataType = "boolean")]
        public bool ExcludeRemovableDrives
        {
            get { return _excludeRemovableDrives; }
            set { _excludeRemovableDrives = value; }
        }

        [XmlAttribute("scanCookies", DataType = "boolean")]
        public bool ScanCookies
        {
            get { return _scanCookies; }
            set { _scanCookies = value; }
        }

        [XmlAttribute("scanProcesses", DataType = "boolean")]
        public bool ScanProcesses
        {
            get { return _scanProcesses; }
            set { _scanProcesses = value; }
        }

        [XmlAttribute("scanRegistry", DataType = "boolean")]
        public bool ScanRegistry
        {
            get { return _scanRegistry; }
            set { _scanRegistry = value; }
        }

        [XmlAttribute("scanProcessesDeep", DataType = "boolean")]
        public bool ScanProcessesDeep
        {
            get { return _scanProcessesDeep; }
            set { _scanProcessesDeep = value; }
        }

        [XmlAttribute("suspendActiveThreats", DataType = "boolean")]
        public bool SuspendActiveThreats
        {
            get { return _suspendActiveThreats; }
            set { _suspendActiveThreats = value; }
        }

        [XmlAttribute("scanAllUsers", DataType = "boolean")]
        public bool ScanAllUsers
        {
            get { return _scanAllUsers; }
            set { _scanAllUsers = value; }
        }

        /// <summary>
        /// UseFileNameAndMD5 and DontCalcMD5 are independent fields, and nothing in this class
        /// keeps them consistent with each other, so both can be true at once.
        /// </summary>
        [XmlAttribute("useFileNameAndMD5", DataType = "boolean")]
        public bool UseFileNameAndMD5
        {
            get { return _useFileNameAndMD5; }
            set { _useFileNameAndMD5 = value; }
        }

        [XmlAttribute("dontCalcMD5", DataType = "boolean")]
        public bool DontCalcMD5
        {
            get { return _dontCalcMD5; }
            set { _dontCalcMD5 = value; }
        }

        [XmlAttribute("scanCommonTactics", DataType = "boolean")]
        public bool ScanCommonTactics
        {
            get { return _scanCommonTactics; }
            set { _scanCommonTactics = value; }
        }

        /// <summary>
        /// An alias for ScanArchives that reads and writes _scanArchives. Serializing therefore
        /// emits both "scanZippedFiles" and "scanArchives" with the same value, and a document that
        /// carries only one of them still sets both properties. For example, reading
        /// scanZippedFiles="true" on its own makes ScanArchives return true.
        /// </summary>
        [XmlAttribute("scanZippedFiles", DataType = "boolean")]
        public bool ScanZippedFiles
        {
            get { return _scanArchives; }
            set { _scanArchives = value; }
        }

        /// <summary>
        /// Shares its field with ScanZippedFiles, so setting either property changes what the other
        /// returns.
        /// </summary>
        [XmlAttribute("scanArchives", DataType = "boolean")]
        public bool ScanArchives
        {
            get { return _scanArchives; }
            set { _scanArchives = value; }
        }

        [XmlAttribute("scanKnownFileTypes", DataType = "boolean")]
        public bool ScanKnownFileTypes
        {
            get { return _scanKnownFileTypes; }
            set { _scanKnownFileTypes = value; }
        }

        [XmlAttribute("recursiveFileScan", DataType = "boolean")]
        public bool RecursiveFileScan
        {
            get { return _recursiveFileScan; }
            set { _recursiveFileScan = value; }
        }

        [XmlAttribute("findLowRiskThreats", DataType = "boolean")]
        public bool FindLowRiskThreats
        {
            get { return _findLowRiskThreats; }
            set { _findLowRiskThreats = value; }
        }

        [XmlAttribute("keepScanRecord", DataType = "boolean")]
        public bool KeepScanRecord
        {
            get { return _keepScanRecord; }
            set { _keepScanRecord = value; }
        }

        /// <summary>
        /// Written and read as xs:long, so the attribute text must be a whole number within the
        /// 64-bit range; text such as "1.5", or a number beyond the range of long, makes
        /// deserialization fail.
        /// </summary>
        [XmlAttribute("maxCheckFileLen", DataType = "long")]
        public long MaxCheckFileLen
        {
            get { return _maxCheckFileLen; }
            set { _maxCheckFileLen = value; }
        }

        [XmlAttribute("zenvivioOn", DataType = "boolean")]
        public bool ZenvivioOn
        {
            get { return _zenvivioOn; }
            set { _zenvivioOn = value; }
        }

        [XmlAttribute("scanZenvivioSuspicious", DataType = "boolean")]
        public bool ScanZenvivioSuspicious
        {
            get { return _scanZenvivioSuspicious; }
            set { _scanZenvivioSuspicious = value; }
        }

        [XmlAttribute("scanRootkits", DataType = "boolean")]
        public bool ScanRootkits
        {
            get { return _scanRootkits; }
            set { _scanRootkits = value; }
        }

    }
}
