namespace ZENVIVIO.Business.CommonSDK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Threading;

    /// <summary>
    /// Provides methods for working with enums, and specifically with a resource file containing the enum friendly names (using the pattern [enumName]_[enumValue]).
    /// For this to work the enum's assembly needs a class whose name ends with "StringResources" and which has a static ResourceManager property, though it is not strictly necessary that that class even exist.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Guards the shared cache, since Dictionary is not safe for concurrent writers.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Keyed by the enum's assembly-qualified type name. Only non-null managers are added, so a
        /// failed lookup is retried on every call.
        /// </summary>
        private static Dictionary<string, ResourceManager> _resourceManagers = new Dictionary<string, ResourceManager>();

        /// <summary>
        /// Gets the description string of the enum based on the current thread's culture
        /// </summary>
        /// <param name="value">The enum</param>
        /// <returns>The description string that matches the current culture, otherwise the first culture found</returns>
        public static string Description(this Enum value)
        {
            return value.Description(Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Gets the description string of the enum based a specific CultureInfo
        /// </summary>
        /// <param name="value">The enum</param>
        /// <param name="ci">The CultureInfo</param>
        /// <returns>The description string that matches the specific culture, otherwise the first culture found.</returns>
        public static string Description(this Enum value, CultureInfo ci)
        {
            var enumDescription = string.Empty;

            ResourceManager resourceManager = null;
            var enumType = value.GetType();

            lock (syncRoot)
            {
                // The assembly scan and reflection run once per enum type. Later calls take the
                // cached manager.
                if (!_resourceManagers.TryGetValue(enumType.AssemblyQualifiedName, out resourceManager))
                {
                    // lookup the ResourceManager in the assembly of the enum
                    // find the StringResources class in that assembly (it needs a static property called ResourceManager)
                    // An assembly built from several parts holds several such classes, in no
                    // set order; the one nearest the enum's namespace holds its descriptions.
                    var candidates = enumType.Assembly.GetTypes()
                        .Where(tn => tn.Name.EndsWith("StringResources")).ToList();
                    var type = candidates
                        .Where(tn => tn.Namespace != null && enumType.Namespace != null && (enumType.Namespace == tn.Namespace || enumType.Namespace.StartsWith(tn.Namespace + ".")))
                        .OrderByDescending(tn => tn.Namespace.Length).ThenBy(tn => tn.Name != "StringResources")
                        .FirstOrDefault() ?? candidates.FirstOrDefault(tn => tn.Namespace == enumType.Assembly.GetName().Name) ?? candidates.FirstOrDefault();

                    if (type != null)
                    {
                        // Static with either visibility, so the generated internal ResourceManager
                        // property of a resource class is found.
                        var rmObj = type.GetProperty("ResourceManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty);

                        if (rmObj != null)
                        {
                            resourceManager = (ResourceManager)rmObj.GetValue(null, null);

                            if (resourceManager != null)
                            {
                                _resourceManagers.Add(enumType.AssemblyQualifiedName, resourceManager);
                            }
                        }
                    }
                }
            }

            if (resourceManager != null)
            {
                // The key has the form EnumTypeName_MemberName. A combined flags value formats as
                // "A, B", so such a key only matches if the resource has that literal name.
                // A value with several names takes its first declared name (ToString may give any).
                var name = enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Where(f => f.GetValue(null).Equals(value)).Select(f => f.Name).FirstOrDefault() ?? value.ToString();
                var lookupString = string.Format("{0}_{1}", enumType.Name, name);
                enumDescription = resourceManager.GetString(lookupString, ci);

                if (string.IsNullOrEmpty(enumDescription))
                {
                    // This is null for a value with no named member, and then the attribute lookup
                    // throws.
                    var fi = enumType.GetField(name);
                    var desc = fi.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;

                    if (desc != null)
                    {
                        // The Description attribute text is first tried as a resource key, and
                        // used verbatim only if no resource matches it.
                        enumDescription = resourceManager.GetString(desc.Description, ci);

                        if (string.IsNullOrEmpty(enumDescription))
                        {
                            enumDescription = desc.Description;
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(enumDescription))
            {
                return enumDescription;
            }

            // The asterisks make a missing translation visible in the UI. For example, a member
            // Spyware with no resource and no attribute shows as "**Spyware**".
            return "**" + value.ToString() + "**";
        }

        /// <summary>
        /// Performs a logical AND on the value including the flag e.g. value=AppCat.Type.Spyware|AppCat.Type.Misc, flag=AppCat.Type.Spyware then return true
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="flag">The flag</param>
        /// <returns>True if flag is within value, otherwise false</returns>
        public static bool HasFlag(this Enum value, Enum flag)
        {
            if (flag == null)
            {
                return false;
            }

            // Mixing enum types would compare unrelated bit patterns, so it throws instead.
            if (value.GetType() != flag.GetType())
            {
                throw new InvalidEnumArgumentException(string.Format("Type mismatch. Passed-in type: {0}, expected: {1}", flag.GetType(), value.GetType()));
            }

            // Widening to ulong covers every underlying enum type. A flag of zero always gives
            // true.
            ulong intFlag = Convert.ToUInt64(flag);
            return (Convert.ToUInt64(value) & intFlag) == intFlag;
        }

        /// <summary>
        /// Performs a logical AND on the values including the flags
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="flags">A set of flags</param>
        /// <returns>True if any of the flags is within value, otherwise false</returns>
        public static bool HasAnyFlag(this Enum value, params Enum[] flags)
        {
            // An empty flags array returns false. Each flag is still type-checked by HasFlag.
            foreach (var flag in flags)
            {
                if (HasFlag(value, flag))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
