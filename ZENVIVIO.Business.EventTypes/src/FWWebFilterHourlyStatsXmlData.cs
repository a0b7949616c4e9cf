/*
 * Serializes as a root element with Date and SchemaVersion attributes, followed by one
 * FWWebFilterStats element per FWWebFilterStatsXmlData in List, the same envelope shape as the IDS
 * and network hourly classes.
 */
using ZENVIVIO.Consumer.Schemas;
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class FWWebFilterHourlyStatsXmlData
	{
		private DateTime _eventAt = DateTime.Now;
		private string _schemaVersion = String.Empty;
		/// <summary>
		/// The list starts empty rather than null, so an envelope with no rows serializes with only
		/// its two attributes and callers can add to List at once.
		/// </summary>
		private System.Collections.Generic.List<FWWebFilterStatsXmlData> _webFilterStats = new System.Collections.Generic.List<FWWebFilterStatsXmlData>();

		[XmlAttribute(AttributeName = ("Date"))]
		public System.DateTime EventAt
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

		[XmlElement(ElementName = "FWWebFilterStats", Type = typeof(FWWebFilterStatsXmlData))]
		public System.Collections.Generic.List<FWWebFilterStatsXmlData> List
		{
			get { return _webFilterStats; }
			set { _webFilterStats = value; }
		}
	}
}
