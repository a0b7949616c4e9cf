/*
 * Holds a policy's deployment settings as an XML-serializable tree: a flat settings object with
 * flags, a reboot delay and a reboot message, plus a PolicyDeploymentScopes object that groups IP
 * range, subnet, machine list, Active Directory and exclusion scope collections. The IP range and
 * subnet collections keep their entries in an ArrayList and expose them to XmlSerializer as
 * arrays. They drop duplicate pairs when entries are added. Update on the settings object walks
 * down the tree: it asks the scopes to update themselves first, then compares each settable field,
 * so one call copies the new values in and returns the audit entries for everything that changed.
 * Clone makes separate copies, with scopes copied only on request.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net;
using System.Linq;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal {
    /// <summary>
    /// Top-level deployment settings for one policy. The constructor sets the values that remain
    /// when XML omits an attribute: CART on, no reboot, a delay of 600, the message from
    /// StringResources, and an empty scope group.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentSettingsXmlData {

        /// <summary>
        /// Ceiling used by the CARTRebootDelay setter; any larger value assigned is cut down to it.
        /// </summary>
        public const int MAX_CART_REBOOT_DELAY = 86400;

        /// <summary>
        /// Backing store for CARTRebootDelay. Every write in this class goes through the property
        /// setter, so the stored value never exceeds MAX_CART_REBOOT_DELAY.
        /// </summary>
        [XmlIgnore]
        private int _CARTRebootDelay;

        public PolicyDeploymentSettingsXmlData() {
            UseCART = true;
            DoCARTReboot = false;
            // Passes through the clamping setter like every other write; 600 is well under the
            // cap.
            CARTRebootDelay = 600;
            CARTRebootMessage = StringResources.CART_Reboot_Message;
            // Scopes starts as an empty group, so Update and Clone(true) can reach its collections
            // on a freshly built object.
            Scopes = new PolicyDeploymentScopes();
        }

        [XmlAttribute("UseCART"), SettingsCategory(SettingsCategory.InstallationManagement_IncompatibleSoftware, SettingsCategory.InstallationManagement)]
        public bool UseCART { get; set; }

        [XmlAttribute("DoCARTReboot"), SettingsCategory(SettingsCategory.InstallationManagement_IncompatibleSoftware, SettingsCategory.InstallationManagement)]
        public bool DoCARTReboot { get; set; }

        [SettingsCategory(SettingsCategory.InstallationManagement_IncompatibleSoftware, SettingsCategory.InstallationManagement)]
        [XmlAttribute("CARTRebootDelay")]
        public int CARTRebootDelay {
            get {
                return _CARTRebootDelay;
            }
            set {
                // Only an upper bound is applied: assigning 90000 stores 86400, assigning 600
                // stores 600, and a negative value is kept as given. XmlSerializer also assigns
                // through this setter, so an oversized value read from XML is capped on load.
                _CARTRebootDelay = Math.Min(value, MAX_CART_REBOOT_DELAY);
            }
        }

        [SettingsCategory(SettingsCategory.InstallationManagement_IncompatibleSoftware, SettingsCategory.InstallationManagement)]
        [XmlAttribute("CARTRebootMessage")]
        public string CARTRebootMessage { get; set; }

        [XmlAttribute("Enabled"), SettingsCategory(SettingsCategory.InstallationManagement_Configuration, SettingsCategory.InstallationManagement)]
        public bool Enabled { get; set; }

        /// <summary>
        /// DEPRECATED - we are always redeploying now
        /// We have left this field here to support backwards compatibility. Old
        /// policy data will cast into this xml structure without a problem. Old
        /// policies had Redeploy equal to True, however new policies with a value
        /// of False will not cast into this property. This property returns
        /// a constant value of True so that all new policies 
        /// will cast properly.
        /// </summary>
        [XmlAttribute("Redeploy"), SettingsCategory(SettingsCategory.InstallationManagement_Configuration, SettingsCategory.InstallationManagement)]
        public bool Redeploy {
            // Clone and Update skip this property because it has no setter and no stored value.
            get { return true; }
        }

        [XmlAttribute("PingableMachinesOnly"), SettingsCategory(SettingsCategory.InstallationManagement_Configuration, SettingsCategory.InstallationManagement)]
        public bool PingableMachinesOnly { get; set; }

        [XmlAttribute("Resolve")]
        public bool Resolve { get; set; }

        [XmlElement("Scopes")]
        public PolicyDeploymentScopes Scopes { get; set; }

        /// <summary>
        /// Builds a fresh object and copies each settable field through the same property setters,
        /// so the delay stays within the cap. When cloneScopes is false, the copy keeps the empty
        /// PolicyDeploymentScopes made by its constructor rather than sharing this object's scopes.
        /// </summary>
        public PolicyDeploymentSettingsXmlData Clone(bool cloneScopes) {
            PolicyDeploymentSettingsXmlData newSettings = new PolicyDeploymentSettingsXmlData();
            newSettings.UseCART = UseCART;
            newSettings.DoCARTReboot = DoCARTReboot;
            newSettings.CARTRebootDelay = CARTRebootDelay;
            newSettings.CARTRebootMessage = CARTRebootMessage;
            newSettings.Enabled = Enabled;
            newSettings.PingableMachinesOnly = PingableMachinesOnly;
            newSettings.Resolve = Resolve;
            if (cloneScopes) {
                // Each of the five collections is cloned through its own Clone method, so the copy
                // gets its own collection objects instead of references to these.
                newSettings.Scopes = Scopes.Clone();
            }
            return newSettings;
        }

        public PolicyDeploymentSettingsXmlData Clone() {
            // Scopes are not copied here; callers that need the scope lists must call Clone(true).
            return Clone(false);
        }

        /// <summary>
        /// Update this settings object with the new settings passed as a parameter, generating
        /// audit data along the way.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentSettingsXmlData sourceData) {
            // Entries come back in a fixed order: scope changes first, then UseCART, DoCARTReboot,
            // CARTRebootDelay, CARTRebootMessage, Enabled, PingableMachinesOnly and Resolve. GUID,
            // updatedAt and user are stamped onto every entry. sourceData is only read, but both
            // it and its Scopes are dereferenced, so neither may be null.
            List<AuditXmlData> xmlAudit = new List<AuditXmlData>();
            // Scope changes are applied before the plain fields, so the returned list begins with
            // scope additions and removals.
            xmlAudit.AddRange(Scopes.Update(GUID, updatedAt, user, sourceData.Scopes));
            // Each field gets one audit entry and is copied only when the values differ. Unchanged
            // fields produce no entries and stay as they are. Old and new values are recorded as
            // text; flags as bool.ToString() text, "True" or "False".
            if (this.UseCART != sourceData.UseCART) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_UseCART,
                    NewValue = sourceData.UseCART.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.UseCART.ToString(),
                    UserID = user
                });
                this.UseCART = sourceData.UseCART;
            }

            if (this.DoCARTReboot != sourceData.DoCARTReboot) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_DoCARTReboot,
                    NewValue = sourceData.DoCARTReboot.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.DoCARTReboot.ToString(),
                    UserID = user
                });
                this.DoCARTReboot = sourceData.DoCARTReboot;
            }

            // Both values have already passed through the clamping setter, so capped values are
            // compared. For example, a source assigned 90000 holds 86400 and matches an existing
            // 86400 without producing an entry.
            if (this.CARTRebootDelay != sourceData.CARTRebootDelay) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_CARTRebootDelay,
                    NewValue = sourceData.CARTRebootDelay.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.CARTRebootDelay.ToString(),
                    UserID = user
                });
                this.CARTRebootDelay = sourceData.CARTRebootDelay;
            }

            // String != compares text rather than references, so equal messages held in different
            // instances produce no entry. A null on either side is compared without throwing, and
            // the audit values are the raw strings, which may be null.
            if (this.CARTRebootMessage != sourceData.CARTRebootMessage) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_CARTRebootMessage,
                    NewValue = sourceData.CARTRebootMessage,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.CARTRebootMessage,
                    UserID = user
                });
                this.CARTRebootMessage = sourceData.CARTRebootMessage;
            }

            if (this.Enabled != sourceData.Enabled) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_Enabled,
                    NewValue = sourceData.Enabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.Enabled.ToString(),
                    UserID = user
                });
                this.Enabled = sourceData.Enabled;
            }

            if (this.PingableMachinesOnly != sourceData.PingableMachinesOnly) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_PingableMachinesOnly,
                    NewValue = sourceData.PingableMachinesOnly.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.PingableMachinesOnly.ToString(),
                    UserID = user
                });
                this.PingableMachinesOnly = sourceData.PingableMachinesOnly;
            }

            if (this.Resolve != sourceData.Resolve) {
                xmlAudit.Add(new AuditXmlData {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.PolicyDeploymentSettings_Resolve,
                    NewValue = sourceData.Resolve.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.Resolve.ToString(),
                    UserID = user
                });
                this.Resolve = sourceData.Resolve;
            }
            return xmlAudit;
        }
    }

    /// <summary>
    /// Class used to store the various types of policy deployment scopes.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentScopes {
        /// <summary>
        /// Starts every collection empty so the Add methods, Clone and Update can be called
        /// straight away. Exclusions use the same collection type as the machine list but are a
        /// separate instance.
        /// </summary>
        public PolicyDeploymentScopes() {
            IpRangeScopes = new PolicyDeploymentIpRangeScopes();
            SubnetScopes = new PolicyDeploymentSubnetScopes();
            MachineListScopes = new PolicyDeploymentMachineListScopes();
            ActiveDirectoryScopes = new PolicyDeploymentActiveDirectoryScopes();
            ExclusionScopes = new PolicyDeploymentMachineListScopes();
        }

        /// <summary>
        /// Stores each supplied collection as given, without copying it, so the caller and this
        /// object share those collections. A null argument leaves that property unassigned, so it
        /// reads as null rather than as an empty collection.
        /// </summary>
        public PolicyDeploymentScopes(PolicyDeploymentIpRangeScopes ipRangeScopes, PolicyDeploymentSubnetScopes subnetScopes,
            PolicyDeploymentMachineListScopes machineListScopes, PolicyDeploymentActiveDirectoryScopes adScopes,
            PolicyDeploymentMachineListScopes exclusionScopes) {
            if (ipRangeScopes != null) {
                this.IpRangeScopes = ipRangeScopes;
            }
            if (subnetScopes != null) {
                this.SubnetScopes = subnetScopes;
            }
            if (machineListScopes != null) {
                this.MachineListScopes = machineListScopes;
            }
            if (adScopes != null) {
                this.ActiveDirectoryScopes = adScopes;
            }
            if (exclusionScopes != null) {
                this.ExclusionScopes = exclusionScopes;
            }
        }

        [XmlElement("IpRangeScopes"), SettingsCategory(SettingsCategory.InstallationManagement_Computers, SettingsCategory.InstallationManagement)]
        public PolicyDeploymentIpRangeScopes IpRangeScopes {
            get; set;
        }

        [XmlElement("SubnetScopes"), SettingsCategory(SettingsCategory.InstallationManagement_Computers, SettingsCategory.InstallationManagement)]
        public PolicyDeploymentSubnetScopes SubnetScopes {
            get; set;
        }

        [XmlElement("MachineListScopes"), SettingsCategory(SettingsCategory.InstallationManagement_Computers, SettingsCategory.InstallationManagement)]
        public PolicyDeploymentMachineListScopes MachineListScopes {
            get; set;
        }

        [XmlElement("ActiveDirectoryScopes"), SettingsCategory(SettingsCategory.InstallationManagement_Computers, SettingsCategory.InstallationManagement)]
        public PolicyDeploymentActiveDirectoryScopes ActiveDirectoryScopes {
            get; set;
        }

        /// <summary>
        /// Serialized under the element name ExclusionListScopes, which differs from the property
        /// name.
        /// </summary>
        [XmlElement("ExclusionListScopes")]
        public PolicyDeploymentMachineListScopes ExclusionScopes { get; set; }

        /// <summary>
        /// Add an IP Range from string values
        /// </summary>
        public void AddIpRangeScope(string fromIp, string toIp) {
            // Delegates to the collection. It ignores a pair that is already present and throws if
            // either string does not parse as an IP address.
            IpRangeScopes.AddScope(fromIp, toIp);
        }

        
        /// <summary>
        /// Add a Subnet from string values
        /// </summary>
        public void AddSubnetScope(string ipAddress, string subnetMask) {
            // Same duplicate handling as AddIpRangeScope; the PolicyDeploymentSubnetScope
            // constructor throws when the host or the mask does not parse.
            SubnetScopes.AddScope(ipAddress, subnetMask);
        }

        /// <summary>
        /// Add a Machine Scope by machine name
        /// </summary>
        /// <param name="machine">Machine Name</param>
        public void AddMachineListScope(string machine) {
            MachineListScopes.AddScope(machine);
        }

        public void AddActiveDirectoryScope(string path) {
            ActiveDirectoryScopes.AddScope(path);
        }

        public void AddExclusionListScope(string machine) {
            // Exclusions go into ExclusionScopes, not MachineListScopes, even though both use the
            // same collection type.
            ExclusionScopes.AddScope(machine);
        }

        /// <summary>
        /// Uses the default constructor, then replaces all five collections with the result of each
        /// one's Clone. Every collection on this object is dereferenced here, so each must be
        /// non-null.
        /// </summary>
        public PolicyDeploymentScopes Clone() {
            return new PolicyDeploymentScopes {
                IpRangeScopes = this.IpRangeScopes.Clone(),
                SubnetScopes = this.SubnetScopes.Clone(),
                ActiveDirectoryScopes = this.ActiveDirectoryScopes.Clone(),
                MachineListScopes = this.MachineListScopes.Clone(),
                ExclusionScopes = this.ExclusionScopes.Clone()
            };
        }

        /// <summary>
        /// Update this PolicyDeploymentScopes object with the new settings passed as a parameter, generating
        /// audit data along the way.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentScopes sourceData) {
            // Delegates to each collection in a fixed order (Active Directory, exclusions, IP
            // ranges, machine list, subnets) and concatenates their entries in that order. The
            // exclusion and machine-list collections share a type and are passed different
            // trailing flags: true for exclusions, false for the machine list.
            List<AuditXmlData> xmlAudit = new List<AuditXmlData>();
            xmlAudit.AddRange(ActiveDirectoryScopes.Update(GUID, updatedAt, user, sourceData.ActiveDirectoryScopes));
            xmlAudit.AddRange(ExclusionScopes.Update(GUID, updatedAt, user, sourceData.ExclusionScopes, true));
            xmlAudit.AddRange(IpRangeScopes.Update(GUID, updatedAt, user, sourceData.IpRangeScopes));
            xmlAudit.AddRange(MachineListScopes.Update(GUID, updatedAt, user, sourceData.MachineListScopes, false));
            xmlAudit.AddRange(SubnetScopes.Update(GUID, updatedAt, user, sourceData.SubnetScopes));
            return xmlAudit;
        }
    }

    /// <summary>
    /// Ordered list of unique From/To IP range pairs. The Scopes array is the only view
    /// XmlSerializer sees, so reading XML rebuilds the list through AddScope, which drops repeated
    /// pairs.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentIpRangeScopes {
        /// <summary>
        /// Never null. AddScope is the only method that adds to it, so it holds only
        /// PolicyDeploymentIpRangeScope items, which the typed ToArray in the getter depends on.
        /// </summary>
        private System.Collections.ArrayList scopes = new System.Collections.ArrayList();
        public PolicyDeploymentIpRangeScopes() { }
        /// <summary>
        /// Goes through the Scopes setter, which re-adds each element by its From and To text. The
        /// new collection therefore holds fresh scope objects, not the ones in the passed array.
        /// </summary>
        public PolicyDeploymentIpRangeScopes(PolicyDeploymentIpRangeScope[] scopes) {
            Scopes = scopes;
        }

        [XmlElement("Scope")]
        public PolicyDeploymentIpRangeScope[] Scopes {
            get {
                // Returns a new array on every read. Changing that array does not change the list,
                // although its elements are the stored scope objects themselves.
                return (PolicyDeploymentIpRangeScope[])scopes.ToArray(typeof(PolicyDeploymentIpRangeScope));
            }
            set {
                // Clearing first makes an assignment replace the list rather than merge into it;
                // null leaves the list empty. Re-adding by text removes duplicate pairs, so
                // assigning [A-B, A-B, C-D] stores two entries.
                scopes.Clear();
                if (value != null) {
                    foreach (PolicyDeploymentIpRangeScope scope in value) {
                        AddScope(scope.FromIp, scope.ToIp);
                    }
                }
            }
        }

        public void AddScope(string fromIp, string toIp) {
            if (!Contains(fromIp, toIp)) {
                scopes.Add(new PolicyDeploymentIpRangeScope(fromIp, toIp));
            }
        }

        public void RemoveScope(string fromIp, string toIp) {
            // Removes only the first match. The break is required: after an ArrayList is changed,
            // the next step of an active foreach enumerator over it throws.
            foreach (PolicyDeploymentIpRangeScope scope in scopes) {
                if (scope.FromIp == fromIp && scope.ToIp == toIp) {
                    scopes.Remove(scope);
                    break;
                }
            }
        }

        /// <summary>
        /// Matches on exact text. Stored values are in IPAddress.ToString form, so a caller's
        /// string is found only if it is written the same way.
        /// </summary>
        public bool Contains(string fromIp, string toIp) {
            foreach (PolicyDeploymentIpRangeScope scope in scopes) {
                if (scope.FromIp == fromIp && scope.ToIp == toIp) {
                    return true;
                }
            }
            return false;
        }

        public PolicyDeploymentIpRangeScopes Clone() {
            return new PolicyDeploymentIpRangeScopes(this.Scopes);
        }

        public void Update(PolicyDeploymentIpRangeScopes chgData) {
            // Replaces the list with a deduplicated copy of chgData's entries; see the Scopes
            // setter.
            this.Scopes = chgData.Scopes;
        }

        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentIpRangeScopes sourceData) {
            List<AuditXmlData> xmlAudit = new List<AuditXmlData>();
            foreach (PolicyDeploymentIpRangeScope sourceScope in sourceData.Scopes) {
                // Scopes and sourceData.Scopes each return a fresh array snapshot on every read,
                // so the lookups scan copies rather than the live list.
                PolicyDeploymentIpRangeScope existingScope = Scopes.Where(a => a.FromIp == sourceScope.FromIp && a.ToIp == sourceScope.ToIp).FirstOrDefault();
                if (existingScope == null) {
                    xmlAudit.Add(new AuditXmlData {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentIpRangeScopes_Added,
                        NewValue = sourceScope.FromIp + "-" + sourceScope.ToIp,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }
            foreach (PolicyDeploymentIpRangeScope existingScope in Scopes) {
                if (sourceData.Scopes.Where(a => a.FromIp == existingScope.FromIp && a.ToIp == existingScope.ToIp).Count() == 0) {
                    xmlAudit.Add(new AuditXmlData {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentIpRangeScopes_Removed,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = existingScope.FromIp + "-" + existingScope.ToIp,
                        UserID = user
                    });
                }
            }
            // The list is replaced only when at least one entry was produced, so a source that
            // differs only in order leaves the current order as it is.
            if (xmlAudit.Count > 0) {
                Update(sourceData); // update scopes if we've changed them
            }
            return xmlAudit;
        }
    }

    /// <summary>
    /// One range held as two parsed addresses. FromIp and ToIp are text views over FromIPAddress
    /// and ToIPAddress: writing text parses it, reading text formats the stored address, and an
    /// unset address reads as an empty string.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentIpRangeScope {
        public PolicyDeploymentIpRangeScope() { }
        /// <summary>
        /// Assigns through the string setters, so an invalid address throws here and no scope
        /// object is returned.
        /// </summary>
        public PolicyDeploymentIpRangeScope(string fromIp, string toIp) {
            FromIp = fromIp;
            ToIp = toIp;
        }

        [XmlAttribute("From")]
        public string FromIp {
            get {
                if (this.FromIPAddress != null) {
                    return this.FromIPAddress.ToString();
                } else {
                    return string.Empty;
                }
            }
            set {
                IPAddress ipAddr;
                // TryParse fails on null, empty or malformed text. The setter then throws a plain
                // Exception without storing anything, so the previous address stays in place.
                if (!IPAddress.TryParse(value, out ipAddr)) {
                    throw new Exception("Invalid IP Address for 'From' field");
                }
                this.FromIPAddress = ipAddr;
            }
        }

        /// <summary>
        /// Setting this directly skips text parsing; assigning null makes FromIp read as an empty
        /// string.
        /// </summary>
        [XmlIgnore]
        public IPAddress FromIPAddress { get; set; }

        [XmlIgnore]
        public IPAddress ToIPAddress { get; set; }

        [XmlAttribute("To")]
        public string ToIp {
            get {
                if (this.ToIPAddress != null) {
                    return this.ToIPAddress.ToString();
                } else {
                    return string.Empty;
                }
            }
            set {
                IPAddress ipAddr;
                // Same rule as the From setter, with its own message; ToIPAddress is left
                // unchanged on failure.
                if (!IPAddress.TryParse(value, out ipAddr)) {
                    throw new Exception("Invalid IP Address for 'To' field");
                }
                this.ToIPAddress = ipAddr;
            }
        }
    }

    /// <summary>
    /// Same structure and duplicate rules as PolicyDeploymentIpRangeScopes, keyed on host address
    /// and mask text instead of From and To.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentSubnetScopes {
        private System.Collections.ArrayList scopes = new System.Collections.ArrayList();
        public PolicyDeploymentSubnetScopes() { }
        public PolicyDeploymentSubnetScopes(PolicyDeploymentSubnetScope[] scopes) {
            Scopes = scopes;
        }

        [XmlElement("Scope")]
        public PolicyDeploymentSubnetScope[] Scopes {
            get {
                // Returns a new array on every read; its elements are the stored scope objects.
                return (PolicyDeploymentSubnetScope[])scopes.ToArray(typeof(PolicyDeploymentSubnetScope));
            }
            set {
                // Replaces rather than merges, leaves the list empty on null, and drops repeated
                // host/mask pairs through AddScope.
                scopes.Clear();
                if (value != null) {
                    foreach (PolicyDeploymentSubnetScope scope in value) {
                        AddScope(scope.HostAddress, scope.SubnetMask);
                    }
                }
            }
        }


        /// <summary>
        /// Return true if we already cotains this host-subnetmask pair
        /// </summary>
        public bool Contains(string hostAddress, string subnetMask) {

            // Exact text match against stored values, which are in IPAddress.ToString form.
            foreach (PolicyDeploymentSubnetScope scope in scopes) {
                if (scope.HostAddress == hostAddress && scope.SubnetMask == subnetMask) {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Add the specified host/subnetmask pair as a scope entry
        /// </summary>
        public void AddScope(string hostAddress, string subnetMask) {

            if (!Contains(hostAddress, subnetMask)) {
                scopes.Add(new PolicyDeploymentSubnetScope(hostAddress, subnetMask));
            }
        }


        /// <summary>
        /// Remove the specified scope entry if it exists
        /// </summary>
        public void RemoveScope(string hostAddress, string subnetMask) {

            // The break ends the loop right after Remove, so the ArrayList enumerator is never
            // advanced over the changed list.
            foreach (PolicyDeploymentSubnetScope scope in scopes) {
                if (scope.HostAddress == hostAddress && scope.SubnetMask == subnetMask) {

                    scopes.Remove(scope);
                    break;
                }
            }
        }

        public PolicyDeploymentSubnetScopes Clone() {
            // Builds fresh scope objects from each element's host and mask text through the Scopes
            // setter.
            return new PolicyDeploymentSubnetScopes(this.Scopes);
        }

        /// <summary>
        /// Reassigns scopes from the specified PolicyDeploymentSubnetScopes object
        /// </summary>
        /// <param name="chgData">Data containing the new scopes</param>
        public void Update(PolicyDeploymentSubnetScopes chgData) {
            this.Scopes = chgData.Scopes;
        }

        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PolicyDeploymentSubnetScopes sourceData) {
            List<AuditXmlData> xmlAudit = new List<AuditXmlData>();
            foreach (PolicyDeploymentSubnetScope sourceScope in sourceData.Scopes) {
                PolicyDeploymentSubnetScope existingScope = Scopes.Where(a => a.HostAddress == sourceScope.HostAddress && a.SubnetMask == sourceScope.SubnetMask).FirstOrDefault();
                if (existingScope == null) {
                    xmlAudit.Add(new AuditXmlData {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentSubnetScopes_Added,
                        NewValue = sourceScope.HostAddress + ":" + sourceScope.SubnetMask,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }
            foreach (PolicyDeploymentSubnetScope existingScope in Scopes) {
                if (sourceData.Scopes.Where(a => a.HostAddress == existingScope.HostAddress && a.SubnetMask == existingScope.SubnetMask).Count() == 0) {
                    xmlAudit.Add(new AuditXmlData {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.PolicyDeploymentSubnetScopes_Removed,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = existingScope.HostAddress + ":" + existingScope.SubnetMask,
                        UserID = user
                    });
                }
            }
            // As with IP ranges, the list is replaced only when entries were produced, so a change
            // in order alone does nothing.
            if (xmlAudit.Count > 0) {
                Update(sourceData); // update scopes if we've changed them
            }
            return xmlAudit;
        }
    }

    /// <summary>
    /// Host and mask are each stored as an IPAddress, the mask included. Text access parses and
    /// formats them as in PolicyDeploymentIpRangeScope, and an unset value reads as an empty
    /// string.
    /// </summary>
    [Serializable]
    public class PolicyDeploymentSubnetScope {
        public PolicyDeploymentSubnetScope() { }
        public PolicyDeploymentSubnetScope(string hostAddress, string subnetMask) {
            HostAddress = hostAddress;
            SubnetMask = subnetMask;
        }

        /// <summary>
        /// IP Address for this subnet scope
        /// </summary>
        [XmlAttribute("HostAddress")]
        public string HostAddress {
            get {
                if (this.HostAddressIP != null) {
                    return HostAddressIP.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                IPAddress ipAddr;
                // Null, empty or unparsable text throws and leaves HostAddressIP unchanged.
                if (!IPAddress.TryParse(value, out ipAddr)) {
                    throw new Exception("Invalid Host Address");
                }
                this.HostAddressIP = ipAddr;
            }
        }

        [XmlIgnore]
        public IPAddress HostAddressIP { get; set; }

        [XmlIgnore]
        public IPAddress SubnetMaskIP { get; set; }

        /// <summary>
        /// Subnet mask for the IP Address
        /// </summary>
        [XmlAttribute("SubnetMask")]
        public string SubnetMask {
            get {
                if (this.SubnetMaskIP != null) {
                    return SubnetMaskIP.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                IPAddress ipAddr;
                // The mask only has to parse as an address, e.g. 255.255.255.0. A failure throws
                // and keeps the previous SubnetMaskIP.
                if (!IPAddress.TryParse(value, out ipAddr)) {
                    throw new Exception("Invalid Subnet Mask");
                }
                this.SubnetMaskIP = ipAddr;
            }
        }
    }
}
