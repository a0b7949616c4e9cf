using System;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// A package of the site's update manifest that is not an agent installer.
	/// </summary>
	[Serializable]
	public class SupplementalPackage
	{
		public string Name { get; set; }

		public string Version { get; set; }

		public DateTime ReleaseDate { get; set; }
	}
}
