using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// A generic list that tracks changes
  /// </summary>
  [Serializable]
  public class AuditableList<T> : List<T> where T : IAuditable
  {
    /// <summary>
    /// An event to fire when property changes
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Method to be called when property changes, PropertyChanged event is fired
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Unlike AuditableDateTime, this forwards the original sender, so events bubbling up from
      // items keep the item as sender.
      if (PropertyChanged != null)
        PropertyChanged(sender, e);
    }

    #region Properties

    /// <summary>
    /// List name
    /// </summary>
    public PropertyNameEnum ListName { get; set; }

    /// <summary>
    /// Indexer for adding items
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public new T this[int index]
    {
      get
      {
        return base[index];
      }
      set
      {
        // The setter never replaces the stored item; it copies changes into the existing one, so
        // the item's event subscription stays intact and the index must already exist.
        Utility.CopyChanges(value, this[index]);
      }
    }

    #endregion Properties

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="listName"></param>
    public AuditableList(PropertyNameEnum listName)
    {
      this.ListName = listName;
    }

    #region Overrides

    /// <summary>
    /// Overriden add
    /// </summary>
    /// <param name="item"></param>
    public new void Add(T item)
    {
      // Subscribing before adding lets later edits to the item surface through this list's
      // PropertyChanged.
      item.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
      base.Add(item);

      // An add is audited as old value empty, new value the item key.
      OnPropertyChanged(this, new PropertyChangedEventArgs { OldValue = string.Empty, PropertyNameEnum = this.ListName, Target = string.Empty, Value = item.Key });
    }

    /// <summary>
    /// Overriden add range
    /// </summary>
    /// <param name="collection"></param>
    public new void AddRange(IEnumerable<T> collection)
    {
      foreach (T item in collection)
      {
        this.Add(item);
      }
    }

    /// <summary>
    /// Overriden clear
    /// </summary>
    public new void Clear()
    {
      // Each item is unsubscribed and audited as removed before the list is emptied; clearing
      // first would leave nothing to iterate.
      foreach (T item in this)
      {
        item.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
        OnPropertyChanged(this, new PropertyChangedEventArgs { OldValue = item.Key, PropertyNameEnum = this.ListName, Target = string.Empty, Value = string.Empty });
      }

      base.Clear();
    }

    /// <summary>
    /// Overriden remove
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public new bool Remove(T item)
    {
      // Only an item actually removed is unsubscribed and audited; a missing item yields false
      // with no event.
      if (base.Remove(item))
      {
        item.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
        OnPropertyChanged(this, new PropertyChangedEventArgs { OldValue = item.Key, PropertyNameEnum = this.ListName, Target = string.Empty, Value = string.Empty });
        return true;
      }

      return false;
    }

    #endregion Overrides

    #region Methods

    /// <summary>
    /// Copies the changes from one list to another
    /// </summary>
    /// <param name="sourceValues"></param>
    public void CopyChanges(AuditableList<T> sourceValues)
    {
      // Items are matched by Key, so duplicate keys in either list match only the first hit.
      foreach (T sourceItem in sourceValues)
      {
        T destItem = this.Where(t => t.Key == sourceItem.Key).FirstOrDefault();
        // Comparing a generic T with null is always false for value types, so this path suits
        // reference item types.
        if (destItem == null)
        {
          this.Add(sourceItem);
        }
        else
        {
          Utility.CopyChanges(sourceItem, destItem);
        }
      }

      // Removals are gathered first because removing while enumerating this list would throw.
      List<T> toRemove = new List<T>();
      foreach (T destItem in this)
      {
        if (sourceValues.Where(t => t.Key == destItem.Key).Count() == 0)
        {
          toRemove.Add(destItem);
        }
      }

      foreach (T item in toRemove)
      {
        this.Remove(item);
      }
    }

    #endregion
  }
}
