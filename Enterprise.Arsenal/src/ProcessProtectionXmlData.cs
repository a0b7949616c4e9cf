/*
 * Holds the process protection part of a policy: three code-injection flags, a range-limited
 * action for unknown injectors, and a list of allowed injectors keyed by file path.
 * ProcessProtectionXmlData.Update first lets AllowedInjectorsXmlData.Update compare the lists and,
 * on any difference, replace the injector list. It then compares each scalar setting, logging an
 * AuditXmlData entry with old and new text and copying the source value over. Clone at each level
 * builds new instances, so a copy shares no container or entry object with the original, and
 * RemoveTemplateRules filters the injector list by TemplateName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Holds the Firewall Applications Protection
	/// Note:  See AllowedInjectors
	/// </summary>
	[Serializable]
	public sealed class ProcessProtectionXmlData
	{
		#region Private Members

		/// <summary>
		/// Backing field for UnknownInjectorAction; it is written only through the property setter,
		/// so it stays within 0 to 3.
		/// </summary>
		private int _unknownInjectorAction;

		#endregion

		#region PUBLIC PROPERTIES

		/// <summary>
		/// whether to be aggressive when using injector protection
		/// true = Enabled
		/// </summary>
		[XmlAttribute("BlockCodeInjectionEnabled", DataType = "boolean")]
		public bool BlockCodeInjectionEnabled { get; set; }

		/// <summary>
		/// whether to log malicious code injection attempts
		/// false = Use the Recommendations
		/// true = Yes
		/// </summary>
		[SettingsCategory(SettingsCategory.Firewall_AdvancedFirewallProtection, SettingsCategory.Firewall)]
		[XmlAttribute("LogCodeInjectionAttempts", DataType = "boolean")]
		public bool LogCodeInjectionAttempts { get; set; }

		/// <summary>
		/// whether to notify user of malicious code injection attempts
		/// true = Yes
		/// </summary>
		[XmlAttribute("NotifyUserOfInjectionAttempts", DataType = "boolean")]
		public bool NotifyUserOfInjectionAttempts { get; set; }

		/// <summary>
		/// what to do with unknown injector causes
		/// 0 = Use the Recommendation
		/// 1 = Continue Program
		/// 2 = Terminate Program
		/// 3 = Quarantine
		/// </summary>
		[SettingsCategory(SettingsCategory.Firewall_AdvancedFirewallProtection_ProcessProtection, SettingsCategory.Firewall_AdvancedFirewallProtection)]
		[XmlAttribute("UnknownInjectorAction", DataType = "int")]
		public int UnknownInjectorAction
		{
			get
			{
				return this._unknownInjectorAction;
			}
			// Out-of-range values fall back to 0 instead of throwing: setting 7 or -1 stores 0,
			// and because XmlSerializer goes through this setter, an out-of-range attribute in XML
			// also loads as 0.
			set
			{
				//limit ranges
				if (value >= 0 && value <= 3)
					this._unknownInjectorAction = value;
				else
					this._unknownInjectorAction = 0;
			}
		}
		
		/// <summary>
		/// Firewall list of allowed injectors
		/// </summary>
		[XmlElement("AllowedInjectors", Type = typeof(AllowedInjectorsXmlData))]
		[SettingsCategory(SettingsCategory.Firewall_AdvancedFirewallProtection_ProcessProtection, SettingsCategory.Firewall_AdvancedFirewallProtection)]
		public AllowedInjectorsXmlData AllowedInjectors { get; set; }

		#endregion

		#region CONSTRUCTOR

		public ProcessProtectionXmlData()
		{
			// BlockCodeInjectionEnabled and NotifyUserOfInjectionAttempts are left at the bool
			// default of false; AllowedInjectors is created so that Clone and Update can use it
			// without a null check.
			this.LogCodeInjectionAttempts = false;
			this.UnknownInjectorAction = 0;
			this.AllowedInjectors = new AllowedInjectorsXmlData();
		}

		#endregion

		#region Methods

		internal ProcessProtectionXmlData Clone()
		{
			// UnknownInjectorAction passes through the setter, which keeps the already-limited
			// value unchanged; AllowedInjectors.Clone gives the copy its own list and entries.
			return new ProcessProtectionXmlData
			{
				BlockCodeInjectionEnabled = BlockCodeInjectionEnabled,
				LogCodeInjectionAttempts = LogCodeInjectionAttempts,
				NotifyUserOfInjectionAttempts = NotifyUserOfInjectionAttempts,
				UnknownInjectorAction = UnknownInjectorAction,
				AllowedInjectors = AllowedInjectors.Clone()
			};
		}

		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ProcessProtectionXmlData sourceData, ObjectTypeEnum objectType)
		{
            
            List<AuditXmlData> auditData = new List<AuditXmlData>();
            // Injector differences are collected first, so their entries come before the scalar
            // ones; this call also replaces this object's injector list when it finds any
            // difference, and it throws if either side's AllowedInjectors is null.
            auditData.AddRange(AllowedInjectors.Update(GUID, updatedAt, user, sourceData.AllowedInjectors, objectType));

            //RULE
            if (BlockCodeInjectionEnabled != sourceData.BlockCodeInjectionEnabled)
            {
                // The entry is built before the assignment below so that OldValue captures the
                // current value.
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ProcessProtectionXmlData_BlockCodeInjectionEnabled,
                    NewValue = sourceData.BlockCodeInjectionEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = BlockCodeInjectionEnabled.ToString(),
                    UserID = user
                });

                BlockCodeInjectionEnabled = sourceData.BlockCodeInjectionEnabled;
            }

            //RULE
            if (LogCodeInjectionAttempts != sourceData.LogCodeInjectionAttempts)
            {
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ProcessProtectionXmlData_LogCodeInjectionAttempts,
                    NewValue = sourceData.LogCodeInjectionAttempts.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogCodeInjectionAttempts.ToString(),
                    UserID = user
                });

                LogCodeInjectionAttempts = sourceData.LogCodeInjectionAttempts;
            }

            //RULE
            if (NotifyUserOfInjectionAttempts != sourceData.NotifyUserOfInjectionAttempts)
            {
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ProcessProtectionXmlData_NotifyUserOfInjectionAttempts,
                    NewValue = sourceData.NotifyUserOfInjectionAttempts.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = NotifyUserOfInjectionAttempts.ToString(),
                    UserID = user
                });

                NotifyUserOfInjectionAttempts = sourceData.NotifyUserOfInjectionAttempts;
            }

            //RULE
            if (UnknownInjectorAction != sourceData.UnknownInjectorAction)
            {
                // Both sides are read through the getter, so each value is already within 0 to 3
                // and the assignment below stores it unchanged.
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.ProcessProtectionXmlData_UnknownInjectorAction,
                    NewValue = sourceData.UnknownInjectorAction.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = UnknownInjectorAction.ToString(),
                    UserID = user
                });

                UnknownInjectorAction = sourceData.UnknownInjectorAction;
            }

			// The list is empty when nothing differs, and in that case this object is left
			// untouched.
			return auditData;
		}

		#endregion
	}

	/// <summary>
	/// Holds collection of allowed injectors
	/// </summary>
	[Serializable]
	public sealed class AllowedInjectorsXmlData
	{
		#region Constructors

		public AllowedInjectorsXmlData()
		{
			// The list starts empty; XmlSerializer fills it from AllowedInjector elements when
			// loading.
			List = new List<AllowedInjectorXmlData>();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Allowed Injector List
		/// </summary>
		[XmlElement("AllowedInjector", Type = typeof(AllowedInjectorXmlData))]
		public List<AllowedInjectorXmlData> List { get; set; }

		#endregion

		#region METHODS

		public AllowedInjectorsXmlData Clone()
		{
			AllowedInjectorsXmlData ret = new AllowedInjectorsXmlData();

			// Each entry is cloned into the new container, so editing the copy's entries does not
			// affect this object.
			foreach (AllowedInjectorXmlData app in List)
			{
				ret.List.Add(app.Clone());
			}

			return ret;
		}

		public void RemoveTemplateRules()
		{
			// Keeps only injectors whose TemplateName equals string.Empty; a null TemplateName is
			// dropped as well.
			List = List.Where(r => r.TemplateName == string.Empty).ToList();
		}

		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AllowedInjectorsXmlData sourceData, ObjectTypeEnum objectType)
		{
			// Unlike the Snort rule comparison, this method starts from an empty list, so any
			// entry at all triggers the list replacement at the end.
			var auditData = new List<AuditXmlData>();

			#region AllowedInjectors

			//loop through the source data's AllowedInjectors and check for differences
			foreach (var sourceItem in sourceData.List)
			{
				// Injectors are paired by InjectorFilePath upper-cased on both sides; the first
				// match wins, and a null path on either side throws.
				var targetItem = List.Where(a => a.InjectorFilePath.ToUpper() == sourceItem.InjectorFilePath.ToUpper()).FirstOrDefault();

				// A source path with no match is logged as added, with only the path as NewValue.
				if (targetItem == null)
				{
					//ADDED
					auditData.Add(new AuditXmlData()
					              {
									  ChangedAt = updatedAt,
									  FieldType = PropertyNameEnum.AllowedInjectorsXmlData_Added,
									  NewValue = sourceItem.InjectorFilePath,
									  ObjectGuid = GUID,
									  ObjectType = objectType,
									  UserID = user
					              });
				}
				else
				{
					#region CHANGED VALUES

					// This fires only when the paths differ in case alone, e.g. "C:\Tools\a.exe"
					// against "c:\tools\a.exe"; the entry has no Target because both paths are
					// already in OldValue and NewValue.
					if (sourceItem.InjectorFilePath != targetItem.InjectorFilePath)
					{
						//INJECTOR FILE PATH
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.AllowedInjectorsXmlData_InjectorFilePath,
						              	NewValue = sourceItem.InjectorFilePath,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetItem.InjectorFilePath,
						              	UserID = user
						              });
					}

					// InjectorMD5 has no field of its own, so a change to it is logged under the
					// allowed injectors field; the entry also makes the list be replaced below.
					if (sourceItem.InjectorMD5 != targetItem.InjectorMD5)
					{
						//INJECTOR MD5
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.AllowedInjectorXmlData_AllowedInjectors,
						              	NewValue = sourceItem.InjectorMD5,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetItem.InjectorMD5,
										Target = sourceItem.InjectorFilePath,
						              	UserID = user
						              });
					}

					// Name and template changes identify the injector through Target, using the
					// source's path.
					if (sourceItem.InjectorName != targetItem.InjectorName)
					{
						//INJECTOR NAME
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.AllowedInjectorsXmlData_InjectorName,
						              	NewValue = sourceItem.InjectorName,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetItem.InjectorName,
										Target = sourceItem.InjectorFilePath,
						              	UserID = user
						              });
					}

					if (sourceItem.TemplateName != targetItem.TemplateName)
					{
						//TEMPLATENAME
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.AllowedInjectorsXmlData_TemplateName,
						              	NewValue = sourceItem.TemplateName,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetItem.TemplateName,
										Target = sourceItem.InjectorFilePath,
						              	UserID = user
						              });
					}

					#endregion
				}
			}

			//loop through the target data's AllowedInjectors and check for missing rules		
			foreach (var targetItem in List)
			{
				// This second pass logs target injectors whose path has no case-insensitive match
				// in the source. If either pass added anything, the list is then rebuilt from
				// clones of the source entries, so no entry object is shared with sourceData.
				if (sourceData.List.Where(a => a.InjectorFilePath.ToUpper() == targetItem.InjectorFilePath.ToUpper()).Count() == 0)
				{
					//REMOVED
					auditData.Add(new AuditXmlData()
					              {
					              	ChangedAt = updatedAt,
					              	FieldType = PropertyNameEnum.AllowedInjectorsXmlData_Removed,
					              	ObjectGuid = GUID,
					              	ObjectType = objectType,
					              	OldValue = targetItem.InjectorFilePath,
					              	UserID = user
					              });
				}
			}

			//nuke and replace
			if (auditData.Count > 0)
				List = sourceData.List.Select(a => a.Clone()).ToList();

			#endregion

			// ProcessProtectionXmlData.Update places these entries ahead of its own.
			return auditData;
		}

		#endregion
	}

	/// <summary>
	/// Holds details of an Allowed Injector
	/// </summary>
	[Serializable]
	public sealed class AllowedInjectorXmlData
	{
		/// <summary>
		/// Key looked up in Resource.ResourceManager for the initial InjectorName of a new entry.
		/// </summary>
		public const string NEWINJECTORNAME = "Const_String_NEWNAME";

		#region PROPERTIES

		/// <summary>
		/// Template Name
		/// </summary>
		[XmlAttribute("TemplateName", DataType = "string")]
		public string TemplateName { get; set; }

		/// <summary>
		/// Allowed Injector Name
		/// </summary>
		[XmlAttribute("InjectorName", DataType = "string")]
		public string InjectorName { get; set; }

		/// <summary>
		/// Allowed Injector Path
		/// </summary>
		[XmlAttribute("InjectorFilePath", DataType = "string")]
		public string InjectorFilePath { get; set; }

		/// <summary>
		/// Md5
		/// </summary>
		[XmlAttribute("InjectorMD5", DataType = "string")]
		public string InjectorMD5 { get; set; }

		#endregion

		#region Constructors

		public AllowedInjectorXmlData()
		{
			// TemplateName, InjectorFilePath and InjectorMD5 start as string.Empty rather than
			// null, so RemoveTemplateRules keeps a fresh entry and the ToUpper pairing in Update
			// does not throw on its path.
			TemplateName = string.Empty;
			InjectorName = Resource.ResourceManager[NEWINJECTORNAME];
			InjectorFilePath = string.Empty;
			InjectorMD5 = string.Empty;
		}

		#endregion

		#region METHODS

		internal AllowedInjectorXmlData Clone()
		{
			// All four strings are copied into a new instance.
			return new AllowedInjectorXmlData
			{
				TemplateName = TemplateName,
				InjectorFilePath = InjectorFilePath,
				InjectorName = InjectorName,
				InjectorMD5 = InjectorMD5
			};
		}

		#endregion
	}
}
