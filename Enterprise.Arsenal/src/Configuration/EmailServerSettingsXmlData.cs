/*
 * Holds mail server settings as XML attributes and reports each real change through
 * PropertyChanged, with the setting named and its old and new values given as text. Each setter
 * compares with the stored field and builds the event args before assigning, so the args keep the
 * old value; it then stores and raises. The password lives in clear text in one field shared by
 * two properties: PasswordClearText for code, and Password, which serialization reads encrypted
 * and writes back through decryption. Setting VssAlertsRecipientAddress also copies the address
 * into a machine registry value.
 */
using System;
using Enterprise.Logging;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Configuration
{
    [System.SerializableAttribute()]
    public sealed class EmailServerSettingsXmlData
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Always raises with this object as sender, whatever sender was passed in; with no
        /// subscribers the change is simply not reported.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Writes two trace lines with tagString as a marker, so calls made before and after an
        /// operation can be compared; the password field is left out of both lines.
        /// </summary>
        public void ToLogger(string tagString)
        {
            //To log the contents of the emailsServerSettings right away.  So we can tell if data was changed when it should not be changed (like an auto-discover of settings)
            Logger.Instance.Trace("*** EmailServerSettingsXmlData.ToLogger: {0}: Server: {1}, Port: {2}, UseAuth: {3}", tagString, _emailServerName, _emailServerPort.ToString(), _authRequired.ToString());
            Logger.Instance.Trace("*** EmailServerSettingsXmlData.ToLogger: Domain: {0} User: {1}, FromAddress: {2}, VssAlertsRecipientAddress: {3}", _domain, _authUsername, _authFromAddress, _vssAlertstRecipientAddress);
        }

        /// <summary>
        /// Strings start empty rather than null so that OldValue = field.ToString() in the setters
        /// has an object to call on the first change.
        /// </summary>
        private string _emailServerName = "";
        /// <summary>
        /// 25 is the standard SMTP port.
        /// </summary>
        private int _emailServerPort = 25;
        private bool _authRequired = false;
        private string _domain = "";
        private string _authUsername = "";
        private string _password = "";
        private string _authFromAddress = "";
        private string _vssAlertstRecipientAddress = "";


        [System.Xml.Serialization.XmlAttributeAttribute("EmailServerName", DataType = "string")]
        public string EmailServerName
        {
            get { return _emailServerName; }
            set
            {
                if (_emailServerName != value)
                {
                    // Setting the same name again raises nothing, since the comparison above skips
                    // equal values.
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_EmailServerName, OldValue = _emailServerName.ToString(), Value = value.ToString() };
                    _emailServerName = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("EmailServerPort", DataType = "int")]
        public int EmailServerPort
        {
            get { return _emailServerPort; }
            set
            {
                if (_emailServerPort != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_EmailServerPort, OldValue = _emailServerPort.ToString(), Value = value.ToString() };
                    _emailServerPort = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("AuthRequired", DataType = "boolean")]
        public bool AuthRequired
        {
            get { return _authRequired; }
            set
            {
                if (_authRequired != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_AuthRequired, OldValue = _authRequired.ToString(), Value = value.ToString() };
                    _authRequired = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("Domain", DataType = "string")]
        public string Domain
        {
            get { return _domain; }
            set
            {
                if (_domain != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_Domain, OldValue = _domain.ToString(), Value = value.ToString() };
                    _domain = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("UserName", DataType = "string")]
        public string UserName
        {
            get { return _authUsername; }
            set
            {
                if (_authUsername != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_AuthUsername, OldValue = _authUsername.ToString(), Value = value.ToString() };
                    _authUsername = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        ///<summary>
        ///This field holds the actual password to be used when connecting to the email server (after any necessary decryption)
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PasswordClearText
        {
            // Reads and writes the same _password field as Password, so a change made through
            // either property is seen by both.
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    // The args never carry the password itself: each side is empty when that value
                    // is null or empty, and otherwise exactly sixteen asterisks. For example,
                    // "abc" replaced by "longerSecret" is reported as sixteen asterisks on both
                    // sides, so the length is not shown either.
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_Password, OldValue = string.IsNullOrEmpty(_password) ? string.Empty : new string('*', 16), Value = string.IsNullOrEmpty(value) ? string.Empty : new string('*', 16) };
                    _password = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("Password", DataType = "string")]
        public string Password
        {
            // The serializer calls this getter, so the XML holds SecureRegistry.EncryptString of
            // the clear text, not the clear text.
            get { return SecureRegistry.EncryptString(_password); }
            set
            {
                // A missing attribute (null) is turned into an empty string before decryption, and
                // the comparison runs on the decrypted text. Reloading the same encrypted value
                // therefore raises no event, even if encryption gives different ciphertext for the
                // same text.
                string newValue = SecureRegistry.DecryptString(value ?? string.Empty);
                if (_password != newValue)
                {
                    // Uses the same enum entry and the same asterisk masking as PasswordClearText,
                    // so listeners cannot tell which of the two properties made the change.
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_Password, OldValue = string.IsNullOrEmpty(_password) ? string.Empty : new string('*', 16), Value = string.IsNullOrEmpty(newValue) ? string.Empty : new string('*', 16) };
                    _password = newValue;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("FromAddress", DataType = "string")]
        public string FromAddress
        {
            get { return _authFromAddress; }
            set
            {
                if (_authFromAddress != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_AuthFromAddress, OldValue = _authFromAddress.ToString(), Value = value.ToString() };
                    _authFromAddress = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("VssAlertsRecipientAddress", DataType = "string")]
        public string VssAlertsRecipientAddress
        {
            get { return _vssAlertstRecipientAddress; }
            set
            {
                if (_vssAlertstRecipientAddress != value)
                {
                    string strBuild;

                    //build the registry key...
                    try
                    {
                        // The value is written under HKEY_LOCAL_MACHINE, which normally needs
                        // elevated rights; that is why the access failures below are expected
                        // cases.
                        strBuild = "HKEY_LOCAL_MACHINE\\" + "SOFTWARE\\ZENVIVIO Business";
                        // Registry.SetValue creates the key if it does not exist. The registry is
                        // written before the field is updated.
                        Microsoft.Win32.Registry.SetValue(strBuild, "Email Address", value);
                    }
                    catch (UnauthorizedAccessException uaex)
                    {
                        // Read-only and permission failures are logged only at Trace level, while
                        // any other failure is logged at Error level below.
                        Logger.Instance.Trace("The registry key is read-only for AlertRecipientAddress: {0}", Utility.GetExMessage(uaex));
                    }
                    catch (System.Security.SecurityException secex)
                    {
                        Logger.Instance.Trace("User does not have access to the registry for AlertRecipientAddress: {0}", Utility.GetExMessage(secex));
                    }
                    catch (Exception ex)
                    {
                        // Every exception is caught here, so a registry failure never stops the
                        // setter; the field update and the event below still happen, and the
                        // registry and the stored address can then differ.
                        Logger.Instance.Error("Error writing to the registry for AlertRecipientAddress: {0}", Utility.GetExMessage(ex));
                    }

                    // The event is raised only after the registry attempt, whether or not that
                    // attempt succeeded.
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.EmailServerSettingsXmlData_VssAlertsRecipientAddress, OldValue = _vssAlertstRecipientAddress.ToString(), Value = value.ToString() };
                    _vssAlertstRecipientAddress = value;
                    OnPropertyChanged(this, e);
                } //if (_vssAlertstRecipientAddress != value)
            }
        } //VssAlertsRecipientAddress
    } //public class EmailServerSettingsXmlData
}
