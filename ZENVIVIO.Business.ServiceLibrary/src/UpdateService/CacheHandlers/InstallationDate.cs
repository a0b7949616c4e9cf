using System;
using System.Globalization;
using Enterprise.Arsenal.EnterpriseRegistry;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// When the site was installed, as kept in the product's registry key. The first run records
    /// it; every later run reads the recorded value.
    /// </summary>
    public static class InstallationDate
    {
        public const string INSTALLATION_DATE = "InstallationDate";

        public static DateTime Installed
        {
            get
            {
                DateTime installed;
                var stored = RegistryCache.Reg.GetString(INSTALLATION_DATE);
                if (!string.IsNullOrEmpty(stored) &&
                    DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out installed))
                {
                    return installed;
                }

                installed = DateTime.Now;
                RegistryCache.Reg.SetString(INSTALLATION_DATE, installed.ToString("o", CultureInfo.InvariantCulture));
                return installed;
            }
        }
    }
}
