/*
 * Holds one trace item's fields for XML serialization, with Type and DispValue written as
 * attributes and the other values as child elements. The read-only Data property builds a display
 * string from the fields that match the Type number.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace ZENVIVIO.Business.EventTypes
{

	[Serializable]
	public sealed class GARDAZOTraceXmlData
	{
		/// <summary>
		/// Fields start as empty strings, so an instance the serializer creates without some
		/// elements can still be formatted by Data.
		/// </summary>
		private string _dispValue = string.Empty;
		private string _name = string.Empty;
		private string _path = string.Empty;
		private string _hive = string.Empty;
		private string _key = string.Empty;
		private string _valueType = string.Empty;
		private string _valueName = string.Empty;
		private string _valueData = string.Empty;
		private string _md5 = string.Empty;
		private int _type = 0;
		private ArrayList _attrs = new ArrayList();

		[XmlAttribute("type", DataType="int")]
		public int Type
		{
			get { return _type; }
			set { _type = value; }
		}

		[XmlAttribute("dispValue", DataType="string")]
		public string DispValue
		{
			get { return _dispValue; }
			set { _dispValue = value; }
		}

		[XmlElement("name", DataType="string")]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[XmlElement("path", DataType="string")]
		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}

		[XmlElement("hive", DataType="string")]
		public string Hive
		{
			get { return _hive; }
			set { _hive = value; }
		}

		[XmlElement("key", DataType="string")]
		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}


		[XmlElement("valueType", DataType="string")]
		public string ValueType
		{
			get { return _valueType; }
			set { _valueType = value; }
		}

		[XmlElement("valueName", DataType="string")]
		public string ValueName
		{
			get { return _valueName; }
			set { _valueName = value; }
		}

		[XmlElement("valueData", DataType="string")]
		public string ValueData
		{
			get { return _valueData; }
			set { _valueData = value; }
		}

		[XmlElement("md5", DataType="string")]
		public string MD5
		{
			get { return _md5; }
			set { _md5 = value; }
		}


		/// <summary>
		/// Data is computed on each read; XmlIgnore keeps it out of the XML.
		/// </summary>
		[XmlIgnore]
		public string Data
		{
			get
			{
				string ret = string.Empty;
				
				// Types 1, 2 and 5 give the path alone, and any unlisted value gives an empty
				// string.
				switch(_type)
				{
					case 1:
						ret = _path;
						break;

					case 2:
						ret = _path;
						break;

					case 3: // registry
						// Example: hive "HKLM", key "Software\X", value name "V" and data "1" give
						// "HKLM\Software\X:V=1"; an empty value name gives just "HKLM\Software\X".
						ret = _hive + @"\" + _key;
						if(_valueName.Length > 0)
							ret += ":" + _valueName + "=" + _valueData;
						break;

					case 4:
						ret = _path;
						// Example: "C:\a.exe, MD5=abc"; the suffix is left off when MD5 is empty.
						if(_md5.Length > 0)
							ret += ", MD5=" + _md5;
						break;

					case 5:
						ret = _path;
						break;

				}

				return ret;
			}
		}



	}

}
