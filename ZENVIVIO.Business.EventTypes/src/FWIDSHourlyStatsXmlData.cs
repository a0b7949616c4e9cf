/*
 * Serializes as a root element with Date and SchemaVersion attributes, followed by one FWIDSStats
 * element per entry of List, each shaped by FWIDSStatsXmlData. XmlSerializer rebuilds it through
 * the public setters and the implicit parameterless constructor.
 */
using ZENVIVIO.Consumer.Schemas;
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class FWIDSHourlyStatsXmlData
	{
		/// <summary>
		/// Defaults to the local time at construction, so an envelope serialized without setting
		/// EventAt is stamped with when the object was created.
		/// </summary>
		private DateTime _eventAt = DateTime.Now;
		private string _schemaVersion = String.Empty;
		private System.Collections.Generic.List<FWIDSStatsXmlData> _idsStats = new System.Collections.Generic.List<FWIDSStatsXmlData>();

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

		[XmlElement(ElementName = "FWIDSStats", Type = typeof(FWIDSStatsXmlData))]
		public System.Collections.Generic.List<FWIDSStatsXmlData> List
		{
			get { return _idsStats; }
			set { _idsStats = value; }
		}
	}
}
