namespace ZENVIVIO.Business.Common.Utilities
{
	using System;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Windows versions as agents report them.
	/// </summary>
	public static class OSVersionHelpers
	{
		/// <summary>
		/// The "up to" version of an installer that is not limited to older systems.
		/// </summary>
		public static readonly Version ALL_AND_ABOVE = new Version();

		/// <summary>
		/// Windows versions above this one (Vista) can run the antivirus client (AVC).
		/// </summary>
		public static readonly Version MINIMUM_FOR_AVC = new Version(6, 0);

		/// <summary>
		/// The Windows version (major.minor.build) in the version text ("6.1.7601", "Microsoft
		/// Windows 7 ... 6.1.7601"), else in the name ("Windows 10" is 10.0, "Windows 7" 6.1 ...);
		/// 0.0 when neither tells it.
		/// </summary>
		public static Version GetWindowsVersion(string osVersion, string osName)
		{
			Match match = Regex.Match(osVersion ?? string.Empty, @"(\d+)\.(\d+)(?:\.(\d+))?");
			if (match.Success)
			{
				return new Version(int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value),
					match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 0);
			}

			string name = (osName ?? string.Empty).ToLowerInvariant();
			if (name.Contains("windows 11") || name.Contains("windows 10") || name.Contains("server 2016") || name.Contains("server 2019") || name.Contains("server 2022"))
			{
				return new Version(10, 0);
			}
			if (name.Contains("windows 8.1") || name.Contains("server 2012 r2"))
			{
				return new Version(6, 3);
			}
			if (name.Contains("windows 8") || name.Contains("server 2012"))
			{
				return new Version(6, 2);
			}
			if (name.Contains("windows 7") || name.Contains("server 2008 r2"))
			{
				return new Version(6, 1);
			}
			if (name.Contains("vista") || name.Contains("server 2008"))
			{
				return new Version(6, 0);
			}
			if (name.Contains("xp") || name.Contains("server 2003"))
			{
				return new Version(5, 1);
			}
			return new Version(0, 0);
		}
	}
}
