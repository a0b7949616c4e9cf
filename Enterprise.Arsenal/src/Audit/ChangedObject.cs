using System;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// Object representing signature of an audit. Used in the Console AuditCache to determine all objects that have audits against them
  /// </summary>
  [Serializable]
  public class ChangedObject : IEquatable<ChangedObject>
  {
    /// <summary>
    /// GUID of an object ie policyguid
    /// </summary>
    public string ObjectGuid { get; set; }

    /// <summary>
    /// Corresponds to ObjectType in ObjectAuditData, identifies the type of object that was changed
    /// </summary>
    public int ObjectTypeID { get; set; }
    #region IEquatable<ChangedObject> Members
   
    /// <summary>
    /// Comparison - 'this' and 'other' are considered equal if they have the same objectGuid and objectTypeID
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool Equals(ChangedObject other)
    {
      // If it is passed in as null, the objects aren't equal.
      if (Object.ReferenceEquals(other, null))
        return false;

      // If the reference objects are the same, the objects are equal.
      if (Object.ReferenceEquals(this, other))
        return true;

      // If the reference objects are not null and are not the same, 
      // check to see if the Object values are equal or not.
      return (this.ObjectGuid == other.ObjectGuid && this.ObjectTypeID == other.ObjectTypeID);
    }
    #endregion

    /// <summary>
    /// Overridden GetHashCode.  The new hash code is created by combining the hash codes for the properties in class
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // Get the hash code for the object guid.
      int hashObjectGuid = ObjectGuid != null ? ObjectGuid.GetHashCode() : 0;

      // Get the hash code for the object type id.
      int hashObjectTypeID = ObjectTypeID.GetHashCode();

      //Calculate the hash code for the audit.  Combine the hash code together using exclusive or.
      return hashObjectGuid ^ hashObjectTypeID;
    }
  }
}
