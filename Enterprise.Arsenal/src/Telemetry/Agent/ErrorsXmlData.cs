using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Telemetry.Agent
{
    /// <summary>
    /// One kind of error the program logged (Logger writes them to Errors.xml in the logs folder).
    /// </summary>
    [Serializable]
    public class ErrorXmlData
    {
        [XmlAttribute("Occurrences", DataType = "int")]
        public int Occurrences { get; set; }

        [XmlAttribute("Summary", DataType = "string")]
        public string Summary { get; set; }

        [XmlAttribute("Detail", DataType = "string")]
        public string Detail { get; set; }

        [XmlAttribute("ExceptionType", DataType = "string")]
        public string ExceptionType { get; set; }
    }

    /// <summary>
    /// The errors the program logged, as Logger keeps them in Errors.xml.
    /// </summary>
    [Serializable]
    [XmlRoot("ErrorsXmlData")]
    public class ErrorsXmlData
    {
        public const string ERROR_FILE_NAME = "Errors.xml";

        public ErrorsXmlData()
        {
            List = new List<ErrorXmlData>();
        }

        [XmlElement("ErrorXmlData", Type = typeof(ErrorXmlData))]
        public List<ErrorXmlData> List { get; set; }

        /// <summary>
        /// The errors of Errors.xml in the logs folder; none when the file is missing or unreadable.
        /// </summary>
        public static ErrorsXmlData FromXmlFile()
        {
            string errorsFilePath = Path.Combine(Utility.GetLogsPath(), ERROR_FILE_NAME);
            try
            {
                if (File.Exists(errorsFilePath))
                {
                    using (FileStream stream = File.OpenRead(errorsFilePath))
                    {
                        return (ErrorsXmlData)new XmlSerializer(typeof(ErrorsXmlData)).Deserialize(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to read {0}", errorsFilePath);
            }
            return new ErrorsXmlData();
        }
    }
}
