/*
 * Holds the mobile device policy data that is serialized to XML and data contracts: a password
 * policy and a list of Wi-Fi networks. WiFiPoliciesXmlData keeps the networks keyed by
 * PayloadIdentifier. Its Add inserts or overwrites one network. Its Update merges a whole incoming
 * list into the current one, changing the current entries in place and returning one AuditXmlData
 * entry per detected change. MobileXmlData.Update runs the password policy merge first and the
 * Wi-Fi merge second and joins their audit entries in that order.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.Extensions;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Policy.Extensions;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Policy.MobilePolicy
{
    /// <summary>
    /// Entries are keyed by PayloadIdentifier for Add, Remove and Update, while the lowercase add
    /// appends without that check.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public sealed class WiFiPoliciesXmlData
    {
        /// <summary>
        /// WiFi policies.
        /// </summary>
        [XmlElement("IOSWiFiPolicies", Type = typeof(WiFiPolicyXmlData))]
        [DataMember]
        public List<WiFiPolicyXmlData> List { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WiFiPoliciesXmlData()
        {
            // Starts empty rather than null, so the lookups below work on a fresh instance.
            List = new List<WiFiPolicyXmlData>();
        }

        /// <summary>
        /// Adds a WiFi network to the list.
        /// </summary>
        /// <param name="payloadID">The payload identifier.</param>
        /// <param name="autoJoin">The automatic join.</param>
        /// <param name="hiddenNetwork">The hidden network.</param>        
        /// <param name="encryptionType">Type of the encryption.</param>
        /// <param name="wifiPassword">The wifi password.</param>
        /// <param name="proxyType">Type of the proxy.</param>
        /// <param name="proxyPACURL">The proxy pac url.</param>
        /// <param name="proxyAddress">The proxy address.</param>
        /// <param name="proxyPort">The proxy port.</param>
        /// <param name="proxyUsername">The proxy username.</param>
        /// <param name="proxyPassword">The proxy password.</param>
        /// <param name="serviceSetIdentifier">The service set identifier.</param>
        public void Add(string payloadID, string serviceSetIdentifier, bool autoJoin, bool hiddenNetwork, WiFiEncryptionType encryptionType, string wifiPassword, WiFiProxyType proxyType, string proxyPACURL, string proxyAddress, int proxyPort, string proxyUsername, string proxyPassword)
        {
            // Looks up an existing entry by PayloadIdentifier; if several share it, the first one
            // is updated.
            WiFiPolicyXmlData wifiNetwork = List.Where(w => w.PayloadIdentifier == payloadID).FirstOrDefault();

            //If we already have the WiFi network
            if (wifiNetwork != null)
            {
                // Overwrites every passed field on the existing entry; PayloadDescription and the
                // other payload fields keep their current values.
                wifiNetwork.ServiceSetIdentifier = serviceSetIdentifier;
                wifiNetwork.AutoJoin = autoJoin;
                wifiNetwork.HiddenNetwork = hiddenNetwork;
                wifiNetwork.WiFiEncryptionType = encryptionType;
                wifiNetwork.Password = wifiPassword;
                wifiNetwork.WiFiProxyType = proxyType;
                wifiNetwork.ProxyPACURLPolicy = proxyPACURL;
                wifiNetwork.ProxyServerPolicy = proxyAddress;
                wifiNetwork.ProxyServerPortPolicy = proxyPort;
                wifiNetwork.ProxyUsernamePolicy = proxyUsername;
                wifiNetwork.ProxyPasswordPolicy = proxyPassword;
            }
            else //Otherwise this is a new one, so we need to add it to the list and initialize it
            {
                // A new network takes a given payloadID as its PayloadIdentifier, so a later Add
                // with the same payloadID finds it. An empty payloadID keeps the new identifier
                // from the constructor.
                WiFiPolicyXmlData newXmlNetwork = new WiFiPolicyXmlData();
                if (!string.IsNullOrEmpty(payloadID))
                    newXmlNetwork.PayloadIdentifier = payloadID;
                newXmlNetwork.ServiceSetIdentifier = serviceSetIdentifier;
                newXmlNetwork.AutoJoin = autoJoin;
                newXmlNetwork.HiddenNetwork = hiddenNetwork;
                newXmlNetwork.WiFiEncryptionType = encryptionType;
                newXmlNetwork.Password = wifiPassword;
                newXmlNetwork.WiFiProxyType = proxyType;
                newXmlNetwork.ProxyPACURLPolicy = proxyPACURL;
                newXmlNetwork.ProxyServerPolicy = proxyAddress;
                newXmlNetwork.ProxyServerPortPolicy = proxyPort;
                newXmlNetwork.ProxyUsernamePolicy = proxyUsername;
                newXmlNetwork.ProxyPasswordPolicy = proxyPassword;
                // The number comes from the list size before adding, so adding to a list of two
                // entries gives "WiFiPolicy3".
                newXmlNetwork.PayloadDescription = string.Format("WiFiPolicy{0}", (List.Count + 1));
                List.Add(newXmlNetwork);
            }
        }

        /// <summary>
        /// Appends the entry as is with no identifier check, so it can create duplicates, which
        /// Remove later drops together.
        /// </summary>
        public void add(WiFiPolicyXmlData iOSWifiPolicy)
        {
            List.Add(iOSWifiPolicy);
        }

        /// <summary>
        /// Removes the specified policy.
        /// </summary>
        /// <param name="payloadIdentifier">The GUID.</param>
        public void Remove(string payloadIdentifier)
        {
            // Drops every entry with that identifier; an unknown identifier leaves the list
            // unchanged.
            List.RemoveAll(x => x.PayloadIdentifier == payloadIdentifier);
        }

        /// <summary>
        /// Performs a deep clone of the current object and all child objects.
        /// </summary>
        /// <returns>The copy.</returns>
        public List<WiFiPolicyXmlData> Clone()
        {
            // Returns a plain list of per-entry CloneObject copies, not a new WiFiPoliciesXmlData.
            List<WiFiPolicyXmlData> cloneList = new List<WiFiPolicyXmlData>();

            foreach (var item in List)
            {
                cloneList.Add(item.CloneObject());
            }

            return cloneList;
        }

        /// <summary>
        /// Updates the current object, using the source data.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns></returns>
        public List<AuditXmlData> Update(string GUID, System.DateTime updatedAt, string user, WiFiPoliciesXmlData sourceData)
        {
            // Merges in two passes, removals first and then updates and additions, so removal
            // audit entries precede change entries; only this object's list and entries change,
            // and sourceData is only read.
            List<AuditXmlData> auditData = new List<AuditXmlData>();

            //Find each network in the current list, and if it is gone from the source, delete it and log an audit entry
            foreach (var item in List.ToList())
            {
                // The loop runs over a ToList snapshot because RemoveAll below changes List;
                // enumerating List itself while removing from it would throw
                // InvalidOperationException.
                if (!sourceData.List.Exists(w => w.PayloadIdentifier == item.PayloadIdentifier))
                {
                    //Remove this network, because it does not exist in the new data
                    auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiRemovedWiFiNetwork, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = item.ServiceSetIdentifier, UserID = user });
                    // The removal entry has the network's SSID as old value and an empty new
                    // value; RemoveAll also drops any other current entries sharing that
                    // identifier.
                    List.RemoveAll(w => w.PayloadIdentifier == item.PayloadIdentifier);
                }
            }

            // Each source entry is matched by PayloadIdentifier against the current list, which by
            // now holds only identifiers also present in the source; since new entries are
            // appended inside this loop, a later source entry with the same identifier is handled
            // as an update of the one just added.
            foreach (var item in sourceData.List)
            {
                //Find the current item
                WiFiPolicyXmlData oldItem = List.Where(x => x.PayloadIdentifier == item.PayloadIdentifier).FirstOrDefault();

                //If we found the old policy, then we're really just updating it
                if (oldItem != null)
                {
                    //Compare the AutoJoin values
                    if (oldItem.AutoJoin != item.AutoJoin)
                    {
                        // Each check below logs old and new values and then copies the source
                        // value onto the current entry; only these eleven fields are synced, and
                        // PayloadDescription, PayloadDisplayName and the other payload fields of
                        // an existing entry stay unchanged.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiAutoJoin, NewValue = item.AutoJoin.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.AutoJoin.ToString(), UserID = user });
                        oldItem.AutoJoin = item.AutoJoin;
                    }

                    //Compare the HiddenNetwork values
                    if (oldItem.HiddenNetwork != item.HiddenNetwork)
                    {
                        // Bool values are logged through ToString, i.e. "True" or "False".
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiHiddenNetwork, NewValue = item.HiddenNetwork.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.HiddenNetwork.ToString(), UserID = user });
                        oldItem.HiddenNetwork = item.HiddenNetwork;
                    }

                    //Compare the WiFiEncryptionType values
                    if (oldItem.WiFiEncryptionType != item.WiFiEncryptionType)
                    {
                        // Encryption types are logged by their enum description, while the proxy
                        // type below is logged with ToString.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiEncryptionType, NewValue = item.WiFiEncryptionType.GetEnumDescription(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.WiFiEncryptionType.GetEnumDescription(), UserID = user });
                        oldItem.WiFiEncryptionType = item.WiFiEncryptionType;
                    }

                    //Compare the Password values
                    if (oldItem.Password != item.Password)
                    {
                        // A password change is recorded with empty old and new values, so the
                        // entry shows only that the password changed.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiPassword, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                        oldItem.Password = item.Password;
                    }

                    //Compare the ProxyPACURLPolicy values
                    if (oldItem.ProxyPACURLPolicy != item.ProxyPACURLPolicy)
                    {
                        // This comparison treats null and empty as different values. A null
                        // value is logged as an empty string.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPACURL, NewValue = item.ProxyPACURLPolicy ?? string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.ProxyPACURLPolicy ?? string.Empty, UserID = user });
                        oldItem.ProxyPACURLPolicy = item.ProxyPACURLPolicy;
                    }

                    //Compare the WiFiProxyType values
                    if (oldItem.WiFiProxyType != item.WiFiProxyType)
                    {
                        // ToString on the enum logs the member name.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiWiFiProxyType, NewValue = item.WiFiProxyType.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.WiFiProxyType.ToString(), UserID = user });
                        oldItem.WiFiProxyType = item.WiFiProxyType;
                    }

                    //Compare the ServiceSetIdentifier values
                    if (oldItem.ServiceSetIdentifier != item.ServiceSetIdentifier)
                    {
                        // The string != operator is ordinal and case-sensitive, so "Office" and
                        // "office" count as a change.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiServiceSetIdentifier, NewValue = item.ServiceSetIdentifier.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.ServiceSetIdentifier.ToString(), UserID = user });
                        oldItem.ServiceSetIdentifier = item.ServiceSetIdentifier;
                    }

                    //Compare the ProxyServerPolicy values
                    if (oldItem.ProxyServerPolicy != item.ProxyServerPolicy)
                    {
                        // Null proxy values are logged as empty strings, as with the PAC URL
                        // above.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyServer, NewValue = item.ProxyServerPolicy ?? string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.ProxyServerPolicy ?? string.Empty, UserID = user });
                        oldItem.ProxyServerPolicy = item.ProxyServerPolicy;
                    }

                    //Compare the ProxyServerPortPolicy values
                    if (oldItem.ProxyServerPortPolicy != item.ProxyServerPortPolicy)
                    {
                        // The port values are logged through ToString, e.g. a move from 8080 to
                        // 3128 logs "8080" as old and "3128" as new value.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPort, NewValue = item.ProxyServerPortPolicy.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.ProxyServerPortPolicy.ToString(), UserID = user });
                        oldItem.ProxyServerPortPolicy = item.ProxyServerPortPolicy;
                    }

                    //Compare the ProxyUsernamePolicy values
                    if (oldItem.ProxyUsernamePolicy != item.ProxyUsernamePolicy)
                    {
                        // A username change is logged with both values, null shown as empty, while
                        // the proxy password below is logged without them.
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyUsername, NewValue = item.ProxyUsernamePolicy ?? string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = oldItem.ProxyUsernamePolicy ?? string.Empty, UserID = user });
                        oldItem.ProxyUsernamePolicy = item.ProxyUsernamePolicy;
                    }

                    //Compare the ProxyPasswordPolicy values
                    if (oldItem.ProxyPasswordPolicy != item.ProxyPasswordPolicy)
                    {
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPassword, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                        oldItem.ProxyPasswordPolicy = item.ProxyPasswordPolicy;
                    }
                }
                else
                {
                    //This WiFi network is not in the current list, so we need to create it and set the old values to an empty object
                    WiFiPolicyXmlData newPolicy = new WiFiPolicyXmlData
                    {
                        ServiceSetIdentifier = item.ServiceSetIdentifier,
                        AutoJoin = item.AutoJoin,
                        HiddenNetwork = item.HiddenNetwork,
                        WiFiEncryptionType = item.WiFiEncryptionType,
                        Password = item.Password,
                        WiFiProxyType = item.WiFiProxyType,

                        PayloadIdentifier = item.PayloadIdentifier,
                        PayloadDescription = item.PayloadDescription,
                        PayloadDisplayName = item.PayloadDisplayName,
                        PayloadOrganization = item.PayloadOrganization,
                        PayloadType = item.PayloadType,
                        PayloadUUID = item.PayloadUUID,
                        PayloadVersion = item.PayloadVersion,
                        ProxyPACURLPolicy = item.ProxyPACURLPolicy,
                        ProxyServerPolicy = item.ProxyServerPolicy,
                        ProxyServerPortPolicy = item.ProxyServerPortPolicy,
                        ProxyUsernamePolicy = item.ProxyUsernamePolicy,
                        ProxyPasswordPolicy = item.ProxyPasswordPolicy
                    };

                    // The new entry copies the source entry's fields into a fresh object, so
                    // entries added here are not sourceData's own objects; its SSID is always
                    // logged with an empty old value, and the remaining fields are logged only in
                    // the cases checked below.
                    auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiServiceSetIdentifier, NewValue = item.ServiceSetIdentifier.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });

                    // AutoJoin and HiddenNetwork are logged only when false, so a new network with
                    // both set to true adds no entry for either.
                    if (item.AutoJoin == false)
                    {
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiAutoJoin, NewValue = item.AutoJoin.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                    }

                    if (item.HiddenNetwork == false)
                    {
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiHiddenNetwork, NewValue = item.HiddenNetwork.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                    }

                    // Encryption is logged only when it is not WiFiEncryptionType.None.
                    if (item.WiFiEncryptionType != WiFiEncryptionType.None)
                    {
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiEncryptionType, NewValue = item.WiFiEncryptionType.GetEnumDescription(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                    }

                    // The test is against string.Empty, so a null Password also produces this
                    // entry, again with empty values.
                    if (item.Password != string.Empty)
                    {
                        auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiPassword, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                    }

                    // Manual logs server, port, username and a value-less password entry, Auto
                    // logs only the PAC URL, and any other proxy type logs nothing.
                    switch (item.WiFiProxyType)
                    {
                        case WiFiProxyType.Manual:
                            auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyServer, NewValue = item.ProxyServerPolicy.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                            auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPort, NewValue = item.ProxyServerPortPolicy.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                            auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyUsername, NewValue = item.ProxyUsernamePolicy ?? string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                            auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPassword, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                            break;
                        case WiFiProxyType.Auto:
                            auditData.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.IOSWiFiProxyPACURL, NewValue = item.ProxyPACURLPolicy.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
                            break;
                    }

                    // New entries are appended in source order, while existing entries keep their
                    // positions.
                    List.Add(newPolicy);
                }
            }

            // The result is empty when both lists hold the same identifiers and every synced field
            // is equal.
            return auditData;
        }
    }

    [System.Serializable]
    [DataContract]
    public sealed class MobileXmlData
    {
        /// <summary>
        /// Password policies
        /// </summary>
        [XmlElement("MDMPasswordPolicyXmlData", Type = typeof(PasswordPolicyXmlData))]
        [DataMember]
        [SettingsCategory(SettingsCategory.MobileDeviceManagement_PasscodeSettings)]
        public PasswordPolicyXmlData PasswordPolicyXml { get; set; }

        /// <summary>
        /// Wi-Fi policies.
        /// </summary>
        [DataMember]
        [SettingsCategory(SettingsCategory.MobileDeviceManagement_WiFiSettings)]
        [XmlElement("MDMWiFiPolicyXmlData", Type = typeof(WiFiPoliciesXmlData))]
        public WiFiPoliciesXmlData WiFiPoliciesXml { get; set; }

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MobileXmlData()
        {
            // Both parts are created here, so Update and Clone can reach them on a fresh instance.
            PasswordPolicyXml = new PasswordPolicyXmlData();
            WiFiPoliciesXml = new WiFiPoliciesXmlData();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Updates the current object, using the source data.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns></returns>
        public List<AuditXmlData> Update(string GUID, System.DateTime updatedAt, string user, MobileXmlData sourceData)
        {
            List<AuditXmlData> auditData = new List<AuditXmlData>();

            // sourceData and its WiFiPoliciesXml must be non-null, because the Wi-Fi merge reads
            // its List directly.
            auditData.AddRange(PasswordPolicyXml.Update(GUID, updatedAt, user, sourceData.PasswordPolicyXml));
            auditData.AddRange(WiFiPoliciesXml.Update(GUID, updatedAt, user, sourceData.WiFiPoliciesXml));

            return auditData;
        }

        /// <summary>
        /// Performs a deep clone of the current object and all child objects.
        /// </summary>
        /// <returns>The copy.</returns>
        public MobileXmlData Clone()
        {
            // Delegates the copy to the CloneObject extension, which WiFiPoliciesXmlData.Clone
            // also uses for each entry.
            return this.CloneObject();
        }

        /// <summary>
        /// Serialize the XmlData object to JSON string.
        /// </summary>
        /// <returns></returns>
        public string GetJsonString()
        {
            // Serializes through the generic ToJSON extension with MobileXmlData as the type
            // argument.
            return this.ToJSON<MobileXmlData>();
        }

        #endregion Methods
    }
}
