using Enterprise.Logging;
using Microsoft.Win32;
using System;
using System.Linq;

namespace Enterprise.Arsenal.EnterpriseRegistry
{
    /// <summary>
    /// This class is use as a generic layer for accessing values in 
    /// the local machine under SOFTWARE\ZENVIVIO Business.
    /// </summary>
    public class EnterpriseRegistry : IEnterpriseRegistry
    {
        #region IEnterpriseRegistry Members

        /// <summary>
        /// Returns the requested registry string value. 
        /// Note: Returns null if name is not found or value is invalid.
        /// </summary>
        public string GetString(string name)
        {
            try
            {
                // Registry.GetValue returns null when the key or value is missing, so the cast
                // yields null; a value of another registry type makes the cast throw, which the
                // catch turns into null.
                return
                    (string)
                    Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business",
                                      name, null);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers must treat null as the only
                // failure signal.
                Logger.Instance.Error(ex, "Failed to read String value from registry. Name: {0}", name);
                return null;
            }
        }

        /// <summary>
        /// Sets the requested registry string value
        /// </summary>
        public void SetString(string name, string value)
        {
            try
            {
                // SetValue creates the key if it does not exist; a string argument is stored as a
                // string value.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business",
                                  name, value);
            }
            catch (Exception ex)
            {
                // The value is written to the log, so anything stored through here also appears in
                // log output.
                Logger.Instance.Error(ex, "Failed to save String value to registry. Name: {0} Value: {1}", name, value);
            }
        }
        

        /// <summary>
        /// Returns the requested registry Int32 value. 
        /// Note: Returns Int32.MinValue if name is not found or value is invalid.
        /// </summary>
        public int GetInt32(string name)
        {
            try
            {
                // Int32.MinValue is the default passed in, so a missing value comes back as that
                // sentinel; a stored value that is not a DWORD makes the cast throw.
                return
                    (int)
                    Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business",
                                      name, Int32.MinValue);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to read Int32 value from registry. Name: {0}", name);
                // Int32.MinValue doubles as the error result, so it cannot be told apart from a
                // stored Int32.MinValue.
                return Int32.MinValue;
            }
        }

        /// <summary>
        /// Sets the requested registry Int32 value
        /// </summary>
        public void SetInt32(string name, int value)
        {
            try
            {
                // An int argument is stored as a DWORD value.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business",
                                  name, value);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save Int32 value to registry. Name: {0} Value: {1}", name, value);
            }
        }

        /// <summary>
        /// Deletes the requested registry value from the registry.
        /// </summary>
        public void DeleteValue(string name)
        {
            try
            {
                // The key is opened writable because DeleteValue needs write access; it is null
                // when the key does not exist.
                using(RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ZENVIVIO Business", true))
                {
                    // Checking the name first keeps a missing value from throwing; deleting an
                    // absent name does nothing.
                    if (rk != null && rk.GetValueNames().Contains(name))
                        rk.DeleteValue(name);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to delete value from registry. Name: {0}", name);
            }
        }

        #endregion
    }
}
