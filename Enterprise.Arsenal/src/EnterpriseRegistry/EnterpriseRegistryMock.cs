using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.EnterpriseRegistry
{
    public class EnterpriseRegistryMock : IEnterpriseRegistry
    {
        /// <summary>
        /// Strings and ints live in separate dictionaries, so one name can hold both a string and
        /// an int here, unlike the real registry.
        /// </summary>
        public Dictionary<string, string> nvStringPairs = new Dictionary<string, string>();
        public Dictionary<string, Int32> nvInt32Pairs = new Dictionary<string, Int32>();

        // *****************************************************************
        #region public Registry Interface

        /// <summary>
        /// Returns the requested registry string value. 
        /// Note: Returns null if name is not found or value is invalid.
        /// </summary>
        public string GetString(string name)
        {
            // A missing name returns null, matching the registry version.
            if (nvStringPairs.ContainsKey(name))
                return nvStringPairs[name];

            return null;
        }

        /// <summary>
        /// Sets the requested registry string value
        /// </summary>
        public void SetString(string name, string value)
        {
            // Insert or overwrite, so setting the same name twice keeps only the last value.
            if (nvStringPairs.ContainsKey(name))
                nvStringPairs[name] = value;
            else
                nvStringPairs.Add(name, value);
        }

        /// <summary>
        /// Returns the requested registry Int32 value. 
        /// Note: Returns Int32.MinValue if name is not found.
        /// </summary>
        public int GetInt32(string name)
        {
            if (nvInt32Pairs.ContainsKey(name))
                return nvInt32Pairs[name];

            // Same sentinel the registry version returns for a missing value.
            return Int32.MinValue;
        }

        /// <summary>
        /// Sets the requested registry Int32 value
        /// </summary>
        public void SetInt32(string name, Int32 value)
        {
            if (nvInt32Pairs.ContainsKey(name))
                nvInt32Pairs[name] = value;
            else
                nvInt32Pairs.Add(name, value);
        }

        /// <summary>
        /// Deletes the requested registry value from the registry.
        /// </summary>
        public void DeleteValue(string name)
        {
            // Removes the name from both dictionaries; Remove on an absent key does nothing, so
            // deleting an unknown name is harmless.
            nvInt32Pairs.Remove(name);
            nvStringPairs.Remove(name);
        }

        #endregion
    }
}
