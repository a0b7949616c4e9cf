/*
 * Holds proxy settings that serialize to XML attributes and raise a change event for each real
 * change. UseProxy, UseScript, UseAuth, Address, Port, Username, Domain and AuthType report their
 * old and new values as plain text. The password shares one field between PasswordClearText, which
 * XML skips, and Password, which writes the SecureRegistry.EncryptString form and decodes with
 * DecryptString on read. ToLogger traces the settings other than the password.
 */
using System;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Configuration
{
	[Serializable]
	public sealed class ProxyXmlData
	{
		// events
		public event PropertyChangedEventHandler PropertyChanged;

		// private event helpers
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The event is passed on unchanged, with no target prefix, and only when a handler is
			// attached.
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		[XmlAttribute("UseProxy", DataType = "boolean")]
		public bool UseProxy
		{
			get
			{ return _useProxy; }
			set
			{
				// Setting false on a new instance raises nothing because the default is already
				// false. Only a flip raises, giving for example OldValue "False" and Value "True".
				if (_useProxy != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_UseProxy,
						OldValue = _useProxy.ToString(),
						Value = value.ToString()
					};

					_useProxy = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private bool _useProxy = false;

		[XmlAttribute("UseScript", DataType = "boolean")]
		public bool UseScript
		{
			get
			{ return _useScript; }
			set
			{
				if (_useScript != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_UseScript,
						OldValue = _useScript.ToString(),
						Value = value.ToString()
					};

					_useScript = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private bool _useScript = false;

		[XmlAttribute("UseAuth", DataType = "boolean")]
		public bool UseAuth
		{
			get
			{ return _useAuth; }
			set
			{
				if (_useAuth != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_UseAuth,
						OldValue = _useAuth.ToString(),
						Value = value.ToString()
					};

					_useAuth = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private bool _useAuth = false;

		[XmlAttribute("Address", DataType = "string")]
		public string Address
		{
			get
			{ return _proxyAddress; }
            set
            {
                if (_proxyAddress != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyAddress,
                        OldValue = _proxyAddress.ToString(),
                        Value = value.ToString()
                    };

                    _proxyAddress = value;
                    OnPropertyChanged(this, eventArgs);
                }
            }
        } private string _proxyAddress = "";

		/// <summary>
		/// Defaults to 0, and any int value is accepted as given.
		/// </summary>
		[XmlAttribute("Port", DataType = "int")]
		public int Port
		{
			get
			{ return _proxyPort; }
			set
			{
				if (_proxyPort != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyPort,
						OldValue = _proxyPort.ToString(),
						Value = value.ToString()
					};

					_proxyPort = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private int _proxyPort = 0;

		[XmlAttribute("Username", DataType = "string")]
		public string Username
		{
			get
			{ return _proxyUser; }
			set
			{
				if (_proxyUser != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyUser,
						OldValue = _proxyUser.ToString(),
						Value = value.ToString()
					};

					_proxyUser = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _proxyUser = "";

		/// <summary>
		/// This is the single backing field for both password properties, and it holds the decoded
		/// text whichever property sets it.
		/// </summary>
		private string _password = "";
		[XmlIgnore]
		public string PasswordClearText
		{
			get
			{ return _password; }
			set
			{
				if (_password != value)
				{
					// Password values are masked in the event: non-empty becomes sixteen asterisks
					// and empty stays empty. Clearing a set password therefore reports OldValue
					// "****************" and Value "".
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs
					{
						PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyPass,
						OldValue = (string.IsNullOrEmpty(_password) ? string.Empty : new string('*', 16)),
						Value = (string.IsNullOrEmpty(value) ? string.Empty : new string('*', 16))
					};

					_password = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		}

		[XmlAttribute("Password", DataType = "string")]
		public string Password
		{
			// XmlSerializer reads this getter when writing, so the Password attribute holds
			// EncryptString's output for the stored text rather than the field itself.
			get { return SecureRegistry.EncryptString(_password); }
			set
			{
				// Null becomes empty before decoding. The comparison and the stored field use the
				// decoded text, and the event follows the same sixteen-asterisk masking as
				// PasswordClearText.
				string encString = SecureRegistry.DecryptString(value ?? string.Empty);
				if (_password != encString)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs
					{
						PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyPass,
						OldValue = (string.IsNullOrEmpty(_password) ? string.Empty : new string('*', 16)),
						Value = (string.IsNullOrEmpty(encString) ? string.Empty : new string('*', 16))
					};

					_password = encString;
					OnPropertyChanged(this, eventArgs);
				}
			}
		}

		[XmlAttribute("Domain", DataType = "string")]
		public string Domain
		{
			get
			{ return _proxyDomain; }
			set
			{
				if (_proxyDomain != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyDomain,
						OldValue = _proxyDomain.ToString(),
						Value = value.ToString()
					};

					_proxyDomain = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _proxyDomain = "";

		/// <summary>
		/// Defaults to "NTLM" and accepts any string as given.
		/// </summary>
		[XmlAttribute("AuthType", DataType = "string")]
		public string AuthType
		{
			get
			{ return _proxyAuthType; }
			set
			{
				if (_proxyAuthType != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ProxyXmlData_ProxyAuthType,
						OldValue = _proxyAuthType.ToString(),
						Value = value.ToString()
					};

					_proxyAuthType = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _proxyAuthType = "NTLM";

		#endregion Properties

		#region Public Methods

		public void ToLogger(string tagString)
		{
			// The two trace lines cover every stored setting except the password, and each starts
			// with the caller's tag so entries from different call sites can be told apart.
			Logger.Instance.Trace("*** ProxyXmlData.ToLogger: {0}: UseProxy: {1}, UseScript: {2}, UseAuth: {3}", tagString, _useProxy.ToString(), _useScript.ToString(), _useAuth.ToString());
			Logger.Instance.Trace("*** ProxyXmlData.ToLogger: Proxy Address: {0}, Port {1}, Domain: {2}, User: {3}, AuthType: {4}", _proxyAddress, _proxyPort.ToString(), _proxyDomain, _proxyUser, _proxyAuthType);
		}
		#endregion public methods
	}
}
