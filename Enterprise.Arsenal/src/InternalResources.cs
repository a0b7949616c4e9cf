using System.Resources;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// The library's string resources for lookups by key (language names by code, messages).
	/// </summary>
	public static class InternalResources
	{
		public static ResourceManager ResourceManager
		{
			get { return StringResources.ResourceManager; }
		}
	}
}
