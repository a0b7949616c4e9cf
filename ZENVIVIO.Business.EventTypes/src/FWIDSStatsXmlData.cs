/*
 * Holds one hourly row of intrusion counters as int XML attributes, written and read as a
 * FWIDSStats element inside FWIDSHourlyStatsXmlData.
 */
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class FWIDSStatsXmlData
	{
		private int _hour;
		private int _highIntrusions;
		private int _mediumIntrusions;
		private int _lowIntrusions;
		private int _portScanInstrusions;

		/// <summary>
		/// Hour is stored as given with no range check. Value-type attributes are always written,
		/// so an unset counter appears as 0 rather than being left out.
		/// </summary>
		[XmlAttribute(AttributeName = ("Hour"), DataType = "int")]
		public int Hour
		{
			get { return _hour; }
			set { _hour = value; }
		}

		[XmlAttribute(AttributeName = ("HighIntrusions"), DataType = "int")]
		public int HighIntrusions
		{
			get { return _highIntrusions; }
			set { _highIntrusions = value; }
		}

		[XmlAttribute(AttributeName = ("MediumIntrusions"), DataType = "int")]
		public int MediumIntrusions
		{
			get { return _mediumIntrusions; }
			set { _mediumIntrusions = value; }
		}

		[XmlAttribute(AttributeName = ("LowIntrusions"), DataType = "int")]
		public int LowIntrusions
		{
			get { return _lowIntrusions; }
			set { _lowIntrusions = value; }
		}

		/// <summary>
		/// The XML name comes from AttributeName, so renaming the property leaves documents
		/// unchanged, while editing this string stops existing XML from being read into it.
		/// </summary>
		[XmlAttribute(AttributeName = ("PortScanInstrusions"), DataType = "int")]
		public int PortScanInstrusions
		{
			get { return _portScanInstrusions; }
			set { _portScanInstrusions = value; }
		}
	}
}
