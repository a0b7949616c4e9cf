namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Triple DES encryption of the data exchanged with an agent. Each agent's key is derived from
    /// its magic number, salted with its GUID; SetPassword must be called for the agent first.
    /// </summary>
    public sealed class CseTripleDES
    {
        /// <summary>
        /// There is one shared instance, so every caller sees the same password table.
        /// </summary>
        private static readonly CseTripleDES _instance = new CseTripleDES();

        private readonly Dictionary<Guid, string> _passwords = new Dictionary<Guid, string>();
        private readonly object _syncObject = new object();

        private CseTripleDES()
        {
        }

        public static CseTripleDES Instance
        {
            get { return _instance; }
        }

        public void SetPassword(Guid agentGuid, string magicNumber)
        {
            lock (_syncObject)
            {
                // Replaces any earlier magic number for the agent, so text encrypted under the old
                // one no longer decrypts.
                _passwords[agentGuid] = magicNumber;
            }
        }

        /// <summary>
        /// Encrypts text to Base64, or decrypts Base64 back to text, as UTF-16.
        /// </summary>
        public static string EncryptDecryptString(bool encrypt, Guid agentGuid, string data)
        {
            return EncryptDecryptString(encrypt, agentGuid, data, Encoding.Unicode);
        }

        public static string EncryptDecryptString(bool encrypt, Guid agentGuid, string data, Encoding encoding)
        {
            using (var tripleDes = Instance.CreateAlgorithm(agentGuid))
            {
                if (encrypt)
                {
                    using (var encryptor = tripleDes.CreateEncryptor())
                    {
                        // A null string encrypts as empty text. The decrypt branch has no such
                        // fallback.
                        var plainBytes = encoding.GetBytes(data ?? string.Empty);
                        return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
                    }
                }

                using (var decryptor = tripleDes.CreateDecryptor())
                {
                    var cipherBytes = Convert.FromBase64String(data);
                    return encoding.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
                }
            }
        }

        private TripleDES CreateAlgorithm(Guid agentGuid)
        {
            string password;
            // Only the lookup is locked; the key derivation below runs outside the lock.
            lock (_syncObject)
            {
                // A stored null counts as unset, because SetPassword accepts a null magic number.
                if (!_passwords.TryGetValue(agentGuid, out password) || password == null)
                {
                    throw new InvalidOperationException(string.Format("No password is set for agent {0}.", agentGuid));
                }
            }

            var tripleDes = TripleDES.Create();
            // Key and IV come from one PBKDF2 stream salted with the GUID's 16 bytes. The first 24
            // bytes become the key and the next 8 the IV, so swapping these two calls changes both
            // and existing ciphertext no longer decrypts.
            using (var keyBytes = new Rfc2898DeriveBytes(password, agentGuid.ToByteArray(), 1000))
            {
                tripleDes.Key = keyBytes.GetBytes(24);
                tripleDes.IV = keyBytes.GetBytes(8);
            }
            tripleDes.Mode = CipherMode.CBC;
            tripleDes.Padding = PaddingMode.PKCS7;
            return tripleDes;
        }
    }
}
