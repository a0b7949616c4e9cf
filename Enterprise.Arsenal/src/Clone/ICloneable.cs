namespace Enterprise.Arsenal.Clone
{
  /// <summary>
  /// A type that makes a copy of itself as its own type.
  /// </summary>
  public interface ICloneable<T>
  {
    T Clone();
  }
}
