namespace Enterprise.Arsenal
{
    #region Using Directives
    using System;
    using System.Linq;
    using Microsoft.Win32;

    using Enterprise.Arsenal.Cryptography;

    using ZENVIVIO.Business.Common.Enums;

    #endregion

    /// <summary>
    /// SecureRegistry class to read from, write to, and test the
    /// existence of a single registry entry.
    /// </summary>
    public class SecureRegistry
    {
        #region Constructor
        /// <summary>
        /// Constructor just uses the specified key path.
        /// </summary>
        /// <param name="keyPath">Full Registry key path.</param>
        public SecureRegistry(RegistryKey hive, string keyPath, string keyName)
        {
            _regValueType = null;
            _regKey = null;
            _regValue = string.Empty;
            _regDWValue = 0;

            _hive = hive;
            _keyPath = keyPath;
            _keyName = keyName;

            // Opened writable; null when the key is missing, which Exists treats as no value.
            _regKey = _hive.OpenSubKey(_keyPath, true);
        }

        /// <summary>
        /// Constructor gets / sets the specified key value.
        /// Uses the specified key path and default value.
        /// </summary>
        /// <param name="keyPath">Full Registry key path.</param>
        /// <param name="keyValue">Initial key value.</param>
        public SecureRegistry(RegistryKey hive, string keyPath, string keyName, string keyValue)
        {
            _regValueType = null;
            _regKey = null;
            _regValue = string.Empty;
            _regDWValue = 0;

            _hive = hive;
            _keyPath = keyPath;
            _keyName = keyName;

            _regKey = _hive.OpenSubKey(_keyPath, true);

            // The default is written, encrypted, only when no usable value is present, so an
            // existing setting is never overwritten.
            if (!Exists)
            {
                Value = keyValue;
            }
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Sets/gets the key value.
        /// </summary>
        public string Value
        {
            get
            {
                string value = string.Empty;

                if (Exists)
                {
                    // Exists fills _regValue first; a DWORD value is cached in _regDWValue
                    // instead, so Value then decrypts the earlier string cache, empty unless set
                    // before.
                    value = DecryptString(_regValue);
                }

                return value;
            }
            set
            {
                // The key is created on the first write if opening it failed, so writes never need
                // the key to exist beforehand.
                if (_regKey == null)
                {
                    _regKey = _hive.CreateSubKey(_keyPath);
                }

                _regKey.SetValue(_keyName, EncryptString(value));
            }
        }

        /// <summary>
        /// Tests whether the value exists.
        /// </summary>
        public bool Exists
        {
            get
            {
                bool exists = false;
                object value = null;

                if (_regKey != null)
                {
                    // Reading Exists refreshes the cached value, so Value always sees the current
                    // registry contents.
                    value = _regKey.GetValue(_keyName);

                    if (value != null)
                    {
                        exists = true;
                        if (value is string)
                        {
                            _regValueType = typeof(string);
                            _regValue = (string)value;
                        }
                        else if (value is int)
                        {
                            _regValueType = typeof(Int32);
                            _regDWValue = Convert.ToInt32(value);
                        }
                        else
                        {
                            // Only string and DWORD values count; any other registry type reports
                            // as absent, and Value then returns an empty string.
                            exists = false;
                        }
                    }
                }

                return exists;
            }
        }
        #endregion

        #region Methods
        public static string EncryptString(string srcStr)
        {
            string tempStr = srcStr;

            // A value already carrying the "%%" marker is returned unchanged, so encrypting twice
            // never stacks markers.
            if (!IsEncrypted(srcStr))
            {
                // Use the new STRONG encryption
                Crypto crypto = new Crypto(CryptoTypes.Rijndael);

                // The "%%" prefix is the only marker IsEncrypted and DecryptString look for.
                tempStr = "%%" + crypto.Encrypt(srcStr);
            }

            return tempStr;
        }

        public static string DecryptString(string srcStr)
        {
            string tempStr = srcStr;

            // Unmarked values come back as stored, so plaintext left in the registry still reads.
            if (IsEncrypted(srcStr))
            {
                // Use the new STRONG encryption
                Crypto crypto = new Crypto(CryptoTypes.Rijndael);

                // Skips the two-character "%%" marker before decrypting.
                tempStr = crypto.Decrypt(srcStr.Substring(2));
            }

            return tempStr;
        }

        public static bool IsEncrypted(string srcStr)
        {
            bool retValue = false;

            // Throws on a null input; callers must pass a string.
            if (srcStr.StartsWith("%%"))
                retValue = true;

            return retValue;
        }

        public static string DecryptStringSections(string srcStr)
        {
            bool done = false;
            string retFullStr = "";
            string decStr = "";

            int startPos = 0;
            int nextPos = 0;

            string delimiters = "\",; ";
            char[] delim = delimiters.ToCharArray();

            // Use the new STRONG encryption
            Crypto crypto = new Crypto(CryptoTypes.Rijndael);

            do
            {
                if (srcStr.StartsWith("%%"))
                {
                    // begins with encrypted portion
                    nextPos = srcStr.IndexOfAny(delim, startPos);

                    if (-1 == nextPos)
                    {
                        // No delimeters found so this is all that is left
                        decStr = srcStr.Substring(2);

                        // Decrypt portion and add it to retFullStr
                        retFullStr += crypto.Decrypt(decStr);
                        done = true;
                    }
                    else
                    {
                        // Grab the string between positions
                        decStr = srcStr.Substring(2, (nextPos - startPos - 2));

                        // Decrypt portion and add it to retFullStr
                        retFullStr += crypto.Decrypt(decStr);

                        // Find encrypted portion from this position
                        srcStr = srcStr.Substring(nextPos);
                    }
                }
                else
                {
                    // Check for next encrypted portion of the string
                    nextPos = srcStr.IndexOf("%%", startPos);

                    if (-1 == nextPos)
                    {
                        // No other encrypted portions; stick everything else on the end
                        retFullStr += srcStr;
                        done = true;
                    }
                    else
                    {
                        decStr = srcStr.Substring(0, (nextPos - startPos));
                        retFullStr += decStr;

                        // Find encrypted portion from this position
                        srcStr = srcStr.Substring(nextPos);
                    }
                }
            } while (!done);

            // Leading and trailing spaces of the joined result are dropped, so a value padded by
            // delimiters comes back trimmed.
            return retFullStr.Trim();
        }
        #endregion

        #region Data
        private RegistryKey _regKey;
        private RegistryKey _hive;

        private string _keyPath;
        private string _keyName;

        private string _regValue;
        private int _regDWValue;
        private Type _regValueType;
        #endregion Data
    }
}
