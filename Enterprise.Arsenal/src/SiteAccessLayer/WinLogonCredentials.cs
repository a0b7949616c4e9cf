/*
 * Stores a Windows domain, user name and password; the password is held in one field and exposed
 * in two forms.
 */
using System;
using System.Xml.Serialization;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    [Serializable]
    public class WinLogonCredentials
    {
        /// <summary>
        /// Gets / sets domain
        /// </summary>
        public string Domain
        {
            get;
            set;
        }

        /// <summary>
        /// Gets / sets username
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty string, so both password properties have a non-null value before
        /// anything is assigned.
        /// </summary>
        private string _password = string.Empty;
        /// <summary>
        /// Gets / sets password
        /// </summary>
        [XmlIgnore]
        public string PasswordClearText
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Serialized in place of PasswordClearText: reading returns SecureRegistry.EncryptString
        /// of the field, and writing stores SecureRegistry.DecryptString of the value, so both
        /// properties share _password.
        /// </summary>
        public string Password
        {
            get
            {   
                return SecureRegistry.EncryptString(_password);
            }
            set
            {
                _password = SecureRegistry.DecryptString(value);
            }
        }
    }
}
