using System;
using System.Globalization;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Singleton access to the library's string resources by key. A missing key reads as
	/// "**" + key, so gaps show on screen.
	/// </summary>
	public sealed class Resource
	{
		private static readonly Resource _resource = new Resource();

		private Resource()
		{
		}

		public static Resource ResourceManager
		{
			get { return _resource; }
		}

		public string this[string key]
		{
			get
			{
				string value = StringResources.ResourceManager.GetString(key, CultureInfo.CurrentCulture);
				return value ?? "**" + key;
			}
		}

		/// <summary>
		/// The text of a key in the given culture (not the current one).
		/// </summary>
		public string GetStringForCulture(string key, CultureInfo culture)
		{
			string value = StringResources.ResourceManager.GetString(key, culture);
			return value ?? "**" + key;
		}

		public string this[string key, params object[] par]
		{
			get
			{
				string format = StringResources.ResourceManager.GetString(key, CultureInfo.CurrentCulture);
				if (format == null)
				{
					return "**" + key;
				}
				return string.Format(CultureInfo.CurrentUICulture, format, par);
			}
		}
	}
}
