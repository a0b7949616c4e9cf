using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENVIVIO.Foundation
{
    /// <summary>
    /// Provides a number of commonly used extension methods for enums
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets the description from a resource if available from using the Description Attribute
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Description(this Enum value)
        {
            return Description(value, System.Threading.Thread.CurrentThread.CurrentCulture);
        }//Description

        /// <summary>
        /// Gets the description of an enum from a resource if available.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public static string Description(this Enum value, System.Globalization.CultureInfo ci)
        {
            // Get the Description attribute value for the enum value
            string enumDescriptionCompiled = string.Empty;

            System.Resources.ResourceManager rm = null;

            System.Type type = value.GetType();

            // One lock guards the shared cache, so a type's assembly is scanned by reflection at
            // most once.
            lock (syncRoot)
            {
                // *** look for the cached resource manager... save us some big time taxing reflection...
                if (!_resourceManagers.TryGetValue(type.AssemblyQualifiedName, out rm))
                {

                    // try to get another type which has a StringResources suffix
                    // An assembly built from several parts holds several such classes, in no
                    // set order; the one nearest the enum's namespace holds its descriptions.
                    var candidates = type.Assembly.GetTypes().Where(tn => tn.Name.EndsWith("StringResources")).ToList();
                    var stringResourcesType = candidates
                        .Where(tn => tn.Namespace != null && type.Namespace != null && (type.Namespace == tn.Namespace || type.Namespace.StartsWith(tn.Namespace + ".")))
                        .OrderByDescending(tn => tn.Namespace.Length).ThenBy(tn => tn.Name != "StringResources")
                        .FirstOrDefault() ?? candidates.FirstOrDefault(tn => tn.Namespace == type.Assembly.GetName().Name) ?? candidates.FirstOrDefault();

                    if (stringResourcesType != null)
                    {
                        // Public and non-public are both searched because generated resource
                        // classes expose ResourceManager as internal static.
                        var pi = stringResourcesType.GetProperty("ResourceManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public);

                        if (pi != null)
                        {
                            rm = (System.Resources.ResourceManager)pi.GetValue(null, null);

                            // *** cache for later...
                            if (rm != null)
                                _resourceManagers.Add(type.AssemblyQualifiedName, rm);
                        }//if
                    }//if
                }//if
            }//lock


            if (rm != null)
            {
                // The key is the enum type name and value name, so Color.Red looks up "Color_Red".
                // A value with several names takes its first declared name (ToString may give any).
                var name = type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Where(f => f.GetValue(null).Equals(value)).Select(f => f.Name).FirstOrDefault() ?? value.ToString();
                var resourceDescription = string.Format("{0}_{1}", type.Name, name);
                enumDescriptionCompiled = rm.GetString(resourceDescription + "", ci);
                if (enumDescriptionCompiled == null)
                {
                    var fi = type.GetField(name);

                    if (fi != null)
                    {
                        var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                        if (attributes.Length > 0)
                        {
                            // The Description attribute text is tried as a resource key first,
                            // then used literally.
                            enumDescriptionCompiled = rm.GetString(attributes[0].Description, ci);
                            if (enumDescriptionCompiled == null)
                                enumDescriptionCompiled = attributes[0].Description;
                        }//if
                    }//if
                }//if
            }//if

            // Without a resource manager the Description attribute is never read and the result
            // stays empty rather than null.
            if (enumDescriptionCompiled != null) { return enumDescriptionCompiled; }
            
            // Marks a value with no resource text, so Color.Red shows as "**Red**".
            return "**" + value.ToString() + "**";
        }//Description


        // ########################################################################
        #region Flags Extensions

        /// <summary>
        /// Return a boolean if the Enum contains the given flag
        /// cited from http://stackoverflow.com/questions/991187/determining-if-an-enum-contains-any-of-a-given-set-of-values-using-net-4-0
        /// </summary>
        /// <param name="value">Enum to check</param>
        /// <param name="flag"> Flag to search for</param>
        /// <returns>If the Enum contains the flags</returns>
        public static bool HasFlag(this Enum value, Enum flag)
        {
            // A null flag counts as absent rather than an error.
            if (flag == null)
            {
                return false;
            }

            // Both values must be the same enum type; comparing raw numbers across types would
            // give meaningless results.
            if (value.GetType() != flag.GetType())
            {
                throw new System.ComponentModel.InvalidEnumArgumentException(
                    string.Format(
                        "Type mismatch. Passed-in type: {0}, expected: {1}",
                        flag.GetType(),
                        value.GetType()));
            }

            // Widening to UInt64 covers every underlying type, though negative signed values throw
            // on conversion.
            var typedFlag = Convert.ToUInt64(flag);

            // True only when every bit of the flag is set, so a zero flag always matches.
            return (Convert.ToUInt64(value) & typedFlag) == typedFlag;
        }


        /// <summary>
        /// Determines if an enum is one of a set of flags
        /// </summary>
        /// <param name="value"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static bool HasAnyFlag(this Enum value, params Enum[] flags)
        {
            // An empty flags array returns false.
            foreach (var flag in flags)
            {
                if (HasFlag(value, flag))
                    return true;
            }//for

            return false;
        }

        #endregion
        // ########################################################################

        private static object syncRoot = new Object();
        private static Dictionary<string, System.Resources.ResourceManager> _resourceManagers = new Dictionary<string, System.Resources.ResourceManager>();
    }//EnumExtensions
}//namespace
