/*
 * Holds XML-serialized policy values: two scope lists, one of machine names and one of directory
 * paths, plus a block of agent and deployment settings. Each scope list keeps its entries
 * upper-cased, trimmed and free of case-insensitive duplicates. Any assignment to Scopes,
 * including by the XML serializer or Clone, clears the list and re-adds every entry through
 * AddScope. Each class has an Update overload that compares itself with incoming data and returns
 * one AuditXmlData record per difference. The same call also applies the new values, so the
 * returned records and the object's new state always match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Audit;


namespace Enterprise.Arsenal
{
    /// <summary>
    /// PolicyDeploymentMachineListScopes
    /// </summary>
    [Serializable]
    public class PolicyDeploymentMachineListScopes
    {
        #region Attributes

        /// <summary>
        /// Untyped backing list of PolicyDeploymentMachineListScope objects, so reads need casts.
        /// It is changed only by the Scopes setter, AddScope and RemoveScope.
        /// </summary>
        private ArrayList scopes = new ArrayList();

        #endregion        

        #region Constructors

        public PolicyDeploymentMachineListScopes() { }
        /// <summary>
        /// Goes through the Scopes setter, so duplicates in the array collapse and a null array
        /// gives an empty list.
        /// </summary>
        public PolicyDeploymentMachineListScopes(PolicyDeploymentMachineListScope[] scopes)
        {
            Scopes = scopes;
        }

        #endregion
        
        #region Properties
               
        /// <summary>
        /// XmlElement on an array makes the serializer write each entry as a repeated Scope element
        /// directly inside the parent, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "Scope")]
        public PolicyDeploymentMachineListScope[] Scopes
        {
            get
            {
                // Returns a new array on every call. Resizing or replacing slots in it does not
                // change the list; use AddScope, RemoveScope or assign the property.
                return (PolicyDeploymentMachineListScope[])scopes.ToArray(typeof(PolicyDeploymentMachineListScope));
            }
            set
            {
                // Clearing first makes assignment replace the contents rather than append; a null
                // value leaves the list empty.
                scopes.Clear();
                if (value != null)
                {
                    PolicyDeploymentMachineListScope[] targets = value;
                    foreach (PolicyDeploymentMachineListScope scope in targets)
                    {
                        // Re-adding by name builds fresh scope objects and applies the duplicate
                        // check, e.g. ["pc1", " PC1 "] becomes the single entry "PC1". A null
                        // element in value throws here.
                        AddScope(scope.Machine);
                    }
                }
            }
        }        

        #endregion
        
        #region Methods

        /// <summary>
        /// Normalizes the argument the same way the Machine setter does, so "  pc1" finds "PC1".
        /// The scan is linear, and a null argument throws NullReferenceException.
        /// </summary>
        public bool Contains(string machine)
        {
            machine = machine.ToUpper().Trim();
            foreach (PolicyDeploymentMachineListScope scope in scopes)
            {
                if (scope.Machine == machine) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Adding a name that is already present in any case or spacing does nothing, which keeps
        /// at most one entry per normalized name.
        /// </summary>
        public void AddScope(string machine)
        {
            if (!Contains(machine))
            {
                scopes.Add(new PolicyDeploymentMachineListScope(machine));
            }
        }

        /// <summary>
        /// The break is required: removing from an ArrayList inside its own foreach makes the next
        /// MoveNext throw InvalidOperationException. Because AddScope prevents duplicates, at most
        /// one entry can match anyway. An unknown name is ignored.
        /// </summary>
        public void RemoveScope(string machine)
        {
            machine = machine.ToUpper().Trim();
            foreach (PolicyDeploymentMachineListScope scope in scopes)
            {
                if (scope.Machine == machine)
                {
                    scopes.Remove(scope);
                    break;
                }
            }
        }        

        /// <summary>
        /// Passes the Scopes array through the constructor, which re-adds each name, so the copy
        /// holds new scope objects and shares none with this list.
        /// </summary>
        public PolicyDeploymentMachineListScopes Clone()
        {
            return new PolicyDeploymentMachineListScopes(Scopes);
        }
        /// <summary>
        /// Replaces this list with chgData's entries without producing audit records; a null
        /// chgData throws.
        /// </summary>
        public void Update(PolicyDeploymentMachineListScopes chgData)
        {
            Scopes = chgData.Scopes;
        }
        /// <summary>
        /// Produces audit records for the differences between this list and sourceData, comparing
        /// names case-insensitively. isExclusions only selects between the Exclusions and
        /// Inclusions field types. Example: this [A, B] and source [B, C] give Added C, then
        /// Removed A, and the list becomes [B, C].
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentMachineListScopes sourceData, bool isExclusions)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();
            // First pass: entries that exist only in sourceData are recorded as Added; entries
            // found on both sides are compared for a changed name.
            foreach (var machine in sourceData.Scopes)
            {
                var match = this.Scopes.Where(a => a.Machine.ToUpper() == machine.Machine.ToUpper()).FirstOrDefault();
                if (match == null)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = isExclusions ? PropertyNameEnum.PolicyDeploymentMachineListScopes_Exclusions_Added : PropertyNameEnum.PolicyDeploymentMachineListScopes_Inclusions_Added,
                        NewValue = machine.Machine,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
                else
                {
                    if (match.Machine != machine.Machine)
                    {
                        result.Add(new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = isExclusions ? PropertyNameEnum.PolicyDeploymentMachineListScopes_Exclusions_Machine : PropertyNameEnum.PolicyDeploymentMachineListScopes_Inclusions_Machine,
                            NewValue = machine.Machine,
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = match.Machine,
                            UserID = user
                        }); 
                    }
                }
            }
            // Second pass: entries missing from sourceData are recorded as Removed. It must read
            // the old contents, which is why the replacement waits until after both loops.
            foreach (var machine in this.Scopes)
            {
                if (sourceData.Scopes.Where(a => a.Machine.ToUpper() == machine.Machine.ToUpper()).Count() == 0)
                {
                    result.Add(new AuditXmlData
                       {
                           ChangedAt = updatedAt,
                           FieldType = isExclusions ? PropertyNameEnum.PolicyDeploymentMachineListScopes_Exclusions_Removed : PropertyNameEnum.PolicyDeploymentMachineListScopes_Inclusions_Removed,
                           ObjectGuid = GUID,
                           ObjectType = ObjectTypeEnum.Policy,
                           OldValue = machine.Machine,
                           UserID = user
                       });
                }
            }
            // The list is replaced only when there are differences. If both sides hold the same
            // names in a different order, no records are produced and the existing order is kept.
            if (result.Count > 0)
            { 
                this.Update(sourceData); 
            }
            return result;
        }

        #endregion
    }
    /// <summary>
    /// PolicyDeploymentMachineListScope
    /// </summary>
    [Serializable]
    public class PolicyDeploymentMachineListScope
    {
        #region Attributes

        /// <summary>
        /// Always holds a normalized value and is never null, because every write goes through the
        /// Machine setter.
        /// </summary>
        string machine = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor that XmlSerializer needs; Machine stays empty until the
        /// Machine attribute is read.
        /// </summary>
        public PolicyDeploymentMachineListScope() { }
        public PolicyDeploymentMachineListScope(string machine)
        {
            Machine = machine;
        }

        #endregion

        #region Properties

        [XmlAttribute(AttributeName = "Machine")]
        public String Machine
        {
            get { return machine; }
            // Maps null to empty; otherwise the value is upper-cased with the current culture and
            // trimmed, e.g. " pc-01 " is stored as "PC-01". All comparisons in the list class rely
            // on this form.
            set { machine = value == null ? string.Empty : value.ToUpper().Trim(); }
        }        

        #endregion
    }
    /// <summary>
    /// PolicyDeploymentActiveDirectoryScopes
    /// </summary>
    [Serializable]
    public class PolicyDeploymentActiveDirectoryScopes
    {
        #region Attributes

        /// <summary>
        /// Backing list of PolicyDeploymentActiveDirectoryScope objects. Its rules mirror the
        /// machine scope list, with Path as the key.
        /// </summary>
        private ArrayList scopes = new ArrayList();

        #endregion        

        #region Constructors

        public PolicyDeploymentActiveDirectoryScopes() { }
        /// <summary>
        /// Routes through the Scopes setter, so duplicate paths collapse and a null array gives an
        /// empty list.
        /// </summary>
        public PolicyDeploymentActiveDirectoryScopes(PolicyDeploymentActiveDirectoryScope[] activeDirScopes)
        {
            Scopes = activeDirScopes;
        }

        #endregion        
        
        #region Properties

        /// <summary>
        /// Each path is serialized as a repeated Scope element directly inside the parent.
        /// </summary>
        [XmlElement(ElementName = "Scope")]
        public PolicyDeploymentActiveDirectoryScope[] Scopes
        {
            get
            {
                // Returns a fresh array on each call; changing the array's length or slots does
                // not alter the stored list.
                return (PolicyDeploymentActiveDirectoryScope[])scopes.ToArray(typeof(PolicyDeploymentActiveDirectoryScope));
            }
            set
            {
                // Clears first so assignment replaces the contents; null leaves the list empty.
                scopes.Clear();
                if (value != null)
                {
                    PolicyDeploymentActiveDirectoryScope[] targets = value;
                    foreach (PolicyDeploymentActiveDirectoryScope scope in targets)
                    {
                        // Re-adding through AddScope normalizes each path and drops
                        // case-insensitive duplicates; a null element throws.
                        AddScope(scope.Path);
                    }
                }
            }
        }        

        #endregion

        #region Methods

        /// <summary>
        /// Normalizes the argument like the Path setter before a linear comparison; a null argument
        /// throws.
        /// </summary>
        public bool Contains(string adPath)
        {
            adPath = adPath.ToUpper().Trim();
            foreach (PolicyDeploymentActiveDirectoryScope scope in scopes)
            {
                if (scope.Path == adPath) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Has no effect when the same path, ignoring case and outer spaces, is already stored.
        /// </summary>
        public void AddScope(string path)
        {
            if (!Contains(path))
            {
                scopes.Add(new PolicyDeploymentActiveDirectoryScope(path));
            }
        }

        /// <summary>
        /// Stops after the first match, both because paths are unique and because modifying the
        /// ArrayList during foreach would break the enumerator.
        /// </summary>
        public void RemoveScope(string path)
        {
            path = path.ToUpper().Trim();
            foreach (PolicyDeploymentActiveDirectoryScope scope in scopes)
            {
                if (scope.Path == path)
                {
                    scopes.Remove(scope);
                    break;
                }
            }
        }        

        /// <summary>
        /// Builds a new list from the current paths, so the clone holds its own scope objects.
        /// </summary>
        public PolicyDeploymentActiveDirectoryScopes Clone()
        {
            return new PolicyDeploymentActiveDirectoryScopes(Scopes);
        }
        /// <summary>
        /// Replaces the stored paths with chgData's without auditing; a null chgData throws.
        /// </summary>
        public void Update(PolicyDeploymentActiveDirectoryScopes chgData)
        {
            Scopes = chgData.Scopes;
        }
        /// <summary>
        /// Same two-pass comparison as the machine list, but it records directory path field types
        /// and has no inclusion/exclusion switch. Paths only in sourceData become Added, and stored
        /// paths absent from sourceData become Removed.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentActiveDirectoryScopes sourceData)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();
            foreach (var machine in sourceData.Scopes)
            {
                var match = this.Scopes.Where(a => a.Path.ToUpper() == machine.Path.ToUpper()).FirstOrDefault();
                if (match == null)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentActiveDirectoryScopes_Added,
                        NewValue = machine.Path,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
                else
                {
                    if (match.Path != machine.Path)
                    {
                        result.Add(new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PolicyDeploymentActiveDirectoryScopes_Path,
                            NewValue = machine.Path,
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = match.Path,
                            UserID = user
                        });
                    }
                }
            }
            // Reads the old paths, so this pass must run before the replacement below.
            foreach (var machine in this.Scopes)
            {
                if (sourceData.Scopes.Where(a => a.Path.ToUpper() == machine.Path.ToUpper()).Count() == 0)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentActiveDirectoryScopes_Removed,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = machine.Path,
                        UserID = user
                    });
                }
            }
            // Replaces the list only when some difference was recorded, so a reordering alone
            // keeps the current order.
            if (result.Count > 0)
            {
                this.Update(sourceData);
            }
            return result;
        }

        #endregion
    }
    /// <summary>
    /// PolicyDeploymentActiveDirectoryScope
    /// </summary>
    [Serializable]
    public class PolicyDeploymentActiveDirectoryScope
    {
        #region Attributes

        /// <summary>
        /// Normalized path, never null, because every write goes through the Path setter.
        /// </summary>
        private string path = string.Empty;

        #endregion        

        #region Constructors

        /// <summary>
        /// Needed by XmlSerializer; Path stays empty until the Path attribute is read.
        /// </summary>
        public PolicyDeploymentActiveDirectoryScope() { }
        public PolicyDeploymentActiveDirectoryScope(string path)
        {
            Path = path;
        }

        #endregion

        #region Properties

        [XmlAttribute(AttributeName = "Path")]
        public String Path
        {
            get { return path; }
            // Null becomes empty; other values are upper-cased and trimmed, which lets the list
            // class compare paths with plain equality.
            set { path = value == null ? string.Empty : value.ToUpper().Trim(); }        
        }        

        #endregion
    }
    /// <summary>
    /// AgentHouseKeeping 
    /// </summary>
    [Serializable]
    public sealed class SiteServiceSettingsXmlData
    {
        #region Construction

        /// <summary>
        /// Sets the defaults used for new objects and for XML that omits an attribute: a 30-minute
        /// inactivity timeout, a 120-second deployment timeout, and removal after 15 days.
        /// ArchiveAgentEventFiles is not set here, so it defaults to false.
        /// </summary>
        public SiteServiceSettingsXmlData()
        {
            NotifyAgentsOfPendingWork = true;
            AgentInactivityTimeoutInMinutes = 30;
            DeploymentTimeoutInSeconds = 120;
            RemoveInactiveAgents = true;
            RemoveInactiveAgentsInDays = 15;
            RemoveShutdownedAgents = true;
            RemoveShutdownedAgentsInDays = 15;
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// DataType "boolean" makes the serializer write the value as the XML Schema literals true
        /// or false.
        /// </summary>
        [XmlAttribute(AttributeName = "ArchiveAgentEventFiles", DataType = "boolean")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public bool ArchiveAgentEventFiles { get; set; }

        /// <summary>
        /// Serialized as an XML int attribute; its default is 30.
        /// </summary>
        [XmlAttribute(AttributeName = "AgentInactivityTimeoutInMinutes", DataType = "int")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public int AgentInactivityTimeoutInMinutes { get; set; }

        [XmlAttribute(AttributeName = "RemoveInactiveAgents", DataType = "boolean")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public bool RemoveInactiveAgents { get; set; }

        /// <summary>
        /// Read together with RemoveInactiveAgents; its default is 15.
        /// </summary>
        [XmlAttribute(AttributeName = "RemoveInactiveAgentsInDays", DataType = "int")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public int RemoveInactiveAgentsInDays { get; set; }

        [XmlAttribute(AttributeName = "RemoveShutdownedAgents", DataType = "boolean")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public bool RemoveShutdownedAgents { get; set; }

        /// <summary>
        /// Read together with RemoveShutdownedAgents; its default is 15.
        /// </summary>
        [XmlAttribute(AttributeName = "RemoveShutdownedAgentsInDays", DataType = "int")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public int RemoveShutdownedAgentsInDays { get; set; }

        [XmlAttribute(AttributeName = "NotifyAgentsOfPendingWork", DataType = "boolean")]
        [SettingsCategoryAttribute(SettingsCategory.Agent_Communication, SettingsCategory.Agent)]
        public bool NotifyAgentsOfPendingWork { get; set; }

        /// <summary>
        /// Unlike the other properties, this one carries the installation-management category pair
        /// instead of the agent pair.
        /// </summary>
        [XmlAttribute(AttributeName = "DeploymentTimeoutInSeconds", DataType = "int")]
        [SettingsCategoryAttribute(SettingsCategory.InstallationManagement_Configuration, SettingsCategory.InstallationManagement)]
        public int DeploymentTimeoutInSeconds { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Copies all eight properties into a new object built by the constructor, so no default
        /// leaks into the copy.
        /// </summary>
        public SiteServiceSettingsXmlData Clone()
        {
            return new SiteServiceSettingsXmlData
            {
                ArchiveAgentEventFiles = this.ArchiveAgentEventFiles,
                NotifyAgentsOfPendingWork = this.NotifyAgentsOfPendingWork,
                AgentInactivityTimeoutInMinutes = this.AgentInactivityTimeoutInMinutes,
                DeploymentTimeoutInSeconds = this.DeploymentTimeoutInSeconds,
                RemoveInactiveAgents = this.RemoveInactiveAgents,
                RemoveInactiveAgentsInDays = this.RemoveInactiveAgentsInDays,
                RemoveShutdownedAgents = this.RemoveShutdownedAgents,
                RemoveShutdownedAgentsInDays = this.RemoveShutdownedAgentsInDays
            };
        }
        /// <summary>
        /// Checks each of the eight properties against sourceData in a fixed order. For each
        /// difference it records the old and new values as ToString text, then assigns the new
        /// value at once. Example: 30 to 45 minutes gives OldValue "30" and NewValue "45"; bools
        /// appear as "True" and "False". A null sourceData throws at the first comparison.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, SiteServiceSettingsXmlData sourceData)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();
            if (this.AgentInactivityTimeoutInMinutes != sourceData.AgentInactivityTimeoutInMinutes)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_AgentInactivityTimeoutInMinutes,
                    NewValue = sourceData.AgentInactivityTimeoutInMinutes.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AgentInactivityTimeoutInMinutes.ToString(),
                    UserID = user
                }); 
                // The assignment comes after the record is built, so OldValue captures the value
                // before it is overwritten.
                this.AgentInactivityTimeoutInMinutes = sourceData.AgentInactivityTimeoutInMinutes;
            }
            if (this.ArchiveAgentEventFiles != sourceData.ArchiveAgentEventFiles)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_ArchiveAgentEventFiles,
                    NewValue = sourceData.ArchiveAgentEventFiles.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.ArchiveAgentEventFiles.ToString(),
                    UserID = user
                }); 
                // Fields are applied one by one inside their own checks, unlike the scope lists,
                // which replace everything once at the end.
                this.ArchiveAgentEventFiles = sourceData.ArchiveAgentEventFiles;
            }
            if (this.DeploymentTimeoutInSeconds != sourceData.DeploymentTimeoutInSeconds)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_DeploymentTimeoutInSeconds,
                    NewValue = sourceData.DeploymentTimeoutInSeconds.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.DeploymentTimeoutInSeconds.ToString(),
                    UserID = user
                }); 
                this.DeploymentTimeoutInSeconds = sourceData.DeploymentTimeoutInSeconds;
            }
            if (this.NotifyAgentsOfPendingWork != sourceData.NotifyAgentsOfPendingWork)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_NotifyAgentsOfPendingWork,
                    NewValue = sourceData.NotifyAgentsOfPendingWork.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.NotifyAgentsOfPendingWork.ToString(),
                    UserID = user
                }); 
                this.NotifyAgentsOfPendingWork = sourceData.NotifyAgentsOfPendingWork;
            }
            if (this.RemoveInactiveAgents != sourceData.RemoveInactiveAgents)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_RemoveInactiveAgents,
                    NewValue = sourceData.RemoveInactiveAgents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.RemoveInactiveAgents.ToString(),
                    UserID = user
                }); 
                this.RemoveInactiveAgents = sourceData.RemoveInactiveAgents;
            }
            if (this.RemoveInactiveAgentsInDays != sourceData.RemoveInactiveAgentsInDays)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_RemoveInactiveAgentsInDays,
                    NewValue = sourceData.RemoveInactiveAgentsInDays.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.RemoveInactiveAgentsInDays.ToString(),
                    UserID = user
                }); 
                this.RemoveInactiveAgentsInDays = sourceData.RemoveInactiveAgentsInDays;
            }
            if (this.RemoveShutdownedAgents != sourceData.RemoveShutdownedAgents)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_RemoveShutdownedAgents,
                    NewValue = sourceData.RemoveShutdownedAgents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.RemoveShutdownedAgents.ToString(),
                    UserID = user
                }); 
                this.RemoveShutdownedAgents = sourceData.RemoveShutdownedAgents;
            }
            if (this.RemoveShutdownedAgentsInDays != sourceData.RemoveShutdownedAgentsInDays)
            {
                result.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.SiteServiceSettingsXmlData_RemoveShutdownedAgentsInDays,
                    NewValue = sourceData.RemoveShutdownedAgentsInDays.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.RemoveShutdownedAgentsInDays.ToString(),
                    UserID = user
                }); 
                this.RemoveShutdownedAgentsInDays = sourceData.RemoveShutdownedAgentsInDays;
            }
            // Returns an empty list when nothing differs, and in that case the object is left
            // untouched.
            return result;
        }

        #endregion
    }
}
