using System;
using Enterprise.VssUpgradeUtility.Enums;

namespace Enterprise.VssUpgradeUtility
{
    /// <summary>
    /// Carries the new status of an upgrade step and the version that step upgrades from.
    /// </summary>
    public class UpgradeStatusChangedEventArgs : EventArgs
    {
        public UpgradeStatusChangedEventArgs(Version upgradingFrom, DataMigrationStatusEnum status)
        {
            UpgradingFrom = upgradingFrom;
            Status = status;
        }

        public Version UpgradingFrom { get; private set; }

        public DataMigrationStatusEnum Status { get; private set; }
    }
}
