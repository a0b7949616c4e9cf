using System.Net;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Checks on addresses typed into the firewall and IP range pages.
	/// </summary>
	public static class IPAddressExtension
	{
		/// <summary>
		/// True when both addresses are of one family and start is not above end.
		/// </summary>
		public static bool IsValidIPRange(this IPAddress start, IPAddress end)
		{
			if (start.AddressFamily != end.AddressFamily)
				return false;

			byte[] startBytes = start.GetAddressBytes();
			byte[] endBytes = end.GetAddressBytes();
			for (int i = 0; i < startBytes.Length; i++)
			{
				if (startBytes[i] != endBytes[i])
					return startBytes[i] < endBytes[i];
			}
			return true;
		}

		/// <summary>
		/// True when the address is a mask: its one bits all come before its zero bits.
		/// </summary>
		public static bool IsValidSubnetMask(this IPAddress mask)
		{
			bool zeroSeen = false;
			foreach (byte b in mask.GetAddressBytes())
			{
				for (int bit = 7; bit >= 0; bit--)
				{
					bool one = (b & (1 << bit)) != 0;
					if (one && zeroSeen)
						return false;
					if (!one)
						zeroSeen = true;
				}
			}
			return true;
		}
	}
}
