using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// The result of one scan: the summary counts and the threats found, each with its traces.
    /// Every section starts as an empty instance, so readers and object initializers can reach the
    /// nested counts without null checks.
    /// </summary>
    [Serializable]
    public sealed class GARDAZOThreatEngineResultsXmlData
    {
        private ScanSummaryXmlData _summary = new ScanSummaryXmlData();
        private ScanThreatsXmlData _threats = new ScanThreatsXmlData();

        [XmlElement("summary", Type = typeof(ScanSummaryXmlData))]
        public ScanSummaryXmlData Summary
        {
            get => _summary;
            set => _summary = value;
        }

        [XmlElement("threats", Type = typeof(ScanThreatsXmlData))]
        public ScanThreatsXmlData Threats
        {
            get => _threats;
            set => _threats = value;
        }
    }

    /// <summary>
    /// Created by the constructor of GARDAZOThreatEngineResultsXmlData. Nested object initializers
    /// write into this instance, so it must stay non-null by default.
    /// </summary>
    [Serializable]
    public sealed class ScanSummaryXmlData
    {
        private ScannerResultsXmlData _scannerResults = new ScannerResultsXmlData();
        private CleanerResultsXmlData _cleanerResults = new CleanerResultsXmlData();

        [XmlAttribute("threatDefinitionVersion", DataType = "int")]
        public int ThreatDefinitionVersion { get; set; }

        [XmlElement("scannerResults", Type = typeof(ScannerResultsXmlData))]
        public ScannerResultsXmlData ScannerResults
        {
            get => _scannerResults;
            set => _scannerResults = value;
        }

        [XmlElement("cleanerResults", Type = typeof(CleanerResultsXmlData))]
        public CleanerResultsXmlData CleanerResults
        {
            get => _cleanerResults;
            set => _cleanerResults = value;
        }
    }

    [Serializable]
    public sealed class ScannerResultsXmlData
    {
        private DateTimeStampUTCXmlData _dateTimeStampUTC = new DateTimeStampUTCXmlData();
        private NumScannedThreatsXmlData _numThreats = new NumScannedThreatsXmlData();
        /// <summary>
        /// Scanned and found traces share one type and differ only by element name.
        /// </summary>
        private NumTracesXmlData _numTracesScanned = new NumTracesXmlData();
        private NumTracesXmlData _numTracesFound = new NumTracesXmlData();

        [XmlElement("dateTimeStampUTC", Type = typeof(DateTimeStampUTCXmlData))]
        public DateTimeStampUTCXmlData DateTimeStampUTC
        {
            get => _dateTimeStampUTC;
            set => _dateTimeStampUTC = value;
        }

        [XmlElement("numThreats", Type = typeof(NumScannedThreatsXmlData))]
        public NumScannedThreatsXmlData NumThreats
        {
            get => _numThreats;
            set => _numThreats = value;
        }

        [XmlElement("numTracesScanned", Type = typeof(NumTracesXmlData))]
        public NumTracesXmlData NumTracesScanned
        {
            get => _numTracesScanned;
            set => _numTracesScanned = value;
        }

        [XmlElement("numTracesFound", Type = typeof(NumTracesXmlData))]
        public NumTracesXmlData NumTracesFound
        {
            get => _numTracesFound;
            set => _numTracesFound = value;
        }
    }

    [Serializable]
    public sealed class CleanerResultsXmlData
    {
        private NumCleanedThreatsXmlData _numThreats = new NumCleanedThreatsXmlData();

        [XmlElement("numThreats", Type = typeof(NumCleanedThreatsXmlData))]
        public NumCleanedThreatsXmlData NumThreats
        {
            get => _numThreats;
            set => _numThreats = value;
        }
    }

    /// <summary>
    /// When the scan started and ended (UTC); ScanElapse is the whole seconds between them.
    /// </summary>
    [Serializable]
    public sealed class DateTimeStampUTCXmlData
    {
        [XmlAttribute("start")]
        public DateTime Start { get; set; }

        [XmlAttribute("end")]
        public DateTime End { get; set; }

        /// <summary>
        /// Not written to XML. It truncates toward zero, e.g. start 10:00:00 and end 10:01:30.7
        /// give 90. If End is earlier than Start, the result is negative.
        /// </summary>
        [XmlIgnore]
        public int ScanElapse => (int)(End - Start).TotalSeconds;
    }

    [Serializable]
    public sealed class NumScannedThreatsXmlData
    {
        [XmlAttribute("found", DataType = "int")]
        public int Found { get; set; }

        [XmlAttribute("ignored", DataType = "int")]
        public int Ignored { get; set; }
    }

    [Serializable]
    public sealed class NumCleanedThreatsXmlData
    {
        [XmlAttribute("deleted", DataType = "int")]
        public int Deleted { get; set; }

        [XmlAttribute("quarantined", DataType = "int")]
        public int Quarantined { get; set; }

        [XmlAttribute("reportOnly", DataType = "int")]
        public int ReportOnly { get; set; }

        [XmlAttribute("ignored", DataType = "int")]
        public int Ignored { get; set; }

        /// <summary>
        /// Stored as sent. It is not computed from the other counts, so it need not equal their
        /// sum.
        /// </summary>
        [XmlAttribute("total", DataType = "int")]
        public int Total { get; set; }
    }

    [Serializable]
    public sealed class NumTracesXmlData
    {
        [XmlAttribute("cookies", DataType = "int")]
        public int Cookies { get; set; }

        [XmlAttribute("registry", DataType = "int")]
        public int Registry { get; set; }

        [XmlAttribute("files", DataType = "int")]
        public int Files { get; set; }

        [XmlAttribute("processes", DataType = "int")]
        public int Processes { get; set; }

        [XmlAttribute("archives", DataType = "int")]
        public int Archives { get; set; }

        [XmlAttribute("rootKits", DataType = "int")]
        public int RootKits { get; set; }

        /// <summary>
        /// As with the cleaner totals, this is taken from the report, not summed here.
        /// </summary>
        [XmlAttribute("total", DataType = "int")]
        public int Total { get; set; }
    }
}
