using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// A DateTime that tracks changes to value
  /// </summary>
  [Serializable]
  public class AuditableDateTime : IAuditable, IComparable<AuditableDateTime>
  {
    #region IAuditable Members

    /// <summary>
    /// An event to fire when property changes
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Method called when property changes - fires PropertyChanged event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Handlers receive this instance as sender, not the sender passed in, so listeners always
      // see the AuditableDateTime itself.
      if (PropertyChanged != null)
        PropertyChanged(this, e);
    }

    #endregion IAuditable Members

    /// <summary>
    /// Property to get Key
    /// </summary>
    public string Key
    {
      get
      {
        // The key is the tick count, so two values identify as the same item only when equal to
        // the tick; list matching in AuditableList relies on this.
        return _dateTime.Ticks.ToString();
      }
    }

    private DateTime _dateTime;

    /// <summary>
    /// Gets or sets the value of the auditable datetime.
    /// </summary>
    [XmlAttribute("DateTime", DataType = "dateTime")]
    public DateTime DateTime
    {
      get
      {
        return this._dateTime;
      }
      set
      {
        // Setting an equal value raises no event, so re-assigning an unchanged date writes no
        // audit entry.
        if (this._dateTime != value)
        {
          PropertyChangedEventArgs args = new PropertyChangedEventArgs();
          args.PropertyNameEnum = PropertyNameEnum.AuditableDateTime;
          args.OldValue = this._dateTime.ToString();
          args.Value = value.ToString();
          // The field is updated before the event fires, so handlers reading DateTime see the new
          // value.
          this._dateTime = value;
          OnPropertyChanged(this, args);
        }
      }
    }

    /// <summary>
    /// Attempts to compare the date.
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public int CompareTo(AuditableDateTime other)
    {
      // Throws NullReferenceException when other is null.
      return this._dateTime.CompareTo(other.DateTime);
    }
  }
}
