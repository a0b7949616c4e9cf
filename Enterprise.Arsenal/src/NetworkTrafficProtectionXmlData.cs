/*
 * Holds the network traffic protection part of a policy as XML-serializable settings: three
 * intrusion-priority actions, a port-scan logging flag, a list of disabled rule numbers and a list
 * of administrator-defined Snort rules. Update compares a source object against this one and
 * records each difference as an AuditXmlData entry stamped with the caller's GUID, time, user and
 * object type. It then copies the differing values from the source into this object. Clone builds
 * a separate copy, and RemoveTemplateRules filters the admin rule list by TemplateName.
 * SnortRuleXmlData is the element type of that list; rules are paired across objects by their Rule
 * text, ignoring case.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Clone;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Top level class for all PDN portion of NetworkTrafficProtectionXmlData ROOT
	/// </summary>
	[Serializable]
	public sealed class NetworkTrafficProtectionXmlData
	{
		#region PUBLIC PROPERTIES

		/// <summary>
		/// High Priority Intrusion setting
		/// 0 = Use the Recommendation
		/// 1 = Allow
		/// 2 = Block
		/// </summary>
		[XmlAttribute("HighPriorityIntrusionAction", DataType = "int")]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection_IDS, SettingsCategory.Firewall_BasicFirewallProtection)]
		public int HighPriorityIntrusionAction { get; set; }

		/// <summary>
		/// Medium Priority Intrusion setting - defaults to allow with an option to block or not to allow
		/// 0 = Use the Recommendation
		/// 1 = Allow
		/// 2 = Block
		/// </summary>
		[XmlAttribute("MediumPriorityIntrusionAction", DataType = "int")]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection_IDS, SettingsCategory.Firewall_BasicFirewallProtection)]
		public int MediumPriorityIntrusionAction { get; set; }

		/// <summary>
		/// Low Priority Intrusion setting
		/// 0 = Use the Recommendation
		/// 1 = Allow
		/// 2 = Block
		/// </summary>
		[XmlAttribute("LowPriorityIntrusionAction", DataType = "int")]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection_IDS, SettingsCategory.Firewall_BasicFirewallProtection)]
		public int LowPriorityIntrusionAction { get; set; }

		/// <summary>
		/// Disabled Snort Rules
		/// </summary>
		[XmlElement("DisabledIdsSnortRules", Type = typeof(int))]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection_IDS, SettingsCategory.Firewall_BasicFirewallProtection)]
		public List<int> DisabledIdsSnortRules { get; set; }

		/// <summary>
		/// Collection of Administrator Defined Snort Rules
		/// </summary>
		[XmlElement("AdminDefinedSnortRules", Type = typeof(SnortRuleXmlData))]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection_IDS, SettingsCategory.Firewall_BasicFirewallProtection)]
		public List<SnortRuleXmlData> AdminDefinedSnortRules { get; set; }

		/// <summary>
		/// whether to log port scans to windows event log/policy engine
		/// true = Yes
		/// false = Don't log port scans
		/// </summary>
		[XmlAttribute("LogPortScans", DataType = "boolean")]
		[SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
		public bool LogPortScans { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public NetworkTrafficProtectionXmlData()
		{
			// The lists are created here so that Update, Clone and RemoveTemplateRules can
			// enumerate them on a freshly built object without a null check; the three actions
			// start at 0 and port-scan logging starts off.
			this.AdminDefinedSnortRules = new List<SnortRuleXmlData>();

			this.HighPriorityIntrusionAction = 0;
			this.MediumPriorityIntrusionAction = 0;
			this.LowPriorityIntrusionAction = 0;
			this.DisabledIdsSnortRules = new List<int>();
			this.LogPortScans = false;
		}

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// Creates a copy of this object
		/// </summary>
		internal NetworkTrafficProtectionXmlData Clone()
		{
			// Each of the six settings is carried over: the scalars by value and both lists
			// through their Clone extension method.
			return new NetworkTrafficProtectionXmlData
			       	{
			       		HighPriorityIntrusionAction = HighPriorityIntrusionAction,
			       		MediumPriorityIntrusionAction = MediumPriorityIntrusionAction,
			       		LowPriorityIntrusionAction = LowPriorityIntrusionAction,
			       		LogPortScans = LogPortScans,
			       		DisabledIdsSnortRules = this.DisabledIdsSnortRules.Clone(),
			       		AdminDefinedSnortRules = this.AdminDefinedSnortRules.Clone()
			       	};
		}

		/// <summary>
		/// Method for removing Group Template Rules
		/// </summary>
		public void RemoveTemplateRules()
		{
			// Keeps only rules whose TemplateName equals string.Empty and assigns a new list; a
			// rule with a null TemplateName is dropped too, because null does not equal
			// string.Empty under string ==.
			AdminDefinedSnortRules = AdminDefinedSnortRules.Where(r => r.TemplateName == string.Empty).ToList();
		}

		//this method will retrieve the list of audit changes and update this object with the new values
		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, NetworkTrafficProtectionXmlData sourceData, ObjectTypeEnum objectType)
		{
			// Entries are appended in a fixed order: admin rule changes, then disabled rule IDs,
			// then the High, LogPortScans, Low and Medium settings; the caller receives an empty
			// list when nothing differs.
			var auditData = new List<AuditXmlData>();

			// Always 0 here; it marks where this section's entries begin, so the list replacement
			// after the two loops runs only when this section itself added something.
			var oldRuleCount = auditData.Count;

			#region AdminDefinedSnortRules

			//loop through the source data's AdminDefinedSnortRules and check for differences
			foreach (var sourceRule in sourceData.AdminDefinedSnortRules)
			{
				// Rules are paired by Rule text upper-cased on both sides, so "alert tcp any" and
				// "ALERT TCP ANY" count as the same rule; with duplicates only the first match is
				// used, and a null Rule on either side throws here.
				var targetRule = AdminDefinedSnortRules.Where(a => a.Rule.ToUpper() == sourceRule.Rule.ToUpper()).FirstOrDefault();

				// No match means the rule exists only in the source, so it is logged as added with
				// just its new text.
				if (targetRule == null)
				{
					//ADDED
					auditData.Add(new AuditXmlData()
						              {
							              ChangedAt = updatedAt,
							              FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Added,
							              NewValue = sourceRule.Rule,
							              ObjectGuid = GUID,
							              ObjectType = objectType,
							              UserID = user
						              });
				}
				else
				{
					#region CHANGED VALUES

					// Since pairing already ignores case, this fires only when the texts differ in
					// case alone, e.g. target "Alert" against source "alert"; Target is not set
					// because OldValue and NewValue already hold both texts.
					if (sourceRule.Rule != targetRule.Rule)
					{
						//RULE
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Rule,
						              	NewValue = sourceRule.Rule,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.Rule,
										UserID = user
									  });
					}

					// From here on each entry names its rule through Target, using the source's
					// Rule text, so the changed field can be tied back to a rule.
					if (sourceRule.Category != targetRule.Category)
					{
						//CATEGORY
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Category,
						              	NewValue = sourceRule.Category,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.Category,
										Target = sourceRule.Rule,
										UserID = user
									  });
					}

					// Integer and bool fields are stored in the audit entry as their ToString
					// text, e.g. a DefsRuleID of -1 becomes "-1".
					if (sourceRule.DefsRuleID != targetRule.DefsRuleID)
					{
						//DEFINITIONS RULE ID
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_DefsRuleID,
						              	NewValue = sourceRule.DefsRuleID.ToString(),
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.DefsRuleID.ToString(),
										Target = sourceRule.Rule,
										UserID = user
									  });
					}

					if (sourceRule.Enabled != targetRule.Enabled)
					{
						//ENABLED
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Enabled,
						              	NewValue = sourceRule.Enabled.ToString(),
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.Enabled.ToString(),
										Target = sourceRule.Rule,
										UserID = user
									  });
					}

					if (sourceRule.Priority != targetRule.Priority)
					{
						//PRIORITY
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Priority,
						              	NewValue = sourceRule.Priority.ToString(),
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.Priority.ToString(),
										Target = sourceRule.Rule,
										UserID = user
									  });
					}

					// A TemplateName change is audited like any other field, even though
					// RemoveTemplateRules filters on this value.
					if (sourceRule.TemplateName != targetRule.TemplateName)
					{
						//TEMPLATENAME
						auditData.Add(new AuditXmlData()
						              {
						              	ChangedAt = updatedAt,
						              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_TemplateName,
						              	NewValue = sourceRule.TemplateName,
						              	ObjectGuid = GUID,
						              	ObjectType = objectType,
						              	OldValue = targetRule.TemplateName,
										Target = sourceRule.Rule,
										UserID = user
									  });
					}

					#endregion
				}

			}

			//loop through the target data's AdminDefinedSnortRules and check for missing rules		
			foreach (var targetRule in AdminDefinedSnortRules)
			{
				// This second pass finds target rules with no case-insensitive match in the source
				// and logs them as removed, carrying only the old text.
				if (sourceData.AdminDefinedSnortRules.Where(a => a.Rule.ToUpper() == targetRule.Rule.ToUpper()).Count() == 0)
				{
					//REMOVED
					auditData.Add(new AuditXmlData()
						              {
							              ChangedAt = updatedAt,
							              FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Removed,
							              ObjectGuid = GUID,
							              ObjectType = objectType,
							              OldValue = targetRule.Rule,
							              UserID = user
						              });
				}
			}

			//nuke and replace
			if (oldRuleCount < auditData.Count)
				AdminDefinedSnortRules = sourceData.AdminDefinedSnortRules.Select(a => a.Clone()).ToList();

			#endregion

			#region DisabledIdsSnortRules

			// Any admin rule entry above made the whole list be replaced by per-rule clones of the
			// source, so no SnortRuleXmlData instance is shared with sourceData; the counter is
			// now reset so the disabled-ID section is judged only on its own entries.
			oldRuleCount = auditData.Count;

			// Disabled rule IDs are compared by membership via Contains, so order and repeat
			// counts are ignored: target [5, 7] against source [7, 5], or [5] against [5, 5],
			// yields no entries and the list is left as it was.
			foreach (var sourceItem in sourceData.DisabledIdsSnortRules)
			{
				if (!DisabledIdsSnortRules.Contains(sourceItem))
				{
					//ADDED
					auditData.Add(new AuditXmlData()
						              {
							              ChangedAt = updatedAt,
							              FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added,
							              NewValue = sourceItem.ToString(),
							              ObjectGuid = GUID,
							              ObjectType = objectType,
							              UserID = user
						              });
				}
			}

			// IDs present only in this object are logged as removed; any entry from either loop
			// then causes the list to be rebuilt from the source with Select(...).ToList(), which
			// gives this object its own List instance rather than the source's.
			foreach (var targetItem in DisabledIdsSnortRules)
			{
				if (!sourceData.DisabledIdsSnortRules.Contains(targetItem))
				{
					//REMOVED
					auditData.Add(new AuditXmlData()
						              {
							              ChangedAt = updatedAt,
							              FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed,
							              ObjectGuid = GUID,
							              ObjectType = objectType,
							              OldValue = targetItem.ToString(),
							              UserID = user
						              });
				}
			}

			//nuke and replace
			if (oldRuleCount < auditData.Count)
				DisabledIdsSnortRules = sourceData.DisabledIdsSnortRules.Select(a => a).ToList();

			#endregion

			#region OTHER FIELDS

			// The four scalar settings are each compared directly; a difference logs the old and
			// new values as text and then overwrites this object's value.
			if (HighPriorityIntrusionAction != sourceData.HighPriorityIntrusionAction)
			{
				//RULE
				auditData.Add(new AuditXmlData()
				              {
				              	ChangedAt = updatedAt,
				              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction,
				              	NewValue = sourceData.HighPriorityIntrusionAction.ToString(),
				              	ObjectGuid = GUID,
				              	ObjectType = objectType,
				              	OldValue = HighPriorityIntrusionAction.ToString(),
				              	UserID = user
				              });

				// The assignment comes after the entry is built; swapping these two steps would
				// log the new value as both OldValue and NewValue.
				HighPriorityIntrusionAction = sourceData.HighPriorityIntrusionAction;
			}

			// A bool appears in the entry as "True" or "False" from bool.ToString.
			if (LogPortScans != sourceData.LogPortScans)
			{
				//RULE
				auditData.Add(new AuditXmlData()
				              {
				              	ChangedAt = updatedAt,
				              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_LogPortScans,
				              	NewValue = sourceData.LogPortScans.ToString(),
				              	ObjectGuid = GUID,
				              	ObjectType = objectType,
				              	OldValue = LogPortScans.ToString(),
				              	UserID = user
				              });

				LogPortScans = sourceData.LogPortScans;
			}

			if (LowPriorityIntrusionAction != sourceData.LowPriorityIntrusionAction)
			{
				//RULE
				auditData.Add(new AuditXmlData()
				              {
				              	ChangedAt = updatedAt,
				              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction,
				              	NewValue = sourceData.LowPriorityIntrusionAction.ToString(),
				              	ObjectGuid = GUID,
				              	ObjectType = objectType,
				              	OldValue = LowPriorityIntrusionAction.ToString(),
				              	UserID = user
				              });

				LowPriorityIntrusionAction = sourceData.LowPriorityIntrusionAction;
			}

			if (MediumPriorityIntrusionAction != sourceData.MediumPriorityIntrusionAction)
			{
				//RULE
				auditData.Add(new AuditXmlData()
				              {
				              	ChangedAt = updatedAt,
				              	FieldType = PropertyNameEnum.NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction,
				              	NewValue = sourceData.MediumPriorityIntrusionAction.ToString(),
				              	ObjectGuid = GUID,
				              	ObjectType = objectType,
				              	OldValue = MediumPriorityIntrusionAction.ToString(),
				              	UserID = user
				              });

				MediumPriorityIntrusionAction = sourceData.MediumPriorityIntrusionAction;
			}

			#endregion

			// This object now carries the source's differing values; the returned list is the only
			// record of what they were before.
			return auditData;
		}

		#endregion
	}

	/// <summary>
	/// represents a consolidated snort rule
	/// </summary>
	[Serializable]
	public sealed class SnortRuleXmlData : ICloneable<SnortRuleXmlData>
	{
		#region PROPERTIES

		/// <summary>
		/// Definiation Rule Id
		/// </summary>
		[XmlAttribute("DefsRuleID", DataType = "int")]
		public int DefsRuleID { get; set; }

		/// <summary>
		/// Enabled flag
		/// </summary>
		[XmlAttribute("Enabled", DataType = "boolean")]
		public bool Enabled { get; set; }

		/// <summary>
		/// Template Name
		/// </summary>
		[XmlAttribute("TemplateName", DataType = "string")]
		public string TemplateName { get; set; }

		/// <summary>
		/// Category Name
		/// </summary>
		[XmlAttribute("Category", DataType = "string")]
		public string Category { get; set; }

		/// <summary>
		/// Snort Rule
		/// </summary>
		[XmlAttribute("Rule", DataType = "string")]
		public string Rule { get; set; }

		/// <summary>
		/// Priority Level Enum
		/// </summary>
		[XmlAttribute("Priority", DataType = "int")]
		public int Priority { get; set; }

		/// <summary>
		/// Priority Description
		/// </summary>
		public string PriorityDescription
		{
			get
			{
				// Has no setter, so XmlSerializer leaves it out; each read casts the stored
				// Priority int to SnortRulePriorityLevelEnum and passes it to
				// Utility.GetEnumDescription.
				return Utility.GetEnumDescription((SnortRulePriorityLevelEnum)this.Priority);
			}
		}

		#endregion

		/// <summary>
		/// Key looked up in Resource.ResourceManager to give a new rule its initial Rule text.
		/// </summary>
		public const string NEWRULE = "Const_String_NEWRULE";

		#region Constructor

		public SnortRuleXmlData()
		{
			// These defaults stand for a rule built in code, and for any attribute missing when
			// XmlSerializer builds one: DefsRuleID -1, enabled, TemplateName and Category empty,
			// priority 0.
			DefsRuleID = -1;
			Enabled = true;
			TemplateName = string.Empty;
			Category = string.Empty;
			// Rule text comes from the resource lookup, so two fresh rules share the same text and
			// Update would pair both with the same first match.
			Rule = Resource.ResourceManager[NEWRULE];
			Priority = 0;
		}

		#endregion

		#region PUBLIC METHODS

		public SnortRuleXmlData Clone()
		{
			// All six stored fields are copied into a new instance; strings are immutable, so
			// sharing them does not tie the copy to this rule.
			return new SnortRuleXmlData()
			{
				DefsRuleID = DefsRuleID,
				Enabled = Enabled,
				Category = Category,
				Priority = Priority,
				Rule = Rule,
				TemplateName = TemplateName
			};

		}

		#endregion
	}
}
