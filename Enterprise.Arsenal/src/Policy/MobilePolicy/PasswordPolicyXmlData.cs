namespace Enterprise.Arsenal.Policy.MobilePolicy
{
    #region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using Enterprise.Arsenal.Data.Extensions;
	using Enterprise.Arsenal.Policy.Extensions;

    #endregion

    /// <summary>
    /// This class reflects the xml data for Mobile Password policy.
    /// </summary>
    [Serializable()]
    [DataContract]
    public sealed class PasswordPolicyXmlData : MobilePolicyBase
    {
        /// <summary>
        /// [Boolean] Whether or not the use of simple passcodes (repeated or sequential characters) is allowed on the device.<br></br>
        /// If false, passcodes must be complex (the number of non-alphanumeric characters must reach the minComplexChars number).
        /// This corresponds to the setting “Always enforce strong passcode.”
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private bool? allowSimple
        {
            // This is the JSON-only view of allowSimplePolicy. It has a value only while forcePIN
            // is true; otherwise it is null, and EmitDefaultValue=false drops the key. Example:
            // forcePIN false and allowSimplePolicy true give no allowSimple key at all.
            get
            {
                if (this.forcePIN)
                {
                    return this.allowSimplePolicy;
                }
                return null;
            }
            // This setter is empty because the data contract serializer needs a setter on a
            // DataMember property. Any value read into it is discarded, so allowSimplePolicy is
            // the only stored copy.
            set { }

        }

        /// <summary>
        /// [Boolean] Gets or sets whether or not the use of simple passcodes (repeated or sequential characters) is allowed on the device.<br></br>
        /// If false, passcodes must be complex (the number of non-alphanumeric characters must reach the minComplexChars number).
        /// This corresponds to the setting “Always enforce strong passcode.”
        /// </summary>
        [XmlElement("allowSimplePolicy")]
        public bool allowSimplePolicy
        {
            // This is stored in XML regardless of forcePIN, so the choice survives turning the
            // passcode requirement off and on. It has no DataMember, so it reaches JSON only
            // through allowSimple.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether or not the iOS device requires a passcode to unlock.
        /// </summary>
        [XmlElement("forcePIN")]
        [DataMember]
        public bool forcePIN
        {
            // This also gates allowSimple and requireAlphanumeric, not just its own key.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the policy should be enforced.
        /// </summary>
        [XmlAttribute("EnableMaxFailedAttempts", DataType = "boolean")]
        public bool EnableMaxFailedAttempts
        {
            // This is written as an XML attribute on the policy element. It controls only whether
            // maxFailedAttempts is emitted; maxFailedAttemptsPolicy keeps its value while this is
            // false.
            get;
            set;
        }

        /// <summary>
        /// [Integer] ('maxFailedAttempts' -- 0 to 11 inclusive or None) Defines how many failed attempts to entering the passcode are allowed before the device is erased.
        /// If this value is None, the device will not be erased. Corresponds to the setting “Max failed attempts” in the ActiveSync protocol.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private int? maxFailedAttempts
        {
            get
            {
                // Example: the flag on with maxFailedAttemptsPolicy 10 emits maxFailedAttempts 10.
                // The flag off emits nothing, and the stored 10 comes back when the flag is turned
                // on again.
                if (this.EnableMaxFailedAttempts)
                {
                    return this.maxFailedAttemptsPolicy;
                }
                return null;
            }
            // This setter is ignored for the same reason as allowSimple's setter.
            set { }
        }

        /// <summary>
        /// [Integer] ('maxFailedAttempts' -- 0 to 11 inclusive or None) Defines how many failed attempts to entering the passcode are allowed before the device is erased.
        /// If this value is None, the device will not be erased. Corresponds to the setting “Max failed attempts” in the ActiveSync protocol.
        /// </summary>
        [XmlElement("maxFailedAttemptsPolicy")]
        public int maxFailedAttemptsPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies how soon the device must be unlocked using the passcode when the device is turned on.
        /// Gracetime between device lock and request for passcode: Immediately/1 min/5 mins/15 mins/1 hr/4 hrs
        /// </summary>
        [XmlElement("maxGracePeriod")]
        public int maxGracePeriod
        {
            get;
            set;
        }

        /// <summary>
        /// [Integer] (0 to 60 inclusive or None) After this number of minutes, the device will be locked and the passcode must be entered to unlock it.
        ///  If there is no value, there is no limit to the length of time the device can remain locked.
        /// Corresponds to the ActiveSync passcode policy “Device lockout.”
        ///  Minimum number of mins of inactivity before system-initiated autolock../1 min/ 2mins/3/.../1 hr
        /// </summary>
        [XmlElement("maxInactivity")]
        public int maxInactivity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the policy should be enforced.
        /// </summary>
        [XmlAttribute("EnableMaxPasscodeAgeInDays", DataType = "boolean")]
        public bool EnableMaxPasscodeAgeInDays
        {
            get;
            set;
        }

        /// <summary>
        /// [Integer] ('maxPINAgeInDays' -- 0 to 730 inclusive or None) After this many days have passed since configuration, the user is required to change the passcode. If there is no value, there is no maximum age.
        /// </summary>
        [DataMember(Name = "maxPINAgeInDays", EmitDefaultValue = false)]
        private int? maxPinAgeInDays
        {
            get
            {
                // The value is null, and so omitted from JSON, unless EnableMaxPasscodeAgeInDays
                // is set. maxPINAgeInDaysPolicy keeps its stored value either way.
                if (this.EnableMaxPasscodeAgeInDays)
                {
                    return this.maxPINAgeInDaysPolicy;
                }
                return null;
            }
            set { }
        }

        /// <summary>
        /// [Integer] ('maxPINAgeInDays' -- 0 to 730 inclusive or None) After this many days have passed since configuration, the user is required to change the passcode. If there is no value, there is no maximum age.
        /// </summary>
        [XmlElement("maxPINAgeInDaysPolicy")]
        public int maxPINAgeInDaysPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the policy should be enforced.
        /// </summary>
        [XmlAttribute("EnableMinNonAlphanumericChars", DataType = "boolean")]
        public bool EnableMinNonAlphanumericChars
        {
            get;
            set;
        }

        /// <summary>
        /// [Integer] (0 to 4 [not including 0 or 4] or None) Defines the minimum number of complex characters that a passcode must contain.
        /// These are examples of complex characters: &$#£!. This corresponds to the setting “Minimum complex characters.”
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private int? minComplexChars
        {
            get
            {
                // This uses the same gating as maxFailedAttempts, keyed on
                // EnableMinNonAlphanumericChars.
                if (this.EnableMinNonAlphanumericChars)
                {
                    return this.minComplexCharsPolicy;
                }
                return null;
            }
            set { }
        }

        /// <summary>
        /// [Integer] (0 to 4 [not including 0 or 4] or None) Defines the minimum number of complex characters that a passcode must contain.
        /// These are examples of complex characters: &$#£!. This corresponds to the setting “Minimum complex characters.”
        /// </summary>
        [XmlElement("minComplexCharsPolicy")]
        public int minComplexCharsPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the policy should be enforced.
        /// </summary>
        [XmlAttribute("EnableMinPasscodeLength", DataType = "boolean")]
        public bool EnableMinPasscodeLength
        {
            get;
            set;
        }

        /// <summary>
        /// [Integer] ( 1 to 16 inclusive) Defines the minimum number of characters a passcode must contain.
        ///  This corresponds to the setting “Minimum passcode length.”
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private int? minLength
        {
            get
            {
                // minLengthPolicy is emitted only while EnableMinPasscodeLength is true. With the
                // defaults, 4 and the flag on, this gives minLength 4.
                if (this.EnableMinPasscodeLength)
                {
                    return this.minLengthPolicy;
                }
                return null;
            }
            set { }
        }

        /// <summary>
        /// [Integer] ( 1 to 16 inclusive) Defines the minimum number of characters a passcode must contain.
        /// This corresponds to the setting “Minimum passcode length.”
        /// </summary>
        [XmlElement("minLengthPolicy")]
        public int minLengthPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// [Boolean] Defines whether a passcode needs to contain letters as well as numbers (alphanumeric).
        /// Note that simple letters are allowed if this setting is enabled. This corresponds to the setting “Require alphanumeric passcode.”
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private bool? requireAlphanumeric
        {
            get
            {
                // This is gated on forcePIN rather than a dedicated enable flag, matching
                // allowSimple.
                if (this.forcePIN)
                {
                    return this.requireAlphanumericPolicy;
                }
                return null;
            }
            set { }

        }

        /// <summary>
        /// [Boolean] Defines whether a passcode needs to contain letters as well as numbers (alphanumeric).
        /// Note that simple letters are allowed if this setting is enabled.
        /// This corresponds to the setting “Require alphanumeric passcode.”
        /// </summary>
        [XmlElement("requireAlphanumericPolicy")]
        public bool requireAlphanumericPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// Implements the default constructor for Mobile password policy class.
        /// </summary>
        public PasswordPolicyXmlData()
        {
            this.PayloadDescription = "Configured security-related items.";
            this.PayloadDisplayName = "Passcode";
            this.PayloadIdentifier = Guid.NewGuid().ToString();
            // Both identifiers start as the same fresh GUID, so each new instance gets its own.
            this.PayloadUUID = this.PayloadIdentifier;
            this.PayloadType = "com.apple.mobiledevice.passwordpolicy";
            this.PayloadVersion = 1;
            // A new policy requires a passcode and allows simple ones. It wipes after 10 failures,
            // expires passcodes after 180 days, and needs at least 1 complex character and length
            // 4, each with its enable flag on.
            this.allowSimplePolicy = true;
            this.forcePIN = true;
            this.EnableMaxFailedAttempts = true;
            this.maxFailedAttemptsPolicy = 10;
            this.maxGracePeriod = 0;
            this.maxInactivity = 5;
            this.EnableMaxPasscodeAgeInDays = true;
            this.maxPINAgeInDaysPolicy = 180;
            this.EnableMinNonAlphanumericChars = true;
            this.minComplexCharsPolicy = 1;
            this.EnableMinPasscodeLength = true;
            this.minLengthPolicy = 4;
            this.requireAlphanumericPolicy = false;
        }

        /// <summary>
        /// Gets the Json representation of Password policy object
        /// </summary>
        /// <returns>Json string</returns>
        public string GetJsonString()
        {
            // The JSON carries only DataMember members. Each gated key appears only when its flag
            // is on; the *Policy and Enable* properties are not written themselves.
            return this.ToJSON<PasswordPolicyXmlData>();
        }

        /// <summary>
        /// Gets Password policy object from Json string.
        /// </summary>
        /// <param name="jsonString">Password policy data.</param>
        /// <returns>Password policy object.</returns>
        public PasswordPolicyXmlData FromJsonString(string jsonString)
        {
            // The gated members have empty setters, so values read from JSON into them are not
            // kept. Of this class's passcode settings, only forcePIN is restored this way.
            return this.FromJSON<PasswordPolicyXmlData>(jsonString);
        }

        /// <summary>
        /// Clones Password policy object
        /// </summary>
        /// <returns>Password policy object. </returns>
        public PasswordPolicyXmlData Clone()
        {
            // No new PayloadIdentifier or PayloadUUID is assigned here, unlike the WiFi clone, so
            // the copy carries whatever identifiers CloneObject leaves.
            return this.CloneObject<PasswordPolicyXmlData>();
        }

        /// <summary>
        /// Updates Password policy object
        /// </summary>
        /// <param name="GUID">Object GUID.</param>
        /// <param name="updatedAt">Date this change was noticed.</param>
        /// <param name="user">User that made this change.</param>
        /// <param name="sourceData">Data to update from.</param>
        /// <seealso cref="PasswordPolicyXmlData"/>
        /// <returns>List of changed fields for this policy.</returns>
        public List<Audit.AuditXmlData> Update(string GUID, DateTime updatedAt, string user, PasswordPolicyXmlData sourceData)
        {
            // Each audited field of sourceData is compared with this object. A change is recorded,
            // then the new value is copied. Only differing fields produce entries, so identical
            // data returns an empty list and changes nothing. Payload fields are neither compared
            // nor copied. A null sourceData throws at the first comparison.
            List<Audit.AuditXmlData> changes = new List<Audit.AuditXmlData>();

            // Enable flags are compared first, so entries always follow this fixed order rather
            // than the order of editing.
            if (this.EnableMaxFailedAttempts != sourceData.EnableMaxFailedAttempts)
            {
                // The entry is built before the assignment below so OldValue holds the prior
                // value. Assigning first would record the new value as both old and new. Values
                // are ToString output, for example "True" or "10".
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSEnableMaxFailedAttempts,
                    NewValue = sourceData.EnableMaxFailedAttempts.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.EnableMaxFailedAttempts.ToString(),
                    UserID = user
                });
                this.EnableMaxFailedAttempts = sourceData.EnableMaxFailedAttempts;
            }

            if (this.EnableMaxPasscodeAgeInDays != sourceData.EnableMaxPasscodeAgeInDays)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSEnableMaxPasscodeAgeInDays,
                    NewValue = sourceData.EnableMaxPasscodeAgeInDays.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.EnableMaxPasscodeAgeInDays.ToString(),
                    UserID = user
                });
                this.EnableMaxPasscodeAgeInDays = sourceData.EnableMaxPasscodeAgeInDays;
            }

            if (this.EnableMinNonAlphanumericChars != sourceData.EnableMinNonAlphanumericChars)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSEnableMinNonAlphanumericChars,
                    NewValue = sourceData.EnableMinNonAlphanumericChars.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.EnableMinNonAlphanumericChars.ToString(),
                    UserID = user
                });
                this.EnableMinNonAlphanumericChars = sourceData.EnableMinNonAlphanumericChars;
            }

            if (this.EnableMinPasscodeLength != sourceData.EnableMinPasscodeLength)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSEnableMinPasscodeLength,
                    NewValue = sourceData.EnableMinPasscodeLength.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.EnableMinPasscodeLength.ToString(),
                    UserID = user
                });
                this.EnableMinPasscodeLength = sourceData.EnableMinPasscodeLength;
            }

            if (this.allowSimplePolicy != sourceData.allowSimplePolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodeAllowSimple,
                    NewValue = sourceData.allowSimplePolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.allowSimplePolicy.ToString(),
                    UserID = user
                });
                this.allowSimplePolicy = sourceData.allowSimplePolicy;
            }

            if (this.forcePIN != sourceData.forcePIN)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodeforcePIN,
                    NewValue = sourceData.forcePIN.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.forcePIN.ToString(),
                    UserID = user
                });
                this.forcePIN = sourceData.forcePIN;
            }

            if (this.maxFailedAttemptsPolicy != sourceData.maxFailedAttemptsPolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodemaxFailedAttempts,
                    NewValue = sourceData.maxFailedAttemptsPolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.maxFailedAttemptsPolicy.ToString(),
                    UserID = user
                });
                this.maxFailedAttemptsPolicy = sourceData.maxFailedAttemptsPolicy;
            }

            if (this.maxGracePeriod != sourceData.maxGracePeriod)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodemaxGracePeriod,
                    NewValue = sourceData.maxGracePeriod.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.maxGracePeriod.ToString(),
                    UserID = user
                });
                this.maxGracePeriod = sourceData.maxGracePeriod;
            }

            if (this.maxInactivity != sourceData.maxInactivity)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodemaxInactivity,
                    NewValue = sourceData.maxInactivity.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.maxInactivity.ToString(),
                    UserID = user
                });
                this.maxInactivity = sourceData.maxInactivity;
            }

            if (this.maxPINAgeInDaysPolicy != sourceData.maxPINAgeInDaysPolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodemaxPINAgeInDaysPolicy,
                    NewValue = sourceData.maxPINAgeInDaysPolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.maxPINAgeInDaysPolicy.ToString(),
                    UserID = user
                });
                this.maxPINAgeInDaysPolicy = sourceData.maxPINAgeInDaysPolicy;
            }

            if (this.minComplexCharsPolicy != sourceData.minComplexCharsPolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodeminComplexChars,
                    NewValue = sourceData.minComplexCharsPolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.minComplexCharsPolicy.ToString(),
                    UserID = user
                });
                this.minComplexCharsPolicy = sourceData.minComplexCharsPolicy;
            }

            if (this.minLengthPolicy != sourceData.minLengthPolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscodeminLength,
                    NewValue = sourceData.minLengthPolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.minLengthPolicy.ToString(),
                    UserID = user
                });
                this.minLengthPolicy = sourceData.minLengthPolicy;
            }

            if (this.requireAlphanumericPolicy != sourceData.requireAlphanumericPolicy)
            {
                changes.Add(new Audit.AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.IOSPasscoderequireAlphanumeric,
                    NewValue = sourceData.requireAlphanumericPolicy.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.requireAlphanumericPolicy.ToString(),
                    UserID = user
                });
                this.requireAlphanumericPolicy = sourceData.requireAlphanumericPolicy;
            }

            // Every entry shares the given GUID, updatedAt and user, and ObjectType is always
            // Policy.
            return changes;
        }


    }
}
