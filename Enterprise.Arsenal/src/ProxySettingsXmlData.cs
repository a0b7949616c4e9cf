/*
 * Holds agent proxy settings as XML attributes and compares them for audit. The password is kept
 * in PasswordClearText, which is not serialized. The Password attribute is derived from it through
 * SecureRegistry on write, and reading that attribute sets it. Clone copies every field, and
 * ToLogger traces all fields except the password. Update diffs against a source object, records
 * one audit entry per changed field and copies the new value in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Low level data class for serialization of the settings for ProxySettings.
    /// Represents a single instance of the settings object representation
    /// of the setting.
    /// </summary>
    [Serializable]
    public sealed class ProxySettingsXmlData
    {
        /// <summary>
        /// Strings start empty rather than null, so Update's comparisons and the Password getter
        /// see empty text on a fresh object; Port defaults to 0 and the booleans to false.
        /// </summary>
        public ProxySettingsXmlData()
        {
            PasswordClearText = string.Empty;
            // A new object reports NTLM as its authentication type until a deserialized or
            // assigned value replaces it.
            AuthType = "NTLM";
            Address = string.Empty;
            UserName = string.Empty;
            Domain = string.Empty;
        }

        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        [XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Usage of Internet Authentication
        /// </summary>
        [XmlAttribute("UseAuth", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        public bool UseAuth { get; set; }

        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        [XmlAttribute("AuthType", DataType = "string")]
        public string AuthType { get; set; }

        [XmlAttribute("Address", DataType = "string")]
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        public string Address { get; set; }

        [XmlAttribute("Port", DataType = "int")]
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        public int Port { get; set; }

        /// <summary>
        /// Usage of proxy script
        /// </summary>
        [XmlAttribute("UseScript", DataType = "boolean")]
        public bool UseScript { get; set; }

        [XmlAttribute("UserName", DataType = "string")]
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        public string UserName { get; set; }

        /// <summary>
        /// The plain password is excluded from XML; only the Password property below is written
        /// out.
        /// </summary>
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        [XmlIgnore]
        public string PasswordClearText { get; set; }

        /// <summary>
        /// Serialized form of the password. Reading from XML assigns PasswordClearText, and writing
        /// produces the value from PasswordClearText, so the two never hold separate state.
        /// </summary>
        [XmlAttribute("Password", DataType = "string")]
        public string Password
        {
            // A null clear text is turned into an empty string before EncryptString is called.
            get { return SecureRegistry.EncryptString(this.PasswordClearText ?? string.Empty); }
            // A missing or null attribute value is likewise passed as an empty string to
            // DecryptString.
            set { this.PasswordClearText = SecureRegistry.DecryptString(value ?? string.Empty); }
        }

        [XmlAttribute("Domain", DataType = "string")]
        [SettingsCategory(SettingsCategory.Agent_Proxy, SettingsCategory.Agent)]
        public string Domain { get; set; }


        /// <summary>
        /// Copies the clear-text password rather than Password, so no EncryptString or
        /// DecryptString call happens during cloning.
        /// </summary>
        public ProxySettingsXmlData Clone()
        {
            ProxySettingsXmlData _clone = new ProxySettingsXmlData
            {
                Enabled = this.Enabled,
                UseAuth = this.UseAuth,
                AuthType = this.AuthType,
                Address = this.Address,
                Port = this.Port,
                UseScript = this.UseScript,
                UserName = this.UserName,
                PasswordClearText = this.PasswordClearText,
                Domain = this.Domain
            };
            return _clone;
        }

        /// <summary>
        /// tagString labels the first trace line; the password is left out of both lines.
        /// </summary>
        public void ToLogger(String tagString)
        {
            Logger.Instance.Trace("Agent Proxy Settings - {0}: UseProxy: {1}, UseScript: {2}, UseAuth: {3}", tagString, this.Enabled.ToString(), this.UseScript.ToString(), this.UseAuth.ToString());
            Logger.Instance.Trace("Agent Proxy Settings - Proxy Address: {0}, Port {1}, Domain: {2}, User: {3}, AuthType: {4}", this.Address, this.Port.ToString(), this.Domain, this.UserName, this.AuthType);
        }

        /// <summary>
        /// Compares nine fields with this object in a fixed order. For each difference it adds an
        /// audit entry carrying the GUID, time, user and old and new values, and this object takes
        /// the source value. Example: Port 8080 here and 3128 in the source yields one entry with
        /// OldValue "8080" and NewValue "3128", and Port becomes 3128. An empty list means nothing
        /// changed. A null sourceData throws on the first field access.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ProxySettingsXmlData sourceData)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();

            // The string fields are compared with the != operator, which is ordinal and
            // case-sensitive, so "NTLM" against "ntlm" counts as a change.
            if (this.Address != sourceData.Address)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_Address, NewValue = sourceData.Address, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.Address, UserID = user });
                this.Address = sourceData.Address;
            }
            if (this.AuthType != sourceData.AuthType)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_AuthType, NewValue = sourceData.AuthType, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.AuthType, UserID = user });
                this.AuthType = sourceData.AuthType;
            }
            if (this.Domain != sourceData.Domain)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_Domain, NewValue = sourceData.Domain, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.Domain, UserID = user });
                this.Domain = sourceData.Domain;
            }
            // Boolean values are audited as their ToString text, "True" or "False".
            if (this.Enabled != sourceData.Enabled)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_Enabled, NewValue = sourceData.Enabled.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.Enabled.ToString(), UserID = user });
                this.Enabled = sourceData.Enabled;
            }
            // The password change is audited with empty old and new values, so the entry shows
            // only that the password changed, not what it was or became.
            if (this.PasswordClearText != sourceData.PasswordClearText)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_Password, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                this.PasswordClearText = sourceData.PasswordClearText;
            }
            if (this.Port != sourceData.Port)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_Port, NewValue = sourceData.Port.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.Port.ToString(), UserID = user });
                this.Port = sourceData.Port;
            }
            if (this.UseAuth != sourceData.UseAuth)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_UseAuth, NewValue = sourceData.UseAuth.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.UseAuth.ToString(), UserID = user });
                this.UseAuth = sourceData.UseAuth;
            }
            if (this.UserName != sourceData.UserName)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_UserName, NewValue = sourceData.UserName, ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.UserName, UserID = user });
                this.UserName = sourceData.UserName;
            }
            if (this.UseScript != sourceData.UseScript)
            {
                result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ProxySettingsXmlData_UseScript, NewValue = sourceData.UseScript.ToString(), ObjectGuid = GUID, ObjectType = Data.ObjectTypeEnum.Policy, OldValue = this.UseScript.ToString(), UserID = user });
                this.UseScript = sourceData.UseScript;
            }

            return result;
        }
    }
}
