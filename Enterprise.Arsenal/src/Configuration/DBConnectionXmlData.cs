/*
 * Holds database connection settings that round-trip through XML and raise a change event for each
 * real property change. DBTypeID, DataSource, InitialCatalog, IsIntegratedSecurity and UserID
 * serialize as plain attributes. The password lives in one field reached two ways:
 * PasswordClearText gives the raw text and is ignored by XML, while Password serializes the
 * SecureRegistry.EncryptString form and runs DecryptString on the way in. ToXmlString and
 * FromXmlString wrap XmlSerializer, and Clone builds a copy through the public setters.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Configuration
{
	[Serializable]
	public sealed class DBConnectionXmlData
	{
		// events
		public event PropertyChangedEventHandler PropertyChanged;

		// private event helpers
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// No target name is added here, and nothing is raised when no handler is attached.
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		#region Database

		[XmlAttribute("DBTypeID", DataType = "int")]
		public int DBTypeID
		{
			get
			{ return _dBTypeID; }
			set
			{
				if (_dBTypeID != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_DBTypeID,
						OldValue = _dBTypeID.ToString(),
						Value = value.ToString()
					};

					_dBTypeID = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private int _dBTypeID = 0;

		[XmlAttribute("DataSource", DataType = "string")]
		public string DataSource
		{
			get
			{ return _dataSource; }
			set
			{
				if (_dataSource != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_DataSource,
						OldValue = _dataSource.ToString(),
						Value = value.ToString()
					};

					_dataSource = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _dataSource = string.Empty;

		[XmlAttribute("InitialCatalog", DataType = "string")]
		public string InitialCatalog
		{
			get
			{ return _initialCatalog; }
			set
			{
				if (_initialCatalog != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_InitialCatalog,
						OldValue = _initialCatalog.ToString(),
						Value = value.ToString()
					};

					_initialCatalog = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _initialCatalog = string.Empty;

		/// <summary>
		/// Defaults to true, so a new instance uses integrated security until it is set otherwise.
		/// </summary>
		[XmlAttribute("IsIntegratedSecurity", DataType = "boolean")]
		public bool IsIntegratedSecurity
		{
			get
			{ return _isIntegratedSecurity; }
			set
			{
				if (_isIntegratedSecurity != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_IsIntegratedSecurity,
						OldValue = _isIntegratedSecurity.ToString(),
						Value = value.ToString()
					};

					_isIntegratedSecurity = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private bool _isIntegratedSecurity = true;

		[XmlAttribute("UserID", DataType = "string")]
		public string UserID
		{
			get
			{ return _userID; }
			set
			{
				if (_userID != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_UserID,
						OldValue = _userID.ToString(),
						Value = value.ToString()
					};

					_userID = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _userID = string.Empty;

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
					// The audit event never carries the password. A non-empty old or new value
					// appears as sixteen asterisks and an empty one as empty, so changing "" to
					// "abc" gives OldValue "" and Value "****************", which also hides the
					// length.
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs
					                                     	{
					                                     		PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_Password,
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
			// whatever EncryptString returns for the stored text.
			get { return SecureRegistry.EncryptString(_password); }
			set
			{
				// A null incoming value is treated as empty before DecryptString. Both the
				// comparison and the stored field use the decoded text, so setting the same
				// password in its encoded form raises no event.
				string encString = SecureRegistry.DecryptString(value ?? string.Empty);
				if (_password != encString)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs
					                                     	{
					                                     		PropertyNameEnum = PropertyNameEnum.DBConnectionXmlData_Password,
					                                     		OldValue = (string.IsNullOrEmpty(_password) ? string.Empty : new string('*', 16)),
					                                     		Value = (string.IsNullOrEmpty(encString) ? string.Empty : new string('*', 16))
					                                     	};

					_password = encString;
					OnPropertyChanged(this, eventArgs);
				}
			}
		}

		#endregion Database

		#endregion Properties

		#region Public Methods

		public string ToXmlString()
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops the serializer from adding its
			// default xsi and xsd declarations to the root element.
			ns.Add("", "");
			using (StringWriter stringWriter = new StringWriter())
			{
				// serialize
				XmlSerializer s = new XmlSerializer(typeof(DBConnectionXmlData));
				s.Serialize(stringWriter, this, ns);
				string xmlString = stringWriter.ToString();
				stringWriter.Close();

				// remove the unwanted XML declaration on the first line
				xmlString = xmlString.Replace("<?xml version=\"1.0\"?>", "");
				// StringWriter reports UTF-16, so the declaration normally carries
				// encoding="utf-16". Both forms are stripped, which can leave a leading line break
				// before the element.
				xmlString = xmlString.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

				return xmlString;
			}
		}

		public static DBConnectionXmlData FromXmlString(string xmlStr)
		{
			using (StringReader reader = new StringReader(xmlStr))
			{
				XmlSerializer s = new XmlSerializer(typeof(DBConnectionXmlData));
				// Deserialization runs the public setters, so the Password attribute is decoded by
				// DecryptString. The new instance has no handlers yet, so no events are reported.
				DBConnectionXmlData dbXml = (DBConnectionXmlData)s.Deserialize(reader);
				reader.Close();
				return dbXml;
			}
		}

		public DBConnectionXmlData Clone()
		{
			// The password is copied by reading the encoded Password and writing it back, so it
			// passes through EncryptString and then DecryptString. Event handlers are not carried
			// over to the copy.
			return new DBConnectionXmlData{ DataSource = DataSource, DBTypeID = DBTypeID, InitialCatalog = InitialCatalog, IsIntegratedSecurity = IsIntegratedSecurity, Password = Password, UserID = UserID };
		}

		#endregion public methods
	}
}
