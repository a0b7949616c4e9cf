using System;
using Microsoft.Win32;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// The shared secrets callers of the service prove themselves with. The site specific magic
	/// number is made once per site and kept encrypted in the product's registry key; the default
	/// magic number is the one every installation shares (agents in recovery mode use it).
	/// </summary>
	public static class DefaultMagicNumber
	{
		private const string SiteSpecificMagicNumberValueName = "SiteSpecificMagicNumber";

		private static readonly object _syncRoot = new object();

		private static string _siteSpecificMagicNumber;

		/// <summary>
		/// The session context of calls from the console and tools to the service.
		/// </summary>
		public static readonly Guid ServiceContextId = new Guid("6B1C0C7E-2F7D-4E4B-9C55-3F1D6A0E8B21");

		/// <summary>
		/// The magic number every installation shares.
		/// </summary>
		public static string MagicNumber
		{
			get { return Convert.ToBase64String(ServiceContextId.ToByteArray()); }
		}

		/// <summary>
		/// This site's magic number; made and stored on first use.
		/// </summary>
		public static string SiteSpecificMagicNumber
		{
			get
			{
				lock (_syncRoot)
				{
					if (string.IsNullOrEmpty(_siteSpecificMagicNumber))
					{
						try
						{
							SecureRegistry registry = new SecureRegistry(Registry.LocalMachine, Utility.BaseRegistryKey, SiteSpecificMagicNumberValueName, Hashing.Base64KeyGenerator());
							_siteSpecificMagicNumber = registry.Value;
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to read the site specific magic number.");
						}
					}
					return _siteSpecificMagicNumber ?? string.Empty;
				}
			}
		}
	}
}
