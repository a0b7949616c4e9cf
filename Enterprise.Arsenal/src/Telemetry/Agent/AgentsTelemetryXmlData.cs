using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Telemetry.Agent
{
    /// <summary>
    /// How the installation of an agent went.
    /// </summary>
    [Serializable]
    public class AgentTelemetryXmlData
    {
        /// <summary>
        /// Strings start empty, not null, so every attribute is written even when a caller sets
        /// none of them.
        /// </summary>
        public AgentTelemetryXmlData()
        {
            AgentGuid = string.Empty;
            AgentStatus = string.Empty;
            InstallationMethod = string.Empty;
        }

        [XmlAttribute("AgentGuid", DataType = "string")]
        public string AgentGuid { get; set; }

        [XmlAttribute("AgentStatus", DataType = "string")]
        public string AgentStatus { get; set; }

        [XmlAttribute("InstallationAttempts", DataType = "int")]
        public int InstallationAttempts { get; set; }

        [XmlAttribute("InstallationMethod", DataType = "string")]
        public string InstallationMethod { get; set; }

        [XmlAttribute("InstallationSuccessful", DataType = "boolean")]
        public bool InstallationSuccessful { get; set; }
    }

    /// <summary>
    /// The agent installations since the last report to the licensing server, kept in
    /// AgentsTelemetry.xml in the product's data folder (one record per agent, the latest).
    /// </summary>
    [Serializable]
    [XmlRoot("AgentsTelemetryXmlData")]
    public class AgentsTelemetryXmlData
    {
        private const string TELEMETRY_FILE_NAME = "AgentsTelemetry.xml";

        private static readonly object _syncRoot = new object();

        public AgentsTelemetryXmlData()
        {
            // Starts empty so a missing file, and RemoveAll and Add on a fresh object, need no
            // null check.
            List = new List<AgentTelemetryXmlData>();
        }

        [XmlElement("AgentTelemetry", Type = typeof(AgentTelemetryXmlData))]
        public List<AgentTelemetryXmlData> List { get; set; }

        private static string TelemetryFilePath
        {
            get { return Path.Combine(Utility.GetAppDataPath(), TELEMETRY_FILE_NAME); }
        }

        private static AgentsTelemetryXmlData Load()
        {
            if (File.Exists(TelemetryFilePath))
            {
                using (FileStream stream = File.OpenRead(TelemetryFilePath))
                {
                    return (AgentsTelemetryXmlData)new XmlSerializer(typeof(AgentsTelemetryXmlData)).Deserialize(stream);
                }
            }
            // With no file yet, the result is an empty list, never null.
            return new AgentsTelemetryXmlData();
        }

        /// <summary>
        /// Keeps the record, in place of an earlier record of the same agent.
        /// </summary>
        public static void SaveAgentTelemetryToXmlFile(AgentTelemetryXmlData record)
        {
            // The lock is static, so saving and the read-and-delete in
            // GetAgentInstallationTelemetryForCARL never interleave within this process. Without
            // it, a record saved between that Load and the delete would be lost.
            lock (_syncRoot)
            {
                try
                {
                    AgentsTelemetryXmlData telemetry = Load();
                    // Dropping earlier records of the same agent before adding keeps one record
                    // per agent. The replacing record goes to the end of the list.
                    telemetry.List.RemoveAll(r => r.AgentGuid == record.AgentGuid);
                    telemetry.List.Add(record);
                    // File.Create fails when the folder is missing. This does nothing if the
                    // folder exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(TelemetryFilePath));
                    // File.Create truncates, so the whole list is rewritten on every save.
                    using (FileStream stream = File.Create(TelemetryFilePath))
                    {
                        new XmlSerializer(typeof(AgentsTelemetryXmlData)).Serialize(stream, telemetry);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged, not thrown, so installation code is never stopped by
                    // telemetry. The record is then not kept.
                    Logger.Instance.Error(ex, "Failed to save agent telemetry for agent {0}", record.AgentGuid);
                }
            }
        }

        /// <summary>
        /// The records kept since the last report; the file is emptied, so each record is reported
        /// once.
        /// </summary>
        public static AgentsTelemetryXmlData GetAgentInstallationTelemetryForCARL()
        {
            lock (_syncRoot)
            {
                try
                {
                    AgentsTelemetryXmlData telemetry = Load();
                    // Deleted while still under the lock, so the next save starts a fresh file.
                    Utility.DeleteFile(TelemetryFilePath);
                    return telemetry;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to read agent telemetry.");
                    return new AgentsTelemetryXmlData();
                }
            }
        }
    }
}
