namespace ZENVIVIO.Business.Common.Extensions.Net
{
	using System;
	using System.Net;
	using System.Net.Sockets;

	/// <summary>
	/// Checks of IP addresses used as ranges and subnet masks.
	/// </summary>
	public static class IPAddressExtension
	{
		/// <summary>
		/// True when both addresses are of one family and the range does not run backwards.
		/// </summary>
		public static bool IsValidIPRange(this IPAddress fromAddress, IPAddress toAddress)
		{
			if (fromAddress == null || toAddress == null || fromAddress.AddressFamily != toAddress.AddressFamily)
			{
				return false;
			}
			byte[] from = fromAddress.GetAddressBytes();
			byte[] to = toAddress.GetAddressBytes();
			for (int i = 0; i < from.Length; i++)
			{
				if (from[i] != to[i])
				{
					return from[i] < to[i];
				}
			}
			return true;
		}

		/// <summary>
		/// True for an IPv4 mask: ones followed by zeros (255.255.255.0), not all zeros.
		/// </summary>
		public static bool IsValidSubnetMask(this IPAddress mask)
		{
			if (mask == null || mask.AddressFamily != AddressFamily.InterNetwork)
			{
				return false;
			}
			byte[] bytes = mask.GetAddressBytes();
			uint value = (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
			if (value == 0)
			{
				return false;
			}
			uint inverted = ~value;
			return (inverted & (inverted + 1)) == 0;
		}
	}
}
