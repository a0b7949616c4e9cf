/*
 * Holds one hour's traffic counters, bytes and packets in and out for ARP, ICMP, UDP, TCP and an
 * Other bucket, as XML attributes on a FWNetworkStats element inside FWNetworkHourlyStatsXmlData.
 * Every counter is a long, mapped by DataType to xs:long, while Hour stays an int. Each property
 * only stores and returns its field, and nothing here computes totals or checks values.
 */
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class FWNetworkStatsXmlData
	{
		private int _hour;
		/// <summary>
		/// A long lets a counter exceed int.MaxValue (2,147,483,647), so 3,000,000,000 bytes in one
		/// hour still round-trips. All counters default to 0 and are always written.
		/// </summary>
		private long _arpInBytes;
		private long _arpInPackets;
		private long _arpOutBytes;
		private long _arpOutPackets;
		private long _icmpInBytes;
		private long _icmpInPackets;
		private long _icmpOutBytes;
		private long _icmpOutPackets;
		private long _udpInBytes;
		private long _udpInPackets;
		private long _udpOutBytes;
		private long _udpOutPackets;
		private long _tcpInBytes;
		private long _tcpInPackets;
		private long _tcpOutBytes;
		private long _tcpOutPackets;
		private long _otherInBytes;
		private long _otherInPackets;
		private long _otherOutBytes;
		private long _otherOutPackets;

		/// <summary>
		/// Hour is written as xs:int and accepts any int, since there is no range check.
		/// </summary>
		[XmlAttribute(AttributeName = ("Hour"), DataType = "int")]
		public int Hour
		{
			get { return _hour; }
			set { _hour = value; }
		}

		/// <summary>
		/// Attribute names are matched case-sensitively on deserialization, so incoming XML must
		/// spell ArpInBytes and the rest exactly as given in AttributeName.
		/// </summary>
		[XmlAttribute(AttributeName = ("ArpInBytes"), DataType = "long")]
		public long ArpInBytes
		{
			get { return _arpInBytes; }
			set { _arpInBytes = value; }
		}

		[XmlAttribute(AttributeName = ("ArpInPackets"), DataType = "long")]
		public long ArpInPackets
		{
			get { return _arpInPackets; }
			set { _arpInPackets = value; }
		}

		[XmlAttribute(AttributeName = ("ArpOutBytes"), DataType = "long")]
		public long ArpOutBytes
		{
			get { return _arpOutBytes; }
			set { _arpOutBytes = value; }
		}

		/// <summary>
		/// The five out-packet properties (ArprOutPackets, IcmprOutPackets, UdprOutPackets,
		/// TcprOutPackets, OtherrOutPackets) have names that differ from their AttributeName. C#
		/// callers use the property name while the XML uses the AttributeName, so renaming either
		/// side changes callers or the document format respectively.
		/// </summary>
		[XmlAttribute(AttributeName = ("ArpOutPackets"), DataType = "long")]
		public long ArprOutPackets
		{
			get { return _arpOutPackets; }
			set { _arpOutPackets = value; }
		}

		[XmlAttribute(AttributeName = ("IcmpInBytes"), DataType = "long")]
		public long IcmpInBytes
		{
			get { return _icmpInBytes; }
			set { _icmpInBytes = value; }
		}

		[XmlAttribute(AttributeName = ("IcmpInPackets"), DataType = "long")]
		public long IcmpInPackets
		{
			get { return _icmpInPackets; }
			set { _icmpInPackets = value; }
		}

		[XmlAttribute(AttributeName = ("IcmpOutBytes"), DataType = "long")]
		public long IcmpOutBytes
		{
			get { return _icmpOutBytes; }
			set { _icmpOutBytes = value; }
		}

		[XmlAttribute(AttributeName = ("IcmpOutPackets"), DataType = "long")]
		public long IcmprOutPackets
		{
			get { return _icmpOutPackets; }
			set { _icmpOutPackets = value; }
		}

		[XmlAttribute(AttributeName = ("UdpInBytes"), DataType = "long")]
		public long UdpInBytes
		{
			get { return _udpInBytes; }
			set { _udpInBytes = value; }
		}

		[XmlAttribute(AttributeName = ("UdpInPackets"), DataType = "long")]
		public long UdpInPackets
		{
			get { return _udpInPackets; }
			set { _udpInPackets = value; }
		}

		[XmlAttribute(AttributeName = ("UdpOutBytes"), DataType = "long")]
		public long UdpOutBytes
		{
			get { return _udpOutBytes; }
			set { _udpOutBytes = value; }
		}

		[XmlAttribute(AttributeName = ("UdpOutPackets"), DataType = "long")]
		public long UdprOutPackets
		{
			get { return _udpOutPackets; }
			set { _udpOutPackets = value; }
		}

		[XmlAttribute(AttributeName = ("TcpInBytes"), DataType = "long")]
		public long TcpInBytes
		{
			get { return _tcpInBytes; }
			set { _tcpInBytes = value; }
		}

		[XmlAttribute(AttributeName = ("TcpInPackets"), DataType = "long")]
		public long TcpInPackets
		{
			get { return _tcpInPackets; }
			set { _tcpInPackets = value; }
		}

		[XmlAttribute(AttributeName = ("TcpOutBytes"), DataType = "long")]
		public long TcpOutBytes
		{
			get { return _tcpOutBytes; }
			set { _tcpOutBytes = value; }
		}

		[XmlAttribute(AttributeName = ("TcpOutPackets"), DataType = "long")]
		public long TcprOutPackets
		{
			get { return _tcpOutPackets; }
			set { _tcpOutPackets = value; }
		}

		/// <summary>
		/// The Other counters are independent fields, and nothing here checks them against or adds
		/// them to the ARP, ICMP, UDP and TCP counters.
		/// </summary>
		[XmlAttribute(AttributeName = ("OtherInBytes"), DataType = "long")]
		public long OtherInBytes
		{
			get { return _otherInBytes; }
			set { _otherInBytes = value; }
		}

		[XmlAttribute(AttributeName = ("OtherInPackets"), DataType = "long")]
		public long OtherInPackets
		{
			get { return _otherInPackets; }
			set { _otherInPackets = value; }
		}

		[XmlAttribute(AttributeName = ("OtherOutBytes"), DataType = "long")]
		public long OtherOutBytes
		{
			get { return _otherOutBytes; }
			set { _otherOutBytes = value; }
		}

		[XmlAttribute(AttributeName = ("OtherOutPackets"), DataType = "long")]
		public long OtherrOutPackets
		{
			get { return _otherOutPackets; }
			set { _otherOutPackets = value; }
		}
	}
}
