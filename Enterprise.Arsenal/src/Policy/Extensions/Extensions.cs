/*
 * Adds a generic deep-copy extension that round-trips an object through binary serialization in
 * memory.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Enterprise.Arsenal.Policy.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// The check tests the static type T before the null check, so even a null source of a
        /// non-serializable T throws. Each object reachable from source must also be serializable.
        /// </summary>
        public static T CloneObject<T>(this T source)
        {
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Rewinds so Deserialize reads the bytes just written.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
