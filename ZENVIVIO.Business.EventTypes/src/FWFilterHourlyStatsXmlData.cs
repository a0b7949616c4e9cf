using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	/// <summary>
	/// One dated, versioned hourly report of firewall blocks by rule kind, shaped like the other
	/// hourly reports.
	/// </summary>
	[Serializable]
	public sealed class FWFilterHourlyStatsXmlData
	{
		/// <summary>
		/// Defaults to the moment of construction, in local time. A report read without a Date
		/// attribute keeps that value instead of failing.
		/// </summary>
		private DateTime _eventAt = DateTime.Now;
		private string _schemaVersion = String.Empty;
		private List<FWFilterStatsXmlData> _filterStats = new List<FWFilterStatsXmlData>();

		[XmlAttribute(AttributeName = ("Date"))]
		public DateTime EventAt
		{
			get { return _eventAt; }
			set { _eventAt = value; }
		}

		[XmlAttribute(AttributeName = ("SchemaVersion"))]
		public string SchemaVersion
		{
			get { return _schemaVersion; }
			set { _schemaVersion = value; }
		}

		/// <summary>
		/// Each hour is a repeated FWFilterStats element with no wrapper. The list starts empty, so
		/// a report with no hours gives an empty list.
		/// </summary>
		[XmlElement(ElementName = "FWFilterStats", Type = typeof(FWFilterStatsXmlData))]
		public List<FWFilterStatsXmlData> List
		{
			get { return _filterStats; }
			set { _filterStats = value; }
		}
	}

	/// <summary>
	/// One hour's block counts.
	/// </summary>
	[Serializable]
	public sealed class FWFilterStatsXmlData
	{
		/// <summary>
		/// Hour is stored as sent. No range is checked, and several entries may share an hour.
		/// </summary>
		[XmlAttribute("Hour", DataType = "int")]
		public int Hour { get; set; }

		[XmlAttribute("BlockedByApplicationRules", DataType = "int")]
		public int BlockedByApplicationRules { get; set; }

		[XmlAttribute("BlockedByFilterRules", DataType = "int")]
		public int BlockedByFilterRules { get; set; }

		[XmlAttribute("BlockedByNetworkRules", DataType = "int")]
		public int BlockedByNetworkRules { get; set; }
	}

	/// <summary>
	/// One dated, versioned hourly report of host intrusion prevention (HIPS) counts.
	/// </summary>
	[Serializable]
	public sealed class HipsHourlyStatsXmlData
	{
		/// <summary>
		/// Same defaults as FWFilterHourlyStatsXmlData: the date is local construction time, the
		/// version is empty and the list is empty.
		/// </summary>
		private DateTime _eventAt = DateTime.Now;
		private string _schemaVersion = String.Empty;
		private List<HipsStatsXmlData> _hipsStats = new List<HipsStatsXmlData>();

		[XmlAttribute(AttributeName = ("Date"))]
		public DateTime EventAt
		{
			get { return _eventAt; }
			set { _eventAt = value; }
		}

		[XmlAttribute(AttributeName = ("SchemaVersion"))]
		public string SchemaVersion
		{
			get { return _schemaVersion; }
			set { _schemaVersion = value; }
		}

		[XmlElement(ElementName = "HipsStats", Type = typeof(HipsStatsXmlData))]
		public List<HipsStatsXmlData> List
		{
			get { return _hipsStats; }
			set { _hipsStats = value; }
		}
	}

	/// <summary>
	/// One hour's HIPS counts.
	/// </summary>
	[Serializable]
	public sealed class HipsStatsXmlData
	{
		/// <summary>
		/// Hour is not range-checked here either.
		/// </summary>
		[XmlAttribute("Hour", DataType = "int")]
		public int Hour { get; set; }

		[XmlAttribute("CodeInjectionAttempts", DataType = "int")]
		public int CodeInjectionAttempts { get; set; }

		[XmlAttribute("ProcessTerminationAttempts", DataType = "int")]
		public int ProcessTerminationAttempts { get; set; }
	}
}
