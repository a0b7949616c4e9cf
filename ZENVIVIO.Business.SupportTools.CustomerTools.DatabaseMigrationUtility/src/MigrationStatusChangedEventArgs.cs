using System;

namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
    public delegate void MigrationStatusChangedEventHandler(object sender, MigrationStatusChangedEventArgs e);

    /// <summary>
    /// Carries the migrator's status object, as it stands when a property of it changed.
    /// </summary>
    public class MigrationStatusChangedEventArgs : EventArgs
    {
        public MigrationStatusChangedEventArgs(MigrationStatus status)
        {
            Status = status;
        }

        public MigrationStatus Status { get; private set; }
    }
}
