/*
 * Serializes as a root element with Date and SchemaVersion attributes, then one FWNetworkStats
 * element per FWNetworkStatsXmlData in List. Because XmlElement sits on the collection, the rows
 * appear directly under the root with no wrapper element.
 */
using ZENVIVIO.Consumer.Schemas;
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class FWNetworkHourlyStatsXmlData
	{
		/// <summary>
		/// The default stamp is the local construction time, which is used whenever EventAt is
		/// never assigned.
		/// </summary>
		private DateTime _eventAt = DateTime.Now;
		private string _schemaVersion = String.Empty;
		private System.Collections.Generic.List<FWNetworkStatsXmlData> _networkStats = new System.Collections.Generic.List<FWNetworkStatsXmlData>();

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

		[XmlElement(ElementName = "FWNetworkStats", Type = typeof(FWNetworkStatsXmlData))]
		public System.Collections.Generic.List<FWNetworkStatsXmlData> List
		{
			get { return _networkStats; }
			set { _networkStats = value; }
		}
	}
}
