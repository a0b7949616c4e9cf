using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// Event args for when auditable objects are changed
  /// </summary>
  public class PropertyChangedEventArgs : EventArgs
  {
    /// <summary>
    /// The type of property that was changed
    /// </summary>
    public PropertyNameEnum PropertyNameEnum;
    /// <summary>
    /// Target of field to be audited.  Like policy name, platform group, etc.
    /// </summary>
    public string Target;
    /// <summary>
    /// The old value of the property
    /// </summary>
    public string OldValue;
    /// <summary>
    /// The new value of the property
    /// </summary>
    public string Value;

    /// <summary>
    /// When processing PropertyChangedEventArgs, the targets are appended so that we
    /// know the full query to the field.
    /// <para>Example:  FieldType = Excluded Files, ObjectType = Policy List, Target = Policy ->Endpoint List</para>
    /// </summary>
    /// <param name="target"></param>
    public void PrependTarget(string target)
    {
      // Null and empty targets are both replaced outright, so no leading delimiter appears.
      if (string.IsNullOrEmpty(this.Target))
      {
        this.Target = target;
        return;
      }

      // Outer targets go in front, for example "Endpoint List" then prepending "Policy" gives
      // "Policy ->Endpoint List".
      this.Target = target + AuditXmlData.TARGET_DELIMITER + this.Target;
    }

    /// <summary>
    /// Creates an audit entry for the AuditCache from this PropertyChangedEventArgs object
    /// </summary>
    /// <param name="ObjectGuid"></param>
    /// <param name="ObjectType"></param>
    /// <param name="UserID"></param>
    /// <returns></returns>
    public AuditXmlData AddToAuditCache(string ObjectGuid, ObjectTypeEnum ObjectType, string UserID)
    {
      AuditXmlData audit = new AuditXmlData();
      // The timestamp is taken when the entry is built, not when the property changed.
      audit.ChangedAt = DateTime.UtcNow;
      audit.FieldID = (int)this.PropertyNameEnum;
      audit.NewValue = this.Value;
      audit.ObjectGuid = ObjectGuid;
      audit.ObjectTypeID = (int)ObjectType;
      audit.OldValue = this.OldValue;
      audit.Target = this.Target;
      audit.UserID = UserID;

      return audit;
    }
  }
}
