/*
 * Finds where the earlier 3.1 release was installed, by reading the registry and falling back to a
 * default folder, and recognizes its default policy by a fixed GUID.
 */
using System;
using System.IO;

using Enterprise.Logging;

namespace Enterprise.VssUpgradeUtility.DataMigration31
{
    class Utility31
    {
        // Reads the 3.1 install path from the registry
        public static string Get31InstallPath()
        {
            string installPath = null;

            string path = @"SOFTWARE\Elveto Software\CounterSpy\Enterprise";

            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path))
            {
                if (key != null)
                {
                    // InstallDir is tried first and InstallPath second. The cast throws
                    // InvalidCastException if the stored value is not a string.
                    installPath = (string)key.GetValue("InstallDir");
                    if (installPath == null)
                    {
                        installPath = (string)key.GetValue("InstallPath");
                    }
                }
            }

            // Reached when the key is missing or neither value is set. The path under Program
            // Files is then used and logged.
            if (installPath == null)
            {
                installPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    @"Elveto Software\SVE");

                Logger.Instance.Verbose("Unable to detect 3.1 install path in registry. Using default: {0}", installPath);
            }

            return installPath;
        }

        // Checks for the default 3.1 policy based on the known static guid
        public static bool IsDefault31Policy(string policyGuid)
        {
            // The comparison is exact and case-sensitive, so lowercase or braced GUID text does
            // not match.
            return (policyGuid == "5D87DAC9-3784-4725-B200-9DDA3EC88923");
        }
    }
}
