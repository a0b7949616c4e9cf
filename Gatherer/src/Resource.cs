using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Reflection;

namespace Gatherer
{
	/// <summary>
	/// Provides singelton access to the resource manager in the current culture to access the string resources
	/// </summary>
	internal sealed class Resource
	{		
		/// <summary>
		/// Private constructor to ensure singleton status
		/// </summary>
		private Resource() 
		{
			// Builds "Gatherer.StringResources" from the namespace of this class, so renaming the
			// namespace or moving the resx changes the manifest name looked up.
			string resourceName = String.Format("{0}.{1}", GetType().Namespace, RESOURCE_NAME);
			_resourceManager = new ResourceManager(resourceName, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Static constructor ensures the singleton semantic
		/// </summary>
		static Resource()
		{
			// The static constructor runs once per AppDomain and the runtime serialises it, so
			// every caller shares this one instance.
			_resource = new Resource();
		}

        /// <summary>
        /// Get a Stream for the embedded resource
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Stream</returns>
        public Stream GetStream(string name)
        {
            // The name must be the full manifest name including the namespace; a null stream is
            // returned when no resource matches.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }

        /// <summary>
		/// Static accessor property used to route requests to and initialize the singleton ONLY ONCE!
		/// </summary>
		public static Resource ResourceManager
		{
			get
			{
				return _resource;
			}
		}

		/// <summary>
		/// Exposes the resource manager instance in order to perform the string lookups. 
		/// Missing strings are replaced with "**" + <i>key</i> so the actual key name,
		/// even if missing can be displayed
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string this[string key]
		{
			get
			{
				// The lookup uses CurrentCulture rather than CurrentUICulture, so changing the
				// language means setting CurrentCulture.
				string value = this._resourceManager.GetString(key, CultureInfo.CurrentCulture);
				// A missing key shows as "**key", e.g. "**finished", so gaps in a translation
				// appear on screen instead of as blank text.
				if (value == null)
					value = "**" + key;
				return value;
			}
		}

		/// <summary>
		/// This variant of the indexer will inject paramter replacements for the {x} tokens in the located string
		/// </summary>
		/// <param name="key"></param>
		/// <param name="par"></param>
		/// <returns></returns>
		public string this[string key, params object[] par]
		{
			get
			{
				string format = this._resourceManager.GetString(key, CultureInfo.CurrentCulture);
				// With a missing key the parameters are dropped and only "**key" is returned.
				if (format == null)
					return "**" + key;
				// Formatting uses CurrentUICulture while the lookup uses CurrentCulture; a format
				// with more {n} tokens than parameters throws FormatException.
				string value = string.Format(CultureInfo.CurrentUICulture, format, par);
				if (value == null)
					value = "**" + key;
				return value;
			}
		}

		#region Private members
		/// <summary>
		/// Constants for the location of the string resources
		/// </summary>
		private const string RESOURCE_NAME = "StringResources"; 


        /// <summary>
        /// Singleton access variable
        /// </summary>
        private static readonly Resource _resource;

        /// <summary>
        /// Resource manager used to provide access to the string resources
        /// </summary>
        private ResourceManager _resourceManager;
        #endregion
    }
}
