/*
 * Represents one agent event as an AgentEvent XML document and converts it to and from text with
 * XmlSerializer. The date, event type and description are attributes. Identity, threat engine
 * results, quarantine record, AP event, email event, hourly statistics, Cart, Data, patch,
 * installation, device control and web filter parts are child elements. Every part is created when
 * the object is built, so callers can fill any part without null checks, and an empty part still
 * appears in the output. FromXmlString rebuilds an instance from text, and ToXmlString writes one
 * without an XML declaration.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal;
using ZENVIVIO.Consumer.Schemas.WebFilterEvent;

namespace ZENVIVIO.Business.EventTypes
{
	/// <summary>
    /// This is the Agent Event XML schema.  It is serialized back and forth between
    /// XML strings and this object. This allows the Update Server to easily read
    /// and write event data records.
	/// </summary>
	[Serializable]
	[XmlRoot("AgentEvent")]
	public class AgentEventXmlData
	{
        /// <summary>
        /// Field initializers run before this body, so every backing-field part already exists when
        /// it executes. These three auto-properties are the only parts without initializers, so
        /// they get their instances here.
        /// </summary>
        public AgentEventXmlData()
        {
            InstallationResults = new InstallationStatusEventXmlData();
            DeviceControlEvents = new DeviceControlEventsXmlData();
            WebFilterEventData = new WebFilterEvent();
        }

        /// <summary>
        /// new DateTime() is DateTime.MinValue, and an event whose XML lacks the DateTime attribute
        /// reads back with that value.
        /// </summary>
        private DateTime _dateTime = new DateTime();
        private int _threatId = 0;
        /// <summary>
        /// -1 is what EventType holds when the XML carries no EventType attribute.
        /// </summary>
        private int _eventType = -1;
		/// <summary>
		/// Nothing in the class assigns _desc after this, so Desc always reads back as an empty
		/// string.
		/// </summary>
		private string _desc = String.Empty;

		private AgentIdentityXmlData _agentIdentity = new AgentIdentityXmlData();

        private GARDAZOThreatEngineResultsXmlData _gardazoThreatEngineResults = new GARDAZOThreatEngineResultsXmlData();
		private GARDAZOQuarantineRecordXmlData _gardazoQuarantineRecordXML = new GARDAZOQuarantineRecordXmlData();

        private APEventXmlData _apEvent = new APEventXmlData();

		private EmailAVEventXmlData _emailAVEvent = new EmailAVEventXmlData();

        private string _quarantineId = string.Empty;

        private bool _resultCode = true;

		private FWFilterHourlyStatsXmlData _filterHourlyStats = new FWFilterHourlyStatsXmlData();
        private HipsHourlyStatsXmlData _hipsHourlyStats = new HipsHourlyStatsXmlData();
		private FWIDSHourlyStatsXmlData _idsHourslyStats = new FWIDSHourlyStatsXmlData();
		private FWNetworkHourlyStatsXmlData _networkHourlyStats = new FWNetworkHourlyStatsXmlData();
		private FWWebFilterHourlyStatsXmlData _webFilterHourlyStats = new FWWebFilterHourlyStatsXmlData();

	    private Cart _cartResults = new Cart();
        private Data _lanGuardResults = new Data();
	    private PatchStatusEventXmlData _patchStatusResults = new PatchStatusEventXmlData();


        [XmlAttribute("DateTime")]
        public DateTime ScanDate
        {
            get => _dateTime;
            set => _dateTime = value;
        }

        [XmlAttribute("EventType")]
        public int EventType
        {
            get => _eventType;
            set => _eventType = value;
        }

        /// <summary>
        /// The setter drops its value. XmlSerializer handles only public properties that can be
        /// both read and written, so the empty setter lets Desc be written as Desc="", while any
        /// Desc text in incoming XML is discarded.
        /// </summary>
        [XmlAttribute("Desc")]
        public string Desc
        {
            get => _desc;
            set { }
        }

        /// <summary>
        /// QuarantineId, ResultCode and ThreatId are child elements, unlike the DateTime, EventType
        /// and Desc attributes. ResultCode starts true, so a missing ResultCode element reads back
        /// as true.
        /// </summary>
        [XmlElement("QuarantineId", DataType = "string")]
        public string QuarantineId
        {
            get => _quarantineId;
            set => _quarantineId = value;
        }

        [XmlElement("ResultCode", DataType = "boolean")]
        public bool ResultCode
        {
            get => _resultCode;
            set => _resultCode = value;
        }

        [XmlElement("ThreatId", DataType = "int")]
        public int ThreatId
        {
            get => _threatId;
            set => _threatId = value;
        }

        [XmlElement("AgentIdentity", Type = typeof(AgentIdentityXmlData))]
        public AgentIdentityXmlData AgentIdentity
        {
            get => _agentIdentity;
            set => _agentIdentity = value;
        }

        [XmlElement("GARDAZOThreatEngineResults", Type = typeof(GARDAZOThreatEngineResultsXmlData))]
        public GARDAZOThreatEngineResultsXmlData GARDAZOThreatEngineResults
        {
            get => _gardazoThreatEngineResults;
            set => _gardazoThreatEngineResults = value;
        }

        [XmlElement("GARDAZOQuarantineRecordXML", Type = typeof(GARDAZOQuarantineRecordXmlData))]
        public GARDAZOQuarantineRecordXmlData GARDAZOQuarantineRecord
        {
            get => _gardazoQuarantineRecordXML;
            set => _gardazoQuarantineRecordXML = value;
        }

        /// <summary>
        /// The nested APEvent is written by this class's serializer as part of the same document,
        /// so APEventXmlData.ToXmlString and its declaration play no part here.
        /// </summary>
        [XmlElement("APEvent", Type = typeof(APEventXmlData))]
        public APEventXmlData APEvent
        {
            get => _apEvent;
            set => _apEvent = value;
        }

        [XmlElement("EmailAVEvent", Type = typeof(EmailAVEventXmlData))]
        public EmailAVEventXmlData EmailAvEvent
        {
            get => _emailAVEvent;
            set => _emailAVEvent = value;
        }

        [XmlElement("FWFilterHourlyStats", Type = typeof(FWFilterHourlyStatsXmlData))]
        public FWFilterHourlyStatsXmlData FilterHourlyStats
        {
            get => _filterHourlyStats;
            set => _filterHourlyStats = value;
        }

        [XmlElement("HipsHourlyStats", Type = typeof(HipsHourlyStatsXmlData))]
        public HipsHourlyStatsXmlData HipsHourslyStats
        {
            get => _hipsHourlyStats;
            set => _hipsHourlyStats = value;
        }

        [XmlElement("FWIDSHourlyStats", Type = typeof(FWIDSHourlyStatsXmlData))]
        public FWIDSHourlyStatsXmlData IdsHourlyStats
        {
            get => _idsHourslyStats;
            set => _idsHourslyStats = value;
        }


        [XmlElement("FWNetworkHourlyStats", Type = typeof(FWNetworkHourlyStatsXmlData))]
        public FWNetworkHourlyStatsXmlData NetworkHourlyStats
        {
            get => _networkHourlyStats;
            set => _networkHourlyStats = value;
        }

        [XmlElement("FWWebFilterHourlyStats", Type = typeof(FWWebFilterHourlyStatsXmlData))]
        public FWWebFilterHourlyStatsXmlData WebFilterHourlyStats
        {
            get => _webFilterHourlyStats;
            set => _webFilterHourlyStats = value;
        }

        /// <summary>
        /// The element names Cart and Data differ from the property names CARTResults and
        /// LanGuardResults; the XML uses the element names.
        /// </summary>
        [XmlElement("Cart", Type = typeof(Cart))]
        public Cart CARTResults
        {
            get => _cartResults;
            set => _cartResults = value;
        }

        [XmlElement("Data", Type = typeof(Data))]
        public Data LanGuardResults
        {
            get => _lanGuardResults;
            set => _lanGuardResults = value;
        }

        [XmlElement("PatchStatusEvent", Type = typeof(PatchStatusEventXmlData))]
        public PatchStatusEventXmlData PatchStatusResults
        {
            get => _patchStatusResults;
            set => _patchStatusResults = value;
        }

        /// <summary>
        /// These auto-properties receive their instances from the constructor, and assigning null
        /// to one leaves its element out of the output.
        /// </summary>
        [XmlElement("InstallationStatusEvent", Type = typeof(InstallationStatusEventXmlData))]
        public InstallationStatusEventXmlData InstallationResults { get; set; }
            
        [XmlElement("DeviceControlEvents", Type = typeof(DeviceControlEventsXmlData))]
        public DeviceControlEventsXmlData DeviceControlEvents { get; set; }

        [XmlElement("WebFilterEvent", Type=typeof(WebFilterEvent))]
        public WebFilterEvent WebFilterEventData { get; set; }

        // Static Functions
        public static AgentEventXmlData FromXmlString(string xmlStr)
        {
            // store the strings into stream objs
            using (StringReader reader = new StringReader(xmlStr))
            {

                // The contract matches APEventXmlData.FromXmlString: parsing failures come back
                // wrapped, with the whole input in the message, while a null xmlStr throws from
                // the StringReader constructor before this try.
                try
                {
                    //do conversion
                    XmlSerializer mySerializer = new XmlSerializer(typeof(AgentEventXmlData));

                    AgentEventXmlData agentEventXmlData = (AgentEventXmlData)mySerializer.Deserialize(reader);

                    //cleanup
                    reader.Close();

                    return agentEventXmlData;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Unable to convert Agent Event XML - {0}", xmlStr), ex);
                }
            }

        } //FromXmlString ends 

        
		/// <summary>
		/// ToXmlString - writes an object out to xml representation
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			//create namespace so it appears as empty and doesn't display in the 
			//xml
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to no namespace keeps the xsi and xsd namespace
			// declarations off the AgentEvent root.
			ns.Add("", "");

			// initilize my outputs
			string xmlString;
			using (StringWriter streamWriter = new StringWriter())
			{
				//do conversion
				XmlSerializer myXmlSerializer = new XmlSerializer(typeof(AgentEventXmlData));
				myXmlSerializer.Serialize(streamWriter, this, ns);

				//store output
				xmlString = streamWriter.ToString();

				//Cleanup
				streamWriter.Close();

				// strip out the unwanted xml declaration
			    xmlString = xmlString.Replace("<?xml version=\"1.0\"?>", "");
				// Because the writer is a StringWriter, the serializer writes a declaration naming
				// utf-16. Both declaration forms are removed so the string starts at the root
				// element.
				xmlString = xmlString.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
				// Drops the line break left where the declaration was: a declaration, CR LF and
				// <AgentEvent ...> leaves just <AgentEvent ...>. Only leading CR and LF characters
				// are trimmed.
				xmlString = xmlString.TrimStart('\r', '\n');
			}

			//done
			return xmlString;

		} 	//ToXmlString ends here

	} // class ends here
} 
