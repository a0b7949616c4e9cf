using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Enterprise.Arsenal.Clone
{
  /// <summary>
  /// Clone extensions for deep-copying lists and serializable objects.
  /// </summary>
  public static class ExtensionMethods
  {
    /// <summary>
    /// Makes a deep copy of a list using the ICloneable interface.
    /// </summary>
    /// <typeparam name="T">Type of the items stored in the list.</typeparam>
    /// <param name="originalList">the list we are cloning.</param>
    /// <returns>a cloned copy of the list.</returns>
    public static List<T> Clone<T>(this List<T> originalList) where T : ICloneable<T>
    {
      List<T> results = new List<T>();

      // deep clone
      foreach (T item in originalList)
      {
        // The copy is as deep as each item's Clone makes it.
        results.Add(item.Clone());
      }

      return results;
    }

    /// <summary>
    /// Makes a deep copy of a list of integers, as these are primitive, do not need to implement ICloneable. 
    /// </summary>
    /// <param name="originalList">List we are cloning.</param>
    /// <returns>a cloned copy of the list.</returns>
    public static List<int> Clone(this List<int> originalList)
    {
      List<int> results = new List<int>();

      //do deep clone
      foreach (int item in originalList)
      {
        // Integers are values, so copying them gives an independent list.
        results.Add(item);
      }

      return results;
    }

    /// <summary>
    /// Generic deep clone using serialization.  And example running it:  VPolicy policyone = policytwo.Clone();
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static T Clone<T>(this T obj)
    {
      // Checked before null so an unserializable type fails the same way whatever the argument.
      if (!typeof(T).IsSerializable)
      {
        throw new InvalidOperationException(typeof(T).FullName + " is missing the [Serializable] attribute.");
      }

      // Boxed null only applies to reference and nullable types; value types never reach this
      // throw.
      if (obj == null)
      {
        throw new NullReferenceException(typeof(T).FullName);
      }

      // The whole object graph is serialized, so every referenced type must also be serializable
      // or Serialize throws.
      Stream stream = new MemoryStream();
      BinaryFormatter formatter = new BinaryFormatter();
      formatter.Serialize(stream, obj);
      // The stream must be rewound before reading back, or Deserialize sees end of stream.
      stream.Seek(0, SeekOrigin.Begin);
      return (T)formatter.Deserialize(stream);
    }
  }
}
