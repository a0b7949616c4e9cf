namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// Raised after a property of an audited object has changed.
  /// </summary>
  public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

  /// <summary>
  /// An object whose changes are audited; Key identifies it among the items of an AuditableList.
  /// </summary>
  public interface IAuditable
  {
    event PropertyChangedEventHandler PropertyChanged;

    string Key { get; }
  }
}
