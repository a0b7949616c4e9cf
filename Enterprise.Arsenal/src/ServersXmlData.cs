using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Logging;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Top level data class for serialization of the Agent Settings content.
    /// Each instance of this class represents a Agent Settings
    /// individual Policy.
    /// Represents all of these settings.
    /// </summary>
    [Serializable]
    public sealed class ServersXmlData
    {
        public ServersXmlData()
        {
            // An empty list is valid; the typed properties fill in defaults on first access.
            Servers = new List<ServerXmlData>();
            PreferInternetForUpdates = false;
            ComponentsJson = string.Empty;
        }

        [XmlElement("Server", Type = typeof(ServerXmlData))]
        public List<ServerXmlData> Servers { get; set; }

        /// <summary>
        /// Only one server per type is kept; a second Add with the same type is silently ignored,
        /// and the other arguments are not compared.
        /// </summary>
        public void Add(string name, int type, int port)
        {
            foreach (ServerXmlData item in this.Servers)
            {
                if (item.Type == type)
                {
                    //duplicate type found in list. we can't add to list.
                    return;
                }

            }
            //did not find a duplicate, ok to add.
            ServerXmlData serverDataObject = new ServerXmlData(name, type, port);
            this.Servers.Add(serverDataObject);
        }

        /// <summary>
        /// ComponentsJson is copied, but Update never compares or merges it, so it only travels
        /// through Clone and serialization.
        /// </summary>
        public ServersXmlData Clone()
        {
            ServersXmlData _clone = new ServersXmlData();

            _clone.PreferInternetForUpdates = this.PreferInternetForUpdates;
            _clone.ComponentsJson = this.ComponentsJson;

            foreach (ServerXmlData item in this.Servers)
            {
                _clone.Servers.Add(item.Clone());
            }

            return _clone;
        }

        /// <summary>
        /// Specifies the administrative console domain name or IP address. After this setting is deployed to the endpoint, that endpoint will receive policy updates from this system.
        /// </summary>
        [SettingsCategory(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        [XmlIgnore] //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public string PolicyServiceName
        {
            get
            {
                // Reads the Policy entry, which GetServer creates if it is absent.
                return this.GetServer(ServerTypesEnum.Policy).Name;
            }
            set
            {
                // Setting the policy name also sets the Reporting name, so both always move
                // together through this setter.
                this.GetServer(ServerTypesEnum.Policy).Name = value;
                this.GetServer(ServerTypesEnum.Reporting).Name = value;
               
            }
        }

        [XmlIgnore] //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public string ReportingServiceName
        {
            get
            {
                // The getter reads the Reporting entry, so a value set through this property's
                // setter is seen when reading it back.
                return this.GetServer(ServerTypesEnum.Reporting).Name;
            }
            set
            {
                this.GetServer(ServerTypesEnum.Reporting).Name = value;
            }
        }

        [SettingsCategory(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        [XmlIgnore] //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public string UpdateServiceName
        {
            get
            {
                return this.GetServer(ServerTypesEnum.Update).Name;
            }
            set
            {
                this.GetServer(ServerTypesEnum.Update).Name = value;
            }
        }

        [SettingsCategory(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        [XmlIgnore]  //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public int PolicyServicePort
        {
            get
            {
                return this.GetServer(ServerTypesEnum.Policy).Port;
            }
            set
            {
                // Like the name, setting the policy port also sets the Reporting port.
                this.GetServer(ServerTypesEnum.Policy).Port = value;
                this.GetServer(ServerTypesEnum.Reporting).Port = value;
            }
        }

        [XmlIgnore] //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public int ReportingServicePort
        {
            get
            {
                // Returns the Reporting port.
                return this.GetServer(ServerTypesEnum.Reporting).Port;
            }
            set
            {
                this.GetServer(ServerTypesEnum.Reporting).Port = value;
            }
        }

        [SettingsCategory(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        [XmlIgnore]  //xmlIgnore because we generate this value from the internal list of ServerDataObjects.
        public int UpdateServicePort
        {
            get
            {
                return this.GetServer(ServerTypesEnum.Update).Port;
            }
            set
            {
                this.GetServer(ServerTypesEnum.Update).Port = value;
            }
        }

        /// <summary>
        /// Prefer Internet For Agent Updates
        /// </summary>
        [XmlAttribute("PreferInternetForUpdates", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public bool PreferInternetForUpdates { get; set; }

        /// <summary>
        /// Components Json
        /// </summary>
        [XmlAttribute("ComponentsJson", DataType = "string")]
        public string ComponentsJson { get; set; }
        /// <summary>
        /// The getters used here may add default server entries as a side effect of logging.
        /// </summary>
        public void ToLogger(String tagString)
        {
            Logger.Instance.Trace("*** ServersXmlData.ToLogger: Policy Name: {0}: {1}, Port {2}", tagString, this.PolicyServiceName, this.PolicyServicePort.ToString());
            Logger.Instance.Trace("*** ServersXmlData.ToLogger: Reporting Name: {0}, Port {1}", this.ReportingServiceName, this.ReportingServicePort.ToString());
            Logger.Instance.Trace("*** ServersXmlData.ToLogger: Update Name:    {0}, Port {1}", this.UpdateServiceName, this.UpdateServicePort.ToString());
        }

        /// <summary>
        /// Never returns null: a missing server of the requested type is created with this
        /// machine's name and port 18082 and appended, so even a read through a getter can grow the
        /// Servers list.
        /// </summary>
        public ServerXmlData GetServer(ServerTypesEnum type)
        {
            ServerXmlData server = this.Servers.Where(s => s.TypeEnum == type).FirstOrDefault();
            if (server == null)
            {
                server = new ServerXmlData
                {
                    Name = System.Environment.MachineName,
                    Port = 18082,
                    TypeEnum = type
                };

                this.Servers.Add(server);
            }
            return server;
        }

       

        /// <summary>
        /// Order matters: the policy setters also overwrite the Reporting values, so the reporting
        /// checks that follow compare against values already changed by the policy step. The
        /// reporting getters read the Reporting entry, so a difference only in the source's Reporting
        /// entry is detected.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ServersXmlData sourceData)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();

            // Both sides go through GetServer, so a missing Policy entry is added to this object
            // or to sourceData with defaults before comparing.
            if (this.PolicyServiceName != sourceData.PolicyServiceName)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_PolicyServiceName, NewValue = sourceData.PolicyServiceName, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.PolicyServiceName, UserID = user });
                this.PolicyServiceName = sourceData.PolicyServiceName;
            }
            if (this.PolicyServicePort != sourceData.PolicyServicePort)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_PolicyServicePort, NewValue = sourceData.PolicyServicePort.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.PolicyServicePort.ToString(), UserID = user });
                this.PolicyServicePort = sourceData.PolicyServicePort;
            }
            if (this.ReportingServiceName != sourceData.ReportingServiceName)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_ReportingServiceName, NewValue = sourceData.ReportingServiceName, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.ReportingServiceName, UserID = user });
                this.ReportingServiceName = sourceData.ReportingServiceName;
            }
            if (this.ReportingServicePort != sourceData.ReportingServicePort)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_ReportingServicePort, NewValue = sourceData.ReportingServicePort.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.ReportingServicePort.ToString(), UserID = user });
                this.ReportingServicePort = sourceData.ReportingServicePort;
            }
            if (this.UpdateServiceName != sourceData.UpdateServiceName)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_UpdateServiceName, NewValue = sourceData.UpdateServiceName, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.UpdateServiceName, UserID = user });
                this.UpdateServiceName = sourceData.UpdateServiceName;
            }
            if (this.UpdateServicePort != sourceData.UpdateServicePort)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_UpdateServicePort, NewValue = sourceData.UpdateServicePort.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.UpdateServicePort.ToString(), UserID = user });
                this.UpdateServicePort = sourceData.UpdateServicePort;
            }
            if (this.PreferInternetForUpdates != sourceData.PreferInternetForUpdates)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ServersXmlData_PreferInternetForUpdates, NewValue = sourceData.PreferInternetForUpdates.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.PreferInternetForUpdates.ToString(), UserID = user });
                this.PreferInternetForUpdates = sourceData.PreferInternetForUpdates;
            }

            return result;
        }
    }
}
