using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// The base class for serializing our audits
  /// </summary>
  [Serializable]
  public class AuditXmlData
  {
    /// <summary>
    /// Target separator
    /// </summary>
    public const string TARGET_DELIMITER = " ->";

    /// <summary>
    /// Default constructor - empties strings
    /// </summary>
    public AuditXmlData()
    {
      // Strings start empty rather than null, so XmlSerializer writes these attributes even when
      // unset; UserID has no default and is omitted while null.
      this.NewValue = string.Empty;
      this.ObjectGuid = string.Empty;
      this.OldValue = string.Empty;
      this.Target = string.Empty;
    }

    /// <summary>
    /// The guid (as a string) of the object type that was changed
    /// </summary>
    [XmlAttribute("ObjectGuid", DataType = "string")]
    public string ObjectGuid { get; set; }

    /// <summary>
    /// The object type that was changed
    /// </summary>
    [XmlAttribute("ObjectTypeID", DataType = "int")]
    public int ObjectTypeID { get; set; }

    /// <summary>
    /// The enum value of the ObjectTypeID
    /// </summary>
    [XmlIgnore]
    public ObjectTypeEnum ObjectType
    {
      get
      {
        // Casting does not validate, so an ID with no matching enum member is kept as a bare
        // number.
        return (ObjectTypeEnum)ObjectTypeID;
      }
      set
      {
        ObjectTypeID = (int)value;
      }
    }

    /// <summary>
    /// Gets the string representation of the object type that was changed
    /// </summary>
    [XmlIgnore]
    public string ObjectTypeString
    {
      get
      {
        return Utility.GetEnumDescription(ObjectType);
      }
    }

    /// <summary>
    /// For fields that are lists of items, this field shows the type of item
    /// <para>Example:  Field Type = Excluded Files, Object Type = Endpoint List, Target = Policy ->, Returns "Policy -> Endpoint List"</para>
    /// </summary>
    [XmlAttribute("Target", DataType = "string")]
    public string Target { get; set; }

    /// <summary>
    /// The type of field that is being updated
    /// </summary>
    [XmlAttribute("FieldID", DataType = "int")]
    public int FieldID { get; set; }

    /// <summary>
    /// The enum value of the FieldType
    /// </summary>
    [XmlIgnore]
    public PropertyNameEnum FieldType
    {
      get
      {
        return (PropertyNameEnum)FieldID;
      }
      set
      {
        FieldID = (int)value;
      }
    }

    private string _fieldTypeString = string.Empty;
    /// <summary>
    /// Gets the string representation of the type of field that is being updated
    /// </summary>
    [XmlIgnore]
    public string FieldTypeString
    {
      get
      {
        // A value set explicitly overrides the enum description; setting it back to empty restores
        // the description.
        if (_fieldTypeString != string.Empty)
        {
          return _fieldTypeString;
        }

        return Utility.GetEnumDescription(FieldType);
      }
      set
      {
        _fieldTypeString = value;
      }
    }

    /// <summary>
    /// The old value of the object
    /// </summary>
    [XmlAttribute("OldValue", DataType = "string")]
    public string OldValue { get; set; }

    /// <summary>
    /// The new value of the audited field
    /// </summary>
    [XmlAttribute("NewValue", DataType = "string")]
    public string NewValue { get; set; }

    /// <summary>
    /// The user that updated the field
    /// </summary>
    [XmlAttribute("UserID", DataType = "string")]
    public string UserID { get; set; }

    /// <summary>
    /// The date and time that the field was updated in UTC
    /// </summary>
    [XmlAttribute("ChangedAt", DataType = "dateTime")]
    public DateTime ChangedAt { get; set; }

    /// <summary>
    /// Returns the time that the field was changed in local time
    /// </summary>
    [XmlIgnore]
    public DateTime ChangedAtLocal
    {
      get
      {
        // ChangedAt is assumed UTC; a value of Unspecified kind is also treated as UTC by
        // ToLocalTime.
        return this.ChangedAt.ToLocalTime();
      }
    }
  }
}
