using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal;
using Enterprise.Logging;
using ZENVIVIO.Foundation.Entities;

namespace Enterprise.Service.Agent.Communications
{
    /// <summary>
    /// A roaming message that has been handled; its id is reported back to the roaming service.
    /// </summary>
    public class ProcessedRoamingMessage
    {
        [XmlAttribute("MessageID")]
        public int MessageID { get; set; }
    }

    /// <summary>
    /// The ids of the handled roaming messages, kept in an XML file until the roaming service has
    /// been told about them.
    /// </summary>
    [XmlRoot("ProcessedRoamingMessages")]
    public class ProcessedRoamingMessagesXmlData : SerializableBase<ProcessedRoamingMessagesXmlData>
    {
        const string FILE_NAME = "ProcessedRoamingMessages.xml";
        static object _syncRoot = new object();

        [XmlElement("Message")]
        public List<ProcessedRoamingMessage> Messages { get; set; }

        public ProcessedRoamingMessagesXmlData()
        {
            Messages = new List<ProcessedRoamingMessage>();
        }

        static string FilePath
        {
            get { return Path.Combine(Utility.GetAppDataSubFolderPath("Roaming"), FILE_NAME); }
        }

        /// <summary>
        /// A missing or unreadable file yields an empty list. After a read error, the next save
        /// writes a file holding only the new id.
        /// </summary>
        static ProcessedRoamingMessagesXmlData Load()
        {
            if (File.Exists(FilePath))
            {
                try
                {
                    return FromXmlString(File.ReadAllText(FilePath));
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to read {0}.", FilePath);
                }
            }
            return new ProcessedRoamingMessagesXmlData();
        }

        public static void SaveProcessedRoamingMessageToXmlFile(ProcessedRoamingMessage message)
        {
            lock (_syncRoot)
            {
                // Each save reads the whole file, appends one id and rewrites it. The lock keeps
                // two callers in this process from dropping each other's ids. An id already in the
                // file is added again, not merged.
                var data = Load();
                data.Messages.Add(message);
                File.WriteAllText(FilePath, data.ToXmlString());
            }
        }

        public static List<int> GetProcessedRoamingMessageIDs()
        {
            lock (_syncRoot)
            {
                return Load().Messages.Select(m => m.MessageID).ToList();
            }
        }

        public static void DeleteProcessedMessages()
        {
            lock (_syncRoot)
            {
                if (File.Exists(FilePath))
                {
                    // Once the file is gone, GetProcessedRoamingMessageIDs returns an empty list
                    // until the next save.
                    File.Delete(FilePath);
                }
            }
        }
    }
}
