using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using System.Linq;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Encapsulates the serialized data for this object into a structure that is
    /// transportable, and therefore, cacheable. 
    /// Fields which are to be serialized should be labeled as Public.
    /// Properties should not be labelled as serializable (will duplicate data when serialized).
    /// If properties need to be delegated from the underlying object, than they should not be
    /// defined in this class. 
    /// The one exception to using a Property instead of a field might be an XmlIgnore attribute.  See the 
    /// PoliciesXmlData.cs class for examples.
    /// There is no support to serialize/deserialize additional classes other than this object.
    /// </summary>
    [Serializable]
    public sealed class ActiveProtectionSettingsXmlData
    {
        /// <summary>
        /// The public parameterless constructor is what XmlSerializer uses. It runs before
        /// attributes and elements are read, so any value absent from the XML keeps the default set
        /// here.
        /// </summary>
        public ActiveProtectionSettingsXmlData()
        {
            // These defaults are the standard POP3 (110) and SMTP (25) ports. They survive
            // deserialization only when the attribute is missing, because a present attribute
            // overwrites them.
            this.EmailAV_InboundPOP3Port = 110;
            this.EmailAV_OutboundSMTPPort = 25;
            // Both client flags start true, while EmailAV_UseOutlookExpress and every other bool
            // start false. A document without these attributes therefore enables scanning for
            // these two clients.
            this.EmailAV_UseOutlook = true;
            this.EmailAV_UseOtherEmailClient = true;
            // Every sub-object is created here so that Clone and Update can dereference them
            // without checks. When a document lacks one of these elements, the empty instance
            // stays in place. A property explicitly set to null later breaks Clone and Update.
            this.Monitors = new MonitorsSettingsXmlData();
            // CustomKnownGood and CustomKnownBad share a type but are separate instances, so edits
            // to one list never show in the other.
            this.CustomKnownGood = new CustomKnownSettingsXmlData();
            this.CustomKnownBad = new CustomKnownSettingsXmlData();
            this.APEmailNotifications = new APEmailNotificationsXmlData();
            this.EmailAVNotifications = new EmailAVNotificationsXmlData();
            // The two extension lists are likewise separate instances of the same type and are
            // updated with different flags in Update.
            this.ZenvivioKnownExtensions = new OnAccessExtensionsXmlData();
            this.AdminKnownExtensions = new OnAccessExtensionsXmlData();
        }

        // Public fields
        // Note: the use of final xml names as a string for attribute and element labels is required.  We can create constant strings and
        //	use string concatenation, but the XML attributes require expression or constant (not just const).

        /// Policies
        /// u20: Active Protection(/OnAccessScanning: true/false)	/ u65 : Active Protection: Enabled(/ActiveProtectionSettingsXmlData_Enabled)	/ Native: Always] / "Bit : Core.CoreComponents"
        [System.Xml.Serialization.XmlAttribute("Enabled", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool Enabled { get; set; }

        ///<summary>
        /// Policies
        /// u66 : Active Protection : Allow User to Deactivate Active Protection (/ActiveProtectionSettingsXmlData_AllowUsersToDeactivate) / Native: Offered if Enabled is true / "Bit : Core.CoreComponents"
        ///</summary>
        [System.Xml.Serialization.XmlAttribute("AllowUsersToDeactivate", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool AllowUsersToDeactivate { get; set; }

        /// <summary>
        /// Policies
        /// u124 : Active Protection : Allow user's to configure Active Protection Settings(/ActiveProtectionSettingsXmlData_AllowUsersToConfigure) / Native: Anytime Enabled / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AllowUsersToConfigure", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool AllowUsersToConfigure { get; set; }

        /// <summary>
        /// Policies
        /// u128 : Active Protection : Notify User on Block or Quarantine of Known Risk(/ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk) / Native: Anytime Enabled / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NotifyUserOnBlockOrQuarantineOfKnownRisk", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool NotifyUserOnBlockOrQuarantineOfKnownRisk { get; set; }

        /// <summary>
        /// Policies
        /// u16 : Active Protection(/ActiveProtectionSettingsXmlData_AVCEnabled) / Native: (/ActiveProtectionSettingsXmlData_AVCEnabled) / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AVCEnabled", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool AVCEnabled { get; set; }

        ///<summary>
        ///Policies
        ///u159 : Active Protection : Prompt User to Quarantine Unusual Files(/ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile) / Native: Field Applies If AVCEnabled is true. Value must be set to True
        ///</summary>
        [System.Xml.Serialization.XmlAttribute("PromptForActionOnSuspiciousFile", DataType = "boolean")]
        public bool PromptForActionOnSuspiciousFile { get; set; }

        /// <summary>
        /// Policies
        /// Policy : Active Protection : OnAccessScanning (/OnAccessScanning: true/false) / Native: Enabled / "Bit: Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OnAccessScanning", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool OnAccessScanning { get; set; }

        /// <summary>
        /// Policies
        /// u20 : Active Protection : On-Access Scanning (/OnAccessMonitorAllFiles: true/false) / Native: (/OnAccessMonitorAllFiles) / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OnAccessMonitorAllFiles", DataType = "boolean"), SettingsCategory(SettingsCategory.ActiveProtection)]
        public bool OnAccessMonitorAllFiles { get; set; }

        /// <summary>
        /// Policies
        /// u39 : Email Protection:(/EmailAV_Enabled) / Native: (/EmailAV_Enabled) / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_Enabled", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_Enabled { get; set; }

        /// <summary>
        /// u125 : E - Mail AntiVirus : Allow User to Manage(/EmailAV_AllowUserToManage) / Native: "Bit : Core.CoreComponents"
        /// Policies
        /// Native: Offered if Enabled is true
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_AllowUserToManage", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_AllowUserToManage { get; set; }

        /// <summary>
        /// Policies
        /// u46 : E - Mail AntiVirus : Notation Inbound(/EmailAV_NotationInbound) / Native: E-Mail Protection Enabled / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_NotationInbound", DataType = "boolean")]
        public bool EmailAV_NotationInbound { get; set; }

        /// <summary>
        /// Policies
        /// u46 : E - Mail AntiVirus : Notation Outbound(/EmailAV_NotationOutbound) / Native: E-Mail Protection Enabled / "Bit: Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_NotationOutbound", DataType = "boolean")]
        public bool EmailAV_NotationOutbound { get; set; }

        /// <summary>
        /// Policies
        /// u44 : E - Mail AntiVirus : Port - Inbound POP3(/EmailAV_InboundPOP3Port) / Native: Default 110
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_InboundPOP3Port", DataType = "int"), SettingsCategory(SettingsCategory.EmailProtection)]
        public int EmailAV_InboundPOP3Port { get; set; }

        /// <summary>
        /// Policies
        /// u45 : E - Mail AntiVirus : Port Outbound SMTP(/EmailAV_OutboundSMTPPort) / Native: Default 25 /  "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_OutboundSMTPPort", DataType = "int"), SettingsCategory(SettingsCategory.EmailProtection)]
        public int EmailAV_OutboundSMTPPort { get; set; }

        /// <summary>
        /// Policies
        /// u128 : E - Mail AntiVirus : Allow User To Configure E - Mail Scanning(/AllowUserToConfigureEmailScanning) / Native: "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AllowUserToConfigureEmailScanning", DataType = "boolean")]
        public bool AllowUserToConfigureEmailScanning { get; set; }

        /// <summary>
        /// Policies
        /// u124 : E-Mail AntiVirus : Use Outlook(/EmailAV_UseOutlook) / Native: Offered if (/EmailAV_EnableAntiPhishing) is true / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_UseOutlook", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_UseOutlook { get; set; }

        /// <summary>
        /// Policies
        /// u125 : E-Mail AntiVirus : Use Outlook Express(/EmailAV_UseOutlookExpress) / Native: "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_UseOutlookExpress", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_UseOutlookExpress { get; set; }

        /// <summary>
        /// Policies
        /// u126 : E - Mail AntiVirus : Use Other E - Mail Client(/EmailAV_UseOtherEmailClient) / Native: "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_UseOtherEmailClient", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_UseOtherEmailClient { get; set; }

        /// <summary>
        /// Policies
        /// u118 : E - Mail AntiVirus : Enable Anti - Phishing(/EmailAV_EnableAntiPhishing) / Native: Offered if (/EmailAV_Enabled) is true / "Bit : Core.CoreComponents"
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EmailAV_EnableAntiPhishing", DataType = "boolean"), SettingsCategory(SettingsCategory.EmailProtection)]
        public bool EmailAV_EnableAntiPhishing { get; set; }


        // The following are sub objects that may have a full complement of properties and/or methods. 
        // The flat nature of XML data prevents the passing of a motley of objects that have a tree structure.
        // Instead we map the objects to collapsed objects when moving data.

        // XML data fields. Remember to make these pointers to the base objects of SerializableData .. i.e., MonitorsSettingsXmlData 
        //  not MonitorsSettingsData. Assigning a local atttribute to a set method sets the base object variable and XML stream.
        [XmlElement("Monitors", Type = typeof(MonitorsSettingsXmlData))]
        public MonitorsSettingsXmlData Monitors { get; set; }

        // Exceptions/Exclusions

        [XmlElement("CustomKnownGood", Type = typeof(CustomKnownSettingsXmlData))]
        [SettingsCategory(SettingsCategory.Exceptions_Exclusions, SettingsCategory.Exceptions)]
        public CustomKnownSettingsXmlData CustomKnownGood { get; set; }

        // Exceptions/Always Blocked
        [XmlElement("CustomKnownBad", Type = typeof(CustomKnownSettingsXmlData))]
        [SettingsCategory(SettingsCategory.Exceptions_AlwaysBlocked, SettingsCategory.Exceptions)]
        public CustomKnownSettingsXmlData CustomKnownBad { get; set; }

        ///<summary>
        /// Email Alerts/Active Protection
        ///</summary>
        ///<value>APEmailNotifications object with properties used when sending email notification for active protection</value>
        [XmlElement("APEmailNotifications", Type = typeof(APEmailNotificationsXmlData))]
        [SettingsCategory(SettingsCategory.EmailAlerts_ActiveProtection, SettingsCategory.EmailAlerts)]
        public APEmailNotificationsXmlData APEmailNotifications { get; set; }
        /// Email Alerts/E-Mail Protection
        // XML data fields. Remember to make these pointers to the based objects of SerializableData .. i.e., MonitorsSettingsXmlData 
        //  not MonitorsSettingsData. Assigning a local attribute to a set method sets the base object variable and XML stream.
        [XmlElement("EmailAVNotifications", Type = typeof(EmailAVNotificationsXmlData))]
        [SettingsCategory(SettingsCategory.EmailAlerts_EmailProtection, SettingsCategory.EmailAlerts)]
        public EmailAVNotificationsXmlData EmailAVNotifications { get; set; }

        //Active Protection/Zenvivio Always Scan
        [XmlElement("ZenvivioKnownExtensions", Type = typeof(OnAccessExtensionsXmlData))]
        [SettingsCategory(SettingsCategory.ActiveProtection, true)]
        public OnAccessExtensionsXmlData ZenvivioKnownExtensions { get; set; }

        // Active Protection/Always Scan
        [XmlElement("AdminKnownExtensions", Type = typeof(OnAccessExtensionsXmlData))]
        [SettingsCategory(SettingsCategory.ActiveProtection, true)]
        public OnAccessExtensionsXmlData AdminKnownExtensions { get; set; }

        /// <summary>
        /// Produces an independent copy. Scalars are copied by value and each sub-object through
        /// its own Clone, so the copy can be passed to Update or edited without touching this
        /// instance. All seven sub-objects must be non-null.
        /// </summary>
        public ActiveProtectionSettingsXmlData Clone()
        {
            // Every serialized property must appear in this initializer. One left out takes the
            // constructor default in the copy instead of this instance's value, which for the
            // ports means 110 and 25.
            return new ActiveProtectionSettingsXmlData
                       {
                           Enabled = Enabled,
                           AllowUsersToDeactivate = AllowUsersToDeactivate,
                           AllowUsersToConfigure = AllowUsersToConfigure,
                           NotifyUserOnBlockOrQuarantineOfKnownRisk = NotifyUserOnBlockOrQuarantineOfKnownRisk,
                           AVCEnabled = AVCEnabled,
                           PromptForActionOnSuspiciousFile = PromptForActionOnSuspiciousFile,
                           OnAccessScanning = OnAccessScanning,
                           OnAccessMonitorAllFiles = OnAccessMonitorAllFiles,
                           EmailAV_Enabled = EmailAV_Enabled,
                           EmailAV_AllowUserToManage = EmailAV_AllowUserToManage,
                           EmailAV_NotationInbound = EmailAV_NotationInbound,
                           EmailAV_NotationOutbound = EmailAV_NotationOutbound,
                           EmailAV_InboundPOP3Port = EmailAV_InboundPOP3Port,
                           EmailAV_OutboundSMTPPort = EmailAV_OutboundSMTPPort,
                           AllowUserToConfigureEmailScanning = AllowUserToConfigureEmailScanning,
                           EmailAV_UseOutlook = EmailAV_UseOutlook,
                           EmailAV_UseOutlookExpress = EmailAV_UseOutlookExpress,
                           EmailAV_UseOtherEmailClient = EmailAV_UseOtherEmailClient,
                           EmailAV_EnableAntiPhishing = EmailAV_EnableAntiPhishing,
                           CustomKnownBad = CustomKnownBad.Clone(),
                           CustomKnownGood = CustomKnownGood.Clone(),
                           Monitors = Monitors.Clone(),
                           APEmailNotifications = APEmailNotifications.Clone(),
                           EmailAVNotifications = EmailAVNotifications.Clone(),
                           AdminKnownExtensions = AdminKnownExtensions.Clone(),
                           ZenvivioKnownExtensions = ZenvivioKnownExtensions.Clone(),
                       };
        }

        /// <summary>
        /// Makes this instance match sourceData and returns one AuditXmlData for each value that
        /// differed, or an empty list when nothing differs. Every entry carries the same GUID,
        /// updatedAt and user. This instance is changed in place, so callers that need the prior
        /// state must Clone first. sourceData must not be null, and all seven sub-objects must be
        /// non-null on both this instance and sourceData; otherwise a NullReferenceException is
        /// thrown part way through, with earlier changes already applied.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ActiveProtectionSettingsXmlData sourceData)
        {
            var changeCnt = new List<AuditXmlData>();

            // The boolean passed to each list-style sub-object is true for AdminKnownExtensions
            // and CustomKnownGood and false for CustomKnownBad and ZenvivioKnownExtensions. Its
            // meaning is defined by the sub-object's own Update, so keep each flag with its
            // property when reordering or adding calls.
            changeCnt.AddRange(this.AdminKnownExtensions.Update(GUID, updatedAt, user, sourceData.AdminKnownExtensions, true));
            // Notification and monitor sub-objects take no extra flag. Their audit entries come
            // before any scalar entry in the returned list.
            changeCnt.AddRange(this.APEmailNotifications.Update(GUID, updatedAt, user, sourceData.APEmailNotifications));
            changeCnt.AddRange(this.CustomKnownBad.Update(GUID, updatedAt, user, sourceData.CustomKnownBad, false));
            changeCnt.AddRange(this.CustomKnownGood.Update(GUID, updatedAt, user, sourceData.CustomKnownGood, true));
            changeCnt.AddRange(this.EmailAVNotifications.Update(GUID, updatedAt, user, sourceData.EmailAVNotifications));
            changeCnt.AddRange(this.Monitors.Update(GUID, updatedAt, user, sourceData.Monitors));
            changeCnt.AddRange(this.ZenvivioKnownExtensions.Update(GUID, updatedAt, user, sourceData.ZenvivioKnownExtensions, false));

            // The audit entry is built before the assignment so that OldValue captures the value
            // being replaced. Assigning first would record the new value as both old and new.
            if (AllowUsersToConfigure != sourceData.AllowUsersToConfigure)
            {
                // Target is empty because a scalar setting has no sub-item. bool.ToString() yields
                // "True" or "False", and that text is what the audit stores.
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_AllowUsersToConfigure,
                    NewValue = sourceData.AllowUsersToConfigure.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AllowUsersToConfigure.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                // The assignment sits inside the comparison, so unchanged fields are neither
                // written nor audited. A field missing here is never copied from sourceData by
                // Update.
                this.AllowUsersToConfigure = sourceData.AllowUsersToConfigure;
            }

            if (AllowUsersToDeactivate != sourceData.AllowUsersToDeactivate)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_AllowUsersToDeactivate,
                    NewValue = sourceData.AllowUsersToDeactivate.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AllowUsersToDeactivate.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.AllowUsersToDeactivate = sourceData.AllowUsersToDeactivate;
            }

            // AllowUserToConfigureEmailScanning has no SettingsCategory attribute, yet it is still
            // compared, copied and audited here like the categorised fields.
            if (AllowUserToConfigureEmailScanning != sourceData.AllowUserToConfigureEmailScanning)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_AllowUserToConfigureEmailScanning,
                    NewValue = sourceData.AllowUserToConfigureEmailScanning.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AllowUserToConfigureEmailScanning.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.AllowUserToConfigureEmailScanning = sourceData.AllowUserToConfigureEmailScanning;
            }

            // EmailAV_AllowUserToManage is audited under its own PropertyNameEnum value. Each
            // FieldType must match the property being compared, or the audit will name the wrong
            // setting.
            if (EmailAV_AllowUserToManage != sourceData.EmailAV_AllowUserToManage)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_AllowUserToManage,
                    NewValue = sourceData.EmailAV_AllowUserToManage.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_AllowUserToManage.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_AllowUserToManage = sourceData.EmailAV_AllowUserToManage;
            }

            if (EmailAV_EnableAntiPhishing != sourceData.EmailAV_EnableAntiPhishing)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_EnableAntiPhishing,
                    NewValue = sourceData.EmailAV_EnableAntiPhishing.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_EnableAntiPhishing.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_EnableAntiPhishing = sourceData.EmailAV_EnableAntiPhishing;
            }

            if (EmailAV_Enabled != sourceData.EmailAV_Enabled)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_Enabled,
                    NewValue = sourceData.EmailAV_Enabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_Enabled.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_Enabled = sourceData.EmailAV_Enabled;
            }

            // Port values are audited as decimal text. For example, changing from the default 110
            // to 995 gives OldValue "110" and NewValue "995". No range check is made, so any int,
            // including 0 or negative, is copied as is.
            if (EmailAV_InboundPOP3Port != sourceData.EmailAV_InboundPOP3Port)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_InboundPOP3Port,
                    NewValue = sourceData.EmailAV_InboundPOP3Port.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_InboundPOP3Port.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_InboundPOP3Port = sourceData.EmailAV_InboundPOP3Port;
            }

            // EmailAV_NotationInbound and EmailAV_NotationOutbound have no SettingsCategory
            // attribute but are still audited and copied.
            if (EmailAV_NotationInbound != sourceData.EmailAV_NotationInbound)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_NotationInbound,
                    NewValue = sourceData.EmailAV_NotationInbound.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_NotationInbound.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_NotationInbound = sourceData.EmailAV_NotationInbound;
            }

            if (EmailAV_NotationOutbound != sourceData.EmailAV_NotationOutbound)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_NotationOutbound,
                    NewValue = sourceData.EmailAV_NotationOutbound.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_NotationOutbound.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_NotationOutbound = sourceData.EmailAV_NotationOutbound;
            }

            if (EmailAV_OutboundSMTPPort != sourceData.EmailAV_OutboundSMTPPort)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_OutboundSMTPPort,
                    NewValue = sourceData.EmailAV_OutboundSMTPPort.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_OutboundSMTPPort.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_OutboundSMTPPort = sourceData.EmailAV_OutboundSMTPPort;
            }

            if (EmailAV_UseOtherEmailClient != sourceData.EmailAV_UseOtherEmailClient)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_UseOtherEmailClient,
                    NewValue = sourceData.EmailAV_UseOtherEmailClient.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_UseOtherEmailClient.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_UseOtherEmailClient = sourceData.EmailAV_UseOtherEmailClient;
            }

            if (EmailAV_UseOutlook != sourceData.EmailAV_UseOutlook)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_UseOutlook,
                    NewValue = sourceData.EmailAV_UseOutlook.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_UseOutlook.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_UseOutlook = sourceData.EmailAV_UseOutlook;
            }

            if (EmailAV_UseOutlookExpress != sourceData.EmailAV_UseOutlookExpress)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_EmailAV_UseOutlookExpress,
                    NewValue = sourceData.EmailAV_UseOutlookExpress.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.EmailAV_UseOutlookExpress.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.EmailAV_UseOutlookExpress = sourceData.EmailAV_UseOutlookExpress;
            }

            // Enabled is compared on its own. Dependent flags such as AllowUsersToDeactivate are
            // not cleared or forced when it changes, so each keeps whatever sourceData holds.
            if (Enabled != sourceData.Enabled)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_Enabled,
                    NewValue = sourceData.Enabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.Enabled.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.Enabled = sourceData.Enabled;
            }

            if (NotifyUserOnBlockOrQuarantineOfKnownRisk != sourceData.NotifyUserOnBlockOrQuarantineOfKnownRisk)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk,
                    NewValue = sourceData.NotifyUserOnBlockOrQuarantineOfKnownRisk.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.NotifyUserOnBlockOrQuarantineOfKnownRisk.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.NotifyUserOnBlockOrQuarantineOfKnownRisk = sourceData.NotifyUserOnBlockOrQuarantineOfKnownRisk;
            }

            if (AVCEnabled != sourceData.AVCEnabled)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_AVCEnabled,
                    NewValue = sourceData.AVCEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AVCEnabled.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.AVCEnabled = sourceData.AVCEnabled;
            }

            if (OnAccessMonitorAllFiles != sourceData.OnAccessMonitorAllFiles)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_OnAccessMonitorAllFiles,
                    NewValue = sourceData.OnAccessMonitorAllFiles.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.OnAccessMonitorAllFiles.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.OnAccessMonitorAllFiles = sourceData.OnAccessMonitorAllFiles;
            }

            if (OnAccessScanning != sourceData.OnAccessScanning)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_OnAccessScanning,
                    NewValue = sourceData.OnAccessScanning.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.OnAccessScanning.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.OnAccessScanning = sourceData.OnAccessScanning;
            }

            // PromptForActionOnSuspiciousFile is copied regardless of AVCEnabled. Any link between
            // the two is not enforced here.
            if (PromptForActionOnSuspiciousFile != sourceData.PromptForActionOnSuspiciousFile)
            {
                changeCnt.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile,
                    NewValue = sourceData.PromptForActionOnSuspiciousFile.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.PromptForActionOnSuspiciousFile.ToString(),
                    Target = string.Empty,
                    UserID = user
                });

                this.PromptForActionOnSuspiciousFile = sourceData.PromptForActionOnSuspiciousFile;
            }

            // The returned list holds sub-object entries first, in the order of the calls above,
            // followed by scalar entries in the order of the checks.
            return changeCnt;
        }
    }

}
