/*
 * Extension methods that turn any reference type into JSON text and back with
 * DataContractJsonSerializer, logging and rethrowing any read failure.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Data.Extensions
{
    public static class Extensions
    {
        #region JSON
        /// <summary>
        /// The serializer writes UTF-8, so the bytes are decoded as UTF-8 to keep non-ASCII
        /// text intact.
        /// </summary>
        public static string ToJSON<T>(this T obj) where T : class
        {
            var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream memoryStream = new MemoryStream())
            {
                dataContractJsonSerializer.WriteObject(memoryStream, obj);
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// The receiver obj is not read; it only allows the call form instance.FromJSON(json), and
        /// a newly deserialized object is returned.
        /// </summary>
        public static T FromJSON<T>(this T obj, string json) where T : class
        {
            try
            {
                // The text is encoded as UTF-16 rather than the UTF-8 that ToJSON writes; the JSON
                // reader detects either encoding.
                using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
                    // The as cast gives null instead of throwing if the result is not a T.
                    return dataContractJsonSerializer.ReadObject(memoryStream) as T;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error deserializing JSON String");
                // throw; keeps the original stack trace after the error is logged.
                throw;
            }
        }
        #endregion

    }
}
