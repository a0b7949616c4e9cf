using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using Microsoft.Win32;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.Common.Cryptography;

using Enterprise.Logging;
using Enterprise.Arsenal.EnterpriseRegistry;

namespace Enterprise.Arsenal.SiteUpgrade
{
    public static class SiteUpgradeHelper
	{
        public const string VSSUPGRADEUTIL_FILENAME = "VssUpgradeUtility.exe";

        /// <summary>
        /// Cached after the first check, so the utility being installed or removed later in the
        /// process is not noticed.
        /// </summary>
        private static bool? _isVssUpgradeUtilityInstalled = null;

        /// <summary>
        /// An upgrade is reported only when the upgrade utility is installed; without it this
        /// always returns false.
        /// </summary>
        public static bool IsSiteUpgradeRequired()
        {
            bool retStatus = false;

            if (IsVssUpgradeUtilityInstalled())
            {
                retStatus = !IsSiteDataUpgraded();
            }

            return retStatus;
        }

        /// <summary>
        /// Checks to see if the VssUpgradeUtility is currently installed on disk.
        /// </summary>
        public static bool IsVssUpgradeUtilityInstalled()
        {
            if (_isVssUpgradeUtilityInstalled == null)
            {
                try
                {
                    _isVssUpgradeUtilityInstalled = File.Exists(
                        Path.Combine(Utility.GetInstallPath(), VSSUPGRADEUTIL_FILENAME));
                }
                catch (Exception x)
                {
                    Logger.Instance.Error(x, "Failed to check for upgrade utility on disk");
                    // A failed check is cached as false and is not retried.
                    _isVssUpgradeUtilityInstalled = false;
                }
            }

            return _isVssUpgradeUtilityInstalled.Value;
        }

        /// <summary>
        /// Launches VssUpgradeUtility, assuming that is installed.
        /// </summary>
        public static bool LaunchVssUpgradeUtility()
        {
            string launchPath = string.Empty;
            try
            {
                launchPath = Path.Combine(Utility.GetInstallPath(), VSSUPGRADEUTIL_FILENAME);
                Process.Start(launchPath);
                return true;
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to launch VssUpgradeUtility: {0}", launchPath);
                return false;
            }
        }

        /// <summary>
        ///     Launches the console.
        /// </summary>
        /// <returns>Return true if launch was successful or false if not.</returns>
        public static bool LaunchEnterpriseConsole()
        {
            string launchPath = string.Empty;
            try
            {
                launchPath = Path.Combine(
                                            Utility.GetInstallPath(),
                                            "EnterpriseConsole.exe");

                Process.Start(launchPath);
                return true;
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to launch console: {0}", launchPath);
                return false;
            }
        }

        /// <summary>
        /// Based on the presence of the PreviousVersionMajor VSS will determine if it is a clean install or an upgrade
        /// </summary>
        public static bool IsItCleanInstall
        {
            get
            {
                // Without the key (no product registry yet, as on Mono) no previous version is recorded.
                bool retStatus = false;
                using (RegistryKey ZENVIVIOKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ZENVIVIO Business", false))
                {
                    retStatus = (ZENVIVIOKey != null && ZENVIVIOKey.GetValueNames().Any((valueName) => { return valueName == "PreviousVersionMajor"; }));
                }
                return !retStatus;
            }
        }
        
        /// <summary>
        /// Get PreviousInstalledMajorVersion from registry
        /// </summary>
        public static int GetPreviousInstalledMajorVersion()
        {
            // 6 is used when the value is missing or the read fails.
            int returnValue = 6; // this is the minimum VSS version that can update to this VSS version
            try
            {
                // The cast throws if the stored value is not a DWORD; the catch then leaves the
                // default of 6.
                returnValue = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business", "PreviousVersionMajor", 6);
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to get PreviousInstalledMajorVersion value from registry");
            }
            Logger.Instance.Verbose("GetPreviousInstalledMajorVersion returned <{0}>", returnValue);
            return returnValue;
        }

        /// <summary>
        ///     Set PreviousInstalledMajorVersion value in registry.
        /// </summary>
        /// <param name="value"></param>
        public static void SetPreviousInstalledMajorVersion(int value)
        {
            try
            {
                RegistryCache.Reg.SetInt32("PreviousVersionMajor", value);
                Logger.Instance.Verbose("SetPreviousInstalledMajorVersion called with <{0}>", value);
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to set PreviousInstalledMajorVersion value in registry");
            }
        }

        /// <summary>
        ///     Get CurrentDBVersion value from registry
        /// </summary>
        public static string GetCurrentDBVersion()
        {
            string returnValue = string.Empty;
            try
            {
                returnValue = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business", "CurrentDBVersion", string.Empty);
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to get CurrentDBVersion value from registry");
            }
            return returnValue;
        }


        /// <summary>
        ///     determine if the database version recorded in the registry
        ///     matches the current version.
        /// </summary>
        public static bool IsSiteDataUpgraded()
        {
            Version currentDBVersion = new Version();
            //Read from regitry
            var strDBVersion = GetCurrentDBVersion();
            if (!string.IsNullOrEmpty(strDBVersion))
            {
                currentDBVersion = new Version(strDBVersion);
            }

            Logger.Instance.Verbose("ZENVIVIO Version is {0}, Database version is {1}", Data.DatabaseManagement.CURRENT_ZENVIVIO_VERSION, currentDBVersion);

            return Enterprise.Arsenal.Data.DatabaseManagement.CURRENT_ZENVIVIO_VERSION == currentDBVersion;
        }

        /// <summary>
        ///     This methid is exposed to VssUpgradeUtility to call to mark the site
        ///     upgraded to the latest schema.
        /// </summary>
        public static void SetSiteDataUpgraded()
        {
            try
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ZENVIVIO Business", "CurrentDBVersion", Data.DatabaseManagement.CURRENT_ZENVIVIO_VERSION.ToString());
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to set SiteDataUpgraded to 1");
            }
        }
    }
}
